/*
 * Exposes a RadarProperty UI graphic to Lua through the ToLua binding layer. Register declares the
 * class with Graphic as its base type, then binds three instance methods, an equality metamethod,
 * a tostring metamethod and twelve field accessors to the static callbacks below. Each callback
 * reads its inputs from the Lua stack behind the state pointer it receives and forwards them to
 * the C# object. It then returns how many values it pushed back. Exceptions raised while doing so
 * are caught and handed to toluaL_exception, so Lua sees an error instead of a managed exception.
 */
using System;
using LuaInterface;

public class RadarPropertyWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it lands
	/// in the RadarProperty class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Graphic is named as the base type, so the class is registered as deriving from it.
		L.BeginClass(typeof(RadarProperty), typeof(UnityEngine.UI.Graphic));
		L.RegFunction("Init", Init);
		L.RegFunction("Refresh", Refresh);
		L.RegFunction("SetIsShowLine", SetIsShowLine);
		// Maps Lua's == on two wrapped objects to op_Equality below; __tostring reuses the shared
		// ToLua helper.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter: reading obj.m_Sum from Lua calls get_m_Sum, and
		// assigning it calls set_m_Sum.
		L.RegVar("m_Sum", get_m_Sum, set_m_Sum);
		L.RegVar("m_IsBG", get_m_IsBG, set_m_IsBG);
		L.RegVar("m_Sizes", get_m_Sizes, set_m_Sizes);
		L.RegVar("TypeProperty", get_TypeProperty, set_TypeProperty);
		L.RegVar("m_IsProperty", get_m_IsProperty, set_m_IsProperty);
		L.RegVar("m_PropertyColor", get_m_PropertyColor, set_m_PropertyColor);
		L.RegVar("m_MaxValues", get_m_MaxValues, set_m_MaxValues);
		L.RegVar("m_CurrValue", get_m_CurrValue, set_m_CurrValue);
		L.RegVar("m_IsDrawLine", get_m_IsDrawLine, set_m_IsDrawLine);
		L.RegVar("m_LineColor", get_m_LineColor, set_m_LineColor);
		L.RegVar("m_LineSize", get_m_LineSize, set_m_LineSize);
		L.RegVar("m_LineSum", get_m_LineSum, set_m_LineSum);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are chosen by stack size only. Slot 1 holds the object itself, so
			// obj:Init(5, true, c1, c2, 3) leaves six values and picks the five-argument overload,
			// while a trailing Vector2 makes seven.
			if (count == 6)
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				// The Lua number is truncated by the int cast, so 4.7 arrives as 4;
				// luaL_checknumber raises a Lua error if the slot is not a number.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 4);
				UnityEngine.Color arg3 = ToLua.ToColor(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				obj.Init(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Color arg2 = ToLua.ToColor(L, 4);
				UnityEngine.Color arg3 = ToLua.ToColor(L, 5);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Vector2 arg5 = ToLua.ToVector2(L, 7);
				obj.Init(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Any other count, such as a call with dot syntax that omits the object or a call
				// with an extra argument, raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: RadarProperty.Init");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take three stack values, so the count alone cannot decide. CheckTypes
			// inspects slots 2 and 3, and the List<float> form is tested before the string form.
			if (count == 3 && TypeChecker.CheckTypes<System.Collections.Generic.List<float>, int>(L, 2))
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				System.Collections.Generic.List<float> arg0 = (System.Collections.Generic.List<float>)ToLua.ToObject(L, 2);
				// lua_tonumber is used without a further check because CheckTypes has already
				// confirmed slot 3 holds a number; the cast still truncates.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.Refresh(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, int>(L, 2))
			{
				// A Lua string in slot 2 fails the List check above and reaches this branch.
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				obj.Refresh(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: RadarProperty.Refresh");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsShowLine(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The three overloads are told apart by count. Three values pass a bool and a color,
			// four add a float, and five add an int as well.
			if (count == 3)
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				obj.SetIsShowLine(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				// Reaching this line requires slot 4 to be a number; otherwise luaL_checknumber
				// raises an error.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.SetIsShowLine(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				RadarProperty obj = (RadarProperty)ToLua.CheckObject<RadarProperty>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.SetIsShowLine(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: RadarProperty.SetIsShowLine");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly two values are on the stack.
			ToLua.CheckArgsCount(L, 2);
			// Both sides are cast to UnityEngine.Object so that == uses Unity's overloaded
			// operator rather than plain reference comparison; a destroyed object then compares
			// equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			// The single boolean pushed here is why the callback returns 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Sum(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass whatever was read from slot 1,
		// possibly null, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 was nil, o is null and the cast yields null, so the field read on the next
			// line throws and control reaches the catch. A value of another type throws
			// InvalidCastException here.
			RadarProperty obj = (RadarProperty)o;
			int ret = obj.m_Sum;
			// The int field is pushed as a Lua integer; the one pushed value matches the return of
			// 1.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_IsBG(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			bool ret = obj.m_IsBG;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsBG on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Sizes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// Vector2 is a struct, so ret is a copy of the field; to change m_Sizes, assign a
			// whole vector through the setter.
			UnityEngine.Vector2 ret = obj.m_Sizes;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sizes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TypeProperty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// The nested PropertyAndLine value is pushed through the generic Push overload.
			RadarProperty.PropertyAndLine ret = obj.TypeProperty;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TypeProperty on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_IsProperty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			bool ret = obj.m_IsProperty;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsProperty on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_PropertyColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			UnityEngine.Color32 ret = obj.m_PropertyColor;
			// Color32 values go through PushValue, unlike the Color arguments read with ToColor in
			// the method wrappers.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_PropertyColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_MaxValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			float ret = obj.m_MaxValues;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MaxValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_CurrValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			System.Collections.Generic.List<float> ret = obj.m_CurrValue;
			// m_CurrValue is a List<float>, a reference type, pushed with PushSealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurrValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_IsDrawLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			bool ret = obj.m_IsDrawLine;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsDrawLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_LineColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			UnityEngine.Color32 ret = obj.m_LineColor;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_LineSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			float ret = obj.m_LineSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_LineSum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			int ret = obj.m_LineSum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineSum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Sum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// Setters read the new value from slot 2; a non-number there raises a Lua error, and a
			// fractional value is truncated by the int cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_Sum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_IsBG(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// luaL_checkboolean rejects a slot that is not a boolean before the field is touched.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_IsBG = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsBG on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Sizes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			// The whole struct is replaced; there is no path here to update just one component of
			// the field.
			obj.m_Sizes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_Sizes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TypeProperty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// CheckObject verifies that slot 2 holds a PropertyAndLine before the cast, so a wrong
			// type becomes a Lua error rather than an InvalidCastException.
			RadarProperty.PropertyAndLine arg0 = (RadarProperty.PropertyAndLine)ToLua.CheckObject(L, 2, typeof(RadarProperty.PropertyAndLine));
			obj.TypeProperty = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TypeProperty on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_IsProperty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_IsProperty = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsProperty on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_PropertyColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// StackTraits<Color32>.Check reads and validates the color in slot 2.
			UnityEngine.Color32 arg0 = StackTraits<UnityEngine.Color32>.Check(L, 2);
			obj.m_PropertyColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_PropertyColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_MaxValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_MaxValues = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_MaxValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_CurrValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// After the type check the field refers to the same list instance that CheckObject
			// returned, not a new list.
			System.Collections.Generic.List<float> arg0 = (System.Collections.Generic.List<float>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<float>));
			obj.m_CurrValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurrValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_IsDrawLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_IsDrawLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_IsDrawLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_LineColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// Uses the same Color32 check as set_m_PropertyColor.
			UnityEngine.Color32 arg0 = StackTraits<UnityEngine.Color32>.Check(L, 2);
			obj.m_LineColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_LineSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// The Lua number is narrowed to float by the cast.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_LineSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_LineSum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RadarProperty obj = (RadarProperty)o;
			// Same truncation as set_m_Sum.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_LineSum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_LineSum on a nil value");
		}
	}
}
