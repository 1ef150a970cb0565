/// <summary>
/// Exposes the FrameAnimation component to Lua through the tolua binding layer. Register declares
/// the class as a subtype of MonoBehaviour and binds each Lua-visible name to a static callback.
/// Every callback reads its arguments by stack position, with index 1 as the target object, calls
/// the matching C# member, pushes any result and returns how many values it pushed. Method wrappers
/// check the argument count and type of the target first, while field accessors cast directly.
/// Every callback catches exceptions and returns through toluaL_exception, so a failure is reported
/// to Lua rather than thrown across the native callback.
/// </summary>
public class FrameAnimationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table with MonoBehaviour as its base, so every RegFunction
		// and RegVar below attaches to FrameAnimation until EndClass closes it.
		L.BeginClass(typeof(FrameAnimation), typeof(UnityEngine.MonoBehaviour));
		// Each name registered here becomes callable from Lua with colon syntax, because the
		// wrapper expects the instance at stack index 1.
		L.RegFunction("SetData", new LuaInterface.LuaCSFunction(SetData));
		L.RegFunction("SetDelayTime", new LuaInterface.LuaCSFunction(SetDelayTime));
		L.RegFunction("GetNeedTime", new LuaInterface.LuaCSFunction(GetNeedTime));
		L.RegFunction("SetCallback", new LuaInterface.LuaCSFunction(SetCallback));
		L.RegFunction("SetShadowComp", new LuaInterface.LuaCSFunction(SetShadowComp));
		// Lua equality on two instances is routed to op_Equality below, instead of raw userdata
		// comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// String conversion uses tolua's shared op_ToString rather than a FrameAnimation-specific
		// formatter.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so Lua reads and assignments of obj.spriteArray go
		// through get_spriteArray and set_spriteArray.
		L.RegVar("spriteArray", new LuaInterface.LuaCSFunction(get_spriteArray), new LuaInterface.LuaCSFunction(set_spriteArray));
		L.RegVar("durationTime", new LuaInterface.LuaCSFunction(get_durationTime), new LuaInterface.LuaCSFunction(set_durationTime));
		L.RegVar("delayTime", new LuaInterface.LuaCSFunction(get_delayTime), new LuaInterface.LuaCSFunction(set_delayTime));
		L.RegVar("showOnStartFlag", new LuaInterface.LuaCSFunction(get_showOnStartFlag), new LuaInterface.LuaCSFunction(set_showOnStartFlag));
		L.RegVar("isLoop", new LuaInterface.LuaCSFunction(get_isLoop), new LuaInterface.LuaCSFunction(set_isLoop));
		L.RegVar("isStop", new LuaInterface.LuaCSFunction(get_isStop), new LuaInterface.LuaCSFunction(set_isStop));
		L.RegVar("isSetNativeSize", new LuaInterface.LuaCSFunction(get_isSetNativeSize), new LuaInterface.LuaCSFunction(set_isSetNativeSize));
		L.RegVar("func", new LuaInterface.LuaCSFunction(get_func), new LuaInterface.LuaCSFunction(set_func));
		// The getter is null, so SetSP can only be assigned from Lua; only set_SetSP is bound.
		L.RegVar("SetSP", null, new LuaInterface.LuaCSFunction(set_SetSP));
		// Must follow all registrations above, since it closes the class table that BeginClass
		// opened.
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetData(System.IntPtr L)
	{
		try
		{
			// Five arguments are required: the instance plus the four values that
			// FrameAnimation.SetData takes.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FrameAnimation obj = (FrameAnimation)LuaInterface.ToLua.CheckObject<FrameAnimation>(L, 1);
			// Lua numbers arrive as double and are narrowed to float, so 0.1 becomes the nearest
			// float value, about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			// Argument order on the Lua side matches the C# call: positions 2 and 3 are numbers,
			// and positions 4 and 5 are booleans.
			obj.SetData(arg0, arg1, arg2, arg3);
			// Returns 0 because SetData gives Lua no result values.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception thrown above, including a failed argument check, is turned into a Lua
			// error here and is not rethrown into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelayTime(System.IntPtr L)
	{
		try
		{
			// Two arguments are required: the instance and the new delay in seconds or whatever
			// unit FrameAnimation uses, passed as a number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameAnimation obj = (FrameAnimation)LuaInterface.ToLua.CheckObject<FrameAnimation>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetDelayTime(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNeedTime(System.IntPtr L)
	{
		try
		{
			// Only the instance is accepted, so passing an extra argument fails the count check
			// before GetNeedTime runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FrameAnimation obj = (FrameAnimation)LuaInterface.ToLua.CheckObject<FrameAnimation>(L, 1);
			float o = obj.GetNeedTime();
			// The float result is widened back to a Lua number, and the method returns 1 so Lua
			// sees exactly one value.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameAnimation obj = (FrameAnimation)LuaInterface.ToLua.CheckObject<FrameAnimation>(L, 1);
			// Argument 2 must be a Lua function, and the C# side keeps it as a LuaFunction
			// reference for FrameAnimation to call later.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetCallback(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetShadowComp(System.IntPtr L)
	{
		try
		{
			// SetShadowComp takes no parameters besides the instance.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FrameAnimation obj = (FrameAnimation)LuaInterface.ToLua.CheckObject<FrameAnimation>(L, 1);
			obj.SetShadowComp();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either operand may be any Unity object
			// rather than only a FrameAnimation; a non-Unity value fails the cast and goes to the
			// catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's Object equality operator is used, so a destroyed object compares equal to
			// null here.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_spriteArray(System.IntPtr L)
	{
		// Declared outside the try so the catch can still pass it along; it stays null when the
		// first argument was nil.
		object o = null;

		try
		{
			// No type check happens on the instance; a wrong type fails at the cast on the next
			// line and a nil one fails at member access.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Sprite[] ret = ((FrameAnimation)o).spriteArray;
			// The Sprite array is pushed as a single value, so Lua receives the array object
			// itself rather than its elements.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The catch passes o with a nil-index message, so the error can distinguish a nil
			// target from other failures.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteArray on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_durationTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FrameAnimation)o).durationTime;
			// The float field is widened to a Lua number on push, and the method returns 1 for
			// that single value.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_delayTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FrameAnimation)o).delayTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delayTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_showOnStartFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((FrameAnimation)o).showOnStartFlag;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showOnStartFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLoop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((FrameAnimation)o).isLoop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((FrameAnimation)o).isStop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSetNativeSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((FrameAnimation)o).isSetNativeSize;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isSetNativeSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_func(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaFunction ret = ((FrameAnimation)o).func;
			// A null func is pushed through the same Push call, so Lua may receive nil when no
			// callback has been assigned.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index func on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_spriteArray(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			// Argument 2 must convert to an array of Sprite; the field receives the array built
			// from the Lua argument.
			UnityEngine.Sprite[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			obj.spriteArray = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteArray on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_durationTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			// The setter checks the value type only after the cast succeeds, so a nil instance
			// fails before any number is read.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.durationTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_delayTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delayTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delayTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showOnStartFlag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			// luaL_checkboolean reads argument 2 as the new flag before the field is assigned, so
			// a failed check leaves showOnStartFlag unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showOnStartFlag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showOnStartFlag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLoop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isLoop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isStop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isStop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSetNativeSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isSetNativeSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isSetNativeSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_func(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			// Assigning func replaces the stored LuaFunction reference directly, without going
			// through SetCallback.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.func = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index func on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SetSP(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameAnimation obj = (FrameAnimation)o;
			// SetSP takes the same Sprite array conversion as set_spriteArray, but assigns to the
			// SetSP member instead of the spriteArray field.
			UnityEngine.Sprite[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			obj.SetSP = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The same nil-index handling as the other accessors applies, with SetSP named in the
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SetSP on a nil value");
		}
	}
}
