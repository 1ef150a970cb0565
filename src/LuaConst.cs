using UnityEngine;

/// <summary>
/// Static initializers run top to bottom, so osDir must stay above luaResDir, and luaResDir above
/// zbsDir. Changing osDir at runtime leaves both paths unchanged.
/// </summary>
public static class LuaConst
{
    public static string luaDir = Application.dataPath + "/Lua";    //Lua代码路径
    public static string toluaDir = Application.dataPath + "/ToLua/Lua";      //框架lua代码路径

    //资源目录
    /// <summary>
    /// 操作系统类型
    /// </summary>
    public static string osDir = "Android";

    /// <summary>
    /// lua脚本目录
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    /// <summary>
    /// lua Socket调试目录
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";

    public static bool openLuaSocket = true;        //是否开启LuaSocket功能
    public static bool openLuaDebugger = false;     //是否开启调试Lua
}
