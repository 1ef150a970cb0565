using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a clean engine stand-in, and a scratch folder as Application.dataPath.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string dir;

    protected EngineTest()
    {
        Engine.Reset();
        dir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Application.dataPath = dir;
    }

    /// <summary>The scene's "GameManager" object with its component, as the host makes it.</summary>
    protected static GameManager StartGame()
    {
        return new GameObject("GameManager").AddComponent<GameManager>();
    }

    /// <summary>Writes the game's Lua/Main.lua and starts the host for some frames.</summary>
    protected LuaManager StartLua(string main, int frames = 1)
    {
        Directory.CreateDirectory(dir + "/Lua");
        File.WriteAllText(dir + "/Lua/Main.lua", main);
        LuaConst.luaDir = dir + "/Lua";
        Assert.Equal(0, Program.Main(new[] { dir, frames.ToString() }));
        return LuaManager.GetInstance();
    }

    protected static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame();
        }
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
