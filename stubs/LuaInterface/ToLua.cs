// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: ToLua, the conversions
// between Lua values and C# values that the wraps call.
//
// Representations:
// - null pushes nil; a destroyed UnityEngine.Object (Unity's == null) pushes nil too.
// - bool, numbers, strings (UTF-8) are Lua values; a whole double within 2^53 pushes as a Lua integer.
//   A Lua number read as `object` (ToVarObject) is a double (a long beyond 2^53).
// - Vector2/3/4, Quaternion, Color, Color32, Rect cross as plain Lua tables {x=,y=,z=,w=} /
//   {r=,g=,b=,a=} / {x=,y=,width=,height=}; checks accept such tables (missing fields are 0, a
//   missing Color alpha is 1, Color32 alpha 255) or a userdata holding the struct.
// - byte[] and LuaByteBuffer push as Lua strings; CheckByteBuffer reads a Lua string as bytes.
// - object[] pushes as a Lua table with 1-based indices (CallFunction's results); other arrays push
//   as userdata of the System.Array class: arr[i] (0-based, as in tolua), arr.Length, #arr.
//   Array checks and Array / List<T> CheckObject also accept a Lua table {..} (1..#t); a List<T>
//   type check refuses one, as ToObject reads no list from it.
// - A delegate pushes as a userdata that Lua can call (arguments checked as its parameters).
// - LuaFunction / LuaTable push their referenced value; other objects (enums, delegates, classes,
//   other structs) push as userdata (LuaState.PushObject).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        enum Kind { Any, String, Number, Bool, Enum, Function, Table, Delegate, Value, Bytes, ByteBuffer, Array, List, Object }

        static readonly Dictionary<Type, Kind> kinds = new Dictionary<Type, Kind>();

        static Kind KindOf(Type t)
        {
            lock (kinds)
            {
                Kind k;
                if (kinds.TryGetValue(t, out k))
                {
                    return k;
                }
                if (t == typeof(object)) k = Kind.Any;
                else if (t == typeof(string)) k = Kind.String;
                else if (t == typeof(bool)) k = Kind.Bool;
                else if (t.IsEnum) k = Kind.Enum;
                else if (t.IsPrimitive && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal)) k = Kind.Number;
                else if (t == typeof(LuaFunction)) k = Kind.Function;
                else if (t == typeof(LuaTable)) k = Kind.Table;
                else if (typeof(Delegate).IsAssignableFrom(t)) k = Kind.Delegate;
                else if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion)
                    || t == typeof(Color) || t == typeof(Color32) || t == typeof(Rect)) k = Kind.Value;
                else if (t == typeof(byte[])) k = Kind.Bytes;
                else if (t == typeof(LuaByteBuffer)) k = Kind.ByteBuffer;
                else if (t.IsArray) k = Kind.Array;
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) k = Kind.List;
                else k = Kind.Object;
                kinds[t] = k;
                return k;
            }
        }

        // ------------------------------------------------------------ checks used by TypeChecker

        /// <summary>Whether the value at pos can be taken as t (nil for reference types).</summary>
        internal static bool CanConvert(IntPtr L, int pos, Type t)
        {
            Lua l = LuaDLL.S(L);
            LuaType lt = l.Type(pos);
            Kind k = KindOf(t);
            if (k == Kind.Any)
            {
                return true;
            }
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                return !t.IsValueType;
            }
            switch (k)
            {
                case Kind.String: return lt == LuaType.String;
                case Kind.Number: return lt == LuaType.Number;
                case Kind.Bool: return lt == LuaType.Boolean;
                case Kind.Function: return lt == LuaType.Function;
                case Kind.Table: return lt == LuaType.Table;
                case Kind.Enum: if (lt == LuaType.Number) return true; break;
                case Kind.Delegate: if (lt == LuaType.Function) return true; break;
                case Kind.Bytes:
                case Kind.ByteBuffer: if (lt == LuaType.String) return true; break;
                case Kind.Value:
                case Kind.Array: if (lt == LuaType.Table) return true; break;
            }
            object o = UserObject(L, pos);
            return o != null && t.IsInstanceOfType(o);
        }

        /// <summary>The value at pos converted to t, or a LuaException.</summary>
        internal static object ToType(IntPtr L, int pos, Type t)
        {
            Lua l = LuaDLL.S(L);
            LuaType lt = l.Type(pos);
            Kind k = KindOf(t);
            if (k == Kind.Any)
            {
                return ToVarObject(L, pos);
            }
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (!t.IsValueType)
                {
                    return null;
                }
                if (k == Kind.Bool)
                {
                    return false;
                }
                throw ArgError(L, pos, TypeName(t));
            }
            object o = UserObject(L, pos);
            if (o != null && t.IsInstanceOfType(o))
            {
                return o;
            }
            switch (k)
            {
                case Kind.String:
                    if (lt == LuaType.String || lt == LuaType.Number) return ReadString(l, pos);
                    break;
                case Kind.Number:
                    if (t == typeof(char) && lt == LuaType.String)
                    {
                        string c = ReadString(l, pos);
                        if (c.Length == 1) return c[0];
                    }
                    double? d = lt == LuaType.Number || lt == LuaType.String ? l.ToNumberX(pos) : null;
                    if (d != null)
                    {
                        if (t == typeof(float) || t == typeof(double) || t == typeof(decimal)) return Convert.ChangeType(d.Value, t);
                        return Convert.ChangeType(l.IsInteger(pos) ? l.ToInteger(pos) : (long)Math.Truncate(d.Value), t);
                    }
                    break;
                case Kind.Bool:
                    if (lt == LuaType.Boolean) return l.ToBoolean(pos);
                    break;
                case Kind.Enum:
                    if (lt == LuaType.Number) return Enum.ToObject(t, l.IsInteger(pos) ? l.ToInteger(pos) : (long)l.ToNumber(pos));
                    break;
                case Kind.Function:
                    if (lt == LuaType.Function) return ToLuaFunction(L, pos);
                    break;
                case Kind.Table:
                    if (lt == LuaType.Table) return new LuaTable(LuaState.Get(L).MakeRef(l, pos), LuaState.Get(L));
                    break;
                case Kind.Delegate:
                    if (lt == LuaType.Function) return DelegateFactoryBridge.Create(t, ToLuaFunction(L, pos), null);
                    break;
                case Kind.Value:
                    if (lt == LuaType.Table) return ReadValue(l, pos, t);
                    break;
                case Kind.Bytes:
                    if (lt == LuaType.String) return l.ToBuffer(pos, false);
                    break;
                case Kind.ByteBuffer:
                    if (lt == LuaType.String) return new LuaByteBuffer(l.ToBuffer(pos, false));
                    break;
                case Kind.Array:
                    if (lt == LuaType.Table) return TableToArray(L, pos, t.GetElementType());
                    break;
                case Kind.List:
                    if (lt == LuaType.Table) return Activator.CreateInstance(t, TableToArray(L, pos, t.GetGenericArguments()[0]));
                    break;
            }
            throw ArgError(L, pos, TypeName(t));
        }

        static Array TableToArray(IntPtr L, int pos, Type element)
        {
            Lua l = LuaDLL.S(L);
            pos = l.AbsIndex(pos);
            int n = l.RawLen(pos);
            Array a = Array.CreateInstance(element, n);
            l.CheckStack(2);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(pos, i + 1);
                try
                {
                    a.SetValue(ToType(L, -1, element), i);
                }
                finally
                {
                    l.Pop(1);
                }
            }
            return a;
        }

        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, TypeNameAt(L, pos)));
        }

        static string TypeName(Type t) { return t.FullName ?? t.Name; }

        static string TypeNameAt(IntPtr L, int pos)
        {
            Lua l = LuaDLL.S(L);
            LuaType lt = l.Type(pos);
            if (lt == LuaType.None)
            {
                return "no value";
            }
            object o = lt == LuaType.UserData ? UserObject(L, pos) : null;
            return o != null ? TypeName(o.GetType()) : l.TypeName(lt);
        }

        // ------------------------------------------------------------ reading

        /// <summary>The C# object in one of our userdata at pos, else null.</summary>
        public static object ToObject(IntPtr L, int stackPos)
        {
            return UserObject(L, stackPos);
        }

        static object UserObject(IntPtr L, int pos)
        {
            int h = LuaState.Handle(LuaDLL.S(L), pos);
            return h == 0 ? null : LuaState.Get(L).GetObject(h);
        }

        public static object CheckObject<T>(IntPtr L, int stackPos) { return ToType(L, stackPos, typeof(T)); }

        public static object CheckObject(IntPtr L, int stackPos, Type type) { return ToType(L, stackPos, type); }

        /// <summary>Any Lua value as its natural C# value: nil null, boolean bool, number double,
        /// string string, function LuaFunction, userdata its object, table a LuaTable - or, when its
        /// keys are exactly x,y[,z[,w]] / r,g,b[,a] / x,y,width,height with number values, the
        /// Vector2/Vector3/Vector4/Color/Rect it spells.</summary>
        public static object ToVarObject(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.S(L);
            switch (l.Type(stackPos))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(stackPos);
                case LuaType.Number:
                    if (l.IsInteger(stackPos))
                    {
                        long v = l.ToInteger(stackPos);
                        // Integers are handed back as double, matching tolua's number-as-double
                        // reading, but only up to 2^53. A Lua integer above that, such as 2^60,
                        // comes back as a boxed long rather than a rounded double, since KeraLua's
                        // Lua keeps a separate integer subtype.
                        return Math.Abs(v) <= (1L << 53) ? (object)(double)v : v;
                    }
                    return l.ToNumber(stackPos);
                case LuaType.String:
                    return ReadString(l, stackPos);
                case LuaType.Function:
                    return ToLuaFunction(L, stackPos);
                case LuaType.UserData:
                    return UserObject(L, stackPos);
                case LuaType.Table:
                    // The struct type here is guessed only from the table's key set: a table of
                    // exactly x and y number fields reads as a Vector2 even when Lua meant it as a
                    // plain table, and a Quaternion or Color32 is never produced. tolua decides
                    // this from the table's Lua-side class metatable instead.
                    Type vt = ValueTypeOfTable(l, stackPos);
                    if (vt != null)
                    {
                        return ReadValue(l, stackPos, vt);
                    }
                    LuaState s = LuaState.Get(L);
                    return new LuaTable(s.MakeRef(l, stackPos), s);
                default:
                    return null;
            }
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            object[] list = new object[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = ToVarObject(L, stackPos + i);
            }
            return list;
        }

        /// <summary>A string (or a number as a string); nil gives null; anything else fails.</summary>
        public static string CheckString(IntPtr L, int stackPos) { return (string)ToType(L, stackPos, typeof(string)); }

        /// <summary>A string (or a number as a string); anything else gives null.</summary>
        public static string ToString(IntPtr L, int stackPos) { return ReadString(LuaDLL.S(L), stackPos); }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.S(L);
            if (l.Type(stackPos) != LuaType.Function)
            {
                return null;
            }
            LuaState s = LuaState.Get(L);
            return new LuaFunction(s.MakeRef(l, stackPos), s);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos) { return (LuaFunction)ToType(L, stackPos, typeof(LuaFunction)); }

        /// <summary>nil gives null, a Lua function the delegate DelegateTraits&lt;T&gt; makes around
        /// it, a delegate userdata itself.</summary>
        public static Delegate CheckDelegate<T>(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.S(L);
            if (l.Type(stackPos) == LuaType.Function)
            {
                return (Delegate)(object)DelegateTraits<T>.CreateDelegate(ToLuaFunction(L, stackPos), null);
            }
            return (Delegate)ToType(L, stackPos, typeof(T));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int stackPos) { return (byte[])ToType(L, stackPos, typeof(byte[])); }

        public static string[] CheckStringArray(IntPtr L, int stackPos) { return (string[])ToType(L, stackPos, typeof(string[])); }

        public static string[] ToStringArray(IntPtr L, int stackPos)
        {
            return CanConvert(L, stackPos, typeof(string[])) ? CheckStringArray(L, stackPos) : null;
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos) { return (T[])ToType(L, stackPos, typeof(T[])); }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos) { return (T[])ToType(L, stackPos, typeof(T[])); }

        public static Color ToColor(IntPtr L, int stackPos) { return ToValue<Color>(L, stackPos); }

        public static Vector2 ToVector2(IntPtr L, int stackPos) { return ToValue<Vector2>(L, stackPos); }

        public static Vector3 ToVector3(IntPtr L, int stackPos) { return ToValue<Vector3>(L, stackPos); }

        static T ToValue<T>(IntPtr L, int pos)
        {
            LuaType lt = LuaDLL.S(L).Type(pos);
            return lt == LuaType.Nil || lt == LuaType.None ? default(T) : (T)ToType(L, pos, typeof(T));
        }

        internal static string ReadString(Lua l, int pos)
        {
            LuaType lt = l.Type(pos);
            if (lt == LuaType.String)
            {
                return Encoding.UTF8.GetString(l.ToBuffer(pos, false));
            }
            if (lt == LuaType.Number)
            {
                l.PushCopy(pos);   // lua_tolstring converts in place: convert a copy
                string s = Encoding.UTF8.GetString(l.ToBuffer(-1, false));
                l.Pop(1);
                return s;
            }
            return null;
        }

        internal static string PopMessage(Lua l)
        {
            LuaType lt = l.Type(-1);
            string s = ReadString(l, -1) ?? "(error object is a " + l.TypeName(lt) + " value)";
            l.Pop(1);
            return s;
        }

        // ------------------------------------------------------------ Unity value types as tables

        static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" },
            RGBA = { "r", "g", "b", "a" }, RGB = { "r", "g", "b" }, RECT = { "x", "y", "width", "height" };

        static Type ValueTypeOfTable(Lua l, int pos)
        {
            pos = l.AbsIndex(pos);
            HashSet<string> keys = new HashSet<string>();
            l.CheckStack(3);
            l.PushNil();
            while (l.Next(pos))
            {
                bool ok = l.Type(-2) == LuaType.String && l.Type(-1) == LuaType.Number && keys.Count < 4;
                if (ok)
                {
                    keys.Add(ReadString(l, -2));
                }
                l.Pop(1);
                if (!ok)
                {
                    l.Pop(1);
                    return null;
                }
            }
            if (keys.SetEquals(XY)) return typeof(Vector2);
            if (keys.SetEquals(XYZ)) return typeof(Vector3);
            if (keys.SetEquals(XYZW)) return typeof(Vector4);
            if (keys.SetEquals(RGBA) || keys.SetEquals(RGB)) return typeof(Color);
            if (keys.SetEquals(RECT)) return typeof(Rect);
            return null;
        }

        static object ReadValue(Lua l, int pos, Type t)
        {
            pos = l.AbsIndex(pos);
            Func<string, double, float> f = (key, def) =>
            {
                PushString(l, key);
                double d = l.RawGet(pos) == LuaType.Number ? l.ToNumber(-1) : def;
                l.Pop(1);
                return (float)d;
            };
            if (t == typeof(Vector2)) return new Vector2 { x = f("x", 0), y = f("y", 0) };
            if (t == typeof(Vector3)) return new Vector3 { x = f("x", 0), y = f("y", 0), z = f("z", 0) };
            if (t == typeof(Vector4)) return new Vector4 { x = f("x", 0), y = f("y", 0), z = f("z", 0), w = f("w", 0) };
            if (t == typeof(Quaternion)) return new Quaternion { x = f("x", 0), y = f("y", 0), z = f("z", 0), w = f("w", 0) };
            if (t == typeof(Color)) return new Color { r = f("r", 0), g = f("g", 0), b = f("b", 0), a = f("a", 1) };
            if (t == typeof(Color32))
            {
                return new Color32 { r = (byte)f("r", 0), g = (byte)f("g", 0), b = (byte)f("b", 0), a = (byte)f("a", 255) };
            }
            return new Rect { x = f("x", 0), y = f("y", 0), width = f("width", 0), height = f("height", 0) };
        }

        static bool PushValueTable(Lua l, object o)
        {
            string[] names;
            double[] v;
            if (o is Vector3 v3) { names = XYZ; v = new double[] { v3.x, v3.y, v3.z }; }
            else if (o is Vector2 v2) { names = XY; v = new double[] { v2.x, v2.y }; }
            else if (o is Vector4 v4) { names = XYZW; v = new double[] { v4.x, v4.y, v4.z, v4.w }; }
            else if (o is Quaternion q) { names = XYZW; v = new double[] { q.x, q.y, q.z, q.w }; }
            else if (o is Color c) { names = RGBA; v = new double[] { c.r, c.g, c.b, c.a }; }
            else if (o is Color32 c32) { names = RGBA; v = new double[] { c32.r, c32.g, c32.b, c32.a }; }
            else if (o is Rect r) { names = RECT; v = new double[] { r.x, r.y, r.width, r.height }; }
            else return false;
            // Each struct becomes a new plain table with only these named fields and no metatable,
            // so Lua code sees no Vector3 or Color methods on it; tolua instead builds these
            // values through its Lua-side classes, which carry their metatables.
            l.CreateTable(0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                PushString(l, names[i]);
                PushDouble(l, v[i]);
                l.RawSet(-3);
            }
            return true;
        }

        // ------------------------------------------------------------ pushing

        /// <summary>Pushes o by its runtime type (see the file comment for the representations).</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = LuaDLL.S(L);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: PushString(l, s); return;
                case bool b: l.PushBoolean(b); return;
                case LuaBaseRef r: r.PushTo(l); return;
                case byte[] bytes: l.PushBuffer(bytes); return;
                case LuaByteBuffer bb: if (bb.buffer == null) l.PushNil(); else l.PushBuffer(bb.buffer); return;
                case Enum e: LuaState.Get(L).PushObject(l, e); return;
                case UnityEngine.Object uo when uo == null: l.PushNil(); return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    PushDouble(l, Convert.ToDouble(o));
                    return;
                case TypeCode.UInt64:
                    ulong u = (ulong)o;
                    if (u > long.MaxValue) PushDouble(l, u); else l.PushInteger((long)u);
                    return;
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    l.PushInteger(Convert.ToInt64(o));
                    return;
            }
            if (o.GetType() == typeof(object[]))
            {
                object[] list = (object[])o;
                l.CreateTable(list.Length, 0);
                for (int i = 0; i < list.Length; i++)
                {
                    Push(L, list[i]);
                    l.RawSetInteger(-2, i + 1);
                }
                return;
            }
            if (!PushValueTable(l, o))
            {
                LuaState.Get(L).PushObject(l, o);
            }
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }

        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }

        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, o); }

        internal static void PushString(Lua l, string s)
        {
            if (s == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushBuffer(Encoding.UTF8.GetBytes(s));
            }
        }

        internal static void PushDouble(Lua l, double d)
        {
            // A whole double with magnitude up to 2^53 is pushed as a Lua integer, so 3.0 arrives
            // in Lua as 3 and math.type reports integer, while 3.5 stays a float. tolua runs on
            // LuaJIT, where every number is a double, so this split does not arise there.
            if (d == Math.Floor(d) && Math.Abs(d) <= 9007199254740992.0)
            {
                l.PushInteger((long)d);
            }
            else
            {
                l.PushNumber(d);
            }
        }

        // ------------------------------------------------------------ built-in metamethods

        /// <summary>__tostring: the object's ToString().</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                object o = ToObject(L, 1);
                PushString(LuaDLL.S(L), o != null ? o.ToString() : "null");
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>The default __eq: Equals of the two objects.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int DefaultEquals(IntPtr L)
        {
            try
            {
                object a = ToObject(L, 1), b = ToObject(L, 2);
                LuaDLL.S(L).PushBoolean(a == null ? b == null : a.Equals(b));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>Throws a LuaException when the number of values on the stack is not count.</summary>
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.S(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        static Array CheckArray(IntPtr L)
        {
            Array a = ToObject(L, 1) as Array;
            if (a == null)
            {
                throw ArgError(L, 1, "System.Array");
            }
            return a;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int ArrayLength(IntPtr L)
        {
            try
            {
                LuaDLL.S(L).PushInteger(CheckArray(L).Length);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>arr[i], 0-based.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int ArrayGet(IntPtr L)
        {
            try
            {
                Array a = CheckArray(L);
                Push(L, a.GetValue((int)LuaDLL.tolua_checkint64(L, 2)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>__call of a delegate userdata: the arguments are checked as its parameter types.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int DelegateCall(IntPtr L)
        {
            try
            {
                Delegate d = ToObject(L, 1) as Delegate;
                if (d == null)
                {
                    throw ArgError(L, 1, "System.Delegate");
                }
                MethodInfo invoke = d.GetType().GetMethod("Invoke");
                ParameterInfo[] ps = invoke.GetParameters();
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    args[i] = ToType(L, i + 2, ps[i].ParameterType);
                }
                object r;
                try
                {
                    r = d.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException ?? e;
                }
                if (invoke.ReturnType == typeof(void))
                {
                    return 0;
                }
                Push(L, r);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int ArraySet(IntPtr L)
        {
            try
            {
                Array a = CheckArray(L);
                int i = (int)LuaDLL.tolua_checkint64(L, 2);
                a.SetValue(ToType(L, 3, a.GetType().GetElementType()), i);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
