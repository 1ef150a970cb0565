// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: LuaState, the Lua VM with
// tolua's registration API (modules, classes, enums) and the table of C# objects that Lua holds.
//
// Layout in Lua: each registered class is one table `cls`, placed in its module and used as the
// metatable of its objects. cls holds the functions (RegFunction; names starting "__" are thereby
// metamethods), cls[".get"] / cls[".set"] the RegVar getters and setters, cls[".base"] the nearest
// registered base class. An object is a full userdata holding a handle into this state's object
// table; its __index looks up functions, then getters (called with the object), up the base chain,
// and gives nil when nothing matches; its __newindex runs a setter, else raises an error (read-only
// or missing member). The class table's own metatable does the same for static access (getters and
// setters called with the class table); assigning a key that is no member on a class table stores
// it there. All of this lookup is Lua code (below), so no C# frame sits under a Lua error.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        /// <summary>The light userdata that marks "the C# function reports an error".</summary>
        public static readonly IntPtr Marker = Marshal.AllocHGlobal(8);
        internal const int Magic = 0x746F4C55;
        const int GlobalsRef = (int)LuaRegistryIndex.Globals;
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        // Native thunks handed to Lua, one per C# function, kept alive for the process.
        static readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> natives = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();
        static readonly Dictionary<string, KeraLua.LuaFunction> builtins = new Dictionary<string, KeraLua.LuaFunction>();

        internal Lua lua;
        internal IntPtr L;
        internal readonly ConcurrentQueue<int> pendingUnref = new ConcurrentQueue<int>();
        int wrapRef, newClassRef, getPathRef, tracebackRef, cacheRef, startRef, eqRef, toStringRef;
        int depth;               // C# -> Lua calls in progress
        bool closePending;

        // C# objects held by Lua: handle -> object, and object -> handle for those pushed by identity.
        readonly List<object> objects = new List<object> { null };
        readonly Stack<int> freeHandles = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(new IdentityComparer());

        sealed class ClassInfo
        {
            public Type type, declaredBase;
            public int reference;
            public ClassInfo parent;
            public readonly HashSet<string> own = new HashSet<string>();
        }
        readonly Dictionary<Type, ClassInfo> classes = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        readonly Stack<ClassInfo> classStack = new Stack<ClassInfo>();
        readonly Stack<int> moduleStack = new Stack<int>();
        readonly Stack<string> moduleNames = new Stack<string>();
        static readonly string[] inheritedMeta = { "__eq", "__tostring", "__call", "__len", "__lt", "__le", "__add", "__sub", "__mul", "__div", "__unm", "__concat" };

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            lock (states)
            {
                states[L] = this;
            }
            byte[] boot = Encoding.UTF8.GetBytes(Bootstrap);
            if (lua.LoadBuffer(boot, "=LuaInterface") != LuaStatus.OK)
            {
                throw new LuaException(ToLua.PopMessage(lua));
            }
            lua.PushLightUserData(Marker);
            lua.NewTable();
            foreach (KeyValuePair<string, KeraLua.LuaFunction> kv in Builtins())
            {
                lua.PushString(kv.Key);
                lua.PushCFunction(kv.Value);
                lua.RawSet(-3);
            }
            CallHelper(2, 1);
            wrapRef = FieldRef("wrap");
            newClassRef = FieldRef("newclass");
            getPathRef = FieldRef("getpath");
            tracebackRef = FieldRef("traceback");
            cacheRef = FieldRef("cache");
            startRef = FieldRef("start");
            lua.Pop(1);
            eqRef = WrappedRef(ToLua.DefaultEquals);
            toStringRef = WrappedRef(ToLua.op_ToString);
            CreateClass(typeof(object), null, "System.Object");
            ClassInfo arr = CreateClass(typeof(Array), typeof(object), "System.Array");
            SetClassField(arr, ".get", "Length", ToLua.ArrayLength);
            SetClassField(arr, null, "__len", ToLua.ArrayLength);
            SetClassField(arr, null, ".geti", ToLua.ArrayGet);
            SetClassField(arr, null, ".seti", ToLua.ArraySet);
            SetClassField(CreateClass(typeof(Delegate), typeof(object), "System.Delegate"), null, "__call", ToLua.DelegateCall);
            ResolveClasses();
        }

        static Dictionary<string, KeraLua.LuaFunction> Builtins()
        {
            lock (builtins)
            {
                if (builtins.Count == 0)
                {
                    builtins["gc"] = Collected;
                    builtins["write"] = Write;
                    builtins["loader"] = LoadModule;
                }
                return builtins;
            }
        }

        int WrappedRef(LuaCSFunction func)
        {
            PushWrapped(func);
            return lua.Ref(LuaRegistry.Index);
        }

        int FieldRef(string name)
        {
            lua.PushString(name);
            lua.RawGet(-2);
            return lua.Ref(LuaRegistry.Index);
        }

        /// <summary>Calls the function below nargs arguments; helpers of the bootstrap do not
        /// fail in practice, but a failure still becomes a LuaException.</summary>
        void CallHelper(int nargs, int nresults)
        {
            if (lua.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                throw new LuaException(ToLua.PopMessage(lua));
            }
        }

        /// <summary>The LuaState that owns L (L may be a coroutine of it).</summary>
        public static LuaState Get(IntPtr L)
        {
            lock (states)
            {
                LuaState s;
                if (states.TryGetValue(L, out s))
                {
                    return s;
                }
                if (states.Count == 1)
                {
                    foreach (LuaState only in states.Values)
                    {
                        return only;
                    }
                }
                Lua l = LuaDLL.S(L);
                l.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.MainThread);
                IntPtr main = l.ToPointer(-1);
                l.Pop(1);
                return states.TryGetValue(main, out s) ? s : null;
            }
        }

        internal bool IsClosed { get { return lua == null; } }

        internal void CheckAlive()
        {
            if (lua == null)
            {
                throw new LuaException("the LuaState has been disposed");
            }
        }

        /// <summary>Installs the require searcher that reads through LuaFileUtils.</summary>
        public void Start()
        {
            CheckAlive();
            lua.RawGetInteger(LuaRegistry.Index, startRef);
            CallHelper(0, 0);
        }

        public void AddSearchPath(string fullPath) { LuaFileUtils.Instance.AddSearchPath(fullPath); }

        public void DoFile(string fileName)
        {
            byte[] buffer = LuaFileUtils.Instance.ReadFile(fileName);
            if (buffer == null)
            {
                throw new LuaException(string.Format("cannot open {0}: not found in the Lua search paths ({1})",
                    fileName, string.Join(";", LuaFileUtils.Instance.SearchPaths)));
            }
            Run(buffer, "@" + fileName.Replace('\\', '/'));
        }

        void Run(byte[] buffer, string chunkName)
        {
            Enter();
            int top = lua.GetTop();
            try
            {
                lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
                if (lua.LoadBuffer(SkipBom(buffer), chunkName) != LuaStatus.OK)
                {
                    throw new LuaException(ToLua.PopMessage(lua));
                }
                PCall(0, top + 1);
            }
            finally
            {
                if (lua != null)
                {
                    lua.SetTop(top);
                }
                Leave();
            }
        }

        internal static byte[] SkipBom(byte[] b)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
            {
                byte[] rest = new byte[b.Length - 3];
                Array.Copy(b, 3, rest, 0, rest.Length);
                return rest;
            }
            return b;
        }

        /// <summary>lua_pcall with the traceback handler at errFunc; an error becomes a
        /// LuaException carrying Lua's message (and its traceback in LuaStack).</summary>
        internal void PCall(int nargs, int errFunc)
        {
            if (lua.PCall(nargs, -1, errFunc) != LuaStatus.OK)
            {
                string msg = ToLua.PopMessage(lua);
                int cut = msg.IndexOf("\nstack traceback:", StringComparison.Ordinal);
                throw cut < 0 ? new LuaException(msg) : new LuaException(msg.Substring(0, cut), msg.Substring(cut + 1));
            }
        }

        internal void PushTraceback(Lua l) { l.RawGetInteger(LuaRegistry.Index, tracebackRef); }

        internal void Enter()
        {
            CheckAlive();
            depth++;
            int r;
            while (pendingUnref.TryDequeue(out r))
            {
                lua.Unref(LuaRegistry.Index, r);
            }
        }

        internal void Leave()
        {
            depth--;
            if (depth <= 0 && closePending)
            {
                Close();
            }
        }

        /// <summary>The Lua function at a dotted path ("Network.OnSocket"), or null.</summary>
        public LuaFunction GetFunction(string name)
        {
            // Returns null when nothing callable is at the path and logs nothing; tolua's
            // GetFunction also takes a beLogMiss flag and, by default, logs a warning when the
            // function is missing.
            return GetPath(name, LuaType.Function) as LuaFunction;
        }

        object GetPath(string name, LuaType want)
        {
            Enter();
            int top = lua.GetTop();
            try
            {
                PushTraceback(lua);
                lua.RawGetInteger(LuaRegistry.Index, getPathRef);
                ToLua.PushString(lua, name);
                PCall(1, top + 1);
                LuaType t = lua.Type(top + 2);
                if (want == LuaType.Function)
                {
                    return t == LuaType.Function ? new LuaFunction(lua.Ref(LuaRegistry.Index), this) : null;
                }
                if (want == LuaType.Table)
                {
                    return t == LuaType.Table ? new LuaTable(lua.Ref(LuaRegistry.Index), this) : null;
                }
                return ToLua.ToVarObject(L, top + 2);
            }
            finally
            {
                lua.SetTop(top);
                Leave();
            }
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            CheckAlive();
            return lua.GarbageCollector((LuaGC)what, data);
        }

        /// <summary>Closes the VM; when called from inside Lua (a wrap), closes on the way out.</summary>
        public void Dispose()
        {
            if (lua == null)
            {
                return;
            }
            if (depth > 0)
            {
                closePending = true;
                return;
            }
            Close();
        }

        void Close()
        {
            closePending = false;
            Lua l = lua;
            lua = null;
            l.Dispose();   // runs the finalizers: Collected sees lua == null and skips
            lock (states)
            {
                states.Remove(L);
            }
            objects.Clear();
            handles.Clear();
            classes.Clear();
            metaCache.Clear();
        }

        // ---------------------------------------------------------------- registration

        public void BeginModule(string name)
        {
            CheckAlive();
            int parent = moduleStack.Count == 0 ? GlobalsRef : moduleStack.Peek();
            if (name == null)
            {
                moduleStack.Push(GlobalsRef);
                moduleNames.Push(null);
                return;
            }
            lua.RawGetInteger(LuaRegistry.Index, parent);
            ToLua.PushString(lua, name);
            lua.RawGet(-2);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                ToLua.PushString(lua, name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
            moduleStack.Push(lua.Ref(LuaRegistry.Index));
            lua.Pop(1);
            moduleNames.Push(name);
        }

        public void EndModule()
        {
            moduleStack.Pop();
            moduleNames.Pop();
        }

        string ModulePath(string name)
        {
            List<string> parts = new List<string>();
            foreach (string m in moduleNames)
            {
                if (m != null)
                {
                    parts.Insert(0, m);
                }
            }
            parts.Add(name);
            return string.Join(".", parts);
        }

        /// <summary>Starts a class: its table goes into the current module under name (the type's
        /// simple name by default).</summary>
        public void BeginClass(Type t, Type baseType, string name = null)
        {
            CheckAlive();
            if (name == null)
            {
                name = t.Name;
                int tick = name.IndexOf('`');
                if (tick >= 0)
                {
                    name = name.Substring(0, tick);
                }
            }
            ClassInfo info = CreateClass(t, baseType, ModulePath(name));
            lua.RawGetInteger(LuaRegistry.Index, moduleStack.Count == 0 ? GlobalsRef : moduleStack.Peek());
            ToLua.PushString(lua, name);
            lua.RawGetInteger(LuaRegistry.Index, info.reference);
            lua.RawSet(-3);
            lua.Pop(1);
            classStack.Push(info);
        }

        public void EndClass()
        {
            classStack.Pop();
            ResolveClasses();
        }

        /// <summary>
        /// Registers an enum the same way as an ordinary class table, through BeginClass; tolua has
        /// its own enum registration path for this (tolua_beginenum) instead.
        /// </summary>
        public void BeginEnum(Type t) { BeginClass(t, null, null); }

        public void EndEnum() { EndClass(); }

        /// <summary>A function of the current class (a metamethod when the name starts with "__"),
        /// or of the current module outside a class.</summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            if (classStack.Count == 0)
            {
                lua.RawGetInteger(LuaRegistry.Index, moduleStack.Count == 0 ? GlobalsRef : moduleStack.Peek());
                ToLua.PushString(lua, name);
                PushWrapped(func);
                lua.RawSet(-3);
                lua.Pop(1);
                return;
            }
            SetClassField(classStack.Peek(), null, name, func);
        }

        /// <summary>A field or property: get is called with the object (or the class table for a
        /// static access), set with the object and the new value.</summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            ClassInfo info = classStack.Peek();
            if (get != null)
            {
                SetClassField(info, ".get", name, get);
            }
            if (set != null)
            {
                SetClassField(info, ".set", name, set);
            }
        }

        ClassInfo CreateClass(Type t, Type baseType, string luaName)
        {
            ClassInfo info;
            if (!classes.TryGetValue(t, out info))
            {
                lua.RawGetInteger(LuaRegistry.Index, newClassRef);
                ToLua.PushString(lua, luaName);
                CallHelper(1, 1);
                info = new ClassInfo { type = t, reference = lua.Ref(LuaRegistry.Index) };
                classes[t] = info;
            }
            info.declaredBase = baseType;
            return info;
        }

        void SetClassField(ClassInfo info, string sub, string name, LuaCSFunction func)
        {
            lua.RawGetInteger(LuaRegistry.Index, info.reference);
            if (sub != null)
            {
                ToLua.PushString(lua, sub);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            ToLua.PushString(lua, name);
            PushWrapped(func);
            lua.RawSet(-3);
            lua.Pop(1);
            if (sub == null && name.StartsWith("__", StringComparison.Ordinal))
            {
                info.own.Add(name);
            }
        }

        /// <summary>Pushes func wrapped by the Lua closure that turns the error marker into error().</summary>
        void PushWrapped(LuaCSFunction func)
        {
            KeraLua.LuaFunction native;
            lock (natives)
            {
                if (!natives.TryGetValue(func, out native))
                {
                    native = func.Invoke;
                    natives[func] = native;
                }
            }
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.PushCFunction(native);
            CallHelper(1, 1);
        }

        /// <summary>Links every class to its nearest registered base and copies the metamethods it
        /// does not define itself from that chain (else the defaults: Equals and ToString).</summary>
        void ResolveClasses()
        {
            foreach (ClassInfo c in classes.Values)
            {
                c.parent = null;
                if (c.type == typeof(object))
                {
                    continue;
                }
                for (Type b = c.declaredBase ?? c.type.BaseType ?? typeof(object); b != null; b = b.BaseType)
                {
                    if (b != c.type && classes.TryGetValue(b, out c.parent))
                    {
                        break;
                    }
                }
            }
            foreach (ClassInfo c in classes.Values)
            {
                lua.RawGetInteger(LuaRegistry.Index, c.reference);
                ToLua.PushString(lua, ".base");
                if (c.parent != null)
                {
                    lua.RawGetInteger(LuaRegistry.Index, c.parent.reference);
                }
                else
                {
                    lua.PushNil();
                }
                lua.RawSet(-3);
                foreach (string meta in inheritedMeta)
                {
                    if (c.own.Contains(meta))
                    {
                        continue;
                    }
                    ClassInfo from = c.parent;
                    while (from != null && !from.own.Contains(meta))
                    {
                        from = from.parent;
                    }
                    ToLua.PushString(lua, meta);
                    if (from != null)
                    {
                        lua.RawGetInteger(LuaRegistry.Index, from.reference);
                        ToLua.PushString(lua, meta);
                        lua.RawGet(-2);
                        lua.Remove(-2);
                    }
                    else if (meta == "__eq" || meta == "__tostring")
                    {
                        lua.RawGetInteger(LuaRegistry.Index, meta == "__eq" ? eqRef : toStringRef);
                    }
                    else
                    {
                        lua.PushNil();
                    }
                    lua.RawSet(-3);
                }
                lua.Pop(1);
            }
            metaCache.Clear();
        }

        /// <summary>Registry reference of the metatable for objects of type t: its class, else the
        /// nearest registered base, else System.Object.</summary>
        int MetaRef(Type t)
        {
            int r;
            if (metaCache.TryGetValue(t, out r))
            {
                return r;
            }
            ClassInfo info = null;
            for (Type b = t; b != null && info == null; b = b.BaseType)
            {
                classes.TryGetValue(b, out info);
            }
            r = (info ?? classes[typeof(object)]).reference;
            metaCache[t] = r;
            return r;
        }

        // ---------------------------------------------------------------- objects

        /// <summary>Pushes o as a userdata of its class. A reference object (or an enum value)
        /// pushed again while Lua still holds it gives the same userdata.</summary>
        internal void PushObject(Lua l, object o)
        {
            bool byIdentity = !(o is ValueType) || o is Enum;
            int h;
            if (byIdentity && handles.TryGetValue(o, out h))
            {
                l.RawGetInteger(LuaRegistry.Index, cacheRef);
                if (l.RawGetInteger(-1, h) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (freeHandles.Count > 0)
            {
                h = freeHandles.Pop();
                objects[h] = o;
            }
            else
            {
                h = objects.Count;
                objects.Add(o);
            }
            if (byIdentity)
            {
                handles[o] = h;
            }
            IntPtr p = l.NewIndexedUserData(8, 0);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, h);
            l.RawGetInteger(LuaRegistry.Index, MetaRef(o.GetType()));
            l.SetMetaTable(-2);
            if (byIdentity)
            {
                l.RawGetInteger(LuaRegistry.Index, cacheRef);
                l.PushCopy(-2);
                l.RawSetInteger(-2, h);
                l.Pop(1);
            }
        }

        /// <summary>The handle in the userdata at idx, or 0 when it is not one of ours.</summary>
        internal static int Handle(Lua l, int idx)
        {
            if (l.Type(idx) != LuaType.UserData || l.RawLen(idx) != 8)
            {
                return 0;
            }
            IntPtr p = l.ToUserData(idx);
            return Marshal.ReadInt32(p) == Magic ? Marshal.ReadInt32(p, 4) : 0;
        }

        internal object GetObject(int h)
        {
            return h > 0 && h < objects.Count ? objects[h] : null;
        }

        void Free(int h)
        {
            if (h <= 0 || h >= objects.Count)
            {
                return;
            }
            object o = objects[h];
            int cur;
            if (o != null && handles.TryGetValue(o, out cur) && cur == h)
            {
                handles.Remove(o);
            }
            objects[h] = null;
            freeHandles.Push(h);
        }

        internal int MakeRef(Lua l, int idx)
        {
            l.PushCopy(idx);
            return l.Ref(LuaRegistry.Index);   // the registry is shared by all threads
        }

        internal void Unref(int reference)
        {
            if (lua != null && reference > 0)
            {
                lua.Unref(LuaRegistry.Index, reference);
            }
        }

        // ---------------------------------------------------------------- built-in callbacks

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Collected(IntPtr L)
        {
            try
            {
                Lua l = LuaDLL.S(L);
                int h = Handle(l, 1);
                LuaState s = h > 0 ? Get(L) : null;
                if (s != null && s.lua != null)
                {
                    s.Free(h);
                }
            }
            catch (Exception)
            {
                // a finalizer has nobody to report to
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Write(IntPtr L)
        {
            try
            {
                // Lua's print, which the bootstrap replaces, ends up here and writes one
                // tab-joined line to Console.WriteLine; tolua's own print sends its text to its
                // Debugger log, which in Unity goes to the Unity console.
                Console.WriteLine(ToLua.ToString(L, 1));
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>The require searcher: "Foo.Bar" is read as Foo/Bar.lua through LuaFileUtils.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LoadModule(IntPtr L)
        {
            try
            {
                Lua l = LuaDLL.S(L);
                string path = ToLua.CheckString(L, 1).Replace('.', '/');
                byte[] buffer = LuaFileUtils.Instance.ReadFile(path);
                if (buffer == null)
                {
                    ToLua.PushString(l, "\n\tno file '" + path + ".lua' in the LuaFileUtils search paths");
                    return 1;
                }
                if (l.LoadBuffer(SkipBom(buffer), "@" + path + ".lua") != LuaStatus.OK)
                {
                    return LuaDLL.luaL_throw(L, ToLua.PopMessage(l));
                }
                ToLua.PushString(l, path + ".lua");
                return 2;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        sealed class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return a is Enum ? a.Equals(b) : ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }

        // Runs once per state with (marker, table of C# functions); returns the helpers.
        const string Bootstrap = @"
local MARK, CS = ...
local rawget, rawset, type, error, tostring, select, setmetatable, pcall =
      rawget, rawset, type, error, tostring, select, setmetatable, pcall
local GET, SET, BASE, GETI, SETI = '.get', '.set', '.base', '.geti', '.seti'

-- A C# function hands back (MARK, message) to report an error: raise it here, in Lua.
local function ret(a, ...)
  if a == MARK then error((...), 2) end
  return a, ...
end
local function wrap(f) return function(...) return ret(f(...)) end end

local function index(cls)
  return function(o, k)
    if type(k) == 'number' then
      local gi = rawget(cls, GETI)
      if gi then return gi(o, k) end
    end
    local c = cls
    repeat
      local v = rawget(c, k)
      if v ~= nil then return v end
      local g = rawget(c, GET)[k]
      if g then return g(o) end
      c = rawget(c, BASE)
    until c == nil
    return nil
  end
end

local function newindex(cls, static)
  return function(o, k, v)
    if type(k) == 'number' then
      local si = rawget(cls, SETI)
      if si then return si(o, k, v) end
    end
    local c = cls
    repeat
      local s = rawget(c, SET)[k]
      if s then return s(o, v) end
      c = rawget(c, BASE)
    until c == nil
    c = cls
    repeat
      if rawget(c, GET)[k] then error('property ' .. tostring(k) .. ' of ' .. rawget(cls, '__name') .. ' is read-only', 2) end
      c = rawget(c, BASE)
    until c == nil
    if static then return rawset(o, k, v) end
    error('field or property ' .. tostring(k) .. ' does not exist in ' .. rawget(cls, '__name'), 2)
  end
end

local gc = CS.gc
local function newclass(name)
  local cls = { [GET] = {}, [SET] = {}, __name = name, __gc = gc }
  cls.__index = index(cls)
  cls.__newindex = newindex(cls, false)
  return setmetatable(cls, { __index = index(cls), __newindex = newindex(cls, true) })
end

local function getpath(name)
  local v = _G
  for part in string.gmatch(name, '[^%.]+') do
    local t = type(v)
    if t ~= 'table' and t ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end

local function traceback(msg)
  if type(msg) ~= 'string' then
    local ok, s = pcall(tostring, msg)
    msg = ok and type(s) == 'string' and s or ('(error object is a ' .. type(msg) .. ' value)')
  end
  return debug.traceback(msg, 2)
end

local write = wrap(CS.write)
print = function(...)
  local n, t = select('#', ...), {}
  for i = 1, n do t[i] = tostring((select(i, ...))) end
  write(table.concat(t, '\t'))
end

local loader = wrap(CS.loader)
local function start()
  local searchers = package.searchers
  for i = 1, #searchers do if searchers[i] == loader then return end end
  table.insert(searchers, 2, loader)
end

return { wrap = wrap, newclass = newclass, getpath = getpath, traceback = traceback,
         cache = setmetatable({}, { __mode = 'v' }), start = start }
";
    }
}
