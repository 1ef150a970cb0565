// Stand-in for Unity's Java bridge: AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy and
// AndroidJavaRunnable. There is no JVM: a Java class name is looked up in the registry of
// stubs/Android (Android.Java), and calls, fields and statics go by reflection on their Java names
// to the C# stand-in of that class. Java objects returned to C# come wrapped in an AndroidJavaObject;
// an AndroidJavaObject passed to Java arrives unwrapped; a proxy arrives as itself, and Java calls
// it through Android.Java.Invoke.
using System;
using Android;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        internal object m_obj;
        internal Type m_class;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_class = Java.Class(className);
            m_obj = Java.New(m_class, Java.ToJava(args));
        }

        internal AndroidJavaObject(Type javaClass, object obj)
        {
            m_class = javaClass;
            m_obj = obj;
        }

        public void Call(string methodName, params object[] args) { Java.CallMethod(m_class, m_obj, methodName, Java.ToJava(args)); }
        public T Call<T>(string methodName, params object[] args) { return Java.ToCSharp<T>(Java.CallMethod(m_class, m_obj, methodName, Java.ToJava(args))); }
        public void CallStatic(string methodName, params object[] args) { Java.CallMethod(m_class, null, methodName, Java.ToJava(args)); }
        public T CallStatic<T>(string methodName, params object[] args) { return Java.ToCSharp<T>(Java.CallMethod(m_class, null, methodName, Java.ToJava(args))); }
        public T Get<T>(string fieldName) { return Java.ToCSharp<T>(Java.Field(m_class, fieldName, false).GetValue(m_obj)); }
        public void Set<T>(string fieldName, T val) { Java.Field(m_class, fieldName, false).SetValue(m_obj, Java.ToJava(val)); }
        public T GetStatic<T>(string fieldName) { return Java.ToCSharp<T>(Java.Field(m_class, fieldName, true).GetValue(null)); }

        // Drops the reference to the Java object; later calls through this wrapper fail.
        public void Dispose() { m_obj = null; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Java.Class(className), null) { }
    }

    // A C# object that Java holds as an implementation of the named Java interface; Java calls its
    // methods by name.
    public class AndroidJavaProxy
    {
        internal readonly string m_javaInterface;

        public AndroidJavaProxy(string javaInterface) { m_javaInterface = javaInterface; }
    }
}
