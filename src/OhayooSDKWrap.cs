/*
 * Binds a static SDK facade to Lua. Its static entry points are registered as functions that read
 * a fixed number of arguments from the Lua stack and forward them, turning Lua functions into C#
 * delegates. Results come back through those delegates rather than return values, so every wrapper
 * except the constructor returns 0. Only __tostring is registered as a metamethod; there is no
 * __eq. A zero-argument constructor is exposed as New.
 */
using System;
using LuaInterface;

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
		try
		{
			// New accepts no arguments. Any count other than zero is rejected as an invalid
			// constructor call.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				OhayooSDK o = new OhayooSDK();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: OhayooSDK.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			// Exactly 21 values are required, in the order read below. A missing or extra one
			// raises a Lua error before any conversion.
			ToLua.CheckArgsCount(L, 21);
			string appID = ToLua.CheckString(L, 1);
			string appName = ToLua.CheckString(L, 2);
			string company = ToLua.CheckString(L, 3);
			// Each of the two dates arrives as separate year, month and day integers, each
			// truncated from a Lua number.
			int ptUpdateYear = (int)LuaDLL.luaL_checknumber(L, 4);
			int ptUpdateMonth = (int)LuaDLL.luaL_checknumber(L, 5);
			int ptUpdateDay = (int)LuaDLL.luaL_checknumber(L, 6);
			int ptvalidYear = (int)LuaDLL.luaL_checknumber(L, 7);
			int ptvalidMonth = (int)LuaDLL.luaL_checknumber(L, 8);
			int ptvalidDay = (int)LuaDLL.luaL_checknumber(L, 9);
			string channelName = ToLua.CheckString(L, 10);
			bool isDebug = LuaDLL.luaL_checkboolean(L, 11);
			string addressName = ToLua.CheckString(L, 12);
			int loginMode = (int)LuaDLL.luaL_checknumber(L, 13);
			bool isSupportMultiProcess = LuaDLL.luaL_checkboolean(L, 14);
			string ydAppID = ToLua.CheckString(L, 15);
			string ydAppKey = ToLua.CheckString(L, 16);
			string ltAppID = ToLua.CheckString(L, 17);
			string ltAppKey = ToLua.CheckString(L, 18);
			string dxAppID = ToLua.CheckString(L, 19);
			string dxAppKey = ToLua.CheckString(L, 20);
			// The final argument is converted to a parameterless delegate and handed over with the
			// other settings in a single call.
			Action initCallback = (Action)ToLua.CheckDelegate<Action>(L, 21);
			OhayooSDK.Init(appID, appName, company, ptUpdateYear, ptUpdateMonth, ptUpdateDay, ptvalidYear, ptvalidMonth, ptvalidDay, channelName, isDebug, addressName, loginMode, isSupportMultiProcess, ydAppID, ydAppKey, ltAppID, ltAppKey, dxAppID, dxAppKey, initCallback);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadRewardAd(IntPtr L)
	{
		try
		{
			// Seven values are expected, in the order read below. The integers are truncated from
			// Lua numbers.
			ToLua.CheckArgsCount(L, 7);
			bool isExpress = LuaDLL.luaL_checkboolean(L, 1);
			int orientation = (int)LuaDLL.luaL_checknumber(L, 2);
			string codeID = ToLua.CheckString(L, 3);
			string userID = ToLua.CheckString(L, 4);
			string rewardName = ToLua.CheckString(L, 5);
			int rewardNum = (int)LuaDLL.luaL_checknumber(L, 6);
			// callback receives the load status, an int, which reaches the Lua callback as a number.
			Action<int> callback = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 7);
			OhayooSDK.LoadRewardAd(isExpress, orientation, codeID, userID, rewardName, rewardNum, callback);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowRewardAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both arguments become delegates taking a string, so the Lua functions are later
			// invoked with one string value each.
			Action<string> playADCallBack = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 1);
			Action<string> downloadCallback = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 2);
			OhayooSDK.ShowRewardAd(playADCallBack, downloadCallback);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowRewardAdWithScene(IntPtr L)
	{
		try
		{
			// Takes neither arguments nor a receiver. Passing anything raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			OhayooSDK.ShowRewardAdWithScene();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAd(IntPtr L)
	{
		try
		{
			// Like the call above, this rejects any argument and forwards to a static member.
			ToLua.CheckArgsCount(L, 0);
			OhayooSDK.ClearAd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
