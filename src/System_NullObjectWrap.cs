/// <summary>
/// Registers NullObject with the Lua state under the Lua name "null", adding no members between
/// BeginClass and EndClass.
/// </summary>
public class System_NullObjectWrap {
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(NullObject), null, "null");
        L.EndClass();
    }
}
