/*
 * Drives UIButtonExtension and EcEventListener with simulated pointer and submit input on a
 * canvas, and checks the events and visual state that follow. The button tests use a 100x100
 * button centred at (200, 200) with C# listeners counting clicks, long clicks and ups. Lua hooks
 * its own listeners and an event log, and tunes the wait times. The press throttle is static and
 * shared by all buttons, so the constructor resets it before each test. The listener test logs
 * every delegate call during a click, a drag and a selection, then checks that ClearListener
 * silences them all.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UIButtonExtensionTests : UITest
{
    UIButtonExtension button;
    int clicks, longClicks, ups;

    public UIButtonExtensionTests()
    {
        // The app starts with no click yet: the throttle shared by all buttons starts open.
        UIButtonExtension.onPressGlobalWaitTime = 0.3f;
        // The private static time of the last press is set back to -1 so that no click from an
        // earlier test throttles this one.
        typeof(UIButtonExtension).GetField("onPressGlobalTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1f);
        button = Ui("Button", canvas, 200, 200, 100, 100, typeof(Image), typeof(UIButtonExtension)).GetComponent<UIButtonExtension>();
        button.onClick.AddListener(() => clicks++);
        button.onLongClick.AddListener(() => longClicks++);
        button.onUp.AddListener(() => ups++);
    }

    [Fact]
    public void PointerDrivesLuaCallbackPressScaleLongPressAndThrottledClicks()
    {
        LuaManager lua = StartLua(@"function Main() end
            log = {}
            luaClicks = 0
            function Hook(btn)
                btn.onClick:AddListener(function() luaClicks = luaClicks + 1 end)
                btn.onLongClick:AddListener(function() luaClicks = luaClicks + 10 end)
                btn.onLongWaitTime = 0.5
                btn:SetLuaEventCallback(function(ev, pos) log[#log + 1] = pos and ev .. ':' .. math.floor(pos.x) or ev end)
            end
            function Waits(btn, global, own) UIButtonExtension.onPressGlobalWaitTime = global; btn.onPressWaitTime = own end
            function Log() return table.concat(log, ',') .. ';' .. luaClicks end");
        lua.CallFunction("Hook", button);

        MouseAt(200, 200);
        Mouse(true);
        Assert.True(button.isDown);
        // The press sets the material's _PressBrightness to 1.5, and the release restores it to 1.
        Assert.Equal(1.5f, button.targetGraphic.material.GetFloat("_PressBrightness"));
        Frames(40);
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), button.transform.localScale);
        // With onLongWaitTime set to 0.5 in Lua, the long press fires once within the 40 held
        // frames. The release still counts as a click.
        Assert.Equal(1, longClicks);
        Mouse(false);
        Assert.Equal(1, clicks);
        Assert.Equal(Vector3.one, button.transform.localScale);
        Assert.Equal(1f, button.targetGraphic.material.GetFloat("_PressBrightness"));

        lua.CallFunction("Waits", button, 10, 0.1);
        Click(200, 200);
        // A global wait of 10 throttles this click. It still appears as Down and Up in the log.
        Assert.Equal(1, clicks);
        lua.CallFunction("Waits", button, 0, 0);
        Click(210, 190);
        // With both waits at 0 the click counts, and the pointer at 210 is still inside the
        // button.
        Assert.Equal(2, clicks);
        MouseAt(500, 500);
        Assert.False(button.isEnter);
        // The Lua count of 12 is the long press (10) plus two counted clicks (1 each); the
        // throttled click adds nothing.
        Assert.Equal("Enter,Down:200,Up,Down:200,Up,Down:210,Up,Exit;12", lua.CallFunction("Log")[0]);
    }

    [Fact]
    public void NotInteractableOtherButtonsAndLeavingWhilePressed()
    {
        button.interactable = false;
        Click(200, 200);
        // A button that is not interactable ignores the click and keeps its scale.
        Assert.Equal(0, clicks);
        Assert.Equal(Vector3.one, button.transform.localScale);

        button.interactable = true;
        Mouse(true, 1);
        // A press with mouse button 1 does not press the button.
        Assert.False(button.isDown);
        Input.SetMouseButton(1, false);

        // Leaving while held lifts the press and its long-press timer; coming back resumes both;
        // releasing outside is no click.
        Mouse(true);
        Frames(10);
        MouseAt(400, 400);
        Assert.Equal(1, ups);
        Assert.Equal(Vector3.one, button.transform.localScale);
        Frames(60);
        // Held outside the button, no long press fires even after 60 frames.
        Assert.Equal(0, longClicks);
        MouseAt(200, 200);
        Frames(10);
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), button.transform.localScale);
        Frames(60);
        // Coming back resumes the press, and the long press fires.
        Assert.Equal(1, longClicks);
        MouseAt(400, 400);
        Mouse(false);
        Assert.Equal(0, clicks);
        // Released outside, there is no click; the two exits and the release bring ups to 3.
        Assert.True(button.isDown == false && ups == 3);

        // Disabling in the middle of a press forgets it, and the pressed tint with it. A button
        // sharing the material does not brighten with this one.
        var other = Ui("Other", canvas, 400, 200, 100, 100, typeof(Image), typeof(UIButtonExtension)).GetComponent<UIButtonExtension>();
        MouseAt(200, 200);
        Mouse(true);
        // The other button's material does not pick up this press's brightness.
        Assert.NotEqual(1.5f, other.targetGraphic.material.GetFloat("_PressBrightness"));
        button.gameObject.SetActive(false);
        button.gameObject.SetActive(true);
        Assert.False(button.isDown);
        // Disabling and re-enabling drops the press and puts the normal color back.
        Assert.Equal(button.colors.normalColor, button.targetGraphic.canvasRenderer.GetColor());
    }

    [Fact]
    public void SubmitOnTheSelectedButtonClicksAndShowsPressed()
    {
        MouseAt(200, 200);
        Mouse(true);
        // Pressing the button selects it, so a later Submit goes to it even after the pointer has
        // moved away.
        Assert.Equal(button.gameObject, EventSystem.current.currentSelectedGameObject);
        MouseAt(400, 400);
        Mouse(false);
        Input.SetButton("Submit", true);
        Engine.Frame();
        Assert.Equal(1, clicks);
        // Submit clicks at once and shows the pressed color. Ten frames later the button shows the
        // selected color.
        Assert.Equal(button.colors.pressedColor, button.targetGraphic.canvasRenderer.GetColor());
        Frames(10);
        Assert.Equal(button.colors.selectedColor, button.targetGraphic.canvasRenderer.GetColor());
    }
}

public class EcEventListenerTests : UITest
{
    [Fact]
    public void RealPointerInputReachesTheDelegates()
    {
        var log = new List<string>();
        GameObject item = Ui("item", canvas, 300, 300, 100, 100, typeof(Image));
        EcEventListener l = EcEventListener.getInstance(item);
        // getInstance returns the same listener when called again on the same object.
        Assert.Same(l, EcEventListener.getInstance(item));
        l.onEnter = (g, e) => log.Add("enter " + g.name);
        l.onExit = (g, e) => log.Add("exit " + g.name);
        l.onDown = (g, e) => log.Add("down " + g.name);
        l.onUp = (g, e) => log.Add("up " + g.name);
        l.onClick = (g, e) => log.Add("click " + g.name);
        l.onSelect = (g, e) => log.Add("select " + g.name);
        l.onUpdateSelect = (g, e) => log.Add("update " + g.name);
        // The drag handlers log positions and deltas, so the expected list pins down where the
        // drag began, each step and where it ended.
        l.onBeginDrag = (g, e) => log.Add("begin " + e.position.x);
        l.onDrag = (g, e) => log.Add("drag " + e.delta.x);
        l.onEndDrag = (g, e) => log.Add("end " + e.position.x);

        Click(300, 300);
        Mouse(true);
        MouseAt(320, 300);
        MouseAt(340, 300);
        Mouse(false);
        MouseAt(600, 600);
        EventSystem.current.SetSelectedGameObject(item);
        Frames(2);
        // The second press begins the drag at 320 and moves 20 twice. It releases at 340, still
        // inside the item (250 to 350), so it still clicks, and the end comes after the up and the
        // click. Selecting gives one select, then one update for each of the two frames.
        Assert.Equal(new[] { "enter item", "down item", "up item", "click item", "down item", "begin 320", "drag 20", "drag 20",
            "up item", "click item", "end 340", "exit item", "select item", "update item", "update item" }, log);

        log.Clear();
        l.ClearListener();
        Click(300, 300);
        // After ClearListener, a full click logs nothing.
        Assert.Empty(log);
    }
}
