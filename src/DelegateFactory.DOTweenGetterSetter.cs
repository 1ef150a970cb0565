/*
 * Turns Lua functions into the DOTween getter, setter and float-callback delegates that tween code
 * expects, and adds matching Lua-stack type checks and push helpers to the partial DelegateFactory
 * class. Each delegate type gets the same trio: a public factory taking a LuaFunction, a LuaTable
 * and a flag; a Check_ method that hands TypeChecker the exact closed generic type for a stack
 * slot; and a Push_ method that forwards to ToLua.Push. The factory returns a do-nothing delegate
 * for a null function, a delegate bound to the Event wrapper's CallWithSelf when flag is set, or
 * one bound to its Call otherwise.
 */
using System;
using LuaInterface;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

public partial class DelegateFactory
{

    //--DG.Tweening.Core.DOGetter`1<System.String>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func never reaches an Event wrapper, yet the caller still gets a usable non-null
        // delegate. A fresh anonymous delegate is built on every call, so two null requests give
        // two distinct instances.
        if (func == null)
        {
            return delegate()
            {
                // default(string) is null, so code reading through this getter receives null and
                // must tolerate it.
                return default(string);
            };

        }
        else if (flag)
        {
            // With flag set, the wrapper is built with both func and self, so the table travels
            // with the function on the CallWithSelf path. When flag is false, self is never passed
            // to the wrapper at all.
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func, self);
            // Method-group conversion binds the delegate to this specific wrapper instance, so
            // result.Target is target and the returned delegate keeps its own wrapper alive for as
            // long as it is referenced.
            DG.Tweening.Core.DOGetter<string> result = target.CallWithSelf;
            // Stores the MethodInfo of the bound entry point (CallWithSelf here, Call in the other
            // branch) on the wrapper, so the wrapper records which of its two methods backs the
            // delegate it was paired with. This must come after the binding line, since
            // result.Method exists only once result has been created.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Without flag only func is passed; a non-null self supplied by the caller is dropped
            // here.
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            // Binds to Call rather than CallWithSelf, matching the one-argument constructor above.
            DG.Tweening.Core.DOGetter<string> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Hands TypeChecker the exact type DOGetter&lt;string&gt; for the value at stack index pos.
    /// DOGetter over another type argument is a different closed type, which is why every
    /// instantiation needs its own Check_ method.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos);
    }

    /// <summary>
    /// Pushes the delegate object onto the Lua state L; all conversion is left to ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<string> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<System.String>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        // Same three-way choice as the getter factory, but the produced delegate takes a string
        // and returns nothing.
        if (func == null)
        {
            return delegate(string param0)
            {
                // The null-function setter discards param0, so writing through it changes nothing
                // and raises no error.
                return;
            };

        }
        else if (flag)
        {
            // self rides along only on this flag branch, exactly as in the getter factory.
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func, self);
            DG.Tweening.Core.DOSetter<string> result = target.CallWithSelf;
            // As with the getter, the wrapper records the MethodInfo of CallWithSelf, the method
            // this delegate invokes.
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<string> result = target.Call;
            // Records Call's MethodInfo; every call of this factory builds a new wrapper, so a
            // later request for the same func never reuses this one.
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Passes the setter's closed type, a different Type object from the one the getter check above
    /// passes for the same kind of slot.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos);
    }

    /// <summary>
    /// Forwards the setter unchanged to ToLua.Push, just like the getter push.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<string> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector2>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        // Vector2 getters follow the same pattern; the only per-type differences are the Event
        // class and the type argument.
        if (func == null)
        {
            return delegate()
            {
                // default(Vector2) has both components zero, so a getter built from a null
                // function reads (0, 0) every time.
                return default(UnityEngine.Vector2);
            };

        }
        else if (flag)
        {
            // Builds the Vector2 getter's wrapper with the table, making CallWithSelf the
            // delegate's entry point.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.CallWithSelf;
            // Ties the wrapper to CallWithSelf's MethodInfo, mirroring the string getter.
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            // Call is bound whenever flag is false, regardless of whether self was supplied.
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// typeof(DOGetter&lt;Vector2&gt;) is the type the stack value at pos is checked against.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector2 getter as-is.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector2>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        // For Vector2 setters a null func again yields a delegate that accepts a value and ignores
        // it.
        if (func == null)
        {
            return delegate(UnityEngine.Vector2 param0)
            {
                // param0 is a copy of the struct passed by value, and it is dropped without
                // effect.
                return;
            };

        }
        else if (flag)
        {
            // The flagged branch pairs func with self in the Vector2 setter wrapper.
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.Call;
            // Records Call's MethodInfo on the unflagged Vector2 setter wrapper.
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Hands TypeChecker the closed setter type DOSetter&lt;Vector2&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector2 setter unchanged.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector3>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        // Vector3 getters repeat the same three branches with no other change.
        if (func == null)
        {
            return delegate()
            {
                // default(Vector3) is (0, 0, 0), so a null-function getter always reports the
                // origin.
                return default(UnityEngine.Vector3);
            };

        }
        else if (flag)
        {
            // Flagged Vector3 getter: the wrapper holds both func and self and is invoked through
            // CallWithSelf.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            // Unflagged Vector3 getter binds to Call with the single-argument wrapper.
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;Vector3&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector3 getter to Lua.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector3>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        // Vector3 setter factory with the same null, flagged and plain branches.
        if (func == null)
        {
            return delegate(UnityEngine.Vector3 param0)
            {
                // The ignored Vector3 leaves whatever value the tween targets untouched.
                return;
            };

        }
        else if (flag)
        {
            // Flagged Vector3 setter wrapper keeps self alongside func.
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            // Plain Vector3 setter binds to Call and records its MethodInfo next.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;Vector3&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Vector4>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        // Vector4 getters use the same pattern with their own Event class.
        if (func == null)
        {
            return delegate()
            {
                // default(Vector4) is (0, 0, 0, 0), the value every read returns when no function
                // was given.
                return default(UnityEngine.Vector4);
            };

        }
        else if (flag)
        {
            // Flagged Vector4 getter wrapper built with func and self.
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            // Unflagged Vector4 getter bound to Call.
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;Vector4&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Vector4>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        // Vector4 setter factory; a null func gives a setter that swallows its argument.
        if (func == null)
        {
            return delegate(UnityEngine.Vector4 param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Flagged Vector4 setter wrapper built with func and self.
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            // Unflagged Vector4 setter bound to Call.
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;Vector4&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Quaternion>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        // Quaternion getters follow the same three branches.
        if (func == null)
        {
            return delegate()
            {
                // default(Quaternion) has all four components zero, which is not the identity
                // rotation (0, 0, 0, 1); a null-function getter yields this zero quaternion on
                // every read.
                return default(UnityEngine.Quaternion);
            };

        }
        else if (flag)
        {
            // Flagged Quaternion getter wrapper built with func and self.
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            // Unflagged Quaternion getter bound to Call.
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;Quaternion&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Quaternion>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        // Quaternion setter factory; a null func gives a setter that ignores the rotation it
        // receives.
        if (func == null)
        {
            return delegate(UnityEngine.Quaternion param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Flagged Quaternion setter wrapper built with func and self.
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            // Unflagged Quaternion setter bound to Call.
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;Quaternion&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Color>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        // Color getters follow the same three branches.
        if (func == null)
        {
            return delegate()
            {
                // default(Color) is (0, 0, 0, 0): black with zero alpha, so fully transparent.
                return default(UnityEngine.Color);
            };

        }
        else if (flag)
        {
            // Flagged Color getter wrapper built with func and self.
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            // Unflagged Color getter bound to Call.
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Color>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        // Color setter factory; a null func gives a setter that discards the colour.
        if (func == null)
        {
            return delegate(UnityEngine.Color param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Flagged Color setter wrapper built with func and self.
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            // Unflagged Color setter bound to Call.
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;Color&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.Rect>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        // Rect getters follow the same three branches.
        if (func == null)
        {
            return delegate()
            {
                // default(Rect) has zero x, y, width and height.
                return default(UnityEngine.Rect);
            };

        }
        else if (flag)
        {
            // Flagged Rect getter wrapper built with func and self.
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            // Unflagged Rect getter bound to Call.
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;Rect&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.Rect>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        // Rect setter factory; a null func gives a setter that ignores the rectangle.
        if (func == null)
        {
            return delegate(UnityEngine.Rect param0)
            {
                return;
            };

        }
        else if (flag)
        {
            // Flagged Rect setter wrapper built with func and self.
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            // Unflagged Rect setter bound to Call.
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;Rect&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOGetter`1<UnityEngine.RectOffset>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        // RectOffset getters follow the same three branches, but the value type is a class rather
        // than a struct.
        if (func == null)
        {
            return delegate()
            {
                // RectOffset is a class, so default is null, unlike the struct getters above that
                // yield zeroed values; callers reading through this getter must handle null.
                return default(UnityEngine.RectOffset);
            };

        }
        else if (flag)
        {
            // Flagged RectOffset getter wrapper built with func and self.
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            // Unflagged RectOffset getter bound to Call.
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOGetter&lt;RectOffset&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.Core.DOSetter`1<UnityEngine.RectOffset>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        // RectOffset setter factory; being a reference type, the argument may itself be null.
        if (func == null)
        {
            return delegate(UnityEngine.RectOffset param0)
            {
                // Whether null or a real RectOffset, the argument is ignored and nothing is
                // modified.
                return;
            };

        }
        else if (flag)
        {
            // Flagged RectOffset setter wrapper built with func and self.
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            // Unflagged RectOffset setter bound to Call.
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against DOSetter&lt;RectOffset&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    //--DG.Tweening.TweenCallback`1<float>
    public DG.Tweening.TweenCallback<float> DG_Tweening_TweenCallback_float(LuaFunction func, LuaTable self, bool flag)
    {
        // TweenCallback<float> is the one delegate here that is neither getter nor setter; it
        // takes a float and returns nothing, so its null-function form matches the setters.
        if (func == null)
        {
            return delegate(float param0)
            {
                // The float argument is discarded when no Lua function was given.
                return;
            };

        }
        else if (flag)
        {
            // Flagged callback wrapper built with func and self, invoked through CallWithSelf.
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func, self);
            DG.Tweening.TweenCallback<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_TweenCallback_float_Event target = new DG_Tweening_TweenCallback_float_Event(func);
            // Unflagged callback bound to Call, with its MethodInfo recorded on the next line.
            DG.Tweening.TweenCallback<float> result = target.Call;
            target.method = result.Method;
            return result;

        }
    }

    /// <summary>
    /// Checks the slot against TweenCallback&lt;float&gt;, a type distinct from the
    /// DOSetter&lt;float&gt; shape even though both take one value.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<float>), L, pos);
    }

    /// <summary>
    /// Pushes the float callback to Lua through ToLua.Push.
    /// </summary>
    void Push_DG_Tweening_TweenCallback_float(IntPtr L, DG.Tweening.TweenCallback<float> o)
    {
        ToLua.Push(L, o);
    }
}
