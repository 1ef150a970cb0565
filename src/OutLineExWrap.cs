/*
 * Exposes an outline mesh effect to Lua. It registers three methods, the __eq and __tostring
 * metamethods, and the colour and width as Lua fields backed by getter and setter callbacks. Each
 * callback reads its stack arguments, calls the component and returns the number of values pushed,
 * turning managed exceptions into Lua errors. ModifyMesh picks between its vertex-helper and mesh
 * overloads from the runtime type of the second argument.
 */
using System;
using LuaInterface;

public class OutLineExWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(OutLineEx), typeof(UnityEngine.UI.BaseMeshEffect), null);
		L.RegFunction("Refresh", new LuaCSFunction(OutLineExWrap.Refresh));
		L.RegFunction("SwitchCanvas", new LuaCSFunction(OutLineExWrap.SwitchCanvas));
		L.RegFunction("ModifyMesh", new LuaCSFunction(OutLineExWrap.ModifyMesh));
		L.RegFunction("__eq", new LuaCSFunction(OutLineExWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("outlineColor", new LuaCSFunction(OutLineExWrap.get_outlineColor), new LuaCSFunction(OutLineExWrap.set_outlineColor));
		L.RegVar("outlineWidth", new LuaCSFunction(OutLineExWrap.get_outlineWidth), new LuaCSFunction(OutLineExWrap.set_outlineWidth));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Refresh(IntPtr L)
	{
		try
		{
			// Only the receiver is accepted. Any extra argument raises a Lua error before the
			// component is touched.
			ToLua.CheckArgsCount(L, 1);
			OutLineEx outLineEx = (OutLineEx)ToLua.CheckObject<OutLineEx>(L, 1);
			outLineEx.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SwitchCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			OutLineEx outLineEx = (OutLineEx)ToLua.CheckObject<OutLineEx>(L, 1);
			outLineEx.SwitchCanvas();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ModifyMesh(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The VertexHelper overload is tried first and a Mesh goes to the second branch.
			// Anything else, or a count other than 2, falls through to the error.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				OutLineEx outLineEx = (OutLineEx)ToLua.CheckObject<OutLineEx>(L, 1);
				UnityEngine.UI.VertexHelper vh = (UnityEngine.UI.VertexHelper)ToLua.ToObject(L, 2);
				outLineEx.ModifyMesh(vh);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				OutLineEx outLineEx = (OutLineEx)ToLua.CheckObject<OutLineEx>(L, 1);
				UnityEngine.Mesh mesh = (UnityEngine.Mesh)ToLua.ToObject(L, 2);
				outLineEx.ModifyMesh(mesh);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: OutLineEx.ModifyMesh");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == compares the operands, so Unity's null and destroyed-object
			// rules apply.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_outlineColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Color outlineColor = ((OutLineEx)obj).outlineColor;
			// Color is a struct, so the component's value is copied out before being pushed. Edits
			// made in Lua reach the component only by assigning the field again.
			ToLua.Push(L, outlineColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index outlineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_outlineWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			int outlineWidth = ((OutLineEx)obj).outlineWidth;
			// Pushed as a Lua integer, so it reads back without a fractional part.
			LuaDLL.lua_pushinteger(L, outlineWidth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index outlineWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_outlineColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			OutLineEx outLineEx = (OutLineEx)obj;
			// The colour is converted from the Lua value at index 2 before the assignment, so a
			// failed conversion leaves the field unchanged.
			UnityEngine.Color outlineColor = ToLua.ToColor(L, 2);
			outLineEx.outlineColor = outlineColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index outlineColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_outlineWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			OutLineEx outLineEx = (OutLineEx)obj;
			// Fractions are truncated toward zero: 2.9 sets width 2, and the getter then returns
			// 2.
			int outlineWidth = (int)LuaDLL.luaL_checknumber(L, 2);
			outLineEx.outlineWidth = outlineWidth;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index outlineWidth on a nil value");
		}
	}
}
