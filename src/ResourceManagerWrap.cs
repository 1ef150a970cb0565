/// <summary>
/// Exposes ResourceManager to Lua as a class derived from MonoBehaviour, so Lua scripts can call
/// its loading, lookup and unloading methods on the instance returned by GetInstance. Register must
/// run once on a LuaState before any script uses the class. Each binding reads its arguments from
/// the Lua stack, with slot 1 holding the instance for colon calls, then calls the matching
/// ResourceManager method and pushes any result. Methods with several C# overloads choose one by
/// stack size and argument types. Every exception is caught and raised as a Lua error instead of
/// escaping into native code.
/// </summary>
public class ResourceManagerWrap
{
	/// <summary>
	/// Every registration call must sit between BeginClass and EndClass; the names given here are
	/// the keys Lua code uses, so renaming one breaks every script that calls it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua reach inherited members through the base
		// class metatable.
		L.BeginClass(typeof(ResourceManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetInstance", new LuaInterface.LuaCSFunction(GetInstance));
		L.RegFunction("SetAssetLoadCallback", new LuaInterface.LuaCSFunction(SetAssetLoadCallback));
		L.RegFunction("GetCurrentLoadCount", new LuaInterface.LuaCSFunction(GetCurrentLoadCount));
		L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(Initialize));
		L.RegFunction("LoadPrefab", new LuaInterface.LuaCSFunction(LoadPrefab));
		L.RegFunction("LoadSpriteAltas", new LuaInterface.LuaCSFunction(LoadSpriteAltas));
		L.RegFunction("LoadAudioClip", new LuaInterface.LuaCSFunction(LoadAudioClip));
		L.RegFunction("LoadShader", new LuaInterface.LuaCSFunction(LoadShader));
		L.RegFunction("GetABHash", new LuaInterface.LuaCSFunction(GetABHash));
		L.RegFunction("GetLoadedAssetBundle", new LuaInterface.LuaCSFunction(GetLoadedAssetBundle));
		L.RegFunction("CheckWhyLoadFail", new LuaInterface.LuaCSFunction(CheckWhyLoadFail));
		L.RegFunction("AddAssetBundlesInfo", new LuaInterface.LuaCSFunction(AddAssetBundlesInfo));
		L.RegFunction("UnloadAssetBundle", new LuaInterface.LuaCSFunction(UnloadAssetBundle));
		// Bound to the __eq metamethod, so Lua's == on two ResourceManager values runs op_Equality
		// below instead of comparing userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets an ahead-of-time compiled build, such as IL2CPP, expose this static
	/// method as a native callback; without it, calls from Lua can fail on those platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInstance(System.IntPtr L)
	{
		try
		{
			// Zero arguments means Lua must call this with a dot (ResourceManager.GetInstance());
			// a colon call would pass an extra value and fail this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ResourceManager o = ResourceManager.GetInstance();
			LuaInterface.ToLua.Push(L, o);
			// A Lua C function returns how many values it pushed; 1 here means the instance is the
			// single return value.
			return 1;
		}
		catch (System.Exception e)
		{
			// Turns the C# exception into a Lua error, so the failure surfaces in the calling
			// script rather than unwinding through the native stack.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAssetLoadCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Two arguments because a colon call puts the instance in slot 1 and the callback in
			// slot 2.
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			// CheckLuaFunction raises a Lua error if slot 2 is not a function, so
			// SetAssetLoadCallback never receives a value of the wrong type.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetAssetLoadCallback(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCurrentLoadCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			int o = obj.GetCurrentLoadCount();
			// The int count goes to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Initialize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckDelegate turns the Lua value in slot 3 into a System.Action, so the callback
			// Initialize later invokes runs the Lua code.
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			obj.Initialize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadPrefab(System.IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1, so the four-slot branches below mean
			// three real arguments after self.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes starting at index 3 tests slots 3 and 4 together. A single string in slot
			// 3 selects the first overload; the order of these branches decides which overload
			// wins when a value passes more than one check.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, System.Action<UnityEngine.Object[]>>(L, 3))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The unchecked ToString and ToObject conversions are enough here because
				// CheckTypes has already verified slots 3 and 4.
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)LuaInterface.ToLua.ToObject(L, 4);
				obj.LoadPrefab(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string[], System.Action<UnityEngine.Object[]>>(L, 3))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.ToStringArray(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)LuaInterface.ToLua.ToObject(L, 4);
				obj.LoadPrefab(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string[], LuaInterface.LuaFunction>(L, 3))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.ToStringArray(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				obj.LoadPrefab(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Reached for any stack size other than 4, or when slots 3 and 4 fit none of the
				// three type pairs.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResourceManager.LoadPrefab");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadSpriteAltas(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With three slots there is no callback, so no type test is needed; CheckStringArray
			// raises a Lua error if slot 3 is not a string array.
			if (count == 3)
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				obj.LoadSpriteAltas(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Action<UnityEngine.Object[]>>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)LuaInterface.ToLua.ToObject(L, 4);
				obj.LoadSpriteAltas(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				obj.LoadSpriteAltas(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResourceManager.LoadSpriteAltas");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAudioClip(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch as LoadSpriteAltas: three slots for no callback, four for a delegate
			// or a Lua function callback.
			if (count == 3)
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				obj.LoadAudioClip(arg0, arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Action<UnityEngine.Object[]>>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)LuaInterface.ToLua.ToObject(L, 4);
				obj.LoadAudioClip(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				obj.LoadAudioClip(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResourceManager.LoadAudioClip");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadShader(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// LoadShader has no three-slot form, so a callback is required. The LuaFunction test
			// runs before the delegate test, so a value accepted by both goes to the LuaFunction
			// overload.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				obj.LoadShader(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Action<UnityEngine.Object[]>>(L, 4))
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				System.Action<UnityEngine.Object[]> arg2 = (System.Action<UnityEngine.Object[]>)LuaInterface.ToLua.ToObject(L, 4);
				obj.LoadShader(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResourceManager.LoadShader");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetABHash(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Hash128 is a struct, so it is pushed with PushValue rather than as a reference
			// object.
			UnityEngine.Hash128 o = obj.GetABHash(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLoadedAssetBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			AssetBundleInfo o = obj.GetLoadedAssetBundle(arg0);
			// PushObject hands Lua a reference to the AssetBundleInfo returned by the lookup.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckWhyLoadFail(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.CheckWhyLoadFail(arg0);
			// The explanation string from CheckWhyLoadFail becomes the single Lua return value.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddAssetBundlesInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckObject raises a Lua error unless slot 3 holds an AssetBundleInfo, so only that
			// type reaches AddAssetBundlesInfo.
			AssetBundleInfo arg1 = (AssetBundleInfo)LuaInterface.ToLua.CheckObject<AssetBundleInfo>(L, 3);
			obj.AddAssetBundlesInfo(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadAssetBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are picked by stack size alone: 2 means name only, 3 adds a flag.
			if (count == 2)
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.UnloadAssetBundle(arg0);
				return 0;
			}
			else if (count == 3)
			{
				ResourceManager obj = (ResourceManager)LuaInterface.ToLua.CheckObject<ResourceManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checkboolean raises a Lua error when slot 3 is not a boolean, so values
				// such as nil or 0 are rejected rather than coerced.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.UnloadAssetBundle(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResourceManager.UnloadAssetBundle");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; if either operand is not a UnityEngine.Object the cast
			// throws, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator is used, so a destroyed object compares equal to
			// nil and two references to the same live object compare equal.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
