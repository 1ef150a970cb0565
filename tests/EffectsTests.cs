using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Both tests share one actor object: three sprites of growing size so each shown frame can be told
/// apart by size, an ActorFrameAnimation with a single "walk" entry, and a ShadowImage child.
/// </summary>
public class FrameAnimationTests : UITest
{
    readonly Sprite[] sprites = new Sprite[3];
    readonly GameObject go;
    readonly ActorFrameAnimation actor;
    readonly FrameAnimation anim;
    readonly ShadowImage shadow;

    public FrameAnimationTests()
    {
        for (int i = 0; i < sprites.Length; i++)
            sprites[i] = Sprite.Create(new Texture2D(10 + i, 20 + i), new Rect(0, 0, 10 + i, 20 + i), new Vector2(0.5f, 0.5f));
        go = Ui("Actor", canvas, 100, 100, 50, 50);
        // The object stays inactive while the actor component, its sprite list and the shadow
        // child are added, so any setup the engine runs on activation sees all three in place.
        go.SetActive(false);
        actor = go.AddComponent<ActorFrameAnimation>();
        actor.picsList = new[] { new ActorFrameAnimation.PicsStruct { key = "walk", value = new List<Sprite>(sprites) } };
        shadow = Ui("Shadow", go, 100, 90, 50, 50, typeof(ShadowImage)).GetComponent<ShadowImage>();
        go.SetActive(true);
        // FrameAnimation is never added here, so it is looked up only after activation, once the
        // actor component has brought it onto the object.
        anim = go.GetComponent<FrameAnimation>();
    }

