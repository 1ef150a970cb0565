/*
 * Drives a recording session end to end and then replays it. The frame helper holds Ctrl with a
 * function key for one frame. The test records two button clicks, a server reply and a seeded
 * random roll. It then picks the saved file to replay and checks four things: the clicks fire
 * again, the reply is delivered again, the seeded roll repeats, and a second replay in the same
 * session also works. Input, network events and Lua calls all go through the shared engine, so
 * each step relies on the frames run before it.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class RecordTests : EngineTest
{
    /// <summary>
    /// Holds Ctrl and the key for one frame, then releases both and runs another frame, so the
    /// press and the release land in separate frames.
    /// </summary>
    private static void PressWithCtrl(KeyCode key)
    {
        Input.SetKey(KeyCode.LeftControl, true);
        Input.SetKey(key, true);
        Engine.Frame();
        Input.SetKey(key, false);
        Input.SetKey(KeyCode.LeftControl, false);
        Engine.Frame();
    }

    [Fact]
    public void RecordsClicksAndAServerReplyThenReplaysThemFromTheChosenFile()
    {
        // OnSocket logs keys above 100 as "key:string" read from the buffer and smaller keys as
        // the bare number, so Got shows exactly which replies reached Lua.
        LuaManager lua = StartLua(@"function Main() end
            got = {}
            Network = {}
            function Network.OnSocket(key, buffer) got[#got + 1] = key > 100 and key .. ':' .. buffer:ReadString() or tostring(key) end
            function Raw() RecordManager.instance:WriteRespone('raw', 3) end
            function Got() return table.concat(got, ',') end
            function Seed(s) RecordManager.instance:WriteSeed(s, function(v) math.randomseed(tonumber(v)) end) end
            function Roll() return math.random(1000000), RecordManager.instance.isReplaying end");
        // Recordings end up in dir/Replay, beside this Assets folder, which is where the test
        // looks for the saved file.
        Application.dataPath = Directory.CreateDirectory(dir + "/Assets").FullName;
        NetworkManager.GetInstance();
        new GameObject("EventSystem").AddComponent<SuperInputModule>();
        Canvas canvas = new GameObject("Canvas").AddComponent<Canvas>();
        canvas.gameObject.AddComponent<GraphicRaycaster>();
        int clicks = 0;
        // Centred at x 200.5 with width 100, the button spans 150.5 to 250.5, so the click at
        // 150.75 lands a quarter unit inside its left edge.
        Ui("Button", canvas, 200.5f, 200, 100, 100, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(() => clicks++);

        // Every recorded click replays, at its position's fraction: the button's left edge is 150.5.
        PressWithCtrl(KeyCode.F1);
        Click(200, 200);
        Click(150.75f, 190);
        Assert.Equal(2, clicks);
        ByteBuffer reply = new ByteBuffer();
        reply.WriteShort(0);
        reply.WriteString("live");
        // The buffer is built from the reply's bytes: a short 0, then the string "live" that
        // OnSocket reads back.
        NetworkManager.AddEvent(101, new ByteBuffer(reply.ToBytes()));
        Engine.Frame();
        Assert.Equal("101:live", lua.CallFunction("Got")[0]);
        lua.CallFunction("Raw");

        lua.CallFunction("Seed", "7");
        // The roll is taken right after seeding with 7; the replayed roll must equal it.
        object[] seeded = lua.CallFunction("Roll");

        PressWithCtrl(KeyCode.F5);
        Assert.False(RecordManager.instance.isReplaying);
        string[] files = Directory.GetFiles(dir + "/Replay");
        // Exactly one recording file must exist after Ctrl+F5, and replay has not started yet.
        Assert.Single(files);
        // Roll reports isReplaying as true only after this click near the top of the screen.
        Click(300, Screen.height - 110);
        // The same number as the recorded roll shows that the seed was replayed through
        // WriteSeed's callback.
        Assert.Equal(new[] { seeded[0], true }, lua.CallFunction("Roll"));

        // Records are stamped with real time but replayed on frame time: run frames until both are
        // due, however long the recording took.
        NetworkManager.AddEvent(102, new ByteBuffer(reply.ToBytes()));
        // The condition needs both replayed clicks, giving 4 in total, and a second entry in Got.
        FramesUntil(() => clicks == 4 && ((string)lua.CallFunction("Got")[0]).Contains(','));
        Assert.Equal(4, clicks);
        Frames(5);
        // Five frames later Got still holds only the live 101 reply and its replayed copy; the 102
        // event sent during the replay never shows up.
        Assert.Equal("101:live,101:live", lua.CallFunction("Got")[0]);

        // A second replay in the same session runs as well.
        PressWithCtrl(KeyCode.F5);
        Click(300, Screen.height - 110);
        // The second replay adds the two recorded clicks again, so the count goes from 4 to 6.
        FramesUntil(() => clicks == 6);
        Assert.Equal(6, clicks);
    }
}
