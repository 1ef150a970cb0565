/*
 * Exposes RapidBlurEffect to Lua through ToLua. Register declares the class with MonoBehaviour as
 * its base and binds each Lua name to a static callback in this class. Each callback reads its
 * arguments from the Lua stack by position, calls the matching C# member, pushes any result and
 * returns how many values it pushed. A managed exception is handed to toluaL_exception, which
 * reports it as a Lua error instead of letting it cross the native boundary.
 */
using System;
using LuaInterface;

public class RapidBlurEffectWrap
{
	public static void Register(LuaState L)
	{
		// Names registered between BeginClass and EndClass go onto the RapidBlurEffect class, so
		// any new binding must be added before the EndClass call.
		L.BeginClass(typeof(RapidBlurEffect), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetSampleNum", new LuaCSFunction(SetSampleNum));
		L.RegFunction("SetSpreadSize", new LuaCSFunction(SetSpreadSize));
		L.RegFunction("SetIterations", new LuaCSFunction(SetIterations));
		L.RegFunction("ChangeAmbiguity", new LuaCSFunction(ChangeAmbiguity));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("IsSupported", new LuaCSFunction(IsSupported));
		L.RegFunction("GetTemporary", new LuaCSFunction(GetTemporary));
		L.RegFunction("GetTexture", new LuaCSFunction(GetTexture));
		L.RegFunction("SetSprite", new LuaCSFunction(SetSprite));
		L.RegFunction("Save", new LuaCSFunction(Save));
		// __eq and __tostring are Lua metamethods, so Lua's == and tostring on a wrapped instance
		// are routed to op_Equality and ToLua's shared formatter.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter callback with a setter callback. ChangeValue, ChangeValue2
		// and ChangeValue3 are static on RapidBlurEffect, while the others act on the instance
		// passed in slot 1.
		L.RegVar("CurShader", new LuaCSFunction(get_CurShader), new LuaCSFunction(set_CurShader));
		L.RegVar("ChangeValue", new LuaCSFunction(get_ChangeValue), new LuaCSFunction(set_ChangeValue));
		L.RegVar("ChangeValue2", new LuaCSFunction(get_ChangeValue2), new LuaCSFunction(set_ChangeValue2));
		L.RegVar("ChangeValue3", new LuaCSFunction(get_ChangeValue3), new LuaCSFunction(set_ChangeValue3));
		L.RegVar("DownSampleNum", new LuaCSFunction(get_DownSampleNum), new LuaCSFunction(set_DownSampleNum));
		L.RegVar("BlurSpreadSize", new LuaCSFunction(get_BlurSpreadSize), new LuaCSFunction(set_BlurSpreadSize));
		L.RegVar("BlurIterations", new LuaCSFunction(get_BlurIterations), new LuaCSFunction(set_BlurIterations));
		L.EndClass();
	}

	/// <summary>
	/// Called from Lua as effect:SetSampleNum(n), so slot 1 is the instance and slot 2 is the
	/// number, and any other argument count raises a Lua error. Lua numbers arrive as doubles, and
	/// the int cast truncates toward zero, so 3.9 becomes 3 and -1.5 becomes -1. It returns 0
	/// because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSampleNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			int sampleNum = (int)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.SetSampleNum(sampleNum);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Same shape as SetSampleNum, but the spread is kept as a float, so a fractional value such as
	/// 0.5 passes through without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpreadSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			float spreadSize = (float)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.SetSpreadSize(spreadSize);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// The iteration count is truncated to int in the same way as the sample count, so 2.9 becomes
	/// 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIterations(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			int iterations = (int)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.SetIterations(iterations);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Slot 2 must hold an E_Ambiguity value, and CheckObject with that type raises a Lua error
	/// when it does not.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeAmbiguity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			E_Ambiguity ambiguity = (E_Ambiguity)ToLua.CheckObject(L, 2, typeof(E_Ambiguity));
			rapidBlurEffect.ChangeAmbiguity(ambiguity);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Expects exactly five values in this order: the instance, a Shader, the max sample count, the
	/// down-sample amount and the iteration count. The two counts are truncated to int, while the
	/// down-sample amount is read as a float here even though the DownSampleNum property is an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			UnityEngine.Shader shader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			int maxSampleCount = (int)LuaDLL.luaL_checknumber(L, 3);
			float downSampleNum = (float)LuaDLL.luaL_checknumber(L, 4);
			int blurIterations = (int)LuaDLL.luaL_checknumber(L, 5);
			rapidBlurEffect.Init(shader, maxSampleCount, downSampleNum, blurIterations);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// A static call, so no instance is expected: the single argument is the max sample count, and
	/// the boolean result goes back as one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSupported(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int maxSample = (int)LuaDLL.luaL_checknumber(L, 1);
			bool b = RapidBlurEffect.IsSupported(maxSample);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Also static: it takes a width and a down-sample amount and pushes the RenderTexture that
	/// RapidBlurEffect.GetTemporary returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTemporary(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int width = (int)LuaDLL.luaL_checknumber(L, 1);
			float downSampleNum = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.RenderTexture o = RapidBlurEffect.GetTemporary(width, downSampleNum);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// The index is truncated to int before the lookup, so 1.8 asks for index 1, and the resulting
	/// Texture2D is pushed as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			int atIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Texture2D texture = rapidBlurEffect.GetTexture(atIndex);
			ToLua.PushSealed<UnityEngine.Texture2D>(L, texture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Arguments come in the order instance, UI Image, Texture2D. Each one is type-checked, and a
	/// mismatch in any slot raises a Lua error before SetSprite runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			UnityEngine.UI.Image image = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			UnityEngine.Texture2D texture2D = (UnityEngine.Texture2D)ToLua.CheckObject(L, 3, typeof(UnityEngine.Texture2D));
			rapidBlurEffect.SetSprite(image, texture2D);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Passes the Texture2D in slot 2 to the instance's Save. Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Save(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)ToLua.CheckObject<RapidBlurEffect>(L, 1);
			UnityEngine.Texture2D texture2D = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			rapidBlurEffect.Save(texture2D);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Uses UnityEngine.Object's == rather than reference equality, so a destroyed object compares
	/// equal to nil from Lua. ToObject does no type check here, so a non-Object value in either
	/// slot makes the cast throw, and that surfaces as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Property getters take the instance from slot 1 without a type check. If it is nil, the
	/// member access throws, and obj is passed along with a message naming the property, so the Lua
	/// error reads like indexing a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurShader(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Shader curShader = ((RapidBlurEffect)obj).CurShader;
			ToLua.PushSealed<UnityEngine.Shader>(L, curShader);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurShader on a nil value");
		}
	}