    [Fact]
    public void LuaSetsUpAPlayThatWaitsShowsEachSpriteStopsOnTheLastAndCallsBack()
    {
        LuaManager lua = StartLua(@"function Main() end
            done = 0
            function Setup(fa, a, b, c)
                fa.showOnStartFlag = false
                fa.SetSP = {a, b, c}
                fa:SetCallback(function() done = done + 1 end)
                return fa:GetNeedTime()
            end
            function Done() return done end");
        actor.SetData(0.1f, 0.2f, false, true);
        // The three sprites replace the frame list, and the need time comes back as 0.5, which
        // fits the 0.2 passed second to SetData plus 0.1 for each of the three sprites.
        Assert.Equal(0.5, Convert.ToDouble(lua.CallFunction("Setup", anim, sprites[0], sprites[1], sprites[2])[0]), 3);
        Image image = go.GetComponent<Image>();

        // anim.func is passed as the play's callback; the single count read at the end shows that
        // the Lua function given to SetCallback ran exactly once.
        actor.Play("walk", anim.func);
        Frames(6);
        // After 6 frames the image is still hidden because showOnStartFlag was set to false; by
        // frame 15 it shows the first sprite at that sprite's own 10 by 20 size.
        Assert.False(image.enabled);
        Frames(9);
        Assert.True(image.enabled);
        Assert.Same(sprites[0], image.sprite);
        Assert.Equal(new Vector2(10, 20), image.rectTransform.sizeDelta);
        Frames(6);
        Assert.Same(sprites[1], image.sprite);
        // The shadow follows the main image in both sprite and size, as the 12 by 22 check on the
        // last frame confirms.
        Assert.Same(sprites[1], shadow.sprite);
        Frames(6);
        Assert.Same(sprites[2], image.sprite);
        Assert.Equal(new Vector2(12, 22), shadow.rectTransform.sizeDelta);
        // Sixty more frames run well past the end: the animation holds the last sprite instead of
        // wrapping round, and it is marked as stopped.
        Frames(60);
        Assert.Same(sprites[2], image.sprite);
        Assert.True(anim.isStop);
        Assert.Equal(1.0, Convert.ToDouble(lua.CallFunction("Done")[0]));
    }

    [Fact]
    public void LoopStartsOverWithoutCallbackAndPlayRestartsOrRefusesAnUnknownName()
    {
        // The callback raises a Lua error, so a single call would leave an entry in Debug.errors.
        LuaManager lua = StartLua(@"function Main() end
            function Setup(fa, a, b)
                fa:SetData(0.1, 0, true, false)
                fa.SetSP = {a, b}
                fa:SetCallback(function() error('no end in a loop') end)
            end
            function Bad(fa) fa:SetData(0.1, 0, nil, false) end");
        lua.CallFunction("Setup", anim, sprites[0], sprites[1]);
        // The component is switched off and on, after which the two Lua sprites play without any
        // Play call on the actor.
        anim.enabled = false;
        anim.enabled = true;
        Image image = go.GetComponent<Image>();
        Frames(15);
        Assert.Same(sprites[0], image.sprite);
        Frames(6);
        Assert.Same(sprites[1], image.sprite);
        Assert.False(anim.isStop);
        // No logged error shows that the looping play never called back, even though it has run
        // past the end of its two frames.
        Assert.Empty(Debug.errors);

        // Play swaps the two Lua sprites for the three "walk" sprites and shows the first one at
        // once, without waiting a frame.
        actor.Play("walk", null);
        Assert.Same(sprites[0], image.sprite);
        Assert.Equal(3, anim.spriteArray.Length);
        // After Stop, twenty more frames leave the first sprite in place.
        actor.Stop();
        Frames(20);
        Assert.Same(sprites[0], image.sprite);
        // An unknown name fails with KeyNotFoundException, and passing nil where SetData expects a
        // bool fails as a LuaException.
        Assert.Throws<KeyNotFoundException>(() => actor.Play("run", null));
        Assert.Throws<LuaInterface.LuaException>(() => lua.CallFunction("Bad", anim));
    }
}

public class ActorTests : UITest
{
    [Fact]
    public void QBuildsThePreviewIntoTheRawImageAndAAndDMoveTheActor()
    {
        var cam = new GameObject("ActorCamera").AddComponent<Camera>();
        var actor = cam.gameObject.AddComponent<Actor>();
        var raw = Ui("Preview", canvas, 100, 100, 64, 64, typeof(RawImage));
        var hero = new GameObject("Hero");
        actor.SetActorObj(hero);
        var test = new GameObject("Test").AddComponent<ActorTest>();
        test.actor = actor;
        test.obj = raw;

        // One press of Q hands the hero to the test component, moves the camera to (1000, 1000, 0)
        // and renders it into a new 256 by 256 texture that the raw image shows.
        Key(KeyCode.Q);
        Assert.Same(hero, test.act);
        Assert.Equal(new Vector3(1000, 1000, 0), cam.transform.position);
        RenderTexture rt = cam.targetTexture;
        Assert.Same(rt, raw.GetComponent<RawImage>().texture);
        Assert.Equal((256, 256), (rt.width, rt.height));
        // A second Q destroys the first texture, which Unity's overloaded equality then reports as
        // null, and puts a fresh texture on both the camera and the raw image.
        Key(KeyCode.Q);
        Assert.True(rt == null);
        rt = cam.targetTexture;
        Assert.Same(rt, raw.GetComponent<RawImage>().texture);

        // Holding A for three frames and D for one leaves the hero at x 2, which fits a one-unit
        // move per held frame with D taking back one of A's steps.
        Key(KeyCode.A, 3);
        Key(KeyCode.D);
        Assert.Equal(2f, hero.transform.position.x);

        actor.SetCameraEnable(false);
        Assert.False(cam.enabled);
        // ObjDestroy takes effect after one frame: the camera and its texture are gone, but the
        // hero object survives.
        actor.ObjDestroy();
        Engine.Frame();
        Assert.True(rt == null);
        Assert.True(cam == null);
        Assert.True(hero != null);
        Assert.Empty(Debug.errors);
    }
}

public class OutLineExTests : UITest
{
    [Fact]
    public void LuaOutlinesAGraphicUnderItsMeshScaledByItsCanvas()
    {
        // The label is 20 by 10, so the graphic's own corners sit at plus or minus 10 and plus or
        // minus 5.
        var go = Ui("Label", canvas, 100, 100, 20, 10, typeof(Image), typeof(OutLineEx));
        var outline = go.GetComponent<OutLineEx>();
        LuaManager lua = StartLua(@"function Main() end
            function Setup(o)
                o.outlineColor = {r = 0, g = 0, b = 1, a = 0.5}
                o.outlineWidth = 2.9
                o:Refresh()
            end");
        lua.CallFunction("Setup", outline);
        Engine.Frame();
        Mesh mesh = go.GetComponent<CanvasRenderer>().GetMesh();
        // Thirty vertices are five quads of six vertices each; the last six, from index 24, are
        // the graphic itself in white, drawn after the outline copies so it lies on top.
        Assert.Equal(30, mesh.vertices.Length);
        // The first copy's corner is (-8, -3), shifted by (2, 2) from (-10, -5), so the 2.9 width
        // acts as 2; the 0.5 alpha becomes 128 as a byte.
        Assert.Equal(new Vector3(-8, -3, 0), mesh.vertices[0]);
        Assert.Equal(new Color32(0, 0, 255, 128), mesh.colors32[0]);
        Assert.Equal(new Vector3(-10, -5, 0), mesh.vertices[24]);
        Assert.Equal(new Color32(255, 255, 255, 255), mesh.colors32[24]);

        // With the canvas scale at 2, after SwitchCanvas the same corner is (-9, -4), so the shift
        // halves to 1.
        canvas.scaleFactor = 2f;
        outline.SwitchCanvas();
        Engine.Frame();
        Assert.Equal(new Vector3(-9, -4, 0), go.GetComponent<CanvasRenderer>().GetMesh().vertices[0]);

        // With the outline disabled, only the plain four-vertex quad of the image remains.
        outline.enabled = false;
        Engine.Frame();
        Assert.Equal(4, go.GetComponent<CanvasRenderer>().GetMesh().vertices.Length);
    }
}

public class RadarPropertyTests : UITest
{
    [Fact]
    public void LuaDrawsThePropertyPolygonItsOutlineAndTheGridLines()
    {
        var go = Ui("Radar", canvas, 200, 200, 100, 100, typeof(RadarProperty));
        var radar = go.GetComponent<RadarProperty>();
        // Init asks for four axes with red, blue, a width of 2 and radii of 40 by 20. Refresh
        // takes the values as a comma-separated string against a maximum of 100; the table form is
        // refused, and its pcall message is returned.
        LuaManager lua = StartLua(@"function Main() end
            function Setup(r)
                r:Init(4, false, {r = 1, g = 0, b = 0, a = 1}, {r = 0, g = 0, b = 1, a = 1}, 2, {x = 40, y = 20})
                r:Refresh('100, 50,0,25', 100)
                return select(2, pcall(r.Refresh, r, {80, 60, 100, 40}, 100))
            end
            function Lines(r)
                r:SetIsShowLine(true, {r = 0, g = 1, b = 0, a = 1}, 2, 3)
                r:Refresh(r.m_CurrValue, 50)
                r.TypeProperty = 1
            end");
        Assert.Contains("invalid arguments to method: RadarProperty.Refresh", (string)lua.CallFunction("Setup", radar)[0]);
        Engine.Frame();
        Mesh mesh = go.GetComponent<CanvasRenderer>().GetMesh();
        // The mesh has a centre plus one vertex per axis. Values 100, 50, 0 and 25 out of 100, on
        // radii of 40 by 20, give (0, 20) up, (20, 0) right, the centre for the zero and (-10, 0)
        // left. The triangles fan out from vertex 0.
        Assert.Equal(5, mesh.vertices.Length);
        Assert.Equal(new Color32(255, 0, 0, 255), mesh.colors32[1]);
        Assert.True(mesh.vertices[1] == new Vector3(0, 20, 0));
        Assert.True(mesh.vertices[2] == new Vector3(20, 0, 0));
        Assert.True(mesh.vertices[3] == Vector3.zero);
        Assert.True(mesh.vertices[4] == new Vector3(-10, 0, 0));
        Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 1 }, mesh.triangles);

        // As an outline at double the values (clamped), with three rings and the spokes.
        lua.CallFunction("Lines", radar);
        Engine.Frame();
        mesh = go.GetComponent<CanvasRenderer>().GetMesh();
        // Each line segment is a four-vertex quad: 4 polygon edges, 3 rings of 4 edges and 4
        // spokes make 20 segments and 80 vertices. Index 16 starts the green grid, after the four
        // red edges.
        Assert.Equal((4 + 3 * 4 + 4) * 4, mesh.vertices.Length);
        Assert.Equal(new Color32(255, 0, 0, 255), mesh.colors32[0]);
        Assert.Equal(new Color32(0, 255, 0, 255), mesh.colors32[16]);
        // Vertex 78 lies in the last segment, the left spoke: its end is at the 40 radius, pushed
        // down by half the width of 2.
        Assert.True(mesh.vertices[78] == new Vector3(-40, -1, 0));

        // A background takes every value as full.
        radar.m_IsBG = true;
        radar.m_IsDrawLine = false;
        radar.TypeProperty = RadarProperty.PropertyAndLine.Property;
        radar.SetVerticesDirty();
        Engine.Frame();
        // Vertex 3, on the down axis whose value is 0, now reaches the full 20.
        Assert.True(go.GetComponent<CanvasRenderer>().GetMesh().vertices[3] == new Vector3(0, -20, 0));
    }
}

public class RapidBlurEffectTests : EngineTest
{
    [Fact]
    public void LuaBlursTheCameraImageTakesItAsTextureSpriteAndPng()
    {
        var cam = new GameObject("Camera").AddComponent<Camera>();
        var blur = cam.gameObject.AddComponent<RapidBlurEffect>();
        var image = new GameObject("Back").AddComponent<Image>();
        // The left half is black and the right half white, so the blur shows as grey steps across
        // the middle.
        var pattern = new Texture2D(16, 16);
        for (int y = 0; y < 16; y++)
            for (int x = 0; x < 16; x++)
                pattern.SetPixel(x, y, x < 8 ? Color.black : Color.white);
        cam.targetTexture = new RenderTexture(16, 16, 0);
        // The pattern is copied into the camera's target, so the effect has a known image to work
        // on.
        Graphics.Blit(pattern, cam.targetTexture);
        LuaManager lua = StartLua(@"function Main() end
            function Setup(b, shader)
                local none = b:GetTexture(0)
                b:Init(shader, 3, 1, 1)
                b:SetSpreadSize(2)
                return none, RapidBlurEffect.IsSupported(3), RapidBlurEffect.IsSupported(40)
            end
            function Take(b, img)
                local t = b:GetTexture(1)
                b:SetSprite(img, t)
                b:Save(t)
                return t
            end");
        object[] r = lua.CallFunction("Setup", blur, new Shader { name = "Blur" });
        // Before any frame GetTexture(0) gives nil; IsSupported accepts 3 and refuses 40.
        Assert.Equal(new object[] { null, true, false }, r);

        Engine.Frame();
        var tex = (Texture2D)lua.CallFunction("Take", blur, image)[0];
        // The taken texture is 8 by 8, half of the 16-pixel target. In the first row, pixel 0
        // stays black while pixels 3 and 4, on either side of the edge, are 85 and 170, a third
        // and two thirds of white.
        Assert.Equal((8, 8), (tex.width, tex.height));
        Assert.Equal(new Color32(0, 0, 0, 255), tex.GetPixels32()[0]);
        Assert.Equal(new Color32(85, 85, 85, 255), tex.GetPixels32()[3]);
        Assert.Equal(new Color32(170, 170, 170, 255), tex.GetPixels32()[4]);
        // The same texture becomes the image's sprite and is saved as a PNG named after it in
        // persistentDataPath.
        Assert.Same(tex, image.sprite.texture);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, tex.name + ".png")));
        var back = new Texture2D(16, 16);
        RenderTexture.active = cam.targetTexture;
        back.ReadPixels(new Rect(0, 0, 16, 16), 0, 0);
        RenderTexture.active = null;
        // The camera's own target is blurred too: pixel 6 of the 16-wide first row is 85.
        Assert.Equal(new Color32(85, 85, 85, 255), back.GetPixels32()[6]);
    }

