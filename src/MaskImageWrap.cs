/*
 * Exposes an image-based mask component to Lua, binding one method plus the __eq and __tostring
 * metamethods. Each callback validates its stack arguments, calls the component and converts any
 * exception into a Lua error.
 */
using System;
using LuaInterface;

public class MaskImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MaskImage), typeof(UnityEngine.UI.Image), null);
		L.RegFunction("GetModifiedMaterial", new LuaCSFunction(MaskImageWrap.GetModifiedMaterial));
		L.RegFunction("__eq", new LuaCSFunction(MaskImageWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetModifiedMaterial(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the receiver at index 1 and the source material at
			// index 2. Both are type-checked, so the wrong type raises a Lua error before the
			// component is called.
			ToLua.CheckArgsCount(L, 2);
			MaskImage maskImage = (MaskImage)ToLua.CheckObject<MaskImage>(L, 1);
			UnityEngine.Material material = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
			UnityEngine.Material modifiedMaterial = maskImage.GetModifiedMaterial(material);
			ToLua.Push(L, modifiedMaterial);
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
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == compares the two operands, so a destroyed image is judged by
			// Unity's rules, not reference identity alone.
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
