/*
 * Exposes Spine's AnimationStateData to Lua through ToLua. Register declares the class, its
 * methods and its two properties on the LuaState. Each static callback reads its arguments from
 * the Lua stack, calls the matching member and pushes any result back. A callback returns how many
 * values it pushed, so SetMix and the setter return 0. Exceptions are caught and passed to
 * toluaL_exception instead of propagating.
 */
using System;
using Spine;
using UnityEngine;
using LuaInterface;

public class Spine_AnimationStateDataWrap
{
	public static void Register(LuaState L)
	{
		// The base type is System.Object, so the Lua class inherits no other wrapped members.
		L.BeginClass(typeof(AnimationStateData), typeof(System.Object), null);
		L.RegFunction("SetMix", new LuaCSFunction(SetMix));
		L.RegFunction("GetMix", new LuaCSFunction(GetMix));
		L.RegFunction("New", new LuaCSFunction(_CreateSpine_AnimationStateData));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter makes SkeletonData read-only from Lua.
		L.RegVar("SkeletonData", new LuaCSFunction(get_SkeletonData), null);
		L.RegVar("DefaultMix", new LuaCSFunction(get_DefaultMix), new LuaCSFunction(set_DefaultMix));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be registered as a native Lua callback on
	/// ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSpine_AnimationStateData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the one-argument form is accepted. New() with no arguments or with extra ones
			// raises a Lua error.
			if (count == 1)
			{
				SkeletonData arg0 = (SkeletonData)ToLua.CheckObject<SkeletonData>(L, 1);
				AnimationStateData obj = new AnimationStateData(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Spine.AnimationStateData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMix(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by checking stack slots 2 to 4. Two strings and a number are
			// tried first, then two Animation objects and a number. The count of 4 includes the
			// instance in slot 1.
			if (count == 4 && TypeChecker.CheckTypes<System.String, System.String, System.Single>(L, 2))
			{
				AnimationStateData obj = (AnimationStateData)ToLua.CheckObject<AnimationStateData>(L, 1);
				System.String arg0 = ToLua.ToString(L, 2);
				System.String arg1 = ToLua.ToString(L, 3);
				// Plain lua_tonumber is enough here because CheckTypes has already verified slot
				// 4.
				System.Single arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.SetMix(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<Spine.Animation, Spine.Animation, System.Single>(L, 2))
			{
				AnimationStateData obj = (AnimationStateData)ToLua.CheckObject<AnimationStateData>(L, 1);
				Spine.Animation arg0 = (Spine.Animation)ToLua.ToObject(L, 2);
				Spine.Animation arg1 = (Spine.Animation)ToLua.ToObject(L, 3);
				System.Single arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.SetMix(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.AnimationStateData.SetMix");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMix(IntPtr L)
	{
		try
		{
			// Exactly three values are required: the instance and two Animation objects. Unlike
			// SetMix, there is no overload that takes animation names.
			ToLua.CheckArgsCount(L, 3);
			AnimationStateData obj = (AnimationStateData)ToLua.CheckObject<AnimationStateData>(L, 1);
			Spine.Animation arg0 = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 2);
			Spine.Animation arg1 = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 3);
			float o = obj.GetMix(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkeletonData(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception along with
		// the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.SkeletonData ret = ((AnimationStateData)o).SkeletonData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkeletonData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultMix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((AnimationStateData)o).DefaultMix;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultMix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultMix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AnimationStateData obj = (AnimationStateData)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.DefaultMix = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultMix on a nil value");
		}
	}
}
