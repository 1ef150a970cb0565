/*
 * Drives a draggable icon and alpha-tested buttons through simulated pointer input on the shared
 * test canvas. The drag tests register Lua and C# callbacks on IconDragComponent, then check the
 * temporary "dragIcon" ghost, the drop target reported to Lua, and how the ghost is removed. The
 * hit tests stack an alpha-tested button over a plain one on the same rect. The front button must
 * take clicks on opaque pixels and let clicks on clear pixels through to the back button.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IconDragComponentTests : UITest
{
    IconDragComponent icon;
    GameObject slot;

    /// <summary>
    /// The icon gets a sprite here so the drag test can check that the ghost shows the same sprite.
    /// </summary>
    public IconDragComponentTests()
    {
        slot = Ui("slot", canvas, 600, 300, 100, 100, typeof(Image));
        icon = Ui("icon", canvas, 200, 300, 80, 80, typeof(Image), typeof(IconDragComponent)).GetComponent<IconDragComponent>();
        icon.GetComponent<Image>().sprite = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
    }

    [Fact]
    public void DraggingAGhostToASlotReportsTheDropToLua()
    {
        // Funcs returns three closures for begin, dragging and end, in the order the Set*Callback
        // calls below take them, and each one appends to log along with the shared parameter.
        LuaManager lua = StartLua(@"function Main() end
            log = {}
            function Funcs()
                return function(icon, p) log[#log + 1] = 'begin ' .. p end,
                    function(icon, ghost, p) log[#log + 1] = 'drag ' .. p; lastGhost = ghost end,
                    function(icon, target, p) log[#log + 1] = 'end ' .. p; dropped = target end
            end
            function Got() return table.concat(log, ','), dropped, lastGhost end");
        object[] f = lua.CallFunction("Funcs");
        icon.SetDragBeginCallback((LuaFunction)f[0]);
        icon.SetDragingCallback((LuaFunction)f[1]);
        icon.SetEndDragCallback((LuaFunction)f[2]);
        icon.SetDragCallBackParam("card7");
        string endedBy = null;
        icon.onEndDragCS = (e, name) => endedBy = name;

        // The press lands inside the icon's rect, which spans 160–240 by 260–340.
        MouseAt(200, 300);
        Mouse(true);
        MouseAt(400, 320);
        Transform ghost = canvas.transform.Find("dragIcon");
        Assert.Equal(new Vector3(400, 320, 0), ghost.position);
        Assert.Same(icon.GetComponent<Image>().sprite, ghost.GetComponent<Image>().sprite);
        // The second move puts the pointer at the centre of the slot, whose rect spans 550–650.
        MouseAt(600, 300);
        Mouse(false);

        object[] got = lua.CallFunction("Got");
        // The two moves after the press give one begin entry and two drag entries, and the release
        // adds one end entry.
        Assert.Equal("begin card7,drag card7,drag card7,end card7", got[0]);
        Assert.Same(slot.transform, got[1]);
        Assert.Same(ghost, got[2]);
        Assert.Equal("icon", endedBy);
        Assert.Null(canvas.transform.Find("dragIcon"));

        // A second drag released at (900, 600) is over no graphic, so the end callback gets nil
        // and overwrites dropped.
        MouseAt(200, 300);
        Mouse(true);
        MouseAt(400, 300);
        MouseAt(900, 600);
        Mouse(false);
        Assert.Null(lua.CallFunction("Got")[1]);
    }

    [Fact]
    public void TheGhostTakesTheGivenParentOrACloneAndDiesWhenTheDragIsCutShort()
    {
        GameObject layer = Ui("layer", canvas, 640, 360, 1280, 720);
        // setParentCS decides where the ghost goes, so here it appears under layer and not under
        // the canvas.
        icon.setParentCS = t => t.SetParent(layer.transform, false);
        icon.objMode = true;
        Transform dragged = null;
        icon.onStartDragCS = (t, p) => dragged = t;

        MouseAt(200, 300);
        Mouse(true);
        MouseAt(230, 300);
        Transform ghost = layer.transform.Find("dragIcon");
        // With objMode set, a clone of the icon is the object handed to onStartDragCS, and it is
        // parented to the ghost.
        Assert.Equal("icon(Clone)", dragged.name);
        Assert.Same(ghost, dragged.parent);
        // The icon is deactivated mid-drag, and one frame later its ghost must be gone without any
        // logged error.
        icon.gameObject.SetActive(false);
        Engine.Frame();
        Assert.Null(layer.transform.Find("dragIcon"));
        Assert.Empty(Debug.errors);
    }
}

public class AlphaHitTests : UITest
{
    /// <summary>
    /// Click counters for the front and back buttons that Front wires up.
    /// </summary>
    int front, back;

    // A button behind and an alpha-tested button over it, the left half of whose texture is clear.
    T Front<T>(Type graphic) where T : Component
    {
        Ui("back", canvas, 200, 200, 100, 100, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => back++);
        GameObject go = Ui("front", canvas, 200, 200, 100, 100, graphic, typeof(T), typeof(Button));
        go.GetComponent<Button>().onClick.AddListener(() => front++);
        return go.GetComponent<T>();
    }

    /// <summary>
    /// Both buttons span x 150–250, so x = 170 hits the left half of the sprite and x = 230 hits
    /// the right half.
    /// </summary>
    void ClickBothHalves()
    {
        Click(170, 200);
        Click(230, 200);
    }

    [Fact]
    public void AlphaClickLetsClicksThroughClearPixels()
    {
        Front<AlphaClick>(typeof(Image)).value = 0.5f;
        Image image = GameObject.Find("front").GetComponent<Image>();
        image.sprite = Sprite.Create(HalfClear(8, 8, 4), new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
        ClickBothHalves();
        // The click on the clear left half falls through to back, and the click on the opaque
        // right half stays on front.
        Assert.Equal((1, 1), (front, back));
    }

    [Fact]
    public void AlphaClickComponentTestsTheCachedAlphaOfTheSpritesTextureRect()
    {
        AlphaClickComponent alpha = Front<AlphaClickComponent>(typeof(Image));
        Image image = alpha.GetComponent<Image>();
        // The sprite is the right 8x8 of a 16x8 atlas: clear on its left quarter only.
        image.sprite = Sprite.Create(HalfClear(16, 8, 10, "atlas"), new Rect(8, 0, 8, 8), new Vector2(0.5f, 0.5f));
        // Before UpdateAlphaDatas runs, both clicks stay on front, even the one at x = 170 over a
        // clear column.
        ClickBothHalves();
        Assert.Equal((2, 0), (front, back));

        alpha.UpdateAlphaDatas();
        Click(205, 200);
        // x = 160 is 10% across the sprite, so column 0.8 of 8, and that falls inside the two
        // clear columns (atlas x 8 and 9, both below 10).
        Click(160, 200);
        Assert.Equal((3, 1), (front, back));
        // At a threshold of 256, even the opaque right half turns the click away to back.
        alpha.value = 256;
        Click(230, 200);
        Assert.Equal((3, 2), (front, back));

        // The cache is by name: another texture of the same name reads the first one's alphas.
        Assert.Same(TextureAlphaManager.GetAplhaValue(image), TextureAlphaManager.GetAplhaValue(new Texture2D(2, 2) { name = "atlas" }));
        TextureAlphaManager.Delete(image);
        // Once the entry is deleted, a 2×2 texture named "atlas" gets its own four alphas and no
        // longer the cached 16×8 set.
        Assert.Equal(4, TextureAlphaManager.GetAplhaValue(new Texture2D(2, 2) { name = "atlas" }).Length);
        // The cache is reached only through static calls, so it is emptied as the last step of the
        // test.
        TextureAlphaManager.Dispose();
    }

    [Fact]
    public void AlphaRawImageReadsItsRenderTexture()
    {
        AlphaRawImage alpha = Front<AlphaRawImage>(typeof(RawImage));
        var rt = new RenderTexture(16, 16, 0);
        Graphics.Blit(HalfClear(16, 16, 8), rt);
        alpha.GetComponent<RawImage>().texture = rt;
        ClickBothHalves();
        Assert.Equal((1, 1), (front, back));

        // With a plain Texture2D in place of the RenderTexture, both clicks land on front.
        alpha.GetComponent<RawImage>().texture = HalfClear(16, 16, 8);
        ClickBothHalves();
        Assert.Equal((3, 1), (front, back));
    }
}
