using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Base of the UI tests: the scene Unity's UI menu makes (an EventSystem with its input module, an
/// overlay Canvas with a GraphicRaycaster).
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
