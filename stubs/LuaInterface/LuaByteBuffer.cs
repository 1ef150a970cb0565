// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: LuaByteBuffer, bytes that
// cross to Lua as a Lua string (ToLua.Push) and come back through ToLua.CheckByteBuffer.
namespace LuaInterface
{
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buf) { buffer = buf; }

        public int Length { get { return buffer == null ? 0 : buffer.Length; } }
    }
}
