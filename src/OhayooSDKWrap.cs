using System;
using LuaInterface;

/// <summary>
/// Exposes the static ad SDK facade to Lua. The type has no Unity base, so equality is plain
/// reference equality and no __eq is registered.
/// </summary>
public class OhayooSDKWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(OhayooSDK), typeof(object), null);
		L.RegFunction("Init", new LuaCSFunction(OhayooSDKWrap.Init));
		L.RegFunction("LoadRewardAd", new LuaCSFunction(OhayooSDKWrap.LoadRewardAd));
		L.RegFunction("ShowRewardAd", new LuaCSFunction(OhayooSDKWrap.ShowRewardAd));
		L.RegFunction("ShowRewardAdWithScene", new LuaCSFunction(OhayooSDKWrap.ShowRewardAdWithScene));
		L.RegFunction("ClearAd", new LuaCSFunction(OhayooSDKWrap.ClearAd));
		L.RegFunction("New", new LuaCSFunction(OhayooSDKWrap._CreateOhayooSDK));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateOhayooSDK(IntPtr L)
	{
		int result;
		try
		{
			// The constructor accepts only zero arguments. Any argument raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				OhayooSDK o = new OhayooSDK();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: OhayooSDK.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// All 21 arguments are positional and required. The order below must match the Lua
			// call exactly, or the type checks raise errors or values land in the wrong parameter.
			ToLua.CheckArgsCount(L, 21);
			string gameId = ToLua.CheckString(L, 1);
			string appKey = ToLua.CheckString(L, 2);
			string videoPadId = ToLua.CheckString(L, 3);
			int intervalAnimationType = (int)LuaDLL.luaL_checknumber(L, 4);
			int windowH = (int)LuaDLL.luaL_checknumber(L, 5);
			int windowW = (int)LuaDLL.luaL_checknumber(L, 6);
			int windowHPad = (int)LuaDLL.luaL_checknumber(L, 7);
			int windowWPad = (int)LuaDLL.luaL_checknumber(L, 8);
			int timeoutScreen = (int)LuaDLL.luaL_checknumber(L, 9);
			string appsFlyerAppKey = ToLua.CheckString(L, 10);
			bool isLogShow = LuaDLL.luaL_checkboolean(L, 11);
			string appVersion = ToLua.CheckString(L, 12);
			int gameLogPort = (int)LuaDLL.luaL_checknumber(L, 13);
			bool isAutoCloseAd = LuaDLL.luaL_checkboolean(L, 14);
			string prefsFileName = ToLua.CheckString(L, 15);
			string prefsKeyIsLoseReward = ToLua.CheckString(L, 16);
			string prefsKeyIsClickAd = ToLua.CheckString(L, 17);
			string prefsKeyIsRewardIMP = ToLua.CheckString(L, 18);
			string prefsKeyGuidString = ToLua.CheckString(L, 19);
			string loseRewardTextOverride = ToLua.CheckString(L, 20);
			// The Lua function is wrapped as a delegate, so the SDK can call back into Lua after
			// Init has returned.
			Action loadComplete = (Action)ToLua.CheckDelegate<Action>(L, 21);
			// Init is static, so no instance from New is needed to call it.
			OhayooSDK.Init(gameId, appKey, videoPadId, intervalAnimationType, windowH, windowW, windowHPad, windowWPad, timeoutScreen, appsFlyerAppKey, isLogShow, appVersion, gameLogPort, isAutoCloseAd, prefsFileName, prefsKeyIsLoseReward, prefsKeyIsClickAd, prefsKeyIsRewardIMP, prefsKeyGuidString, loseRewardTextOverride, loadComplete);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadRewardAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 7);
			bool isClick = LuaDLL.luaL_checkboolean(L, 1);
			int clickActionId = (int)LuaDLL.luaL_checknumber(L, 2);
			string placementID = ToLua.CheckString(L, 3);
			string actionID = ToLua.CheckString(L, 4);
			string transactionID = ToLua.CheckString(L, 5);
			int tabPosition = (int)LuaDLL.luaL_checknumber(L, 6);
			// onClose receives an int from the SDK, which reaches the Lua callback as a number.
			Action<int> onClose = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 7);
			OhayooSDK.LoadRewardAd(isClick, clickActionId, placementID, actionID, transactionID, tabPosition, onClose);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowRewardAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both callbacks are required. Passing nil for either raises a Lua error before the
			// SDK is called.
			Action<string> onSucess = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 1);
			Action<string> onFailed = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 2);
			OhayooSDK.ShowRewardAd(onSucess, onFailed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowRewardAdWithScene(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			OhayooSDK.ShowRewardAdWithScene();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			OhayooSDK.ClearAd();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
