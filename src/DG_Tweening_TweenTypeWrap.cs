/// <summary>
/// Exposes the TweenType enum to Lua. Register builds the enum table with one read-only getter per
/// member and an IntToEnum function, then installs the check and push delegates for this type. Each
/// callback pushes one value and returns 1, the number of results it hands back to Lua.
/// </summary>
public class DG_Tweening_TweenTypeWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(DG.Tweening.TweenType));
		L.RegVar("Tweener", new LuaInterface.LuaCSFunction(get_Tweener), null);
		L.RegVar("Sequence", new LuaInterface.LuaCSFunction(get_Sequence), null);
		L.RegVar("Callback", new LuaInterface.LuaCSFunction(get_Callback), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
		// Generic ToLua code checks and pushes TweenType values through these static delegates.
		LuaInterface.TypeTraits<DG.Tweening.TweenType>.Check = CheckType;
		LuaInterface.StackTraits<DG.Tweening.TweenType>.Push = Push;
	}

	static void Push(System.IntPtr L, DG.Tweening.TweenType arg) {
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos) {
		return LuaInterface.TypeChecker.CheckEnumType(typeof(DG.Tweening.TweenType), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Tweener(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, DG.Tweening.TweenType.Tweener);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Sequence(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, DG.Tweening.TweenType.Sequence);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Callback(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, DG.Tweening.TweenType.Callback);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// The cast truncates the Lua number, so 1.9 becomes 1. No range check follows, so an
		// integer with no named member is still pushed as a TweenType.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.TweenType o = (DG.Tweening.TweenType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
