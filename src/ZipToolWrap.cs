/// <summary>
/// Exposes ZipTool's static zip operations, a parameterless constructor and the static IsKeepPath
/// flag to Lua. Register must run on a LuaState first to bind each Lua name to one of the callbacks
/// below. Each callback reads its arguments from the Lua stack by position, calls ZipTool, pushes
/// any results, and returns how many values it pushed. A .NET exception is caught in every callback
/// and handed to toluaL_exception, which reports it to Lua as an error.
/// </summary>
public class ZipToolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar between BeginClass and EndClass becomes a member of the
		// ZipTool class table in Lua.
		L.BeginClass(typeof(ZipTool), typeof(System.Object));
		L.RegFunction("HasDamage", HasDamage);
		L.RegFunction("IsExistFileInZip", IsExistFileInZip);
		L.RegFunction("PackDirectory", PackDirectory);
		L.RegFunction("UnpackAll", UnpackAll);
		L.RegFunction("UnpackDirectory", UnpackDirectory);
		L.RegFunction("UnpackFile", UnpackFile);
		L.RegFunction("New", _CreateZipTool);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// IsKeepPath is registered as a variable with a getter and a setter, so Lua reads and
		// assigns it like a field instead of calling it.
		L.RegVar("IsKeepPath", get_IsKeepPath, set_IsKeepPath);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateZipTool(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance; any other argument count raises a
			// Lua error.
			if (count == 0)
			{
				ZipTool obj = new ZipTool();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ZipTool.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasDamage(System.IntPtr L)
	{
		try
		{
			// Three arguments are required, but only the first is read; the values at positions 2
			// and 3 are ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool arg1;
			string arg2;
			ZipTool.HasDamage(arg0, out arg1, out arg2);
			// The two out results are pushed in order, so Lua receives the flag first and the
			// string second.
			LuaInterface.LuaDLL.lua_pushboolean(L, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, arg2);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsExistFileInZip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = ZipTool.IsExistFileInZip(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PackDirectory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The third argument is converted to a ProcessChange delegate by CheckDelegate and
			// passed on as the progress callback.
			ICSharpCode.SharpZipLib.ZipHandler.ProcessChange arg2 = (ICSharpCode.SharpZipLib.ZipHandler.ProcessChange)LuaInterface.ToLua.CheckDelegate<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>(L, 3);
			ZipTool.PackDirectory(arg0, arg1, arg2);
			// Zero is returned because nothing was pushed, so the Lua call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnpackAll(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count. With 3 arguments the completion callback
			// is passed as null. With 4, the fourth becomes a ProcessComplete delegate. Any other
			// count falls through to the error below.
			if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				ICSharpCode.SharpZipLib.ZipHandler.ProcessChange arg2 = (ICSharpCode.SharpZipLib.ZipHandler.ProcessChange)LuaInterface.ToLua.CheckDelegate<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>(L, 3);
				ZipTool.UnpackAll(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				ICSharpCode.SharpZipLib.ZipHandler.ProcessChange arg2 = (ICSharpCode.SharpZipLib.ZipHandler.ProcessChange)LuaInterface.ToLua.CheckDelegate<ICSharpCode.SharpZipLib.ZipHandler.ProcessChange>(L, 3);
				ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete arg3 = (ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete)LuaInterface.ToLua.CheckDelegate<ICSharpCode.SharpZipLib.ZipHandler.ProcessComplete>(L, 4);
				ZipTool.UnpackAll(arg0, arg1, arg2, arg3);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ZipTool.UnpackAll");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnpackDirectory(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// All three arguments are strings here, unlike PackDirectory and UnpackAll, whose
			// third argument is a callback.
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			ZipTool.UnpackDirectory(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnpackFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			ZipTool.UnpackFile(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsKeepPath(System.IntPtr L)
	{
		try
		{
			// The value is static, so no object argument is read from the stack.
			LuaInterface.LuaDLL.lua_pushboolean(L, ZipTool.IsKeepPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsKeepPath(System.IntPtr L)
	{
		try
		{
			// Position 2 is read because, in a field-style assignment, position 1 holds the target
			// and position 2 holds the assigned value.
			ZipTool.IsKeepPath = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
