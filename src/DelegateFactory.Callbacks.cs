/*
 * Turns Lua functions into typed C# delegates and moves such delegates between C# and a Lua state,
 * one block per delegate type. Each block has three members that repeat the same shape. The public
 * factory takes a LuaFunction, an optional LuaTable and a flag. It wraps the function in a
 * matching *_Event object and returns a delegate bound to that object's Call or CallWithSelf
 * method. The private Check_* member asks TypeChecker whether a Lua stack slot fits the delegate
 * type. The private Push_* member passes a delegate of that type to ToLua.Push.
 */
using System ;
using LuaInterface ;

public partial class DelegateFactory
{	
	/// <summary>
	/// Returns a DOTween TweenCallback that runs func. The flag alone decides whether self is
	/// passed along, so a non-null self is ignored when flag is false.
	/// </summary>
	public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// A null func still yields a usable delegate rather than null, so a caller can invoke
			// or attach the result without a null check. Each call builds a new do-nothing lambda.
			return () => {return;};
		}
		
		// When flag is false, the target holds only func and the delegate is bound to Call. When
		// flag is true, the target also holds self and the delegate is bound to CallWithSelf.
		if (!flag)
		{
			// The target object owns the LuaFunction reference for as long as the returned
			// delegate, which points at it, is reachable.
			DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
			DG.Tweening.TweenCallback result = target.Call;
			// Stores on the target the MethodInfo of whichever entry point the delegate was bound
			// to, Call here or CallWithSelf in the other branch. The assignment needs the finished
			// delegate, so it has to come after the bind.
			target.method = result.Method;        
			return result;
		}
		else
		{
			// Same construction as the flag-false branch, but self is handed to the target
			// together with func.
			DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
			DG.Tweening.TweenCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Tests slot pos of Lua state L by passing TypeChecker.CheckDelegateType the exact delegate
	/// type. The result is whatever that call returns.
	/// </summary>
	private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
	}
	
	
	
	/// <summary>
	/// The static type of o selects which ToLua.Push overload is used. A null delegate goes
	/// straight through with no check here.
	/// </summary>
	private void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Builds a DOTween EaseFunction. It follows the same null, flag and bind steps as the
	/// TweenCallback factory, but this delegate returns a float.
	/// </summary>
	public DG.Tweening.EaseFunction DG_Tweening_EaseFunction(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// With no Lua function, the fallback ignores all four arguments and returns
			// default(float). For example, calling it with (1, 2, 0, 0) gives 0f, so an ease using
			// it always reports 0.
			return (param0,param1,param2,param3) => {return default(float);};
		}
		
		if (!flag)
		{
			DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func);
			DG.Tweening.EaseFunction result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			// Binding CallWithSelf means the value the delegate returns comes from that method on
			// the target.
			DG_Tweening_EaseFunction_Event target = new DG_Tweening_EaseFunction_Event(func, self);
			DG.Tweening.EaseFunction result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// The typeof here is the non-generic EaseFunction, so the check is distinct from the
	/// TweenCallback checks.
	/// </summary>
	private bool Check_DG_Tweening_EaseFunction(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.EaseFunction), L, pos);
	}
	
	
	
	/// <summary>
	/// Same pass-through to ToLua.Push, typed as EaseFunction.
	/// </summary>
	private void Push_DG_Tweening_EaseFunction(IntPtr L, DG.Tweening.EaseFunction o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for the one-argument generic TweenCallback&lt;int&gt;. The closed generic type is a
	/// different delegate type from the plain TweenCallback above.
	/// </summary>
	public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback takes the single int and discards it.
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
			DG.Tweening.TweenCallback<int> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func, self);
			DG.Tweening.TweenCallback<int> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// typeof(TweenCallback&lt;int&gt;) names the closed generic type, so a check for plain
	/// TweenCallback is a separate test.
	/// </summary>
	private bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos);
	}
	
	
	
	/// <summary>
	/// Pushes a TweenCallback&lt;int&gt; through the ToLua.Push overload chosen for that static
	/// type.
	/// </summary>
	private void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<int> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for UnityAction&lt;bool&gt;. The null, flag and bind steps are the same as in the
	/// earlier blocks.
	/// </summary>
	public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// A null func gives a lambda that ignores its bool argument.
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
			UnityEngine.Events.UnityAction<bool> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
			UnityEngine.Events.UnityAction<bool> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks the slot against UnityAction&lt;bool&gt;. System.Action&lt;bool&gt; has its own Check
	/// member further down.
	/// </summary>
	private bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
	}
	
	
	
	private void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<bool> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for Application.AdvertisingIdentifierCallback, a delegate type with three
	/// parameters, as the fallback's arity shows.
	/// </summary>
	public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback accepts all three arguments and does nothing with them.
			return (param0,param1,param2) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
			UnityEngine.Application.AdvertisingIdentifierCallback result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
			UnityEngine.Application.AdvertisingIdentifierCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Compares slot pos with the nested delegate type Application.AdvertisingIdentifierCallback.
	/// </summary>
	private bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
	}
	
	
	
	private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for Application.LowMemoryCallback, which takes no arguments, so its fallback has the
	/// same shape as the TweenCallback one.
	/// </summary>
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return () => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
			UnityEngine.Application.LowMemoryCallback result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
			UnityEngine.Application.LowMemoryCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against LowMemoryCallback.
	/// </summary>
	private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
	}
	
	
	
	private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for Application.LogCallback, a delegate with three parameters and no return value,
	/// as the fallback shows.
	/// </summary>
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback takes and discards all three log arguments.
			return (param0,param1,param2) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
			UnityEngine.Application.LogCallback result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
			UnityEngine.Application.LogCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against Application.LogCallback.
	/// </summary>
	private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
	}
	
	
	
	private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Action&lt;bool&gt;. It has the same parameter list as
	/// UnityAction&lt;bool&gt; but is a distinct delegate type with its own _Event wrapper.
	/// </summary>
	public System.Action<bool> System_Action_bool(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			System_Action_bool_Event target = new System_Action_bool_Event(func);
			System.Action<bool> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			System_Action_bool_Event target = new System_Action_bool_Event(func, self);
			System.Action<bool> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against System.Action&lt;bool&gt;.
	/// </summary>
	private bool Check_System_Action_bool(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Action<bool>), L, pos);
	}
	
	
	
	private void Push_System_Action_bool(IntPtr L, System.Action<bool> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Func&lt;bool&gt;, the only block here besides EaseFunction whose delegate
	/// returns a value.
	/// </summary>
	public System.Func<bool> System_Func_bool(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback returns default(bool), which is false. A caller that polls this
			// delegate as a condition therefore always sees false when no Lua function was
			// supplied.
			return () => {return default(bool);};
		}
		
		if (!flag)
		{
			System_Func_bool_Event target = new System_Func_bool_Event(func);
			System.Func<bool> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			// In this branch the bool the delegate returns comes from CallWithSelf on a target
			// that holds both func and self.
			System_Func_bool_Event target = new System_Func_bool_Event(func, self);
			System.Func<bool> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against System.Func&lt;bool&gt;.
	/// </summary>
	private bool Check_System_Func_bool(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Func<bool>), L, pos);
	}
	
	
	
	private void Push_System_Func_bool(IntPtr L, System.Func<bool> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for AudioClip.PCMReaderCallback, a one-argument delegate.
	/// </summary>
	public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback ignores its single argument and returns without doing anything.
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
			UnityEngine.AudioClip.PCMReaderCallback result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
			UnityEngine.AudioClip.PCMReaderCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against AudioClip.PCMReaderCallback.
	/// </summary>
	private bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
	}
	
	
	
	private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for AudioClip.PCMSetPositionCallback, also one argument. Its fallback ignores that
	/// argument and does nothing.
	/// </summary>
	public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
			UnityEngine.AudioClip.PCMSetPositionCallback result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
			UnityEngine.AudioClip.PCMSetPositionCallback result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against PCMSetPositionCallback.
	/// </summary>
	private bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
	}
	
	
	
	private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Action&lt;AsyncOperation&gt;. The wrapper type is
	/// System_Action_UnityEngine_AsyncOperation_Event.
	/// </summary>
	public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
			System.Action<UnityEngine.AsyncOperation> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
			System.Action<UnityEngine.AsyncOperation> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against System.Action&lt;UnityEngine.AsyncOperation&gt;.
	/// </summary>
	private bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
	}
	
	
	
	private void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for RectTransform.ReapplyDrivenProperties, a one-argument delegate.
	/// </summary>
	public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
			UnityEngine.RectTransform.ReapplyDrivenProperties result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
			UnityEngine.RectTransform.ReapplyDrivenProperties result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against RectTransform.ReapplyDrivenProperties.
	/// </summary>
	private bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
	}
	
	
	
	private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for ZipHandler.ProcessChange, one argument, using the same null, flag and bind
	/// steps.
	/// </summary>
	public ICSharpCode.SharpZipLib.ZipHandler.ProcessChange ICSharpCode_SharpZipLib_ZipHandler_ProcessChange(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event target = new ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event(func);
			ICSharpCode.SharpZipLib.ZipHandler.ProcessChange result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event target = new ICSharpCode_SharpZipLib_ZipHandler_ProcessChange_Event(func, self);
			ICSharpCode.SharpZipLib.ZipHandler.ProcessChange result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against ZipHandler.ProcessChange.
	/// </summary>
	private bool Check_ICSharpCode_SharpZipLib_ZipHandler_ProcessChange(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(ICSharpCode.SharpZipLib.ZipHandler.ProcessChange), L, pos);
	}
	
	
	
	private void Push_ICSharpCode_SharpZipLib_ZipHandler_ProcessChange(IntPtr L, ICSharpCode.SharpZipLib.ZipHandler.ProcessChange o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for ZipHandler.ProcessComplete, which takes two arguments, as its fallback shows.
	/// </summary>
	public ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The two-argument fallback discards both values.
			return (param0,param1) => {return;};
		}
		
		if (!flag)
		{
			ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event target = new ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event(func);
			ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event target = new ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete_Event(func, self);
			ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against ZipHandler.ProcessComplete, which is separate from the ProcessChange check.
	/// </summary>
	private bool Check_ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete), L, pos);
	}
	
	
	
	private void Push_ICSharpCode_SharpZipLib_ZipHandler_ProcessComplete(IntPtr L, ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Action&lt;NotiData&gt;. The NotiData argument is handed to whichever
	/// method the target was bound to.
	/// </summary>
	public System.Action<NotiData> System_Action_NotiData(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func);
			System.Action<NotiData> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func, self);
			System.Action<NotiData> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against System.Action&lt;NotiData&gt;.
	/// </summary>
	private bool Check_System_Action_NotiData(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Action<NotiData>), L, pos);
	}
	
	
	
	private void Push_System_Action_NotiData(IntPtr L, System.Action<NotiData> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Action taking a UnityEngine.Object array. The member and wrapper names
	/// use the word Objects for the array type.
	/// </summary>
	public System.Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback ignores the array it receives, including a null one.
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			System_Action_UnityEngine_Objects_Event target = new System_Action_UnityEngine_Objects_Event(func);
			System.Action<UnityEngine.Object[]> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			System_Action_UnityEngine_Objects_Event target = new System_Action_UnityEngine_Objects_Event(func, self);
			System.Action<UnityEngine.Object[]> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// typeof uses the array type UnityEngine.Object[], so a delegate over a single Object does not
	/// match this check.
	/// </summary>
	private bool Check_System_Action_UnityEngine_Objects(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object[]>), L, pos);
	}
	
	
	
	private void Push_System_Action_UnityEngine_Objects(IntPtr L, System.Action<UnityEngine.Object[]> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for System.Action&lt;string&gt;.
	/// </summary>
	public System.Action<string> System_Action_string(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0) => {return;};
		}
		
		if (!flag)
		{
			System_Action_string_Event target = new System_Action_string_Event(func);
			System.Action<string> result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			System_Action_string_Event target = new System_Action_string_Event(func, self);
			System.Action<string> result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against System.Action&lt;string&gt;.
	/// </summary>
	private bool Check_System_Action_string(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
	}
	
	
	
	private void Push_System_Action_string(IntPtr L, System.Action<string> o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for EcEventListener.EcEventListenerDelegate, which takes two arguments.
	/// </summary>
	public EcEventListener.EcEventListenerDelegate EcEventListener_EcEventListenerDelegate(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			// The fallback accepts both arguments and does nothing with them.
			return (param0,param1) => {return;};
		}
		
		if (!flag)
		{
			EcEventListener_EcEventListenerDelegate_Event target = new EcEventListener_EcEventListenerDelegate_Event(func);
			EcEventListener.EcEventListenerDelegate result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			EcEventListener_EcEventListenerDelegate_Event target = new EcEventListener_EcEventListenerDelegate_Event(func, self);
			EcEventListener.EcEventListenerDelegate result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against EcEventListener.EcEventListenerDelegate.
	/// </summary>
	private bool Check_EcEventListener_EcEventListenerDelegate(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(EcEventListener.EcEventListenerDelegate), L, pos);
	}
	
	
	
	private void Push_EcEventListener_EcEventListenerDelegate(IntPtr L, EcEventListener.EcEventListenerDelegate o) { 
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Factory for EcEventListener.EcDragEventListenerDelegate, also two arguments. It is a
	/// separate delegate type from EcEventListenerDelegate even though both are nested in the same
	/// class.
	/// </summary>
	public EcEventListener.EcDragEventListenerDelegate EcEventListener_EcDragEventListenerDelegate(LuaFunction  func, LuaTable self, bool flag) {
		if (func == null) {
			return (param0,param1) => {return;};
		}
		
		if (!flag)
		{
			EcEventListener_EcDragEventListenerDelegate_Event target = new EcEventListener_EcDragEventListenerDelegate_Event(func);
			EcEventListener.EcDragEventListenerDelegate result = target.Call;
			target.method = result.Method;        
			return result;
		}
		else
		{
			// Like every other flag-true branch, this one keeps self on the target so CallWithSelf
			// can use it.
			EcEventListener_EcDragEventListenerDelegate_Event target = new EcEventListener_EcDragEventListenerDelegate_Event(func, self);
			EcEventListener.EcDragEventListenerDelegate result = target.CallWithSelf;
			target.method = result.Method;        
			return result;
		}
	}
	
	
	/// <summary>
	/// Checks against EcDragEventListenerDelegate, the last delegate type in this block.
	/// </summary>
	private bool Check_EcEventListener_EcDragEventListenerDelegate(IntPtr L, int pos) { 
		return TypeChecker.CheckDelegateType(typeof(EcEventListener.EcDragEventListenerDelegate), L, pos);
	}
	
	
	
	/// <summary>
	/// Pushes an EcDragEventListenerDelegate through the ToLua.Push overload picked by its static
	/// type.
	/// </summary>
	private void Push_EcEventListener_EcDragEventListenerDelegate(IntPtr L, EcEventListener.EcDragEventListenerDelegate o) { 
		ToLua.Push(L, o);
	}
}
