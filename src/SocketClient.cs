using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The socket under NetworkManager. A packet is a big-endian int length, then that many bytes:
/// the client sends the bytes Lua wrote; the server's packets hold a big-endian int key, then the
/// message. Connection changes reach NetworkManager as Protocal events.
/// </summary>
public class SocketClient
{
    private TcpClient client;
    private NetworkStream stream;

    public void Connect(string host, int port)
    {
        Close();
        TcpClient tcp = new TcpClient();
        client = tcp;
        new Thread(() =>
        {
            try
            {
                tcp.Connect(host, port);
                stream = tcp.GetStream();
                NetworkManager.AddEvent(Protocal.Connect, new ByteBuffer());
            }
            catch (Exception)
            {
                NetworkManager.AddEvent(Protocal.Exception, new ByteBuffer());
                return;
            }
            Receive(tcp);
        }) { IsBackground = true }.Start();
    }

    private void Receive(TcpClient tcp)
    {
        try
        {
            BinaryReader reader = new BinaryReader(tcp.GetStream());
            while (true)
            {
                int length = Converter.GetBigEndian(reader.ReadInt32());
                int key = Converter.GetBigEndian(reader.ReadInt32());
                byte[] message = reader.ReadBytes(length - 4);
                if (message.Length < length - 4)
                {
                    throw new EndOfStreamException();
                }
                NetworkManager.AddEvent(key, new ByteBuffer(message));
            }
        }
        catch (Exception)
        {
            // A close from this side is a plain disconnect, anything else an exception.
            if (client == tcp)
            {
                client = null;
                NetworkManager.AddEvent(Protocal.Exception, new ByteBuffer());
            }
        }
    }

    public void Send(byte[] bytes)
    {
        if (stream == null)
        {
            return;
        }
        byte[] packet = new byte[bytes.Length + 4];
        BitConverter.GetBytes(Converter.GetBigEndian(bytes.Length)).CopyTo(packet, 0);
        bytes.CopyTo(packet, 4);
        stream.Write(packet, 0, packet.Length);
    }

    public void Close()
    {
        TcpClient tcp = client;
        if (tcp == null)
        {
            return;
        }
        client = null;
        stream = null;
        tcp.Close();
        NetworkManager.AddEvent(Protocal.Disconnect, new ByteBuffer());
    }
}
