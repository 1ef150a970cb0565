using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

public class MaskTests : UITest
{
    [Fact]
    public void MaskImageDrawsOutsideItsMasksAndMaskCanvasClipsClicks()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Mat(img, m) return img:GetModifiedMaterial(m) end
            function Expand(mc) mc.isExpand = false; mc.expandSize = 40; return mc.isExpand, mc.expandSize, mc.clickEvent end");
        GameObject outer = Ui("outer", canvas, 300, 300, 200, 200, typeof(Image), typeof(MaskCanvas));
        GameObject inner = Ui("inner", outer, 300, 300, 100, 100, typeof(Image), typeof(Mask));
        MaskImage hole = Ui("hole", inner, 300, 300, 400, 400, typeof(MaskImage)).GetComponent<MaskImage>();
        MaskImage free = Ui("free", canvas, 100, 100, 50, 50, typeof(MaskImage)).GetComponent<MaskImage>();
        Material ui = Graphic.defaultGraphicMaterial;

        var m = (Material)lua.CallFunction("Mat", hole, ui)[0];
        Assert.Equal((3, (int)CompareFunction.NotEqual, 3, 0, (int)StencilOp.Keep),
            (m.GetInt("_Stencil"), m.GetInt("_StencilComp"), m.GetInt("_StencilReadMask"), m.GetInt("_StencilWriteMask"), m.GetInt("_StencilOp")));
        Assert.Same(ui, lua.CallFunction("Mat", free, ui)[0]);
        hole.gameObject.AddComponent<Mask>();
        Assert.Same(ui, lua.CallFunction("Mat", hole, ui)[0]);

        object[] r = lua.CallFunction("Expand", outer.GetComponent<MaskCanvas>());
        Assert.Equal(new object[] { false, 40.0 }, new[] { r[0], System.Convert.ToDouble(r[1]) });
        Assert.Same(outer.GetComponent<MaskCanvas>().clickEvent, r[2]);

        // Only inside both masks does a click reach the masked image.
        int clicks = 0;
        hole.gameObject.AddComponent<Button>().onClick.AddListener(() => clicks++);
        Click(330, 330);
        Click(380, 380);
        Click(480, 480);
        Assert.Equal(1, clicks);
    }
}

public class ShadowImageTests : UITest
{
    [Fact]
    public void LuaSlantsTheSpriteQuadAlongTheSun()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Sun(img, angle, direct, stretch) img.SunAngle = angle; img.Direct = direct; img.Stretching = stretch; return img.SunAngle end");
        ShadowImage shadow = Ui("shadow", canvas, 300, 300, 100, 100, typeof(ShadowImage)).GetComponent<ShadowImage>();
        shadow.sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 32, 64), new Vector2(0.5f, 0f));
        Assert.Equal(30.0, System.Convert.ToDouble(lua.CallFunction("Sun", shadow, 30, 0.5, 1)[0]));
        Engine.Frame();

        Mesh mesh = shadow.canvasRenderer.GetMesh();
        float up = 50f * Mathf.Cos(30f * Mathf.Deg2Rad);
        AssertVerts(mesh, (-50, -50), (-25, -50 + up), (75, -50 + up), (50, -50));
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(0.5f, 1), new Vector2(0.5f, 0) }, mesh.uv);
        Assert.Equal(new[] { 0, 1, 2, 2, 3, 0 }, mesh.triangles);

        lua.CallFunction("Sun", shadow, 0, 1, 2);
        shadow.SetVerticesDirty();
        Engine.Frame();
        AssertVerts(shadow.canvasRenderer.GetMesh(), (-50, -50), (-50, 50), (100, 50), (100, -50));

        shadow.sprite = null;
        Engine.Frame();
        AssertVerts(shadow.canvasRenderer.GetMesh(), (-50, -50), (-50, 50), (50, 50), (50, -50));
    }

    static void AssertVerts(Mesh mesh, params (float x, float y)[] expected)
    {
        Assert.Equal(expected.Length, mesh.vertices.Length);
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.Equal(expected[i].x, mesh.vertices[i].x, 3);
            Assert.Equal(expected[i].y, mesh.vertices[i].y, 3);
        }
    }
}
