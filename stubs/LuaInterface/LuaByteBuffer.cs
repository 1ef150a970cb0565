// Stand-in for tolua's C# runtime over KeraLua: LuaByteBuffer, bytes that cross to Lua as a Lua
// string (ToLua.Push) and come back through ToLua.CheckByteBuffer. In the global namespace, as
// the wraps name it.
public class LuaByteBuffer
{
    public byte[] buffer;

    public LuaByteBuffer(byte[] buf) { buffer = buf; }
}
