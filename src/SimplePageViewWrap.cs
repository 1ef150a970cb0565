/*
 * Exposes the SimplePageView component to Lua through the ToLua binding layer. Register has to run
 * against a LuaState first; it declares the Lua class with MonoBehaviour as its base and ties each
 * Lua-visible method and field name to one of the static callbacks below. Each callback gets the
 * raw Lua state, reads the receiver from stack slot 1 and any arguments from the following slots,
 * and forwards the call to the component. It then pushes any result and returns how many values it
 * pushed. No state is kept here between calls; every exception is caught inside its callback and
 * turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class SimplePageViewWrap
{
	/// <summary>
	/// Binds methods with RegFunction and fields with RegVar, which pairs a getter with a setter,
	/// so Lua code can write obj:ShowLeft() or obj.isLoop = true.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares MonoBehaviour as the Lua class's base type; every registration up to EndClass
		// is attached to this class.
		L.BeginClass(typeof(SimplePageView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetIsLoop", SetIsLoop);
		L.RegFunction("SetIsPassNextFingerJudge", SetIsPassNextFingerJudge);
		L.RegFunction("SetIsControlArrowState", SetIsControlArrowState);
		L.RegFunction("SetIsListenFingerMove", SetIsListenFingerMove);
		L.RegFunction("SetDurationTime", SetDurationTime);
		L.RegFunction("SetJudgeDistance", SetJudgeDistance);
		L.RegFunction("SetPos", SetPos);
		L.RegFunction("SetMaxIndex", SetMaxIndex);
		L.RegFunction("SetArrows", SetArrows);
		L.RegFunction("ForceUpdateCurrent", ForceUpdateCurrent);
		L.RegFunction("SwitchCurIndex", SwitchCurIndex);
		L.RegFunction("Init", Init);
		L.RegFunction("ShowLeft", ShowLeft);
		L.RegFunction("ShowRight", ShowRight);
		L.RegFunction("Reset", Reset);
		// The __eq metamethod routes Lua's == on two wrapped objects to op_Equality below, so Lua
		// comparison uses Unity object equality rather than raw reference identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses the shared ToLua helper instead of a class-specific one.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar supplies both accessors, so all thirteen fields listed here are readable and
		// writable from Lua.
		L.RegVar("itemTemp", get_itemTemp, set_itemTemp);
		L.RegVar("midPos", get_midPos, set_midPos);
		L.RegVar("leftPos", get_leftPos, set_leftPos);
		L.RegVar("rightPos", get_rightPos, set_rightPos);
		L.RegVar("durationTime", get_durationTime, set_durationTime);
		L.RegVar("initAction", get_initAction, set_initAction);
		L.RegVar("listenFingerMove", get_listenFingerMove, set_listenFingerMove);
		L.RegVar("passNextFingerJudge", get_passNextFingerJudge, set_passNextFingerJudge);
		L.RegVar("judgeDis", get_judgeDis, set_judgeDis);
		L.RegVar("leftArrow", get_leftArrow, set_leftArrow);
		L.RegVar("rightArrow", get_rightArrow, set_rightArrow);
		L.RegVar("controlArrowState", get_controlArrowState, set_controlArrowState);
		L.RegVar("isLoop", get_isLoop, set_isLoop);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code through a function
	/// pointer, which ahead-of-time compiled platforms need for Lua to invoke it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsLoop(IntPtr L)
	{
		try
		{
			// The count includes the receiver: obj:SetIsLoop(true) puts obj in slot 1 and true in
			// slot 2, giving 2, and any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsLoop(arg0);
			// Returning 0 tells Lua the call produced no return values.
			return 0;
		}
		catch(Exception e)
		{
			// Converts the managed exception into a Lua error, and its return value becomes this
			// callback's return.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsPassNextFingerJudge(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsPassNextFingerJudge(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsControlArrowState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsControlArrowState(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsListenFingerMove(IntPtr L)
	{
		try
		{
			// Same shape as the other boolean setters: receiver plus one flag.
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsListenFingerMove(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDurationTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// luaL_checknumber yields a double, so the cast narrows it to float and may lose
			// precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetDurationTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetJudgeDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// The threshold is narrowed from double to float in the same way as the duration.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetJudgeDistance(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPos(IntPtr L)
	{
		try
		{
			// Four slots: the receiver and three positions.
			ToLua.CheckArgsCount(L, 4);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// ToVarObject accepts any Lua value and does no type check here, so the three values
			// arrive at SetPos as plain objects for it to interpret.
			object arg0 = ToLua.ToVarObject(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			object arg2 = ToLua.ToVarObject(L, 4);
			obj.SetPos(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// The cast truncates toward zero, so 2.9 becomes 2 and -0.5 becomes 0; a fractional
			// Lua number is not rejected.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaxIndex(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArrows(IntPtr L)
	{
		try
		{
			// Three slots: the receiver and two arrow values, both taken untyped like SetPos's.
			ToLua.CheckArgsCount(L, 3);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.SetArrows(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceUpdateCurrent(IntPtr L)
	{
		try
		{
			// Only the receiver is expected; any extra argument is an error.
			ToLua.CheckArgsCount(L, 1);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			obj.ForceUpdateCurrent();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchCurIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// The index is truncated to int the same way as in SetMaxIndex, e.g. 3.7 becomes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SwitchCurIndex(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Init has two overloads, so the raw stack height is read instead of CheckArgsCount
			// and the choice is made by counting and type-checking the arguments.
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take 8 slots (receiver plus seven arguments), so only the types in
			// slots 5 to 8 decide the branch; this C# delegate form is tested first and wins
			// whenever both checks would pass.
			if (count == 8 && TypeChecker.CheckTypes<Action<UnityEngine.GameObject>, Action<int, UnityEngine.GameObject>, Action, Action>(L, 5))
			{
				SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
				// Slots 2 and 3 are not part of the overload test; luaL_checknumber raises a Lua
				// error here if they are not numbers.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				// Slot 4 is passed through untyped, as in SetPos.
				object arg2 = ToLua.ToVarObject(L, 4);
				// The plain cast is enough because CheckTypes has already matched slot 5 to this
				// delegate type.
				Action<UnityEngine.GameObject> arg3 = (Action<UnityEngine.GameObject>)ToLua.ToObject(L, 5);
				Action<int, UnityEngine.GameObject> arg4 = (Action<int, UnityEngine.GameObject>)ToLua.ToObject(L, 6);
				Action arg5 = (Action)ToLua.ToObject(L, 7);
				Action arg6 = (Action)ToLua.ToObject(L, 8);
				obj.Init(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<LuaFunction, LuaFunction, LuaFunction, LuaFunction>(L, 5))
			{
				SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				object arg2 = ToLua.ToVarObject(L, 4);
				// ToLuaFunction wraps the Lua function in slot 5 so the component can call it
				// later.
				LuaFunction arg3 = ToLua.ToLuaFunction(L, 5);
				LuaFunction arg4 = ToLua.ToLuaFunction(L, 6);
				LuaFunction arg5 = ToLua.ToLuaFunction(L, 7);
				LuaFunction arg6 = ToLua.ToLuaFunction(L, 8);
				obj.Init(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				// Reached for any other stack height or callback types, e.g. calling Init with
				// only six arguments after the receiver.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SimplePageView.Init");
			}
		}
		catch(Exception e)
		{
			// Errors raised inside either Init overload are reported through the same path as
			// argument errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLeft(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// Takes no arguments and returns nothing to Lua; any result of the move is only
			// visible through the component's state.
			obj.ShowLeft();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// Mirror of ShowLeft with the same argument rule of receiver only.
			obj.ShowRight();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimplePageView obj = (SimplePageView)ToLua.CheckObject<SimplePageView>(L, 1);
			// Reset takes only the receiver and returns nothing to Lua.
			obj.Reset();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check, so a value that is not a UnityEngine.Object makes
			// the cast throw, and the catch reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed component compares equal
			// to null, and two nils compare equal.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because exactly one boolean was pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemTemp(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read, possibly null, to the
		// error report.
		object o = null;

		try
		{
			// The receiver is read without a type check; a nil receiver or a wrong type makes the
			// cast or field access on the next line throw, and the catch then reports it with this
			// field's message.
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((SimplePageView)o).itemTemp;
			// PushSealed pushes the GameObject for a type that cannot be subclassed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemTemp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_midPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((SimplePageView)o).midPos;
			// The Vector3 is pushed through ToLua's Vector3 overload, which hands Lua a vector
			// value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index midPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leftPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((SimplePageView)o).leftPos;
			// Same pattern as midPos for the left position.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leftPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rightPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((SimplePageView)o).rightPos;
			// Same pattern as midPos for the right position.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rightPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_durationTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SimplePageView)o).durationTime;
			// The float widens to the double that Lua numbers use.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Action<UnityEngine.GameObject> ret = ((SimplePageView)o).initAction;
			// Pushes the stored Action<GameObject>, which may be null if none was assigned.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listenFingerMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((SimplePageView)o).listenFingerMove;
			// Booleans go straight onto the stack as Lua booleans.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenFingerMove on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_passNextFingerJudge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((SimplePageView)o).passNextFingerJudge;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index passNextFingerJudge on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_judgeDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((SimplePageView)o).judgeDis;
			// The threshold is widened to double for Lua, as with durationTime.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index judgeDis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leftArrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((SimplePageView)o).leftArrow;
			// Arrow objects are pushed the same way as itemTemp.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leftArrow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rightArrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((SimplePageView)o).rightArrow;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rightArrow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_controlArrowState(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((SimplePageView)o).controlArrowState;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controlArrowState on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLoop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((SimplePageView)o).isLoop;
			// Same pattern as the other boolean getters.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemTemp(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters do not check the argument count; only the value slot is validated, by the
			// call that reads it.
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// CheckObject with an explicit type raises a Lua error when slot 2 holds something
			// other than a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.itemTemp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemTemp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_midPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// ToVector3 converts the Lua vector value in slot 2 back into a UnityEngine.Vector3.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.midPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index midPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_leftPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.leftPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leftPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rightPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.rightPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rightPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_durationTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// Narrowed from double to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.durationTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// CheckDelegate turns the Lua value into an Action<GameObject>; the assignment
			// replaces any delegate already stored in the field.
			Action<UnityEngine.GameObject> arg0 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			obj.initAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index initAction on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listenFingerMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// A non-boolean value raises a Lua error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.listenFingerMove = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenFingerMove on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_passNextFingerJudge(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.passNextFingerJudge = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index passNextFingerJudge on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_judgeDis(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// Stored as float after narrowing, like durationTime.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.judgeDis = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index judgeDis on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_leftArrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// Type-checked the same way as itemTemp.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.leftArrow = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leftArrow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rightArrow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// Same check as leftArrow.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.rightArrow = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rightArrow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_controlArrowState(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.controlArrowState = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controlArrowState on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isLoop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimplePageView obj = (SimplePageView)o;
			// Same boolean check as the other flag setters; the field is written directly,
			// bypassing the SetIsLoop method.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isLoop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoop on a nil value");
		}
	}
}
