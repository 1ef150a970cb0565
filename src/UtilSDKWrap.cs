/// <summary>
/// Exposes the static members of UtilSDK to Lua scripts through ToLua: Register builds a Lua class
/// table for UtilSDK, and each static function adapts one UtilSDK call to the Lua C calling
/// convention. Each adapter reads its arguments from the Lua stack by position, calls the matching
/// UtilSDK member, pushes any string result, and returns how many values it left on the stack. Any
/// .NET exception is caught and turned into a Lua error, so no exception crosses back into native
/// Lua code. The only state involved is the static UtilSDK.callback, which Lua reads and writes
/// through the "callback" variable.
/// </summary>
public class UtilSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table that every following RegFunction and RegVar call writes into; the
		// registrations are only valid between this call and EndClass.
		L.BeginClass(typeof(UtilSDK), typeof(object));
		L.RegFunction("OnSDKCallback", new LuaInterface.LuaCSFunction(OnSDKCallback));
		L.RegFunction("SetCallback", new LuaInterface.LuaCSFunction(SetCallback));
		L.RegFunction("RemoveCallback", new LuaInterface.LuaCSFunction(RemoveCallback));
		L.RegFunction("StartScreenShot", new LuaInterface.LuaCSFunction(StartScreenShot));
		L.RegFunction("SaveToAlbum", new LuaInterface.LuaCSFunction(SaveToAlbum));
		L.RegFunction("ScanFile", new LuaInterface.LuaCSFunction(ScanFile));
		L.RegFunction("GetAlbumPath", new LuaInterface.LuaCSFunction(GetAlbumPath));
		L.RegFunction("GetClipboard", new LuaInterface.LuaCSFunction(GetClipboard));
		L.RegFunction("SetClipboard", new LuaInterface.LuaCSFunction(SetClipboard));
		L.RegFunction("ExitGame", new LuaInterface.LuaCSFunction(ExitGame));
		L.RegFunction("GetScreenFrameSize", new LuaInterface.LuaCSFunction(GetScreenFrameSize));
		L.RegFunction("GetScreenInsets", new LuaInterface.LuaCSFunction(GetScreenInsets));
		L.RegFunction("GetDeviceSystemName", new LuaInterface.LuaCSFunction(GetDeviceSystemName));
		L.RegFunction("GetDeviceSystemVersion", new LuaInterface.LuaCSFunction(GetDeviceSystemVersion));
		L.RegFunction("GetDeviceModel", new LuaInterface.LuaCSFunction(GetDeviceModel));
		L.RegFunction("GetInfoData", new LuaInterface.LuaCSFunction(GetInfoData));
		L.RegFunction("GetIDFV", new LuaInterface.LuaCSFunction(GetIDFV));
		L.RegFunction("GetIDFA", new LuaInterface.LuaCSFunction(GetIDFA));
		L.RegFunction("GetUUID", new LuaInterface.LuaCSFunction(GetUUID));
		L.RegFunction("GetKeychain", new LuaInterface.LuaCSFunction(GetKeychain));
		L.RegFunction("SetKeychain", new LuaInterface.LuaCSFunction(SetKeychain));
		L.RegFunction("ClearKeychain", new LuaInterface.LuaCSFunction(ClearKeychain));
		L.RegFunction("GetIMEI", new LuaInterface.LuaCSFunction(GetIMEI));
		L.RegFunction("GetPackageName", new LuaInterface.LuaCSFunction(GetPackageName));
		// Lua constructs instances with UtilSDK.New(), which is routed to the zero-argument
		// factory below rather than a member of the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUtilSDK));
		// Lets tostring() on a pushed UtilSDK object use ToLua's shared formatter.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Registers a field-like variable, so reading UtilSDK.callback in Lua calls get_callback
		// and assigning it calls set_callback.
		L.RegVar("callback", new LuaInterface.LuaCSFunction(get_callback), new LuaInterface.LuaCSFunction(set_callback));
		// Closes the class table opened by BeginClass; registering more members after this would
		// not add them to UtilSDK.
		L.EndClass();
	}

	/// <summary>
	/// Builds a new UtilSDK for Lua; only the empty argument list is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUtilSDK(System.IntPtr L)
	{
		try
		{
			// The stack height is the number of arguments Lua passed, so New() gives 0 and New(x)
			// gives 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UtilSDK obj = new UtilSDK();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the pushed object, is the call's result.
				return 1;
			}
			else
			{
				// Any argument at all rejects the call with a Lua error instead of constructing an
				// object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UtilSDK.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts the managed exception into a Lua error so the failure surfaces in the
			// calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one string from Lua to UtilSDK.OnSDKCallback and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSDKCallback(System.IntPtr L)
	{
		try
		{
			// Requires exactly one argument, so a call with zero or two arguments raises a Lua
			// error before UtilSDK is reached.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			UtilSDK.OnSDKCallback(param0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a Lua function to UtilSDK.SetCallback; the LuaFunction wrapper is what lets C# call
	/// back into Lua later.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			UtilSDK.SetCallback(func);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveCallback(System.IntPtr L)
	{
		try
		{
			// Takes no arguments; the call is rejected if Lua passes any.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UtilSDK.RemoveCallback();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects a boolean first and a Lua function second, in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartScreenShot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// luaL_checkboolean reads stack slot 1 as a boolean for the first parameter.
			bool param0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			// Slot 2 must hold a Lua function, which is handed to UtilSDK together with the flag.
			LuaInterface.LuaFunction param1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			UtilSDK.StartScreenShot(param0, param1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a single string argument to UtilSDK.SaveToAlbum and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SaveToAlbum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			UtilSDK.SaveToAlbum(param0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts one argument that ToLua converts into a string array, so Lua passes a list of
	/// strings rather than separate arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ScanFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The converted array keeps the element order of the Lua sequence, so {"a", "b"}
			// becomes an array of length 2 with "a" first.
			string[] param0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			UtilSDK.ScanFile(param0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every zero-argument getter from here on follows the same shape: check that no arguments were
	/// passed, call UtilSDK, push the string, and return 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAlbumPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetAlbumPath();
			// Pushing the string and returning 1 makes the value the single result of the Lua
			// call.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClipboard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetClipboard();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one string to UtilSDK.SetClipboard and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetClipboard(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			UtilSDK.SetClipboard(param0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls UtilSDK.ExitGame with no arguments and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExitGame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UtilSDK.ExitGame();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetScreenFrameSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetScreenFrameSize();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetScreenInsets(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetScreenInsets();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceSystemName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetDeviceSystemName();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceSystemVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetDeviceSystemVersion();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceModel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetDeviceModel();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one string to UtilSDK.GetInfoData and returns that call's string result to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInfoData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = UtilSDK.GetInfoData(param0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIDFV(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetIDFV();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIDFA(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetIDFA();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUUID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetUUID();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two strings, in stack slots 1 and 2, and returns UtilSDK's string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetKeychain(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			string param1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = UtilSDK.GetKeychain(param0, param1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three strings in positional order and returns a string, so Lua can inspect the outcome
	/// of the write.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetKeychain(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required; passing two or four raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			string param1 = LuaInterface.ToLua.CheckString(L, 2);
			string param2 = LuaInterface.ToLua.CheckString(L, 3);
			string o = UtilSDK.SetKeychain(param0, param1, param2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same two-string argument shape as GetKeychain and also returns a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearKeychain(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string param0 = LuaInterface.ToLua.CheckString(L, 1);
			string param1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = UtilSDK.ClearKeychain(param0, param1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetIMEI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetIMEI();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPackageName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = UtilSDK.GetPackageName();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for the "callback" variable; it pushes the current static UtilSDK.callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callback(System.IntPtr L)
	{
		try
		{
			// No argument count is checked here because Lua's indexing supplies the arguments, not
			// the script author.
			LuaInterface.ToLua.Push(L, UtilSDK.callback);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter for the "callback" variable, run when Lua assigns UtilSDK.callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callback(System.IntPtr L)
	{
		try
		{
			// The value is read from slot 2 because slot 1 holds the table being indexed and slot
			// 2 holds the assigned value.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			// Stores the function in the static field, replacing any callback that was stored
			// before.
			UtilSDK.callback = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
