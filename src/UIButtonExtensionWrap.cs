/*
 * Exposes a button component to Lua scripts through ToLua. Register builds one class table whose
 * base is Selectable and fills it with methods, two metamethods and fields backed by getter and
 * setter callbacks. Every callback follows the same stack protocol: the instance sits at slot 1,
 * and any value or extra argument sits at slot 2. Each one calls or reads the matching C# member,
 * pushes any result, and returns how many values it pushed. Every callback catches all exceptions
 * and hands them to toluaL_exception, so failures surface as Lua errors instead of crossing back
 * into the native runtime.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only bridge with no fields, so no callback keeps state between calls; each private method
/// is a LuaCSFunction that the Lua runtime calls with the raw state pointer.
/// </summary>
public class UIButtonExtensionWrap
{
	/// <summary>
	/// Must run before any script indexes UIButtonExtension. Each string below is the key Lua code
	/// uses, so renaming a string breaks scripts that use the old name even though the C# method
	/// keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Giving Selectable as the base type lets lookups of names not registered here fall
		// through to the Selectable class table.
		L.BeginClass(typeof(UIButtonExtension), typeof(UnityEngine.UI.Selectable), null);
		L.RegFunction("SetLuaEventCallback", new LuaCSFunction(UIButtonExtensionWrap.SetLuaEventCallback));
		L.RegFunction("ClearLuaEventCallback", new LuaCSFunction(UIButtonExtensionWrap.ClearLuaEventCallback));
		L.RegFunction("OnPointerClick", new LuaCSFunction(UIButtonExtensionWrap.OnPointerClick));
		L.RegFunction("OnPointerDown", new LuaCSFunction(UIButtonExtensionWrap.OnPointerDown));
		L.RegFunction("OnPointerUp", new LuaCSFunction(UIButtonExtensionWrap.OnPointerUp));
		L.RegFunction("OnPointerEnter", new LuaCSFunction(UIButtonExtensionWrap.OnPointerEnter));
		L.RegFunction("OnPointerExit", new LuaCSFunction(UIButtonExtensionWrap.OnPointerExit));
		L.RegFunction("OnSubmit", new LuaCSFunction(UIButtonExtensionWrap.OnSubmit));
		// Routes Lua's == operator to op_Equality; __tostring reuses the library's shared ToString
		// helper instead of a wrapper of its own.
		L.RegFunction("__eq", new LuaCSFunction(UIButtonExtensionWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: a Lua read such as btn.scaleAnimTime calls the
		// first, and an assignment such as btn.scaleAnimTime = 0.2 calls the second.
		L.RegVar("onLongWaitTime", new LuaCSFunction(UIButtonExtensionWrap.get_onLongWaitTime), new LuaCSFunction(UIButtonExtensionWrap.set_onLongWaitTime));
		L.RegVar("onLongContinue", new LuaCSFunction(UIButtonExtensionWrap.get_onLongContinue), new LuaCSFunction(UIButtonExtensionWrap.set_onLongContinue));
		L.RegVar("onPressScale", new LuaCSFunction(UIButtonExtensionWrap.get_onPressScale), new LuaCSFunction(UIButtonExtensionWrap.set_onPressScale));
		L.RegVar("onPressScaleValue", new LuaCSFunction(UIButtonExtensionWrap.get_onPressScaleValue), new LuaCSFunction(UIButtonExtensionWrap.set_onPressScaleValue));
		L.RegVar("scaleAnimTime", new LuaCSFunction(UIButtonExtensionWrap.get_scaleAnimTime), new LuaCSFunction(UIButtonExtensionWrap.set_scaleAnimTime));
		L.RegVar("onPressBrightness", new LuaCSFunction(UIButtonExtensionWrap.get_onPressBrightness), new LuaCSFunction(UIButtonExtensionWrap.set_onPressBrightness));
		L.RegVar("onPressBrightnessValue", new LuaCSFunction(UIButtonExtensionWrap.get_onPressBrightnessValue), new LuaCSFunction(UIButtonExtensionWrap.set_onPressBrightnessValue));
		L.RegVar("onPressWaitTime", new LuaCSFunction(UIButtonExtensionWrap.get_onPressWaitTime), new LuaCSFunction(UIButtonExtensionWrap.set_onPressWaitTime));
		L.RegVar("onPressGlobalWaitTime", new LuaCSFunction(UIButtonExtensionWrap.get_onPressGlobalWaitTime), new LuaCSFunction(UIButtonExtensionWrap.set_onPressGlobalWaitTime));
		L.RegVar("onDisabledBrightnessValue", new LuaCSFunction(UIButtonExtensionWrap.get_onDisabledBrightnessValue), new LuaCSFunction(UIButtonExtensionWrap.set_onDisabledBrightnessValue));
		L.RegVar("onDisabledSaturationValue", new LuaCSFunction(UIButtonExtensionWrap.get_onDisabledSaturationValue), new LuaCSFunction(UIButtonExtensionWrap.set_onDisabledSaturationValue));
		// A null setter registers only a getter, so isDown and isEnter can be read from Lua but
		// not assigned.
		L.RegVar("isDown", new LuaCSFunction(UIButtonExtensionWrap.get_isDown), null);
		L.RegVar("isEnter", new LuaCSFunction(UIButtonExtensionWrap.get_isEnter), null);
		// These six event fields hand out and accept whole ButtonClickedEvent objects rather than
		// individual listeners.
		L.RegVar("onClick", new LuaCSFunction(UIButtonExtensionWrap.get_onClick), new LuaCSFunction(UIButtonExtensionWrap.set_onClick));
		L.RegVar("onLongClick", new LuaCSFunction(UIButtonExtensionWrap.get_onLongClick), new LuaCSFunction(UIButtonExtensionWrap.set_onLongClick));
		L.RegVar("onDown", new LuaCSFunction(UIButtonExtensionWrap.get_onDown), new LuaCSFunction(UIButtonExtensionWrap.set_onDown));
		L.RegVar("onUp", new LuaCSFunction(UIButtonExtensionWrap.get_onUp), new LuaCSFunction(UIButtonExtensionWrap.set_onUp));
		L.RegVar("onEnter", new LuaCSFunction(UIButtonExtensionWrap.get_onEnter), new LuaCSFunction(UIButtonExtensionWrap.set_onEnter));
		L.RegVar("onExit", new LuaCSFunction(UIButtonExtensionWrap.get_onExit), new LuaCSFunction(UIButtonExtensionWrap.set_onExit));
		// Closes the table opened by BeginClass; every RegFunction and RegVar must sit between the
		// two calls.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, so ahead-of-time builds such as
	/// IL2CPP can hand it to the Lua runtime as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLuaEventCallback(IntPtr L)
	{
		try
		{
			// Two arguments are needed because the colon call btn:SetLuaEventCallback(f) passes
			// btn at slot 1 and f at slot 2. The dot form btn.SetLuaEventCallback(f) passes only
			// one value and fails this count.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			// Wraps the value at slot 2 as a LuaFunction object the component can keep; a value
			// that is not a function raises an error here, before the component is touched.
			LuaFunction func = ToLua.CheckLuaFunction(L, 2);
			uibuttonExtension.SetLuaEventCallback(func);
			// Zero tells Lua that the call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			// Any exception from the checks or from the component call ends here and is raised in
			// Lua rather than unwinding through native frames.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearLuaEventCallback(IntPtr L)
	{
		try
		{
			// The only expected argument is the instance, so btn:ClearLuaEventCallback() passes
			// exactly one value.
			ToLua.CheckArgsCount(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			uibuttonExtension.ClearLuaEventCallback();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		try
		{
			// Lets Lua call the component's pointer handler directly. Slot 2 must hold a
			// PointerEventData object pushed from C#; CheckObject rejects a value of another type,
			// so a plain Lua table cannot stand in for it.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			uibuttonExtension.OnPointerClick(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		try
		{
			// Same shape as OnPointerClick: the instance plus one event data object, for a total
			// of two values.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			uibuttonExtension.OnPointerDown(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		try
		{
			// Calling OnPointerUp without a preceding OnPointerDown is passed straight through;
			// this wrapper adds no ordering check of its own.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			uibuttonExtension.OnPointerUp(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		try
		{
			// Enter and exit follow the same two-argument pattern as the press handlers.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			uibuttonExtension.OnPointerEnter(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		try
		{
			// Exit takes the same PointerEventData argument as enter.
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			UnityEngine.EventSystems.PointerEventData pointerEventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			uibuttonExtension.OnPointerExit(pointerEventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSubmit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)ToLua.CheckObject<UIButtonExtension>(L, 1);
			// OnSubmit accepts a BaseEventData, the base class of PointerEventData, so any event
			// data object passes the check, pointer data included.
			UnityEngine.EventSystems.BaseEventData data = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			uibuttonExtension.OnSubmit(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod registered above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. Comparing the values as UnityEngine.Object uses Unity's
			// overloaded ==, which treats a destroyed component as equal to null. A value that is
			// not a UnityEngine.Object makes the cast throw, and the catch raises that error in
			// Lua.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One boolean is pushed, so the call returns a count of 1.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onLongWaitTime(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read at slot 1 to
		// toluaL_exception, together with a message naming the field.
		object obj = null;
		try
		{
			// If slot 1 yields null, reading the field throws NullReferenceException; an object of
			// another type makes the cast throw InvalidCastException; both end in the catch.
			obj = ToLua.ToObject(L, 1);
			float onLongWaitTime = ((UIButtonExtension)obj).onLongWaitTime;
			// lua_pushnumber takes a double, so the float widens exactly; for example, 0.1f
			// arrives in Lua as about 0.100000001490116.
			LuaDLL.lua_pushnumber(L, onLongWaitTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onLongContinue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool onLongContinue = ((UIButtonExtension)obj).onLongContinue;
			// C# bool maps directly onto a Lua boolean.
			LuaDLL.lua_pushboolean(L, onLongContinue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongContinue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Read-only access to the flag; changing it goes through set_onPressScale.
			bool onPressScale = ((UIButtonExtension)obj).onPressScale;
			LuaDLL.lua_pushboolean(L, onPressScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressScaleValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Vector3 is a struct, so this local is a copy. Changing x on the Lua side leaves the
			// component unchanged; a new vector has to be assigned back through the setter.
			UnityEngine.Vector3 onPressScaleValue = ((UIButtonExtension)obj).onPressScaleValue;
			ToLua.Push(L, onPressScaleValue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressScaleValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scaleAnimTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Same float widening as onLongWaitTime; the getter applies no unit conversion.
			float scaleAnimTime = ((UIButtonExtension)obj).scaleAnimTime;
			LuaDLL.lua_pushnumber(L, scaleAnimTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleAnimTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressBrightness(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Boolean flag read the same way as onPressScale.
			bool onPressBrightness = ((UIButtonExtension)obj).onPressBrightness;
			LuaDLL.lua_pushboolean(L, onPressBrightness);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressBrightness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressBrightnessValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Numeric counterpart of the flag above; the getter returns it whether or not
			// onPressBrightness is set.
			float onPressBrightnessValue = ((UIButtonExtension)obj).onPressBrightnessValue;
			LuaDLL.lua_pushnumber(L, onPressBrightnessValue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressBrightnessValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressWaitTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Per-instance value, unlike onPressGlobalWaitTime just below.
			float onPressWaitTime = ((UIButtonExtension)obj).onPressWaitTime;
			LuaDLL.lua_pushnumber(L, onPressWaitTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPressGlobalWaitTime(IntPtr L)
	{
		try
		{
			// Reads a static field with no instance at slot 1, so the one value is shared by every
			// UIButtonExtension rather than held per button.
			LuaDLL.lua_pushnumber(L, UIButtonExtension.onPressGlobalWaitTime);
			return 1;
		}
		catch (Exception e)
		{
			// No object or nil-index message is passed, because this getter has no receiver that
			// could be nil.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDisabledBrightnessValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Float read from the instance and pushed as a Lua number.
			float onDisabledBrightnessValue = ((UIButtonExtension)obj).onDisabledBrightnessValue;
			LuaDLL.lua_pushnumber(L, onDisabledBrightnessValue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDisabledBrightnessValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDisabledSaturationValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Read in the same way as the disabled brightness value.
			float onDisabledSaturationValue = ((UIButtonExtension)obj).onDisabledSaturationValue;
			LuaDLL.lua_pushnumber(L, onDisabledSaturationValue);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDisabledSaturationValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Only a getter exists for isDown; Lua can observe the value but cannot set it.
			bool isDown = ((UIButtonExtension)obj).isDown;
			LuaDLL.lua_pushboolean(L, isDown);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isEnter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// isEnter is read-only from Lua, like isDown.
			bool isEnter = ((UIButtonExtension)obj).isEnter;
			LuaDLL.lua_pushboolean(L, isEnter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isEnter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// PushObject hands Lua the event object itself. Calls made on it from Lua act on the
			// event the component currently holds, until a setter replaces that field.
			UIButtonExtension.ButtonClickedEvent onClick = ((UIButtonExtension)obj).onClick;
			ToLua.PushObject(L, onClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onLongClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Same pattern as onClick, for the long-click event object.
			UIButtonExtension.ButtonClickedEvent onLongClick = ((UIButtonExtension)obj).onLongClick;
			ToLua.PushObject(L, onLongClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Pushes the press event object by reference.
			UIButtonExtension.ButtonClickedEvent onDown = ((UIButtonExtension)obj).onDown;
			ToLua.PushObject(L, onDown);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Pushes the release event object by reference.
			UIButtonExtension.ButtonClickedEvent onUp = ((UIButtonExtension)obj).onUp;
			ToLua.PushObject(L, onUp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEnter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Pushes the enter event object by reference.
			UIButtonExtension.ButtonClickedEvent onEnter = ((UIButtonExtension)obj).onEnter;
			ToLua.PushObject(L, onEnter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onEnter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onExit(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Pushes the exit event object by reference; this is the last getter registered in
			// Register.
			UIButtonExtension.ButtonClickedEvent onExit = ((UIButtonExtension)obj).onExit;
			ToLua.PushObject(L, onExit);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onExit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onLongWaitTime(IntPtr L)
	{
		object obj = null;
		try
		{
			// The instance is read without a type check; a nil or foreign value at slot 1 fails at
			// the assignment or the cast and is reported through the catch.
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// luaL_checknumber raises an error for a non-number. Casting the double to float
			// rounds it, so 0.35 is stored as about 0.349999994.
			float onLongWaitTime = (float)LuaDLL.luaL_checknumber(L, 2);
			uibuttonExtension.onLongWaitTime = onLongWaitTime;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onLongContinue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// The boolean is read through luaL_checkboolean before it is stored.
			bool onLongContinue = LuaDLL.luaL_checkboolean(L, 2);
			uibuttonExtension.onLongContinue = onLongContinue;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongContinue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Same boolean path as onLongContinue.
			bool onPressScale = LuaDLL.luaL_checkboolean(L, 2);
			uibuttonExtension.onPressScale = onPressScale;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressScaleValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// ToVector3 converts the Lua value at slot 2 into a Vector3, which replaces the whole
			// field; the individual components cannot be set one at a time through this wrapper.
			UnityEngine.Vector3 onPressScaleValue = ToLua.ToVector3(L, 2);
			uibuttonExtension.onPressScaleValue = onPressScaleValue;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressScaleValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scaleAnimTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Number at slot 2, narrowed to float before it is stored.
			float scaleAnimTime = (float)LuaDLL.luaL_checknumber(L, 2);
			uibuttonExtension.scaleAnimTime = scaleAnimTime;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleAnimTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressBrightness(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Boolean stored as given; the paired value field is set separately by the next
			// setter.
			bool onPressBrightness = LuaDLL.luaL_checkboolean(L, 2);
			uibuttonExtension.onPressBrightness = onPressBrightness;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressBrightness on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressBrightnessValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Stored after the same double-to-float narrowing as the other numeric setters.
			float onPressBrightnessValue = (float)LuaDLL.luaL_checknumber(L, 2);
			uibuttonExtension.onPressBrightnessValue = onPressBrightnessValue;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressBrightnessValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressWaitTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Changes only this button's wait time; the static global below is untouched.
			float onPressWaitTime = (float)LuaDLL.luaL_checknumber(L, 2);
			uibuttonExtension.onPressWaitTime = onPressWaitTime;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPressWaitTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPressGlobalWaitTime(IntPtr L)
	{
		try
		{
			// Reads only slot 2 and never inspects slot 1. The assigned value replaces the static
			// field, so it changes the global wait time for all instances at once.
			UIButtonExtension.onPressGlobalWaitTime = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDisabledBrightnessValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			float onDisabledBrightnessValue = (float)LuaDLL.luaL_checknumber(L, 2);
			// Narrowed to float and stored on this one instance.
			uibuttonExtension.onDisabledBrightnessValue = onDisabledBrightnessValue;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDisabledBrightnessValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDisabledSaturationValue(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			float onDisabledSaturationValue = (float)LuaDLL.luaL_checknumber(L, 2);
			// Same numeric path as the disabled brightness setter.
			uibuttonExtension.onDisabledSaturationValue = onDisabledSaturationValue;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDisabledSaturationValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// CheckObject requires a ButtonClickedEvent at slot 2. The assignment replaces the
			// component's event reference, so a Lua variable still holding the old object from the
			// getter now refers to an event this field no longer points to.
			UIButtonExtension.ButtonClickedEvent onClick = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onClick = onClick;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onLongClick(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Replaces the long-click event object; the previous object keeps any listeners it
			// had.
			UIButtonExtension.ButtonClickedEvent onLongClick = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onLongClick = onLongClick;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDown(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Replaces the press event object in the same way as onClick.
			UIButtonExtension.ButtonClickedEvent onDown = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onDown = onDown;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onUp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Replaces the release event object.
			UIButtonExtension.ButtonClickedEvent onUp = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onUp = onUp;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEnter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Replaces the enter event object.
			UIButtonExtension.ButtonClickedEvent onEnter = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onEnter = onEnter;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onEnter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onExit(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIButtonExtension uibuttonExtension = (UIButtonExtension)obj;
			// Replaces the exit event object; after this, the getter returns the new object.
			UIButtonExtension.ButtonClickedEvent onExit = (UIButtonExtension.ButtonClickedEvent)ToLua.CheckObject<UIButtonExtension.ButtonClickedEvent>(L, 2);
			uibuttonExtension.onExit = onExit;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onExit on a nil value");
		}
	}
}
