// Stand-in for the Java VM behind Unity's AndroidJavaObject: a registry from Java class name to the
// C# class that stands in for it, and calls by reflection on the Java member name. Methods are
// matched by name and argument count (and, among overloads, by argument types). Java calls a C#
// AndroidJavaProxy through Invoke. The Java side's static state starts over at Engine.Reset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace Android
{
    public static class Java
    {
        static readonly Dictionary<string, Type> s_classes = new Dictionary<string, Type>
        {
            ["com.unity3d.player.UnityPlayer"] = typeof(UnityPlayer),
            ["android.media.MediaScannerConnection"] = typeof(MediaScannerConnection),
            ["com.ss.union.gamecommon.LGSDK"] = typeof(LGSDK),
            ["com.ss.union.gamecommon.LGConfig$Builder"] = typeof(LGConfig.Builder),
            ["com.ss.union.gamecommon.model.PrivacyTime"] = typeof(PrivacyTime),
            ["com.ss.union.gamecommon.LGOneKeyLoginConfig"] = typeof(LGOneKeyLoginConfig),
            ["com.ss.union.sdk.ad.dto.LGRewardVideoAdDTO"] = typeof(LGRewardVideoAdDTO),
            ["com.ss.union.sdk.ad.dto.LGBaseConfigAdDTO$ExpectedImageSize"] = typeof(LGBaseConfigAdDTO.ExpectedImageSize),
            ["com.fenvadex.sdk.openadsdk.TTAdConstant$RitScenes"] = typeof(RitScenes),
        };

        static Java()
        {
            Engine.onReset += () => { Device.Reset(); LGSDK.Reset(); };
        }

        internal static Type Class(string name)
        {
            if (!s_classes.TryGetValue(name, out Type type))
            {
                // A missing class raises TypeLoadException in this stub; on a device, Unity raises
                // AndroidJavaException with the same java.lang.ClassNotFoundException text.
                throw new TypeLoadException("java.lang.ClassNotFoundException: " + name);
            }
            return type;
        }

        internal static object New(Type type, object[] args)
        {
            ConstructorInfo c = Match(type.GetConstructors(), args, type.Name);
            return Run(() => c.Invoke(args));
        }

        internal static object CallMethod(Type type, object target, string name, object[] args)
        {
            BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            MethodInfo m = Match(type.GetMethods(flags).Where(x => x.Name == name), args, type.Name + "." + name);
            return Run(() => m.Invoke(target, args));
        }

        internal static FieldInfo Field(Type type, string name, bool isStatic)
        {
            FieldInfo f = type.GetField(name, BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance));
            if (f == null)
            {
                throw new MissingFieldException("java.lang.NoSuchFieldError: " + type.Name + "." + name);
            }
            return f;
        }

        /// <summary>Java calls a method of a C# proxy; Java objects reach it as AndroidJavaObject.</summary>
        public static object Invoke(AndroidJavaProxy proxy, string name, params object[] args)
        {
            object[] cs = args.Select(a => a == null || a is string || a is string[] || a.GetType().IsPrimitive ? a : new AndroidJavaObject(a.GetType(), a)).ToArray();
            MethodInfo m = Match(proxy.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(x => x.Name == name), cs, proxy.m_javaInterface + "." + name);
            return Run(() => m.Invoke(proxy, cs));
        }

        internal static object[] ToJava(object[] args)
        {
            return args == null ? new object[] { null } : args.Select(ToJava).ToArray();
        }

        internal static object ToJava(object arg)
        {
            return arg is AndroidJavaObject o ? o.m_obj : arg;
        }

        internal static T ToCSharp<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            }
            return value is T t ? t : (T)Convert.ChangeType(value, typeof(T));
        }

        static T Match<T>(IEnumerable<T> candidates, object[] args, string what) where T : MethodBase
        {
            foreach (T m in candidates)
            {
                ParameterInfo[] ps = m.GetParameters();
                // The first overload whose parameters accept the arguments is taken, with null
                // accepted by any reference type, and only public members are found. A wrong call
                // raises MissingMethodException here, where Unity raises AndroidJavaException.
                if (ps.Length == args.Length && ps.Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok))
                {
                    return m;
                }
            }
            throw new MissingMethodException("java.lang.NoSuchMethodError: " + what + " with " + args.Length + " arguments");
        }

        static object Run(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                // The callee's exception comes through as its own C# type, with its original stack
                // trace, where Unity would wrap a Java exception in AndroidJavaException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
