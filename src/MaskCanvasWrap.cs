/*
 * Exposes a Unity mask component to Lua. Register binds Lua-visible names to static callbacks.
 * Each callback reads its arguments from the Lua stack, calls into the component and returns how
 * many values it pushed back. Equality and string conversion go through Lua metamethods, and three
 * properties are reached as Lua fields backed by getter and setter pairs. Every callback catches
 * managed exceptions and turns them into Lua errors, so they do not cross the native boundary.
 */
using System;
using LuaInterface;

public class MaskCanvasWrap
{
	public static void Register(LuaState L)
	{
		// The class is declared with the mask type as its base. Every registration up to EndClass
		// attaches to it, so EndClass must come after the last RegVar.
		L.BeginClass(typeof(MaskCanvas), typeof(UnityEngine.UI.Mask), null);
		L.RegFunction("__eq", new LuaCSFunction(MaskCanvasWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("clickEvent", new LuaCSFunction(MaskCanvasWrap.get_clickEvent), new LuaCSFunction(MaskCanvasWrap.set_clickEvent));
		L.RegVar("isExpand", new LuaCSFunction(MaskCanvasWrap.get_isExpand), new LuaCSFunction(MaskCanvasWrap.set_isExpand));
		L.RegVar("expandSize", new LuaCSFunction(MaskCanvasWrap.get_expandSize), new LuaCSFunction(MaskCanvasWrap.set_expandSize));
		L.EndClass();
	}

	/// <summary>
	/// Wired to Lua's __eq. Both operands are cast to UnityEngine.Object, so Unity's overloaded ==
	/// decides the result rather than plain reference identity. A non-Unity operand fails the cast
	/// and becomes a Lua error.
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
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// ToObject does no type check. A nil receiver makes the property access throw and a wrong type
	/// fails the cast, and both land in the catch below. The callback returns 1 for the single
	/// pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clickEvent(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Events.UnityEvent clickEvent = ((MaskCanvas)obj).clickEvent;
			ToLua.PushObject(L, clickEvent);
			return 1;
		}
		catch (Exception e)
		{
			// obj is passed with the nil-index message so the raised Lua error can describe a
			// missing receiver.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clickEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isExpand(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isExpand = ((MaskCanvas)obj).isExpand;
			LuaDLL.lua_pushboolean(L, isExpand);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isExpand on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_expandSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float expandSize = ((MaskCanvas)obj).expandSize;
			LuaDLL.lua_pushnumber(L, expandSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index expandSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clickEvent(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MaskCanvas maskCanvas = (MaskCanvas)obj;
			// Unlike the receiver, the new value is type-checked, so a non-UnityEvent argument
			// raises a Lua error before the field changes.
			UnityEngine.Events.UnityEvent unityEvent = (UnityEngine.Events.UnityEvent)ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
			maskCanvas.clickEvent = unityEvent;
			// Setters push nothing, so they report 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clickEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isExpand(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MaskCanvas maskCanvas = (MaskCanvas)obj;
			bool isExpand = LuaDLL.luaL_checkboolean(L, 2);
			maskCanvas.isExpand = isExpand;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isExpand on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_expandSize(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MaskCanvas maskCanvas = (MaskCanvas)obj;
			// Lua numbers are doubles, and the cast narrows to float, so 0.1 is stored as the
			// nearest float rather than exactly.
			float expandSize = (float)LuaDLL.luaL_checknumber(L, 2);
			maskCanvas.expandSize = expandSize;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index expandSize on a nil value");
		}
	}
}
