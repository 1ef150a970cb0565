/*
 * Runs the Lua socket script against the game server and checks the keys Network.OnSocket
 * receives. Key 1 makes Lua send message 1001 with "hello", the server's 1001 reply is read and
 * followed by Disconnect, and key 2 is what a lost or refused connection gives. The record is
 * polled from Lua while frames run.
 */
using System;
using System.Net;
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
        // This calls the base FramesUntil overload, which takes a condition and runs frames for up
        // to 10 seconds.
        FramesUntil(() => ((string)lua.CallFunction("Got")[0]).EndsWith(end));
        return (string)lua.CallFunction("Got")[0];
    }

    [Fact]
    public void TheHostStartsTheServerAndLuaConnectsSendsGetsTheAnswerAndDisconnects()
    {
        // The port the host's server uses is set through the environment and cleared in finally so
        // that later tests do not inherit it.
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", "0");
        try
        {
            LuaManager lua = StartLua(Script);
            // Key 3 follows the Disconnect that Lua makes after reading "hello".
            Assert.Equal("1,1001,hello,3", FramesUntil(lua, ",3"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        }
    }

    [Fact]
    public void ALostOrRefusedConnectionIsAnException()
    {
        // The test runs its own server on a port the system picks and hands that port to
        // NetworkManager; with SendMessage removed, the connection stays idle until the server
        // goes away.
        var server = new GameServer.GameServer(0);
        NetworkManager.SocketPort = server.Port;
        LuaManager lua = StartLua(Script.Replace("net:SendMessage(b)", ""));
        Assert.Equal("1", FramesUntil(lua, "1"));
        server.Dispose();
        Assert.Equal("1,2", FramesUntil(lua, ",2"));

        // Connecting again once the server is gone gives a second 2.
        NetworkManager.GetInstance().SendConnect();
        Assert.Equal("1,2,2", FramesUntil(lua, ",2,2"));
    }

    [Fact]
    public void PingAndAddress()
    {
        StartLua("function Main() end");
        NetworkManager net = NetworkManager.GetInstance();
        Assert.True(net.CheckIPIsPing(IPAddress.Loopback.ToString()));
        // A name that cannot resolve is not pingable, and the local address reported is IPv4.
        Assert.False(net.CheckIPIsPing("no.such.host.invalid"));
        Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, IPAddress.Parse(net.GetIpAddress()).AddressFamily);
    }
}
