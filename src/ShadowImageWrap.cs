/// <summary>
/// Exposes ShadowImage to Lua as a subclass of UI Image with three float properties, SunAngle,
/// Direct and Stretching, each read and written through a getter/setter pair. Every accessor takes
/// the instance from stack slot 1; getters push the float back as a Lua number, and setters read
/// slot 2 as a number. Failures become Lua errors, with a message for indexing a nil value.
/// </summary>
public class ShadowImageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ShadowImage), typeof(UnityEngine.UI.Image));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one name, so Lua reads and assigns
		// image.SunAngle as a plain field.
		L.RegVar("SunAngle", new LuaInterface.LuaCSFunction(get_SunAngle), new LuaInterface.LuaCSFunction(set_SunAngle));
		L.RegVar("Direct", new LuaInterface.LuaCSFunction(get_Direct), new LuaInterface.LuaCSFunction(set_Direct));
		L.RegVar("Stretching", new LuaInterface.LuaCSFunction(get_Stretching), new LuaInterface.LuaCSFunction(set_Stretching));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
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

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SunAngle(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass the instance, possibly null, to
		// toluaL_exception, which uses it to choose the nil-index message.
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject; if slot 1 holds nothing usable, o stays
			// null and reading SunAngle throws, which the catch reports with the nil-index
			// message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			float ret = obj.SunAngle;
			// The float is widened to a Lua number, a double, so the value Lua sees is exact.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The extra arguments let the error name the property when the receiver was nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SunAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Direct(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			float ret = obj.Direct;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Direct on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Stretching(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			float ret = obj.Stretching;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Stretching on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SunAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			// luaL_checknumber raises a Lua error for a non-number in slot 2. The double is
			// narrowed to float, so a value like 0.1 is stored as about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SunAngle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SunAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Direct(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			// Same narrowing as SunAngle: Lua's double becomes a float before assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Direct = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Direct on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Stretching(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ShadowImage obj = (ShadowImage)o;
			// A non-number in slot 2 raises a Lua error before Stretching is touched, so the
			// property keeps its old value.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Stretching = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Stretching on a nil value");
		}
	}
}
