using System.IO;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Owns the Lua state: binds the C# classes, runs Main.lua from LuaConst.luaDir and calls Lua.
/// </summary>
public class LuaManager : MonoBehaviour
{
    private static LuaManager _instance = null;
    private LuaState lua;
    private LuaLoader loader;

    public static LuaManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<LuaManager>();
        }
        return _instance;
    }

    /// <summary>
    /// Opens the Lua state with every wrap bound; Lua files are searched in LuaConst.luaDir.
    /// </summary>
    public void InitManager()
    {
        if (lua != null)
        {
            return;
        }
        loader = new LuaLoader();
        lua = new LuaState();
        lua.Start();
        lua.AddSearchPath(LuaConst.luaDir);
        LuaBinder.Bind(lua);
        DelegateFactory.Init();
    }

    /// <summary>
    /// Runs Main.lua and its global Main().
    /// </summary>
    public void InitStart()
    {
        if (!File.Exists(LuaConst.luaDir + "/Main.lua"))
        {
            Debug.LogError("Main.lua not found in " + LuaConst.luaDir);
            return;
        }
        DoFile("Main.lua");
        CallFunction("Main");
    }

    public void DoFile(string filename)
    {
        lua.DoFile(filename);
    }

    /// <summary>
    /// Calls a Lua function by name ("Main", "Network.OnSocket") and returns its results; null
    /// when there is no such function.
    /// </summary>
    public object[] CallFunction(string funcName, params object[] args)
    {
        LuaFunction func = lua.GetFunction(funcName);
        if (func == null)
        {
            return null;
        }
        object[] result = func.Call(args);
        func.Dispose();
        return result;
    }

    public void LuaGC()
    {
        lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
    }

    public void Close()
    {
        if (lua != null)
        {
            lua.Dispose();
            lua = null;
        }
        loader = null;
    }

    void OnDestroy()
    {
        Close();
    }
}
