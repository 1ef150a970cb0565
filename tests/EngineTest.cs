using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a clean engine stand-in, and a scratch folder as Application.dataPath; UI
/// objects placed by screen pixels, and the mouse.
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

    /// <summary>A UI object of size w x h centred at screen point (x, y), then its components.</summary>
    protected static GameObject Ui(string name, Object parent, float x, float y, float w, float h, params Type[] components)
    {
        var go = new GameObject(name);
        var rt = go.AddComponent<RectTransform>();
        rt.SetParent(parent is GameObject g ? g.transform : ((Component)parent).transform, false);
        rt.sizeDelta = new Vector2(w, h);
        rt.position = new Vector3(x, y, 0f);
        foreach (var t in components) go.AddComponent(t);
        return go;
    }

    protected static void MouseAt(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0f);
        Engine.Frame();
    }

    protected static void Mouse(bool down, int button = 0)
    {
        Input.SetMouseButton(button, down);
        Engine.Frame();
    }

    protected static void Click(float x, float y)
    {
        MouseAt(x, y);
        Mouse(true);
        Mouse(false);
    }

    /// <summary>Runs frames a few milliseconds apart until done holds, for at most 10 s: for work
    /// that other threads or the wall clock finish.</summary>
    protected static void FramesUntil(Func<bool> done)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        Engine.Frame();
        while (!done() && watch.Elapsed.TotalSeconds < 10)
        {
            System.Threading.Thread.Sleep(5);
            Engine.Frame();
        }
    }

    /// <summary>Holds the key down for the given frames, then lets it go.</summary>
    protected static void Key(KeyCode key, int frames = 1)
    {
        Input.SetKey(key, true);
        Frames(frames);
        Input.SetKey(key, false);
    }

    public virtual void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
