/*
 * Tests SimplePageView, which slides recycled page objects between left, middle and right
 * positions. The first test drives Init, ShowRight and looping from Lua, logging each callback.
 * The second wires up the SimplePageViewTest scene component with three buttons and two arrows,
 * then turns pages by clicks and by pointer swipes. In both tests, PageAt finds the page currently
 * sitting at a given local x.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SimplePageViewTests : UITest
{
    readonly SimplePageView view;
    readonly GameObject page;

    public SimplePageViewTests()
    {
        view = Ui("pages", canvas, 640, 360, 500, 300).AddComponent<SimplePageView>();
        page = Ui("page", canvas, 0, 0, 500, 300);
        Ui("test", page, 0, 0, 100, 20, typeof(Text));
        // The template is inactive, so only the copies the view makes are shown.
        page.SetActive(false);
    }

    Transform PageAt(float x)
    {
        // This matches the exact local position, so a page still mid-slide matches no x.
        foreach (Transform t in view.transform) if (t.localPosition == new Vector3(x, 0, 0)) return t;
        return null;
    }

    [Fact]
    public void LuaSlidesPagesInWithTweensAndCallbacks()
    {
        LuaManager lua = StartLua(@"function Main() end
            log = {}
            function Setup(view, prefab)
                view.midPos = {x = 0, y = 0, z = 0}; view.leftPos = {x = -500, y = 0, z = 0}; view.rightPos = {x = 500, y = 0, z = 0}
                view:SetDurationTime(0.5)
                view:Init(2, 4, prefab, function(go) log[#log + 1] = 'init' end,
                    function(i, go) log[#log + 1] = 'show' .. i; shown = go end,
                    function() log[#log + 1] = 'start' end, function() log[#log + 1] = 'end' end)
            end
            function Right(view) view:ShowRight() end
            function Got() return table.concat(log, ','), shown end");
        lua.CallFunction("Setup", view, page);
        // Init makes two page objects, which are reused for every page.
        Assert.Equal(2, view.transform.childCount);
        Transform first = PageAt(0);
        Assert.True(first.gameObject.activeSelf);

        lua.CallFunction("Right", view);
        Frames(15);
        Transform second = ((GameObject)lua.CallFunction("Got")[1]).transform;
        // The second page is still between its start and end positions here, and the next
        // ShowRight is called while the slide is running.
        Assert.InRange(second.localPosition.x, 1f, 499f);
        lua.CallFunction("Right", view);
        Frames(16);
        Assert.Same(second, PageAt(0));
        Assert.Same(first, PageAt(-500));
        // The ShowRight call made mid-slide added nothing: there is no show4 and only one
        // start/end pair.
        Assert.Equal("init,show2,show3,start,end", lua.CallFunction("Got")[0]);

        // Page 3 is the last of the four, so without looping this call logs nothing.
        lua.CallFunction("Right", view);
        Frames(40);
        view.SetIsLoop(true);
        lua.CallFunction("Right", view);
        Frames(40);
        // With looping on, the view wraps from page 3 to page 0, which reuses the first page
        // object.
        Assert.Equal("init,show2,show3,start,end,show0,start,end", lua.CallFunction("Got")[0]);
        Assert.Same(first, PageAt(0));
    }

    [Fact]
    public void TheTestSceneButtonsAndSwipesTurnPages()
    {
        var buttons = new Button[3];
        for (int i = 0; i < 3; i++) buttons[i] = Ui("btn" + i, canvas, 100 + 200 * i, 650, 100, 50, typeof(Image), typeof(Button)).GetComponent<Button>();
        view.itemTemp = page;
        view.midPos = Vector3.zero;
        view.leftPos = new Vector3(-500, 0, 0);
        view.rightPos = new Vector3(500, 0, 0);
        GameObject leftArrow = new GameObject("left"), rightArrow = new GameObject("right");
        view.SetArrows(leftArrow, rightArrow);
        SimplePageViewTest scene = view.gameObject.AddComponent<SimplePageViewTest>();
        scene.pageView = view;
        (scene.initBtn, scene.leftBtn, scene.rightBtn) = (buttons[0], buttons[1], buttons[2]);
        var logs = new List<string>();
        Debug.onLog += (type, message) => logs.Add(message);
        // Reads the label of the page now at the middle position, or null if none sits exactly
        // there.
        string Shown() => PageAt(0)?.Find("test").GetComponent<Text>().text;

        Engine.Frame();
        Click(100, 650);
        Assert.Equal("Sam 5", Shown());
        Assert.True(leftArrow.activeSelf && rightArrow.activeSelf);
        Click(500, 650);
        // The right arrow is hidden while the slide runs and is shown again after it ends.
        Assert.False(rightArrow.activeSelf);
        Frames(65);
        Assert.Equal("Sam 6", Shown());
        // Only the scene's OnStart and OnEnd messages were logged up to this point.
        Assert.Equal(new[] { "OnStart", "OnEnd" }, logs);
        Assert.True(rightArrow.activeSelf);

        view.SetIsListenFingerMove(true);
        // With pass-next set, the first 150-pixel swipe to the left is ignored and the page stays
        // at Sam 6.
        view.SetIsPassNextFingerJudge(true);
        MouseAt(500, 300);
        Mouse(true);
        MouseAt(350, 300);
        Mouse(false);
        Frames(65);
        Assert.Equal("Sam 6", Shown());
        MouseAt(500, 300);
        Mouse(true);
        MouseAt(350, 300);
        Mouse(false);
        Frames(65);
        Assert.Equal("Sam 7", Shown());
        // Swiping right goes back one page.
        MouseAt(350, 300);
        Mouse(true);
        MouseAt(500, 300);
        Mouse(false);
        Frames(65);
        Assert.Equal("Sam 6", Shown());
    }
}
