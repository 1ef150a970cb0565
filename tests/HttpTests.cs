/*
 * Checks HttpWorkManager against a local HttpListener server. Each request's body or error reaches
 * a Lua callback as "text|err", queued requests run one after another, and a nil or failing
 * callback does not hold up the rest. Lua gathers the results in a table, which FramesUntilResults
 * polls while frames run because the answers arrive from other threads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LuaInterface;
using UnityEngine;
using Xunit;

public class HttpWorkManagerTests : EngineTest
{
    const string Lua = @"function Main() end
        got = {}
        function OnHttp(text, err) got[#got + 1] = text .. '|' .. err end
        function Callback() return OnHttp end
        function Got() return table.concat(got, ';') end";

    // A loopback HTTP server: answers "hi <path>" after the given wait, 404 for /missing; counts the
    // requests it works on at once.
    sealed class Server : IDisposable
    {
        readonly HttpListener m_listener;
        public readonly string url;
        readonly int m_wait;
        /// <summary>
        /// m_busy counts the answers in progress across threads, and maxBusy keeps the highest
        /// count seen.
        /// </summary>
        int m_busy;
        public int maxBusy;

        public Server(int wait = 0)
        {
            m_wait = wait;
            // Another process may take the free port before the listener does: then try another.
            for (int tries = 1; ; tries++)
            {
                url = "http://127.0.0.1:" + FreePort() + "/";
                m_listener = new HttpListener();
                m_listener.Prefixes.Add(url);
                try { m_listener.Start(); break; }
                catch (HttpListenerException) when (tries < 5) { }
            }
            // The accept loop hands each request to its own task, so requests that arrive together
            // overlap and show up in maxBusy; closing the listener makes GetContextAsync throw,
            // which ends the loop.
            Task.Run(async () =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await m_listener.GetContextAsync(); } catch (Exception) { return; }
                    _ = Task.Run(() => Answer(ctx));
                }
            });
        }

        void Answer(HttpListenerContext ctx)
        {
            int busy = Interlocked.Increment(ref m_busy);
            // The lock keeps the read-and-raise of maxBusy whole when answers run on several
            // threads.
            lock (this) maxBusy = Math.Max(maxBusy, busy);
            Thread.Sleep(m_wait);
            // The count drops before the body is written, so it covers only the wait.
            Interlocked.Decrement(ref m_busy);
            string path = ctx.Request.Url.AbsolutePath;
            // A 404 still gets a "hi" body, so the error text seen by Lua must come from the
            // status.
            if (path == "/missing") ctx.Response.StatusCode = 404;
            byte[] body = Encoding.UTF8.GetBytes("hi " + path);
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        public void Dispose() => m_listener.Close();
    }

    static int FreePort()
    {
        // Port 0 lets the system choose a port; the listener is stopped at once, so the port is
        // only likely to stay free.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Runs frames until Lua has n results.
    static string FramesUntilResults(LuaManager lua, int n)
    {
        // Empty entries are dropped so that an empty result string counts as 0 results, not 1.
        FramesUntil(() => ((string)lua.CallFunction("Got")[0]).Split(';', StringSplitOptions.RemoveEmptyEntries).Length >= n);
        return (string)lua.CallFunction("Got")[0];
    }

    [Fact]
    public void RequestResultReachesLua()
    {
        using var server = new Server();
        LuaManager lua = StartLua(Lua);
        var callback = (LuaFunction)lua.CallFunction("Callback")[0];

        // The first request returns 1, and the manager is a component on the GameManager object.
        Assert.Equal(1, HttpWorkManager.GetInstance().Request(server.url + "a", callback));
        Assert.Same(GameObject.Find("GameManager"), HttpWorkManager.GetInstance().gameObject);
        Assert.Equal("hi /a|", FramesUntilResults(lua, 1));
    }

    [Fact]
    public void RefusedPortAndHttpErrorReachLuaAsTheError()
    {
        using var server = new Server();
        LuaManager lua = StartLua(Lua);
        var callback = (LuaFunction)lua.CallFunction("Callback")[0];

        HttpWorkManager.GetInstance().Request("http://127.0.0.1:" + FreePort() + "/", callback);
        HttpWorkManager.GetInstance().Request(server.url + "missing", callback);
        string[] got = FramesUntilResults(lua, 2).Split(';');

        Assert.Equal(2, got.Length);
        // A refused port gives empty text and a non-empty error; the 404 gives no text and its
        // status line as the error.
        Assert.StartsWith("|", got[0]);
        Assert.True(got[0].Length > 1);
        Assert.Equal("|HTTP/1.1 404 Not Found", got[1]);
    }

    [Fact]
    public void QueuedRequestsRunOneAtATimeInOrder()
    {
        using var server = new Server(150);
        LuaManager lua = StartLua(Lua);
        var callback = (LuaFunction)lua.CallFunction("Callback")[0];
        HttpWorkManager http = HttpWorkManager.GetInstance();

        // Each request returns its place in the queue: 1, 2, 3.
        Assert.Equal(1, http.Request(server.url + "1", callback));
        Assert.Equal(2, http.Request(server.url + "2", callback));
        Assert.Equal(3, http.Request(server.url + "3", callback));

        Assert.Equal("hi /1|;hi /2|;hi /3|", FramesUntilResults(lua, 3));
        // With each answer taking 150 ms, results arriving in order and a peak of 1 show that the
        // requests never overlapped.
        Assert.Equal(1, server.maxBusy);
    }

    [Fact]
    public void NilOrFailingCallbackDoesNotStallTheQueue()
    {
        using var server = new Server();
        LuaManager lua = StartLua(Lua + "\nfunction Fails() return function() error('in callback') end end");
        HttpWorkManager http = HttpWorkManager.GetInstance();

        http.Request(server.url + "nil", null);
        http.Request(server.url + "fails", (LuaFunction)lua.CallFunction("Fails")[0]);
        http.Request(server.url + "last", (LuaFunction)lua.CallFunction("Callback")[0]);
        // Only the last request reaches Lua's table, and the failing callback's error is logged
        // rather than stopping the queue.
        Assert.Equal("hi /last|", FramesUntilResults(lua, 1));
        Assert.Contains(Debug.errors, e => e.Contains("in callback"));
    }
}
