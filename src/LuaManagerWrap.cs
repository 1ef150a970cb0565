/// <summary>
/// Exposes LuaManager to Lua scripts through tolua: Register declares the class, with MonoBehaviour
/// as its base, and binds each exported name to a static callback. Each callback reads its
/// arguments from the Lua stack at L, checks their count and types, calls the matching LuaManager
/// method, and pushes any result. It then returns how many values it pushed. Any exception inside a
/// callback is caught and passed to toluaL_exception, so it surfaces in Lua as an error.
/// </summary>
public class LuaManagerWrap {
	public static void Register(LuaInterface.LuaState L) {
		// BeginClass and EndClass bracket the registrations, so every RegFunction call must sit
		// between them.
		L.BeginClass(typeof(LuaManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(GetInstance));
		L.RegFunction("InitManager", new LuaInterface.LuaCSFunction(InitManager));
		L.RegFunction("InitStart", new LuaInterface.LuaCSFunction(InitStart));
		L.RegFunction("DoFile", new LuaInterface.LuaCSFunction(DoFile));
		L.RegFunction("CallFunction", new LuaInterface.LuaCSFunction(CallFunction));
		L.RegFunction("LuaGC", new LuaInterface.LuaCSFunction(LuaGC));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		// Lua's == on two of these objects runs op_Equality instead of comparing raw userdata.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a callback, which AOT
	/// platforms need.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L) {
		try {
			// Takes no arguments and pushes one value, hence the return of 1.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LuaManager o = LuaManager.GetInstance();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e) {
			// Turns the exception into a Lua error; its result is returned as the callback's
			// result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitManager(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 is the receiver, as in mgr:InitManager(), and CheckObject throws if it is
			// not a LuaManager.
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			obj.InitManager();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitStart(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			obj.InitStart();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoFile(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DoFile(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CallFunction(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The argument count is variable, so there is no count check. For
			// mgr:CallFunction("f", 1, 2), count is 4, and two values are collected starting at
			// index 3.
			object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 3, count - 2);
			object[] o = obj.CallFunction(arg0, arg1);
			// The whole result array is pushed as one value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaGC(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			obj.LuaGC();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject<LuaManager>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type, so a value that is not null and not a
			// UnityEngine.Object makes the cast throw, which the catch below handles.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
