// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: NullObject, registered by
// System_NullObjectWrap as the class "null" (System.null in Lua). The wrap names it without a
// namespace and without a using, so it lives in the global namespace.
public class NullObject
{
}
