/*
 * Lets Lua drive a network manager MonoBehaviour. Register binds each Lua name to a static
 * callback, and each callback checks the Lua stack, forwards to the manager or its static members,
 * and returns the count of values pushed. GetInstance and AddEvent take no receiver. The other
 * methods expect a manager as their first argument, such as the one GetInstance pushes, so Lua
 * calls them with colon syntax. SendMessage is resolved among several overloads by argument count
 * and runtime type, and any managed exception is re-raised as a Lua error.
 */
using System;
using LuaInterface;

public class NetworkManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NetworkManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", new LuaCSFunction(NetworkManagerWrap.GetInstance));
		L.RegFunction("InitManager", new LuaCSFunction(NetworkManagerWrap.InitManager));
		L.RegFunction("Unload", new LuaCSFunction(NetworkManagerWrap.Unload));
		L.RegFunction("CallMethod", new LuaCSFunction(NetworkManagerWrap.CallMethod));
		L.RegFunction("AddEvent", new LuaCSFunction(NetworkManagerWrap.AddEvent));
		L.RegFunction("SendConnect", new LuaCSFunction(NetworkManagerWrap.SendConnect));
		L.RegFunction("SendMessage", new LuaCSFunction(NetworkManagerWrap.SendMessage));
		L.RegFunction("Disconnect", new LuaCSFunction(NetworkManagerWrap.Disconnect));
		L.RegFunction("CheckIPIsPing", new LuaCSFunction(NetworkManagerWrap.CheckIPIsPing));
		L.RegFunction("GetIpAddress", new LuaCSFunction(NetworkManagerWrap.GetIpAddress));
		L.RegFunction("__eq", new LuaCSFunction(NetworkManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		try
		{
			// Any argument at all is rejected. The pushed value is whatever the static accessor
			// returns.
			ToLua.CheckArgsCount(L, 0);
			NetworkManager instance = NetworkManager.GetInstance();
			ToLua.Push(L, instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			networkManager.InitManager();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			networkManager.Unload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallMethod(IntPtr L)
	{
		try
		{
			// Variadic: everything after the receiver and method name becomes a parameter. A call
			// with the manager, a name and two extras gives count 4 and an args array of length 2,
			// while the manager and name alone give an empty array.
			int count = LuaDLL.lua_gettop(L);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			string name = ToLua.CheckString(L, 2);
			object[] args = ToLua.ToParamsObject(L, 3, count - 2);
			object[] o = networkManager.CallMethod(name, args);
			// The whole result array is pushed as one Lua value, so this callback reports one
			// result whatever the array holds.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEvent(IntPtr L)
	{
		try
		{
			// No receiver is read here because AddEvent is called statically. The call takes
			// exactly an opcode and a buffer.
			ToLua.CheckArgsCount(L, 2);
			// The Lua number is truncated toward zero, so 3.7 becomes opcode 3.
			int opCode = (int)LuaDLL.luaL_checknumber(L, 1);
			ByteBuffer buffer = (ByteBuffer)ToLua.CheckObject<ByteBuffer>(L, 2);
			NetworkManager.AddEvent(opCode, buffer);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			networkManager.SendConnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMessage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Overloads are tried in order. With two arguments a ByteBuffer is tested before a
			// string, so each value reaches the overload of its own type.
			if (count == 2 && TypeChecker.CheckTypes<ByteBuffer>(L, 2))
			{
				NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
				ByteBuffer value = (ByteBuffer)ToLua.ToObject(L, 2);
				networkManager.SendMessage(value);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
				string methodName = ToLua.ToString(L, 2);
				networkManager.SendMessage(methodName);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.SendMessageOptions>(L, 3))
			{
				NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				UnityEngine.SendMessageOptions options = (UnityEngine.SendMessageOptions)ToLua.ToObject(L, 3);
				networkManager.SendMessage(methodName, options);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<object>(L, 3))
			{
				NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				object value = ToLua.ToVarObject(L, 3);
				networkManager.SendMessage(methodName, value);
				return 0;
			}
			else if (count == 4)
			{
				NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
				string methodName = ToLua.CheckString(L, 2);
				object value = ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions options = (UnityEngine.SendMessageOptions)ToLua.CheckObject(L, 4, typeof(UnityEngine.SendMessageOptions));
				networkManager.SendMessage(methodName, value, options);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetworkManager.SendMessage");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Disconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			networkManager.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckIPIsPing(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both the receiver and the address string are checked before the manager is asked.
			// The boolean answer is the single result.
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			string ip = ToLua.CheckString(L, 2);
			bool b = networkManager.CheckIPIsPing(ip);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIpAddress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager networkManager = (NetworkManager)ToLua.CheckObject<NetworkManager>(L, 1);
			string ipAddress = networkManager.GetIpAddress();
			LuaDLL.lua_pushstring(L, ipAddress);
			return 1;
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
			// Unity's overloaded == compares the operands, so Unity's null and destroyed-object
			// rules apply rather than plain reference equality.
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
}
