using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The game's socket connection: events from the socket thread are queued with AddEvent and
/// handed to Lua's Network.OnSocket(key, buffer) in Update, through RecordManager so that replies
/// are recorded. The server address is a setting: SocketAddress and SocketPort.
/// </summary>
public class NetworkManager : MonoBehaviour
{
    public static string SocketAddress = "localhost";
    public static int SocketPort = 8001;

    private static NetworkManager _instance = null;
    private static readonly Queue<KeyValuePair<int, ByteBuffer>> events = new Queue<KeyValuePair<int, ByteBuffer>>();
    private SocketClient socket;

    public static NetworkManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<NetworkManager>();
        }
        return _instance;
    }

    public void InitManager()
    {
        if (socket == null)
        {
            socket = new SocketClient();
        }
    }

    public void Unload()
    {
        if (socket != null)
        {
            socket.Close();
            socket = null;
        }
    }

    /// <summary>
    /// Calls the function of that name in Lua's Network module.
    /// </summary>
    public object[] CallMethod(string func, params object[] args)
    {
        object[] all = new object[args.Length + 1];
        all[0] = func;
        args.CopyTo(all, 1);
        return Util.CallMethod("Network", all);
    }

    /// <summary>
    /// Queues a socket event (a Protocal code, or a message key from the server); any thread.
    /// </summary>
    public static void AddEvent(int _event, ByteBuffer data)
    {
        lock (events)
        {
            events.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
        }
    }

    void Update()
    {
        while (true)
        {
            KeyValuePair<int, ByteBuffer> e;
            lock (events)
            {
                if (events.Count == 0)
                {
                    return;
                }
                e = events.Dequeue();
            }
            RecordManager.instance.WriteRespone(e, () =>
            {
                // A server message (key over 100) starts with two header bytes, which Lua does not see.
                if (e.Key > 100)
                {
                    e.Value.ReadByte();
                    e.Value.ReadByte();
                }
                Util.CallMethod("Network", "OnSocket", e.Key, e.Value);
            });
        }
    }

    public void SendConnect()
    {
        InitManager();
        socket.Connect(SocketAddress, SocketPort);
    }

    public void SendMessage(ByteBuffer buffer)
    {
        socket.Send(buffer.ToBytes());
    }

    public void Disconnect()
    {
        socket.Close();
    }

    /// <summary>
    /// Whether the address answers a ping within a second.
    /// </summary>
    public bool CheckIPIsPing(string ip)
    {
        try
        {
            using (Ping ping = new Ping())
            {
                return ping.Send(ip, 1000).Status == IPStatus.Success;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// This device's IPv4 address on its network, or loopback when it has none.
    /// </summary>
    public string GetIpAddress()
    {
        foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
        {
            if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
            {
                return address.ToString();
            }
        }
        return IPAddress.Loopback.ToString();
    }

    void OnDestroy()
    {
        Unload();
    }
}