    [Fact]
    public void AmbiguityStepsStayInBoundsAndWithoutShaderTheImagePasses()
    {
        var cam = new GameObject("Camera").AddComponent<Camera>();
        var blur = cam.gameObject.AddComponent<RapidBlurEffect>();
        LuaManager lua = StartLua(@"function Main() end
            function Step(b, e, n)
                RapidBlurEffect.ChangeValue2 = 0.5
                for i = 1, n do b:ChangeAmbiguity(e) end
                return b.DownSampleNum .. ',' .. b.BlurSpreadSize .. ',' .. b.BlurIterations
            end
            function Size() return RapidBlurEffect.GetTemporary(200, 1) end");
        blur.Init(null, 3, 1, 2);
        // Starting from Init's 3, 1, 2 and with ChangeValue2 at 0.5, two Add steps give 3, 4, 4;
        // ten steps with the enum value 1 stop at 0, 0, 0 and go no lower.
        Assert.Equal("3,4,4", lua.CallFunction("Step", blur, E_Ambiguity.Add, 2)[0]);
        Assert.Equal("0,0,0", lua.CallFunction("Step", blur, 1, 10)[0]);
        Screen.width = 400;
        Screen.height = 200;
        var rt = (RenderTexture)lua.CallFunction("Size")[0];
        // With the screen at 400 by 200, the temporary texture comes out at 100 by 50, a quarter
        // of each side.
        Assert.Equal((100, 50), (rt.width, rt.height));

        var white = new Texture2D(4, 4);
        white.SetPixel(0, 0, Color.white);
        cam.targetTexture = new RenderTexture(4, 4, 0);
        Graphics.Blit(white, cam.targetTexture);
        cam.Render();
        // With no shader, a rendered frame still leaves GetTexture(0) null.
        Assert.Null(blur.GetTexture(0));
    }
}

public class ExpandFuncTests : EngineTest
{
    [Fact]
    public void SwitchKeywordAndSetAlignment()
    {
        var mat = new Material(new Shader { name = "UI/Gray" });
        // Without a name, the keyword switched is ENABLE.
        mat.SwitchKeyword(true);
        Assert.True(mat.IsKeywordEnabled("ENABLE"));
        mat.SwitchKeyword(true, "GRAY");
        // Switching off with no name clears only ENABLE and leaves GRAY set; the following call on
        // a null material is accepted without throwing.
        mat.SwitchKeyword(false);
        Assert.False(mat.IsKeywordEnabled("ENABLE"));
        Assert.True(mat.IsKeywordEnabled("GRAY"));
        ((Material)null).SwitchKeyword(true);

        var text = new GameObject("Text").AddComponent<Text>();
        // 4 is the value of TextAnchor.MiddleCenter.
        text.SetAlignment(4);
        Assert.Equal(TextAnchor.MiddleCenter, text.alignment);
    }
}
