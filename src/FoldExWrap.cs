/// <summary>
/// Exposes the FoldEx component to Lua by registering a class table whose functions and properties
/// forward into the C# instance. Register must run on a LuaState before any script uses FoldEx. It
/// binds seven instance methods, equality and string conversion, eight read-write fields and one
/// read-only field. Each callback reads its arguments off the Lua stack, with the FoldEx instance
/// at index 1, calls the component, pushes any result and returns how many values it pushed.
/// Exceptions are caught inside each callback and turned into Lua errors, so they do not propagate
/// out through the native boundary.
/// </summary>
public class FoldExWrap
{
	/// <summary>
	/// Call once per LuaState. Every RegFunction and RegVar call below must stay between BeginClass
	/// and EndClass so that it is recorded in the FoldEx class table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// MonoBehaviour is passed as the base type, so FoldEx objects in Lua can also reach
		// members bound for the base class, not only the ones listed here.
		L.BeginClass(typeof(FoldEx), typeof(UnityEngine.MonoBehaviour), null);
		// Lua names match the C# method names. Scripts call them with colon syntax, e.g.
		// fold:AddItem(go), which supplies the instance as argument 1.
		L.RegFunction("ResetPosition", new LuaInterface.LuaCSFunction(ResetPosition));
		L.RegFunction("SetMaxPosition", new LuaInterface.LuaCSFunction(SetMaxPosition));
		L.RegFunction("GetTotalSize", new LuaInterface.LuaCSFunction(GetTotalSize));
		L.RegFunction("AddItem", new LuaInterface.LuaCSFunction(AddItem));
		L.RegFunction("DeleteItem", new LuaInterface.LuaCSFunction(DeleteItem));
		L.RegFunction("GetMostLeftPosition", new LuaInterface.LuaCSFunction(GetMostLeftPosition));
		L.RegFunction("UpdateView", new LuaInterface.LuaCSFunction(UpdateView));
		// __eq is the Lua metamethod behind ==. It is routed to UnityEngine.Object equality
		// instead of plain Lua reference identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so reading or assigning fold.scrollRect in Lua
		// runs the matching get_ or set_ function below.
		L.RegVar("scrollRect", new LuaInterface.LuaCSFunction(get_scrollRect), new LuaInterface.LuaCSFunction(set_scrollRect));
		L.RegVar("fGridSize", new LuaInterface.LuaCSFunction(get_fGridSize), new LuaInterface.LuaCSFunction(set_fGridSize));
		L.RegVar("fFixSpace", new LuaInterface.LuaCSFunction(get_fFixSpace), new LuaInterface.LuaCSFunction(set_fFixSpace));
		L.RegVar("fScrollSpace", new LuaInterface.LuaCSFunction(get_fScrollSpace), new LuaInterface.LuaCSFunction(set_fScrollSpace));
		L.RegVar("fFoldSpace", new LuaInterface.LuaCSFunction(get_fFoldSpace), new LuaInterface.LuaCSFunction(set_fFoldSpace));
		L.RegVar("nScrollNum", new LuaInterface.LuaCSFunction(get_nScrollNum), new LuaInterface.LuaCSFunction(set_nScrollNum));
		L.RegVar("fFold", new LuaInterface.LuaCSFunction(get_fFold), new LuaInterface.LuaCSFunction(set_fFold));
		L.RegVar("ePivot", new LuaInterface.LuaCSFunction(get_ePivot), new LuaInterface.LuaCSFunction(set_ePivot));
		// Only a getter is registered. Scripts can fetch the UnityEvent and call methods on it,
		// but cannot assign a different event through this binding.
		L.RegVar("onValueChanged", new LuaInterface.LuaCSFunction(get_onValueChanged), null);
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the static method as a native-callable Lua C function, which AOT
	/// platforms such as IL2CPP need to build an entry point. Every callback in this class carries
	/// it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetPosition(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the FoldEx itself, is accepted. A call with missing or extra
			// arguments is rejected before the component is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject<FoldEx> verifies that argument 1 is a FoldEx, so a wrong type raises an
			// error here rather than failing later inside the call.
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			obj.ResetPosition();
			// Returns 0 because ResetPosition produces no value, so nothing was pushed for Lua to
			// receive.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the caught exception into a Lua error, and the int it
			// returns is handed back as this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			obj.SetMaxPosition();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTotalSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			// The float result is pushed as a Lua number. Returning 1 tells Lua that one value
			// sits on the stack, so local size = fold:GetTotalSize() receives it.
			float o = obj.GetTotalSize();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddItem(System.IntPtr L)
	{
		try
		{
			// Two arguments are required: the FoldEx at index 1 and the GameObject at index 2,
			// matching fold:AddItem(go).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			// The non-generic CheckObject checks argument 2 against typeof(GameObject) and returns
			// object, hence the explicit cast.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.AddItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteItem(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			// Same two-argument shape as AddItem. The checked GameObject is passed to DeleteItem
			// unchanged.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.DeleteItem(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMostLeftPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			UnityEngine.Vector3 o = obj.GetMostLeftPosition();
			// The Vector3 goes through the ToLua.Push overload for Vector3 rather than
			// lua_pushnumber, and still counts as one returned value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateView(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FoldEx obj = (FoldEx)LuaInterface.ToLua.CheckObject<FoldEx>(L, 1);
			obj.UpdateView();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not type-check, so either operand may be nil or any object. Nil
			// becomes null, while a non-Unity value makes the cast throw, which ends up as a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == on UnityEngine.Object is used, so two handles to the same
			// component compare true, and a destroyed FoldEx compares equal to a nil operand.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scrollRect(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read from
		// argument 1, still null if nothing was, to toluaL_exception.
		object o = null;

		try
		{
			// Getters read argument 1 without a type check. If it is not a FoldEx, the cast on the
			// next line throws and the catch reports it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.ScrollRect ret = ((FoldEx)o).scrollRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The field name is passed along with o so the resulting Lua error can mention
			// scrollRect when the target is nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fGridSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FoldEx)o).fGridSize;
			// The float field is pushed as a Lua number. The same shape repeats for fFixSpace,
			// fScrollSpace, fFoldSpace and fFold.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fGridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fFixSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FoldEx)o).fFixSpace;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFixSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fScrollSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FoldEx)o).fScrollSpace;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fScrollSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fFoldSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FoldEx)o).fFoldSpace;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFoldSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_nScrollNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((FoldEx)o).nScrollNum;
			// nScrollNum is an int field, so it is pushed with lua_pushinteger instead of
			// lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nScrollNum on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fFold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((FoldEx)o).fFold;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFold on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ePivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx.Pivot ret = ((FoldEx)o).ePivot;
			// The FoldEx.Pivot value goes through the generic ToLua.Push overload rather than
			// lua_pushinteger.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ePivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onValueChanged(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Events.UnityEvent ret = ((FoldEx)o).onValueChanged;
			// PushObject hands Lua a reference to the UnityEvent held in the field, so changes
			// made from Lua act on that same event object.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onValueChanged on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters also read argument 1 unchecked. A non-FoldEx target makes the cast on the
			// next line throw, and the new value in argument 2 is then never read.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			// Argument 2, the assigned value, is type-checked before the field is written, so a
			// wrong type raises an error and leaves scrollRect unchanged.
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)LuaInterface.ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			obj.scrollRect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fGridSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			// luaL_checknumber raises an error when argument 2 is not a number. The double it
			// returns is narrowed to float, so 0.1, for example, is stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fGridSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fGridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fFixSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fFixSpace = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFixSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fScrollSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fScrollSpace = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fScrollSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fFoldSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fFoldSpace = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFoldSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_nScrollNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			// The Lua number is cast to int, which truncates toward zero: 3.9 stores 3 and -2.5
			// stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.nScrollNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nScrollNum on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fFold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.fFold = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fFold on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ePivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FoldEx obj = (FoldEx)o;
			// Argument 2 is checked against typeof(FoldEx.Pivot), and the boxed result is unboxed
			// by the cast before assignment.
			FoldEx.Pivot arg0 = (FoldEx.Pivot)LuaInterface.ToLua.CheckObject(L, 2, typeof(FoldEx.Pivot));
			obj.ePivot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ePivot on a nil value");
		}
	}
}
