using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Helpers shared by the game's C# code: calls into Lua, memory clean-up and the game's folders.
/// </summary>
public class Util
{
    /// <summary>
    /// The folder the game's bundles are read from, ending with '/'.
    /// </summary>
    public static string DataPath
    {
        get { return Application.dataPath + "/"; }
    }

    /// <summary>
    /// A folder the game may write to, ending with '/'.
    /// </summary>
    public static string getWriteablePath()
    {
        return Application.persistentDataPath + "/";
    }

    /// <summary>
    /// Calls a Lua function and returns its results. When the first argument names a function in
    /// the Lua table named first, that function gets the other arguments:
    /// CallMethod("Network", "OnSocket", key, buffer) calls Network.OnSocket(key, buffer), while
    /// CallMethod("GetLang", key) calls the global GetLang(key).
    /// </summary>
    public static object[] CallMethod(string module, params object[] args)
    {
        LuaManager luaMgr = LuaManager.GetInstance();
        if (args.Length > 0 && args[0] is string)
        {
            object[] rest = new object[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            object[] result = luaMgr.CallFunction(module + "." + args[0], rest);
            if (result != null)
            {
                return result;
            }
        }
        return luaMgr.CallFunction(module, args);
    }

    /// <summary>
    /// Frees what Lua and C# no longer use.
    /// </summary>
    public static void ClearMemory()
    {
        GC.Collect();
        LuaManager luaMgr = LuaManager.GetInstance();
        if (luaMgr != null)
        {
            luaMgr.LuaGC();
        }
    }
}
