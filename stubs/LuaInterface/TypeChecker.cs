// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: TypeChecker (the overload
// tests of the wraps) and the per-type slots TypeTraits, StackTraits and DelegateTraits.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    /// <summary>How to test whether a Lua value can be taken as T. Defaults to TypeChecker's rule;
    /// DelegateFactory and the enum wraps set their own.</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => ToLua.CanConvert(L, pos, typeof(T));

        public static void Init(Func<IntPtr, int, bool> check)
        {
            if (check != null)
            {
                Check = check;
            }
        }
    }

    /// <summary>How to push a T and read one back. Push defaults to ToLua.Push by runtime type;
    /// Check reads with ToLua's checks (LuaException on a mismatch); To is the same but gives
    /// default(T) for nil.</summary>
    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, value);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.ToType(L, pos, typeof(T));
        public static Func<IntPtr, int, T> To = (L, pos) =>
        {
            LuaType lt = LuaDLL.S(L).Type(pos);
            return lt == LuaType.Nil || lt == LuaType.None ? default(T) : (T)ToLua.ToType(L, pos, typeof(T));
        };
    }

    /// <summary>The factory that builds a delegate of type T around a Lua function (DelegateFactory
    /// in the game assembly calls Init for each type it knows).</summary>
    public static class DelegateTraits<T>
    {
        public delegate T Create(LuaFunction func, LuaTable self, bool flag);

        static Create factory;

        public static void Init(Create create) { factory = create; }

        /// <summary>The delegate around func (with self when self is not null).</summary>
        public static T CreateDelegate(LuaFunction func, LuaTable self = null)
        {
            if (factory == null)
            {
                throw new LuaException("no delegate factory for " + typeof(T).FullName + " (DelegateTraits.Init was not called)");
            }
            return factory(func, self, self != null);
        }
    }

    /// <summary>Reaches DelegateTraits&lt;T&gt; for a Type known only at run time.</summary>
    static class DelegateFactoryBridge
    {
        static readonly Dictionary<Type, MethodInfo> methods = new Dictionary<Type, MethodInfo>();

        internal static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            MethodInfo m;
            lock (methods)
            {
                if (!methods.TryGetValue(t, out m))
                {
                    m = typeof(DelegateTraits<>).MakeGenericType(t).GetMethod("CreateDelegate");
                    methods[t] = m;
                }
            }
            try
            {
                return (Delegate)m.Invoke(null, new object[] { func, self });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
        }
    }

    public static class TypeChecker
    {
        // Each CheckTypes tests the slots from pos on with TypeTraits<Ti>.Check. When all pass, the
        // wrap takes that branch and reads the slots with ToLua.ToObject, which only sees userdata:
        // so a Lua function in a delegate slot is replaced by the delegate DelegateTraits makes
        // around it, and a number in an enum slot by the enum value.
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return Pass(L, pos, TypeTraits<T1>.Check(L, pos), typeof(T1));
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return Pass(L, pos, TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1), typeof(T1), typeof(T2));
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return Pass(L, pos, TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1) && TypeTraits<T3>.Check(L, pos + 2),
                typeof(T1), typeof(T2), typeof(T3));
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return Pass(L, pos, TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1) && TypeTraits<T3>.Check(L, pos + 2)
                && TypeTraits<T4>.Check(L, pos + 3), typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        }

        static bool Pass(IntPtr L, int pos, bool ok, params Type[] types)
        {
            if (!ok)
            {
                return false;
            }
            Lua l = LuaDLL.S(L);
            for (int i = 0; i < types.Length; i++)
            {
                Type t = types[i];
                LuaType lt = l.Type(pos + i);
                if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t) || lt == LuaType.Number && t.IsEnum)
                {
                    ToLua.Push(L, ToLua.ToType(L, pos + i, t));
                    l.Replace(pos + i);
                }
            }
            return true;
        }

        /// <summary>A number, or an enum value of type t.</summary>
        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            return ToLua.CanConvert(L, pos, type);
        }

        /// <summary>nil, a Lua function, or a delegate userdata of type t.</summary>
        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            return ToLua.CanConvert(L, pos, type);
        }
    }
}
