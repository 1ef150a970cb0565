/// <summary>
/// Exposes SDKManager to Lua as a MonoBehaviour-derived class with a static getInstance accessor
/// and one instance method that forwards a string to OnSDKCallback. Equality between instances goes
/// through UnityEngine.Object's == operator, and exceptions are raised as Lua errors.
/// </summary>
public class SDKManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SDKManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getInstance", new LuaInterface.LuaCSFunction(getInstance));
		L.RegFunction("OnSDKCallback", new LuaInterface.LuaCSFunction(OnSDKCallback));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getInstance(System.IntPtr L)
	{
		try
		{
			// No arguments, so Lua calls this with a dot; a colon call adds a slot and fails this
			// count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SDKManager o = SDKManager.getInstance();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnSDKCallback(System.IntPtr L)
	{
		try
		{
			// Slot 1 is the instance from a colon call and slot 2 the message string; CheckString
			// raises a Lua error if slot 2 is not a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SDKManager obj = (SDKManager)LuaInterface.ToLua.CheckObject<SDKManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OnSDKCallback(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw, which the catch reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
