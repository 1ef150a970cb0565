/*
 * Starts the Lua host with a scripted Main.lua and checks the bridge in both directions: C#
 * calling Lua functions through CallFunction, Lua calling bound C# objects, Lua functions wrapped
 * as C# delegates, errors crossing each way, and a ByteBuffer message written in Lua and read
 * back. Lua results arrive as an object array, with numbers as doubles.
 */
using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class LuaTests : EngineTest
{
    [Fact]
    public void StartRunsMainAndCallFunctionReturnsLuaResults()
    {
        LuaManager lua = StartLua(@"
            function Twice(x) return x * 2, 'two' end
            function Main() fromMain = LuaManager.GetInstance():CallFunction('Twice', 21)[1] end
            function FromMain() return fromMain end");

        // Main runs during StartLua; Lua's index [1] is the first entry of the C# result array, so
        // fromMain holds 42.
        Assert.Equal(42.0, Convert.ToDouble(lua.CallFunction("FromMain")[0]));
        object[] r = lua.CallFunction("Twice", 4);
        Assert.Equal(8.0, Convert.ToDouble(r[0]));
        Assert.Equal("two", r[1]);
        // Calling an unknown function returns null rather than throwing.
        Assert.Null(lua.CallFunction("NoSuchFunction"));
    }

    [Fact]
    public void MissingMainLuaIsLoggedAndTheGameGoesOn()
    {
        LuaConst.luaDir = dir + "/Lua";
        // Without Main.lua the host still exits with 0, logs an error naming the file and runs all
        // three frames.
        Assert.Equal(0, Program.Main(new[] { dir, "3" }));
        Assert.Contains(Debug.errors, e => e.Contains("Main.lua"));
        Assert.Equal(3, Time.frameCount);
    }

    [Fact]
    public void LuaManagerDoesFileAndCollectsFromLuaThenCloses()
    {
        File.WriteAllText(Path.Combine(Directory.CreateDirectory(dir + "/Lua").FullName, "Other.lua"), "other = 7");
        LuaManager lua = StartLua("function Main() local m = LuaManager.GetInstance(); m:DoFile('Other.lua'); m:LuaGC() end\n"
            + "function Other() return other end");
        Assert.Equal(7.0, Convert.ToDouble(lua.CallFunction("Other")[0]));

        // Close followed by InitManager leaves a new state, in which the global set by Other.lua
        // no longer exists.
        lua.Close();
        lua.InitManager();
        Assert.Null(lua.CallFunction("Other"));
    }

    [Fact]
    public void UtilCallMethodCallsAGlobalOrAModuleFunction()
    {
        StartLua(@"function Main() end
            function GetLang(key) return 'lang:' .. key end
            Network = {}
            function Network.OnSocket(key, buffer) return key + 1, buffer end");

        Assert.Equal("lang:hi", Util.CallMethod("GetLang", "hi")[0]);
        // With two names, the first is a module table and the second a function in it: 5 + 1 = 6.
        object[] r = Util.CallMethod("Network", "OnSocket", 5, "data");
        Assert.Equal(6.0, Convert.ToDouble(r[0]));
        Assert.Equal("data", r[1]);
    }

    [Fact]
    public void LuaFunctionsBecomeRegisteredDelegates()
    {
        LuaManager lua = StartLua(@"function Main() end
            got = {}
            function Add(x) got[#got + 1] = x end
            function Inc(x) return x + 1 end
            obj = { n = 10 }
            function obj.Plus(self, x) return self.n + x end
            function Funcs() return Add, Inc, obj.Plus, obj end
            function Got() return table.concat(got, ',') end");
        object[] f = lua.CallFunction("Funcs");

        // DelegateFactory.dict maps a delegate type to a maker that takes the function, a self
        // table and whether to pass that table. The same Lua Add serves as both Action<int> and
        // UnityAction<string>, so got reads "3,s".
        var add = (Action<int>)DelegateFactory.dict[typeof(Action<int>)]((LuaFunction)f[0], null, false);
        var say = (UnityAction<string>)DelegateFactory.dict[typeof(UnityAction<string>)]((LuaFunction)f[0], null, false);
        var inc = (Func<int, int>)DelegateFactory.dict[typeof(Func<int, int>)]((LuaFunction)f[1], null, false);
        // With the table and true, obj is passed as self: 10 + 5 = 15.
        var plus = (Func<int, int>)DelegateFactory.dict[typeof(Func<int, int>)]((LuaFunction)f[2], (LuaTable)f[3], true);
        add(3);
        say("s");
        Assert.Equal(8, inc(7));
        Assert.Equal(15, plus(5));
        Assert.Equal("3,s", lua.CallFunction("Got")[0]);

        // A delegate made from no function returns the default 0.
        var none = (Func<int, int>)DelegateFactory.dict[typeof(Func<int, int>)](null, null, false);
        Assert.Equal(0, none(1));
    }

    [Fact]
    public void WrapErrorsBecomeLuaErrorsAndLuaErrorsBecomeExceptions()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Bad()
                local m = LuaManager.GetInstance()
                local ok1, e1 = pcall(m.DoFile, m)
                local ok2, e2 = pcall(LuaManager.InitManager, 5)
                return ok1, e1, ok2, e2
            end
            function Boom() error('boom') end");
        object[] r = lua.CallFunction("Bad");
        // DoFile without its file argument fails with a message about arguments, and InitManager
        // called with 5 as the instance names LuaManager; pcall catches both failures inside Lua.
        Assert.Equal(false, r[0]);
        Assert.Contains("arguments", (string)r[1]);
        Assert.Equal(false, r[2]);
        Assert.Contains("LuaManager", (string)r[3]);

        // An error that Lua does not catch reaches C# as a LuaException carrying the message.
        LuaException ex = Assert.Throws<LuaException>(() => lua.CallFunction("Boom"));
        Assert.Contains("boom", ex.Message);
    }

    [Fact]
    public void EnumAndNullBindings()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Check()
                local T = DG.Tweening.TweenType
                return tostring(T.Sequence), T.IntToEnum(2) == T.Callback, T.IntToEnum(0) == T.Callback, System.null ~= nil
            end");
        object[] r = lua.CallFunction("Check");
        // IntToEnum(2) equals Callback but IntToEnum(0) does not, and System.null is a value
        // distinct from nil.
        Assert.Equal(new object[] { "Sequence", true, false, true }, r);
    }
}

public class ByteBufferTests : EngineTest
{
    [Fact]
    public void LuaWritesAndReadsABigEndianMessage()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Write()
                local b = ByteBuffer.New()
                b:WriteShort(513); b:WriteInt(-2); b:WriteLong(1099511627776); b:WriteFloat(1.5)
                b:WriteDouble(-0.25); b:WriteString('héllo'); b:WriteBytes('ab'); b:WriteByte(7)
                return b
            end
            function Read(b)
                b = ByteBuffer.New(b:ToBytes())
                return b:ReadShort(), b:ReadInt(), b:ReadLong(), b:ReadFloat(), b:ReadDouble(),
                    b:ReadString(), b:ReadBytes(), b:ReadByte()
            end");

        ByteBuffer written = (ByteBuffer)lua.CallFunction("Write")[0];
        byte[] bytes = written.ToBytes();
        // The bytes are big-endian: 513 is 0x0201, written as 2, 1; -2 as an int is FF FF FF FE;
        // 1099511627776, which is 2^40, is 0,0,1,0,0,0,0,0 as a long. Only the first 14 bytes are
        // pinned.
        Assert.Equal(new byte[] { 2, 1, 0xFF, 0xFF, 0xFF, 0xFE, 0, 0, 1, 0, 0, 0, 0, 0 }, bytes[..14]);

        // Read builds a new buffer from the written bytes, so every value goes through the byte
        // form.
        object[] r = lua.CallFunction("Read", written);
        Assert.Equal(new object[] { 513.0, -2.0, 1099511627776.0, 1.5, -0.25, "héllo", "ab", 7.0 },
            Array.ConvertAll(r, v => v is string ? v : Convert.ToDouble(v)));
    }
}
