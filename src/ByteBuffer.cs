using System.IO;
using System.Text;

/// <summary>
/// A binary message that Lua writes and reads. Numbers travel in network (big-endian) byte order
/// through Converter; a string is its UTF-8 length as a ushort, then its bytes; a byte block is
/// its length as an int, then its bytes.
/// </summary>
public class ByteBuffer
{
    MemoryStream stream = null;
    BinaryWriter writer = null;
    BinaryReader reader = null;

    public ByteBuffer()
    {
        stream = new MemoryStream();
        writer = new BinaryWriter(stream);
    }

    public ByteBuffer(byte[] data)
    {
        if (data != null)
        {
            stream = new MemoryStream(data);
            reader = new BinaryReader(stream);
        }
        else
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }
    }

    public void Close()
    {
        if (writer != null) writer.Close();
        if (reader != null) reader.Close();
        stream.Close();
        writer = null;
        reader = null;
        stream = null;
    }

    public void WriteByte(byte v) { writer.Write(v); }

    public void WriteInt(int v) { writer.Write(Converter.GetBigEndian(v)); }

    public void WriteShort(ushort v) { writer.Write(Converter.GetBigEndian(v)); }

    public void WriteLong(long v) { writer.Write(Converter.GetBigEndian(v)); }

    public void WriteFloat(float v) { writer.Write(Converter.GetBigEndian(v)); }

    public void WriteDouble(double v) { writer.Write(Converter.GetBigEndian(v)); }

    public void WriteString(string v)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(v);
        writer.Write(Converter.GetBigEndian((ushort)bytes.Length));
        writer.Write(bytes);
    }

    public void WriteBytes(byte[] v)
    {
        writer.Write(Converter.GetBigEndian(v.Length));
        writer.Write(v);
    }

    public void WriteBuffer(LuaByteBuffer strBuffer) { WriteBytes(strBuffer.buffer); }

    /// <summary>Appends the bytes as they are, with no length before them.</summary>
    public void WriteSocketBuffer(LuaByteBuffer buff) { writer.Write(buff.buffer); }

    public byte ReadByte() { return reader.ReadByte(); }

    public int ReadInt() { return Converter.GetBigEndian(reader.ReadInt32()); }

    public ushort ReadShort() { return Converter.GetBigEndian(reader.ReadUInt16()); }

    public long ReadLong() { return Converter.GetBigEndian(reader.ReadInt64()); }

    public float ReadFloat() { return Converter.GetBigEndian(reader.ReadSingle()); }

    public double ReadDouble() { return Converter.GetBigEndian(reader.ReadDouble()); }

    public string ReadString()
    {
        ushort len = ReadShort();
        return Encoding.UTF8.GetString(reader.ReadBytes(len));
    }

    public byte[] ReadBytes()
    {
        int len = ReadInt();
        return reader.ReadBytes(len);
    }

    public LuaByteBuffer ReadBuffer() { return new LuaByteBuffer(ReadBytes()); }

    /// <summary>The bytes not read yet.</summary>
    public byte[] ReadSocketBuffer()
    {
        return reader.ReadBytes((int)(stream.Length - stream.Position));
    }

    /// <summary>Everything written so far.</summary>
    public byte[] ToBytes()
    {
        writer.Flush();
        return stream.ToArray();
    }

    public void Flush() { writer.Flush(); }

    /// <summary>The whole buffer, read or written.</summary>
    public byte[] GetBytes() { return stream.ToArray(); }
}
