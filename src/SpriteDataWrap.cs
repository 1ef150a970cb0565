/// <summary>
/// Exposes SpriteData to Lua. Register declares the class with MonoBehaviour as its Lua base, and
/// binds GetSprite, equality, tostring and the sprites and SetSP properties to the static callbacks
/// below, between BeginClass and EndClass. Each callback reads its arguments from the Lua stack at
/// L, calls into the SpriteData object, pushes any result and returns how many values it pushed.
/// Exceptions are turned into Lua errors through toluaL_exception rather than propagating out of
/// the callback.
/// </summary>
public class SpriteDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SpriteData), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetSprite", GetSprite);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("sprites", get_sprites, set_sprites);
		// SetSP gets a null getter, so Lua can assign it but not read it.
		L.RegVar("SetSP", null, set_SetSP);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSprite(System.IntPtr L)
	{
		try
		{
			// Exactly two values are required: the SpriteData at index 1 and the name string at
			// index 2. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SpriteData obj = (SpriteData)LuaInterface.ToLua.CheckObject<SpriteData>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Sprite o = obj.GetSprite(arg0);
			// Returning 1 tells Lua that one result, the sprite, is on the stack.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject, unlike CheckObject, does no type check, so the casts decide what is
			// accepted. The comparison uses UnityEngine.Object's == operator.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			System.Boolean o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sprites(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteData obj = (SpriteData)o;
			UnityEngine.Sprite[] ret = obj.sprites;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// o stays null if reading index 1 fails, which lets the handler report the nil-index
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprites on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sprites(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteData obj = (SpriteData)o;
			UnityEngine.Sprite[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			obj.sprites = arg0;
			// Setters return 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprites on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SetSP(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteData obj = (SpriteData)o;
			UnityEngine.Sprite[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			obj.SetSP = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SetSP on a nil value");
		}
	}
}
