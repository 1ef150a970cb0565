/*
 * Exposes RecordManager to Lua through ToLua. Register binds each Lua name to a static callback
 * that reads arguments from the Lua stack, forwards them to the RecordManager instance in slot 1
 * and pushes any result. The bound calls cover writing recorded data, starting recording or
 * replay, reading, and input queries for mouse buttons, position, scroll, touch count and named
 * buttons. WriteRespone is the only overloaded call here, and it picks its C# overload by
 * inspecting argument types at run time. Exceptions are turned into Lua errors through
 * toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class RecordManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RecordManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("WriteRespone", new LuaCSFunction(WriteRespone));
		L.RegFunction("WriteSeed", new LuaCSFunction(WriteSeed));
		L.RegFunction("Write", new LuaCSFunction(Write));
		L.RegFunction("StartRecord", new LuaCSFunction(StartRecord));
		L.RegFunction("StartRelpay", new LuaCSFunction(StartRelpay));
		L.RegFunction("Read", new LuaCSFunction(Read));
		L.RegFunction("GetMouseButtonDown", new LuaCSFunction(GetMouseButtonDown));
		L.RegFunction("GetMouseButtonUp", new LuaCSFunction(GetMouseButtonUp));
		L.RegFunction("GetMousePosition", new LuaCSFunction(GetMousePosition));
		L.RegFunction("GetMouseScrollDelta", new LuaCSFunction(GetMouseScrollDelta));
		L.RegFunction("GetTouchCount", new LuaCSFunction(GetTouchCount));
		L.RegFunction("GetButtonDown", new LuaCSFunction(GetButtonDown));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// isPause can be read and written from Lua, while instance and isReplaying are given a
		// null setter and so are read-only from Lua.
		L.RegVar("isPause", new LuaCSFunction(get_isPause), new LuaCSFunction(set_isPause));
		L.RegVar("instance", new LuaCSFunction(get_instance), null);
		L.RegVar("isReplaying", new LuaCSFunction(get_isReplaying), null);
		L.EndClass();
	}

	/// <summary>
	/// Both overloads take three stack values (the instance plus two arguments), so the count alone
	/// cannot choose between them. CheckTypes tests slots 2 and 3 against each signature in turn,
	/// and the byte[]/int form is tried first, so a call matching both takes that form. Because the
	/// types are already checked, lua_tonumber reads the length without a second check. If neither
	/// form matches, luaL_throw raises an invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteRespone(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 3 && TypeChecker.CheckTypes<byte[], int>(L, 2))
			{
				RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
				byte[] bytes = ToLua.CheckByteBuffer(L, 2);
				int length = (int)LuaDLL.lua_tonumber(L, 3);
				recordManager.WriteRespone(bytes, length);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<KeyValuePair<int, ByteBuffer>, Action>(L, 2))
			{
				RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
				KeyValuePair<int, ByteBuffer> buffer = StackTraits<KeyValuePair<int, ByteBuffer>>.To(L, 2);
				// The Action in slot 3 is fetched with ToObject and no further check, because
				// CheckTypes has already accepted it.
				Action func = (Action)ToLua.ToObject(L, 3);
				recordManager.WriteRespone(buffer, func);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: RecordManager.WriteRespone");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Slot 3 must hold something CheckDelegate can convert to Action&lt;string&gt;, and a Lua
	/// error is raised when it cannot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteSeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			string seed = ToLua.CheckString(L, 2);
			Action<string> onPlayerSeedReceived = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 3);
			recordManager.WriteSeed(seed, onPlayerSeedReceived);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Write, StartRecord, StartRelpay and Read take only the instance, so any extra argument fails
	/// the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Write(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			recordManager.Write();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			recordManager.StartRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartRelpay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			recordManager.StartRelpay();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Read(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			recordManager.Read();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// The input queries take just the instance and push exactly one value each: a boolean, a
	/// Vector2 or an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouseButtonDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			bool b = recordManager.GetMouseButtonDown();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouseButtonUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			bool b = recordManager.GetMouseButtonUp();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Vector2 results are pushed with ToLua.Push and reach Lua as ToLua's vector value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMousePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			UnityEngine.Vector2 mousePosition = recordManager.GetMousePosition();
			ToLua.Push(L, mousePosition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMouseScrollDelta(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			UnityEngine.Vector2 mouseScrollDelta = recordManager.GetMouseScrollDelta();
			ToLua.Push(L, mouseScrollDelta);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTouchCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			int touchCount = recordManager.GetTouchCount();
			LuaDLL.lua_pushinteger(L, touchCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Slot 2 holds the button name, and CheckString raises a Lua error when that slot cannot be
	/// read as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetButtonDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			RecordManager recordManager = (RecordManager)ToLua.CheckObject<RecordManager>(L, 1);
			string btnName = ToLua.CheckString(L, 2);
			bool buttonDown = recordManager.GetButtonDown(btnName);
			LuaDLL.lua_pushboolean(L, buttonDown);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Compares with UnityEngine.Object's ==, so a destroyed manager compares equal to nil in Lua.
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
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	/// <summary>
	/// Instance getters report a nil receiver with a message naming the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isPause(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isPause = ((RecordManager)obj).isPause;
			LuaDLL.lua_pushboolean(L, isPause);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isPause on a nil value");
		}
	}

	/// <summary>
	/// instance is static, so no stack slot is read and the current value is pushed as it stands.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, RecordManager.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isReplaying(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool isReplaying = ((RecordManager)obj).isReplaying;
			LuaDLL.lua_pushboolean(L, isReplaying);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isReplaying on a nil value");
		}
	}

	/// <summary>
	/// The new value comes from slot 2 and must be a boolean, because luaL_checkboolean is used to
	/// read it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isPause(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			RecordManager recordManager = (RecordManager)obj;
			bool isPause = LuaDLL.luaL_checkboolean(L, 2);
			recordManager.isPause = isPause;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isPause on a nil value");
		}
	}
}
