/*
 * Exposes Spine.Skeleton to Lua through the ToLua runtime. Register installs a table of static
 * callbacks, and each one takes the raw Lua state pointer, reads its arguments from the Lua stack,
 * calls the matching Skeleton member, pushes any results and returns how many values it pushed.
 * Method callbacks expect the skeleton in stack slot 1 and their other arguments from slot 2 on,
 * so Lua calls them with colon syntax. Properties are bound as variables, and a null setter leaves
 * a property read-only from Lua. Every callback wraps its whole body in a catch for
 * System.Exception and returns through toluaL_exception, so a .NET exception does not unwind into
 * the native Lua caller.
 */
using LuaInterface;

/// <summary>
/// Has no fields: every callback works only on the Lua stack it receives, so nothing carries over
/// from one call to the next.
/// </summary>
public class Spine_SkeletonWrap
{
	/// <summary>
	/// Lua code reaches these callbacks only after this has run on the given LuaState. Every
	/// RegFunction and RegVar sits between BeginClass and EndClass, and BeginClass names
	/// System.Object as the base, so any new binding belongs inside that pair.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Spine.Skeleton), typeof(System.Object));
		L.RegFunction("UpdateCache", UpdateCache);
		L.RegFunction("UpdateWorldTransform", UpdateWorldTransform);
		L.RegFunction("SetToSetupPose", SetToSetupPose);
		L.RegFunction("SetBonesToSetupPose", SetBonesToSetupPose);
		L.RegFunction("SetSlotsToSetupPose", SetSlotsToSetupPose);
		L.RegFunction("FindBone", FindBone);
		L.RegFunction("FindBoneIndex", FindBoneIndex);
		L.RegFunction("FindSlot", FindSlot);
		L.RegFunction("FindSlotIndex", FindSlotIndex);
		L.RegFunction("SetSkin", SetSkin);
		L.RegFunction("GetAttachment", GetAttachment);
		L.RegFunction("SetAttachment", SetAttachment);
		L.RegFunction("FindIkConstraint", FindIkConstraint);
		L.RegFunction("FindTransformConstraint", FindTransformConstraint);
		L.RegFunction("FindPathConstraint", FindPathConstraint);
		L.RegFunction("Update", Update);
		L.RegFunction("GetBounds", GetBounds);
		// Maps the Lua name "New" to the constructor callback, so a script builds a skeleton with
		// Spine.Skeleton.New(data), with the data as the only argument.
		L.RegFunction("New", _CreateSpine_Skeleton);
		// Uses the library's shared op_ToString helper as the __tostring metamethod, so tostring()
		// on a skeleton runs no callback from this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter means Lua can read Data but an assignment has no C# callback to reach; the
		// same holds for the collection properties below and for RootBone.
		L.RegVar("Data", get_Data, null);
		L.RegVar("Bones", get_Bones, null);
		L.RegVar("UpdateCacheList", get_UpdateCacheList, null);
		L.RegVar("Slots", get_Slots, null);
		L.RegVar("DrawOrder", get_DrawOrder, null);
		L.RegVar("IkConstraints", get_IkConstraints, null);
		L.RegVar("PathConstraints", get_PathConstraints, null);
		L.RegVar("TransformConstraints", get_TransformConstraints, null);
		// From Skin down to ScaleY each property has both a getter and a setter, so Lua may read
		// and write them; the numeric ones are narrowed to float when written.
		L.RegVar("Skin", get_Skin, set_Skin);
		L.RegVar("R", get_R, set_R);
		L.RegVar("G", get_G, set_G);
		L.RegVar("B", get_B, set_B);
		L.RegVar("A", get_A, set_A);
		L.RegVar("Time", get_Time, set_Time);
		L.RegVar("X", get_X, set_X);
		L.RegVar("Y", get_Y, set_Y);
		L.RegVar("ScaleX", get_ScaleX, set_ScaleX);
		L.RegVar("ScaleY", get_ScaleY, set_ScaleY);
		L.RegVar("RootBone", get_RootBone, null);
		// Ends the registration block that BeginClass opened at the top.
		L.EndClass();
	}

	/// <summary>
	/// Builds a Skeleton from a SkeletonData and returns it to Lua as a single value. Only a call
	/// with exactly one argument is accepted; any other count goes to luaL_throw with the ctor
	/// message, and checking that slot 1 really holds a SkeletonData is left to CheckObject, before
	/// the constructor runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSpine_Skeleton(System.IntPtr L)
	{
		try
		{
			// At entry to a Lua C function the stack holds only the call's arguments, so its
			// height is the argument count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Spine.SkeletonData arg0 = (Spine.SkeletonData)LuaInterface.ToLua.CheckObject<Spine.SkeletonData>(L, 1);
				Spine.Skeleton obj = new Spine.Skeleton(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new skeleton just pushed, is the
				// result of the call.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Spine.Skeleton.New");
			}
		}
		catch(System.Exception e)
        {
            // Exceptions from the argument checks or from the Skeleton constructor end up here,
            // and the value toluaL_exception returns becomes this callback's result count.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Accepts only the call skel:UpdateCache(). CheckArgsCount enforces a count of exactly one
	/// before slot 1 is read, and the callback returns 0 because it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			obj.UpdateCache();
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Chooses the C# overload by argument count alone. skel:UpdateWorldTransform() has a count of
	/// 1 and calls the parameterless form; skel:UpdateWorldTransform(bone) has a count of 2 and
	/// passes slot 2 as a Bone. Any other count goes to luaL_throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateWorldTransform(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				obj.UpdateWorldTransform();
				return 0;
			}
			else if (count == 2)
			{
				// Both branches re-read the skeleton, because each reads only the slots its own
				// overload needs.
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				Spine.Bone arg0 = (Spine.Bone)LuaInterface.ToLua.CheckObject<Spine.Bone>(L, 2);
				obj.UpdateWorldTransform(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Skeleton.UpdateWorldTransform");
			}
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Takes the skeleton alone and forwards to Skeleton.SetToSetupPose, pushing no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetToSetupPose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			obj.SetToSetupPose();
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Follows the same one-argument pattern as SetToSetupPose but calls SetBonesToSetupPose.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBonesToSetupPose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			obj.SetBonesToSetupPose();
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Follows the same one-argument pattern but calls SetSlotsToSetupPose.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSlotsToSetupPose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			obj.SetSlotsToSetupPose();
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Needs exactly the skeleton plus one name. CheckString makes slot 2 a string, and whatever
	/// Bone FindBone returns is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindBone(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Spine.Bone o = obj.FindBone(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Like FindBone, but the result is an int and goes out through lua_pushinteger, so Lua gets a
	/// plain number rather than an object handle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindBoneIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int o = obj.FindBoneIndex(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Looks up a slot by the name in slot 2 and pushes the returned Slot object as the only
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Spine.Slot o = obj.FindSlot(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// The index counterpart of FindSlot: the int from Skeleton.FindSlotIndex is pushed as a Lua
	/// integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindSlotIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int o = obj.FindSlotIndex(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Chooses between two SetSkin overloads by the Lua type of slot 2; both branches need a count
	/// of exactly 2. Because the type was checked first, each branch reads slot 2 with the
	/// unchecked ToString or ToObject rather than a Check call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSkin(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test runs first, so a string argument takes the by-name overload and
			// never reaches the Skin test.
			if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.SetSkin(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Skin>(L, 2))
			{
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				Spine.Skin arg0 = (Spine.Skin)LuaInterface.ToLua.ToObject(L, 2);
				obj.SetSkin(arg0);
				return 0;
			}
			else
			{
				// Also reached when the count is 2 but slot 2 is neither a string nor a Skin.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Skeleton.SetSkin");
			}
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Resolves two GetAttachment overloads that both take three arguments: (slot name, attachment
	/// name) and (slot index, attachment name). The string pair is tested first, and the index form
	/// is tried only if that test fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAttachment(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes<System.String, System.String>(L, 2))
			{
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 3);
				Spine.Attachment o = obj.GetAttachment(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32, System.String>(L, 2))
			{
				Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
				// The cast to int truncates the Lua number toward zero, so 2.7 selects index 2 and
				// -1.5 becomes -1; any range rules are left to Skeleton.GetAttachment.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 3);
				Spine.Attachment o = obj.GetAttachment(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Skeleton.GetAttachment");
			}
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Needs exactly three arguments, and CheckString requires both slot 2 and slot 3 to be
	/// strings. Unlike GetAttachment, there is no index overload, so only the by-name form is
	/// reachable from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAttachment(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetAttachment(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Takes the skeleton plus one constraint name and pushes whatever IkConstraint the lookup
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindIkConstraint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Spine.IkConstraint o = obj.FindIkConstraint(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Takes the same two arguments as FindIkConstraint and pushes the TransformConstraint the
	/// lookup returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindTransformConstraint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Spine.TransformConstraint o = obj.FindTransformConstraint(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Takes the same two arguments and pushes the PathConstraint the lookup returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FindPathConstraint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Spine.PathConstraint o = obj.FindPathConstraint(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Takes the skeleton and one number and forwards it to Skeleton.Update, returning nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The double it returns
			// is narrowed to float, so a delta of 0.1 arrives as the nearest float rather than
			// exactly 0.1.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Needs six arguments but reads only slot 1 and slot 6. Slots 2 to 5 merely stand in for the
	/// four out parameters, so the expected call is local a, b, c, d, buf = skel:GetBounds(0, 0, 0,
	/// 0, buf). The four out floats come back in parameter order, followed by the array, for five
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBounds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			Spine.Skeleton obj = (Spine.Skeleton)LuaInterface.ToLua.CheckObject<Spine.Skeleton>(L, 1);
			float arg0;
			float arg1;
			float arg2;
			float arg3;
			// Slot 6 is converted to a float array by CheckNumberArray; this array is what the ref
			// parameter starts with.
			float[] arg4 = LuaInterface.ToLua.CheckNumberArray<float>(L, 6);
			obj.GetBounds(out arg0, out arg1, out arg2, out arg3, ref arg4);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// Because the array was passed by ref, GetBounds may have put a different array in
			// arg4, and the array pushed here is whatever arg4 holds after the call.
			LuaInterface.ToLua.Push(L, arg4);
			return 5;
		}
		catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	/// <summary>
	/// Shows the pattern every property getter below follows. Slot 1 is read with ToObject, which
	/// checks no type, and is then cast to Skeleton. A value of the wrong type therefore fails at
	/// the cast, and a nil receiver fails when the property is read; both failures reach the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Data(System.IntPtr L)
    {
        // Declared before the try so the catch can still pass it along; if ToObject itself throws,
        // obj is still null when it reaches toluaL_exception.
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.SkeletonData ret = ((Spine.Skeleton)obj).Data;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            // The message names the property, for the case where the receiver in slot 1 was nil.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Data on a nil value");
        }
    }

	/// <summary>
	/// Pushes the skeleton's bone list as an object, so Lua indexes it through that type's own
	/// binding rather than as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bones(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.Bone> ret = ((Spine.Skeleton)obj).Bones;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Bones on a nil value");
        }
    }

	/// <summary>
	/// Returns the UpdateCacheList, typed as a list of IUpdatable, by the same object push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UpdateCacheList(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.IUpdatable> ret = ((Spine.Skeleton)obj).UpdateCacheList;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index UpdateCacheList on a nil value");
        }
    }

	/// <summary>
	/// Returns the Slots list by the same object push as Bones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Slots(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.Slot> ret = ((Spine.Skeleton)obj).Slots;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Slots on a nil value");
        }
    }

	/// <summary>
	/// DrawOrder has the same element type as Slots but is read from its own property, so the two
	/// getters may return different lists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DrawOrder(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.Slot> ret = ((Spine.Skeleton)obj).DrawOrder;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index DrawOrder on a nil value");
        }
    }

	/// <summary>
	/// Pushes the IkConstraints list through the shared getter pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IkConstraints(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.IkConstraint> ret = ((Spine.Skeleton)obj).IkConstraints;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IkConstraints on a nil value");
        }
    }

	/// <summary>
	/// Pushes the PathConstraints list through the shared getter pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PathConstraints(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.PathConstraint> ret = ((Spine.Skeleton)obj).PathConstraints;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index PathConstraints on a nil value");
        }
    }

	/// <summary>
	/// Pushes the TransformConstraints list through the shared getter pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TransformConstraints(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.ExposedList<Spine.TransformConstraint> ret = ((Spine.Skeleton)obj).TransformConstraints;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index TransformConstraints on a nil value");
        }
    }

	/// <summary>
	/// Reads the Skin property directly; this getter and set_Skin are the property path, separate
	/// from the SetSkin method callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Skin(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skin ret = ((Spine.Skeleton)obj).Skin;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skin on a nil value");
        }
    }

	/// <summary>
	/// Numeric getters push the float with lua_pushnumber. Widening a float to double is exact, so
	/// Lua sees precisely the stored value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).R;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index R on a nil value");
        }
    }

	/// <summary>
	/// Pushes G through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_G(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).G;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index G on a nil value");
        }
    }

	/// <summary>
	/// Pushes B through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_B(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).B;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index B on a nil value");
        }
    }

	/// <summary>
	/// Pushes A through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).A;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index A on a nil value");
        }
    }

	/// <summary>
	/// Time is read back as a number; a value written through set_Time returns here already
	/// narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Time(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).Time;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Time on a nil value");
        }
    }

	/// <summary>
	/// Pushes X through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_X(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).X;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index X on a nil value");
        }
    }

	/// <summary>
	/// Pushes Y through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Y(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).Y;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Y on a nil value");
        }
    }

	/// <summary>
	/// Pushes ScaleX through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScaleX(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).ScaleX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX on a nil value");
        }
    }

	/// <summary>
	/// Pushes ScaleY through the same float-to-number path as R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScaleY(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((Spine.Skeleton)obj).ScaleY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY on a nil value");
        }
    }

	/// <summary>
	/// RootBone is pushed as an object handle and has no setter, so Lua cannot replace it through
	/// this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RootBone(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Bone ret = ((Spine.Skeleton)obj).RootBone;
			LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index RootBone on a nil value");
        }
    }

	/// <summary>
	/// Shows the pattern every setter follows: slot 1 is the receiver and slot 2 the new value. The
	/// cast to Skeleton comes before slot 2 is read, so a wrong receiver throws before the value is
	/// examined. This assigns the Skin property, a different C# member from the one the SetSkin
	/// callback calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Skin(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			// Unlike the getter, the incoming value is checked with CheckObject<Skin>, so the type
			// test happens before the assignment.
			Spine.Skin arg0 = (Spine.Skin)LuaInterface.ToLua.CheckObject<Spine.Skin>(L, 2);
			self.Skin = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Skin on a nil value");
        }
    }

	/// <summary>
	/// luaL_checknumber rejects non-numbers with a Lua error, and the cast to float narrows the
	/// value: 1.5 arrives exactly, while 0.1 becomes the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_R(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.R = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index R on a nil value");
        }
    }

	/// <summary>
	/// Writes G with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_G(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.G = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index G on a nil value");
        }
    }

	/// <summary>
	/// Writes B with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_B(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.B = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index B on a nil value");
        }
    }

	/// <summary>
	/// Writes A with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_A(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.A = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index A on a nil value");
        }
    }

	/// <summary>
	/// Writes Time after the same narrowing, so a later read through get_Time returns the float
	/// value, not the double Lua passed in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Time(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.Time = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Time on a nil value");
        }
    }

	/// <summary>
	/// Writes X with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_X(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.X = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index X on a nil value");
        }
    }

	/// <summary>
	/// Writes Y with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Y(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.Y = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Y on a nil value");
        }
    }

	/// <summary>
	/// Writes ScaleX with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScaleX(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.ScaleX = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX on a nil value");
        }
    }

	/// <summary>
	/// Writes ScaleY, the last writable property, with the same check-and-narrow step as set_R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScaleY(System.IntPtr L)
    {
        object obj = null;

        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
			Spine.Skeleton self = (Spine.Skeleton)obj;
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.ScaleY = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            // As in every setter, the message names the property, and obj stays null here if
            // reading slot 1 was what failed.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY on a nil value");
        }
    }
}