	/// <summary>
	/// ChangeValue is static, so the stack is not read, and the value is pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChangeValue(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, RapidBlurEffect.ChangeValue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// ChangeValue2 is pushed with lua_pushnumber, so unlike its neighbours it reaches Lua as a
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChangeValue2(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, RapidBlurEffect.ChangeValue2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChangeValue3(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, RapidBlurEffect.ChangeValue3);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// DownSampleNum is an int on the C# side and comes back to Lua as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DownSampleNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int downSampleNum = ((RapidBlurEffect)obj).DownSampleNum;
			LuaDLL.lua_pushinteger(L, downSampleNum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DownSampleNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BlurSpreadSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float blurSpreadSize = ((RapidBlurEffect)obj).BlurSpreadSize;
			LuaDLL.lua_pushnumber(L, blurSpreadSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BlurSpreadSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BlurIterations(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int blurIterations = ((RapidBlurEffect)obj).BlurIterations;
			LuaDLL.lua_pushinteger(L, blurIterations);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BlurIterations on a nil value");
		}
	}

	/// <summary>
	/// Setters take the instance from slot 1 and the new value from slot 2, matching Lua's obj.Prop
	/// = value. The Shader is type-checked before it is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurShader(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)obj;
			UnityEngine.Shader curShader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			rapidBlurEffect.CurShader = curShader;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CurShader on a nil value");
		}
	}

	/// <summary>
	/// Static setters read only slot 2, and slot 1 is ignored. Assigning 7.6 stores 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ChangeValue(IntPtr L)
	{
		try
		{
			RapidBlurEffect.ChangeValue = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ChangeValue2(IntPtr L)
	{
		try
		{
			RapidBlurEffect.ChangeValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ChangeValue3(IntPtr L)
	{
		try
		{
			RapidBlurEffect.ChangeValue3 = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// The int cast truncates, so writing 2.5 and then reading the value back returns 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DownSampleNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)obj;
			int downSampleNum = (int)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.DownSampleNum = downSampleNum;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DownSampleNum on a nil value");
		}
	}

	/// <summary>
	/// Stored as a float, so fractional spreads are kept as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BlurSpreadSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)obj;
			float blurSpreadSize = (float)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.BlurSpreadSize = blurSpreadSize;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BlurSpreadSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BlurIterations(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RapidBlurEffect rapidBlurEffect = (RapidBlurEffect)obj;
			int blurIterations = (int)LuaDLL.luaL_checknumber(L, 2);
			rapidBlurEffect.BlurIterations = blurIterations;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BlurIterations on a nil value");
		}
	}
}
