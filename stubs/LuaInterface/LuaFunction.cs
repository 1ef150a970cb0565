// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: references to Lua values
// held by C# (LuaFunction, LuaTable) and LuaDelegate, the base of DelegateFactory's events.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    /// <summary>A Lua value kept in the registry (luaL_ref) until Dispose. A reference dropped
    /// without Dispose is released by the state on its next call from C#.</summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        ~LuaBaseRef()
        {
            if (reference > 0 && luaState != null && !luaState.IsClosed)
            {
                luaState.pendingUnref.Enqueue(reference);
            }
        }

        public bool IsAlive { get { return reference > 0 && luaState != null && !luaState.IsClosed; } }

        public virtual void Dispose()
        {
            if (reference > 0 && luaState != null)
            {
                luaState.Unref(reference);
            }
            reference = 0;
            GC.SuppressFinalize(this);
        }

        /// <summary>Pushes the referenced value (nil once disposed).</summary>
        internal void PushTo(Lua l)
        {
            if (IsAlive)
            {
                l.RawGetInteger(LuaRegistry.Index, reference);
            }
            else
            {
                l.PushNil();
            }
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }
    }

    /// <summary>A Lua function called from C#. Either Call(...), or the sequence BeginPCall, the
    /// pushes, PCall, the Check* reads of the results, EndPCall. A Lua error becomes a
    /// LuaException (the stack is restored before it is thrown).</summary>
    public class LuaFunction : LuaBaseRef
    {
        struct Frame
        {
            public int oldTop, funcIndex, next;
        }

        readonly Stack<Frame> frames = new Stack<Frame>();
        IntPtr L;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { L = state.L; }

        public void BeginPCall()
        {
            if (reference <= 0)
            {
                throw new LuaException("the LuaFunction has been disposed");
            }
            luaState.Enter();
            Lua l = luaState.lua;
            int top = l.GetTop();
            l.CheckStack(3);
            luaState.PushTraceback(l);
            l.RawGetInteger(LuaRegistry.Index, reference);
            frames.Push(new Frame { oldTop = top, funcIndex = top + 2, next = top + 2 });
        }

        public void Push(LuaTable table) { PushGeneric(table); }

        /// <summary>Pushes a T through StackTraits&lt;T&gt;.Push (by runtime type unless a wrap set it).</summary>
        public void PushGeneric<T>(T value)
        {
            Pushing();
            if (StackTraits<T>.Push != null)
            {
                StackTraits<T>.Push(L, value);
            }
            else
            {
                ToLua.Push(L, value);
            }
        }

        void Pushing()
        {
            if (frames.Count == 0)
            {
                throw new LuaException("LuaFunction: push outside BeginPCall/EndPCall");
            }
            luaState.lua.CheckStack(2);
        }

        public void PCall()
        {
            Frame f = frames.Peek();
            Lua l = luaState.lua;
            int nargs = l.GetTop() - f.funcIndex;
            try
            {
                luaState.PCall(nargs, f.funcIndex - 1);
            }
            catch (Exception)
            {
                EndPCall();
                throw;
            }
        }

        /// <summary>Reads the next result (nil when there are no more), converted as ToLua's checks do.</summary>
        public T CheckValue<T>()
        {
            Frame f = frames.Pop();
            int pos = f.next++;
            frames.Push(f);
            Lua l = luaState.lua;
            try
            {
                if (pos > l.GetTop())
                {
                    l.CheckStack(pos - l.GetTop());
                    l.SetTop(pos);
                }
                return StackTraits<T>.Check(L, pos);
            }
            catch (Exception)
            {
                EndPCall();
                throw;
            }
        }

        public void EndPCall()
        {
            if (frames.Count == 0)
            {
                return;
            }
            Frame f = frames.Pop();
            if (!luaState.IsClosed)
            {
                luaState.lua.SetTop(f.oldTop);
            }
            luaState.Leave();
        }

        /// <summary>Calls with each argument pushed by its runtime type; returns every result
        /// (ToVarObject), an empty array when there are none.</summary>
        public object[] Call(params object[] args)
        {
            BeginPCall();
            if (args != null)
            {
                luaState.lua.CheckStack(args.Length + 2);
                foreach (object a in args)
                {
                    ToLua.Push(L, a);
                }
            }
            PCall();
            Frame f = frames.Peek();
            object[] results = new object[Math.Max(0, luaState.lua.GetTop() - f.funcIndex + 1)];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToVarObject(L, f.funcIndex + i);
            }
            EndPCall();
            return results;
        }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            PushGeneric(arg1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            PushGeneric(arg1);
            PushGeneric(arg2);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            PushGeneric(arg1);
            PushGeneric(arg2);
            PushGeneric(arg3);
            PCall();
            EndPCall();
        }
    }

    /// <summary>Base of the delegate events DelegateFactory generates: the Lua function to call,
    /// the table passed as self (CallWithSelf), and the method the delegate was bound to.</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func) { this.func = func; }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }
}
