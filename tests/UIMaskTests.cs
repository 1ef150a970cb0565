/*
 * Checks how MaskImage and MaskCanvas behave when driven from Lua, and checks the mesh ShadowImage
 * builds. For a MaskImage inside a Mask, GetModifiedMaterial must give a stencil material that
 * draws where the stencil does not match. A MaskImage outside any mask, or one carrying its own
 * Mask, gets the material back unchanged. MaskCanvas's fields and clickEvent are set from Lua and
 * read from C#. ShadowImage's sun settings are set from Lua, and its four mesh vertices are then
 * compared against precomputed corners.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

public class MaskTests : UITest
{
    [Fact]
    public void MaskImageDrawsOutsideItsMasksAndLuaSetsMaskCanvasUp()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Mat(img, m) return img:GetModifiedMaterial(m) end
            function Expand(mc)
                mc.clickEvent:AddListener(function() mc.expandSize = 60 end)
                mc.isExpand = false; mc.expandSize = 40; return mc.isExpand, mc.expandSize
            end");
        GameObject outer = Ui("outer", canvas, 300, 300, 200, 200, typeof(Image), typeof(MaskCanvas));
        GameObject inner = Ui("inner", outer, 300, 300, 100, 100, typeof(Image), typeof(Mask));
        MaskImage hole = Ui("hole", inner, 300, 300, 400, 400, typeof(MaskImage)).GetComponent<MaskImage>();
        MaskImage free = Ui("free", canvas, 100, 100, 50, 50, typeof(MaskImage)).GetComponent<MaskImage>();
        Material ui = Graphic.defaultGraphicMaterial;

        // hole sits under inner, which has a Mask, so its material is replaced by a stencil copy
        // that only reads the stencil: write mask 0 and op Keep.
        var m = (Material)lua.CallFunction("Mat", hole, ui)[0];
        Assert.Equal((3, (int)CompareFunction.NotEqual, 3, 0, (int)StencilOp.Keep),
            (m.GetInt("_Stencil"), m.GetInt("_StencilComp"), m.GetInt("_StencilReadMask"), m.GetInt("_StencilWriteMask"), m.GetInt("_StencilOp")));
        // free has no mask above it, so the same material comes back.
        Assert.Same(ui, lua.CallFunction("Mat", free, ui)[0]);
        hole.gameObject.AddComponent<Mask>();
        // Once hole carries its own Mask, it also gets the material back unchanged.
        Assert.Same(ui, lua.CallFunction("Mat", hole, ui)[0]);

        object[] r = lua.CallFunction("Expand", outer.GetComponent<MaskCanvas>());
        // expandSize comes back from Lua as a number, so it is converted to double before the
        // comparison.
        Assert.Equal(new object[] { false, 40.0 }, new[] { r[0], System.Convert.ToDouble(r[1]) });
        // The listener was added from Lua, so invoking the event from C# runs the Lua function and
        // sets expandSize to 60.
        outer.GetComponent<MaskCanvas>().clickEvent.Invoke();
        Assert.Equal(60f, outer.GetComponent<MaskCanvas>().expandSize);
    }
}

public class ShadowImageTests : UITest
{
    [Fact]
    public void LuaSlantsTheSpriteQuadAlongTheSun()
    {
        LuaManager lua = StartLua(@"function Main() end
            function Sun(img) img.SunAngle = 30; img.Direct = 0.5; img.Stretching = 2 end");
        ShadowImage shadow = Ui("shadow", canvas, 300, 300, 100, 100, typeof(ShadowImage)).GetComponent<ShadowImage>();
        // The sun settings are applied before a sprite is assigned, and the frame after the sprite
        // is set rebuilds the mesh with them.
        lua.CallFunction("Sun", shadow);
        shadow.sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 32, 64), new Vector2(0.5f, 0f));
        Engine.Frame();

        // The top edge moves 25 right and 43.3 up; the right edge is stretched about the origin.
        Mesh mesh = shadow.canvasRenderer.GetMesh();
        float up = 50f * Mathf.Cos(30f * Mathf.Deg2Rad);
        AssertVerts(mesh, (-50, -50), (-25, -50 + up), (125, -50 + up), (100, -50));
        // u runs only to 0.5 because the sprite is the left 32 columns of a 64-wide texture.
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(0.5f, 1), new Vector2(0.5f, 0) }, mesh.uv);
        // Two triangles share the 0–2 diagonal of the quad, with vertices in the order
        // bottom-left, top-left, top-right, bottom-right.
        Assert.Equal(new[] { 0, 1, 2, 2, 3, 0 }, mesh.triangles);

        shadow.sprite = null;
        Engine.Frame();
        // With no sprite, the mesh falls back to the plain 100×100 rect centred on the pivot.
        AssertVerts(shadow.canvasRenderer.GetMesh(), (-50, -50), (-50, 50), (50, 50), (50, -50));
    }

    /// <summary>
    /// Checks the vertex count first, then compares each x and y to three decimal places.
    /// </summary>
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
