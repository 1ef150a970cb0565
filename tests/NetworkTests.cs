using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class NetworkTests : EngineTest
{
    private const string Script = @"
        got = {}
        Network = {}
        function Network.OnSocket(key, buffer)
            got[#got + 1] = key
            local net = NetworkManager.GetInstance()
            if key == 1 then
                local b = ByteBuffer.New()
                b:WriteInt(1001)
                b:WriteString('hello')
                net:SendMessage(b)
            elseif key == 1001 then
                got[#got + 1] = buffer:ReadString()
                net:Disconnect()
            end
        end
        function Main()
            local net = NetworkManager.GetInstance()
            net:InitManager()
            net:SendConnect()
        end
        function Got() return table.concat(got, ',') end";

    /// <summary>Runs frames until Lua's record of socket events ends with the given text.</summary>
    private static string FramesUntil(LuaManager lua, string end)
    {
        FramesUntil(() => ((string)lua.CallFunction("Got")[0]).EndsWith(end));
        return (string)lua.CallFunction("Got")[0];
    }

    /// <summary>Closes the server's socket and its connections. GameServer.Dispose stops the listener
    /// first, and when that falls between two accepts its accept thread dies of "Not listening" (an
    /// InvalidOperationException that stubs/GameServer/GameServer.cs:35 does not catch), which takes
    /// the whole test run down; a closed socket ends that thread with an exception it does catch.</summary>
    private static void Close(GameServer.GameServer server)
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        ((TcpListener)typeof(GameServer.GameServer).GetField("listener", flags).GetValue(server)).Server.Close();
        var clients = (List<TcpClient>)typeof(GameServer.GameServer).GetField("clients", flags).GetValue(server);
        lock (clients) clients.ForEach(c => c.Close());
    }

    [Fact]
    public void LuaConnectsSendsGetsTheAnswerAndDisconnects()
    {
        var server = new GameServer.GameServer(0);
        try
        {
            NetworkManager.SocketPort = server.Port;
            LuaManager lua = StartLua(Script);
            Assert.Equal("1,1001,hello,3", FramesUntil(lua, ",3"));
        }
        finally { Close(server); }
    }

    [Fact]
    public void ALostOrRefusedConnectionIsAnException()
    {
        var server = new GameServer.GameServer(0);
        NetworkManager.SocketPort = server.Port;
        LuaManager lua = StartLua(Script.Replace("net:SendMessage(b)", ""));
        Assert.Equal("1", FramesUntil(lua, "1"));
        Close(server);
        Assert.Equal("1,2", FramesUntil(lua, ",2"));

        NetworkManager.GetInstance().SendConnect();
        Assert.Equal("1,2,2", FramesUntil(lua, ",2,2"));
    }

    [Fact]
    public void PingAndAddress()
    {
        StartLua("function Main() end");
        NetworkManager net = NetworkManager.GetInstance();
        Assert.True(net.CheckIPIsPing(IPAddress.Loopback.ToString()));
        Assert.False(net.CheckIPIsPing("no.such.host.invalid"));
        Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, IPAddress.Parse(net.GetIpAddress()).AddressFamily);
    }
}
