using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Base of the UI tests: the scene Unity's UI menu makes (an EventSystem with its input module, an
/// overlay Canvas with a GraphicRaycaster), objects placed by screen pixels, and the mouse.
/// </summary>
public abstract class UITest : EngineTest
{
    protected readonly Canvas canvas;

    protected UITest()
    {
        new GameObject("EventSystem").AddComponent<StandaloneInputModule>();
        canvas = new GameObject("Canvas").AddComponent<Canvas>();
        canvas.gameObject.AddComponent<GraphicRaycaster>();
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

    protected static void Mouse(bool down)
    {
        Input.SetMouseButton(0, down);
        Engine.Frame();
    }

    protected static void Click(float x, float y)
    {
        MouseAt(x, y);
        Mouse(true);
        Mouse(false);
    }

    /// <summary>A w x h texture, transparent where x is below split, opaque from there on.</summary>
    protected static Texture2D HalfClear(int w, int h, int split, string name = "half")
    {
        var tex = new Texture2D(w, h) { name = name };
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
                tex.SetPixel(x, y, x < split ? Color.clear : Color.white);
        return tex;
    }
}
