// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: the low-level calls the
// wraps make (LuaDLL), the callback delegate and attribute, the GC options and LuaException.
//
// How errors travel: a Lua error raised while a C# frame sits between (lua_error, luaL_error, a
// native luaL_check* failing) would unwind across managed frames and abort the process, so nothing
// here raises a Lua error. Checks run in C# and throw LuaException; the wraps catch it and return
// LuaDLL.toluaL_exception(L, e), which (like luaL_throw) pushes a marker (a light userdata) and the
// message and returns 2. Every C# function registered with Lua is wrapped in a small Lua closure
// (LuaState's bootstrap) that turns that marker into error(message, 2) on the Lua side.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    /// <summary>A C# function callable from Lua: reads its arguments from the stack of L and
    /// returns how many results it pushed.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    /// <summary>Marks a static method as a native callback (needed ahead-of-time on Unity's
    /// platforms; informational here).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public Type type;
        public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    /// <summary>Options of lua_gc, with Lua 5.4's numbers.</summary>
    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    /// <summary>A Lua error seen from C#, or a failed check of a Lua value. LuaStack holds Lua's
    /// traceback when the error came from running Lua code.</summary>
    public class LuaException : Exception
    {
        public string LuaStack { get; private set; }
        public LuaException(string message) : base(message) { }
        public LuaException(string message, string luaStack) : base(message) { LuaStack = luaStack; }
        public override string StackTrace
        {
            get { return string.IsNullOrEmpty(LuaStack) ? base.StackTrace : LuaStack + "\n" + base.StackTrace; }
        }
    }

    public static class LuaDLL
    {
        /// <summary>The KeraLua view of a state or thread pointer.</summary>
        internal static Lua S(IntPtr L) { return Lua.FromIntPtr(L); }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }

        /// <summary>Pushes a number; a whole value within 2^53 goes in as a Lua integer, so scripts
        /// written for tolua (LuaJIT) see "3" rather than "3.0" when they print it.</summary>
        public static void lua_pushnumber(IntPtr L, double number) { ToLua.PushDouble(S(L), number); }

        public static void lua_pushinteger(IntPtr L, long n) { S(L).PushInteger(n); }

        public static void lua_pushboolean(IntPtr L, bool value) { S(L).PushBoolean(value); }

        /// <summary>Pushes a UTF-8 string; null pushes nil.</summary>
        public static void lua_pushstring(IntPtr L, string str) { ToLua.PushString(S(L), str); }

        /// <summary>A number or numeric string as a double; 0 for anything else.</summary>
        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }

        /// <summary>A number or numeric string, else a LuaException.</summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua l = S(L);
            double? d = l.Type(stackPos) == LuaType.Number || l.Type(stackPos) == LuaType.String ? l.ToNumberX(stackPos) : null;
            if (d == null)
            {
                throw ToLua.ArgError(L, stackPos, "number");
            }
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua l = S(L);
            if (l.Type(stackPos) != LuaType.Boolean)
            {
                throw ToLua.ArgError(L, stackPos, "boolean");
            }
            return l.ToBoolean(stackPos);
        }

        /// <summary>Lua 5.4 integers are 64-bit, so int64 travels as a plain Lua integer.</summary>
        public static void tolua_pushint64(IntPtr L, long n) { S(L).PushInteger(n); }

        /// <summary>An integer (or a float / numeric string, truncated) as a long.</summary>
        public static long tolua_checkint64(IntPtr L, int stackPos)
        {
            Lua l = S(L);
            if (l.IsInteger(stackPos))
            {
                return l.ToInteger(stackPos);
            }
            return (long)luaL_checknumber(L, stackPos);
        }

        /// <summary>Hands an error message back to Lua: pushes the marker and the message and
        /// returns 2, which the wrap returns; the Lua-side wrapper then raises error(message).</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua l = S(L);
            l.CheckStack(2);
            l.PushLightUserData(LuaState.Marker);
            ToLua.PushString(l, message ?? "error");
            return 2;
        }

        /// <summary>Reports a C# exception caught in a wrap as a Lua error (see luaL_throw).
        /// When obj is null and msg is given (a field read on a nil object), msg is the message.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object obj = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            string text = obj == null && !string.IsNullOrEmpty(msg) ? msg : e == null ? msg : e.Message;
            return luaL_throw(L, text);
        }
    }
}
