/*
 * Calls the ad SDK wrapper and the utility SDK from Lua and checks what reaches Lua callbacks and
 * the engine's error log. The Main script records every callback result in a list, and Got joins
 * it with semicolons for one string comparison. Call runs two frames after each Lua call so
 * delayed callbacks arrive before the next step. Init clears any held ad before it initializes,
 * and the reward parameters given to Load show up again in the reward callback.
 */
using System.IO;
using Android;
using UnityEngine;
using Xunit;

public class OhayooSDKTests : EngineTest
{
    private const string Main = @"function Main() end
        got = {}
        function Add(s) got[#got + 1] = s end
        function Init(appId)
            OhayooSDK.ClearAd()
            OhayooSDK.Init(appId, 'Game', 'Company', 2024, 1, 2, 2025, 1, 2, 'test', false, 'Address', 1, false,
                'cm', 'cmKey', 'cu', 'cuKey', 'ct', 'ctKey', function() Add('init') end)
        end
        function Load(codeId) OhayooSDK.LoadRewardAd(false, 1, codeId, 'user1', 'coin', 10, function(status) Add('load' .. status) end) end
        function Show() OhayooSDK.ShowRewardAd(Add, function(s) Add('download:' .. s) end) end
        function Scene() OhayooSDK.ShowRewardAdWithScene() end
        function Clear() OhayooSDK.ClearAd() end
        function Got() return table.concat(got, ';') end";

    /// <summary>
    /// The callbacks of one watched ad, in order: shown, video complete, then reward verify with
    /// the flag, the 10 and the coin passed to Load, then closed.
    /// </summary>
    private const string Watched = "AdShow;VideoComplete;RewardVerify|True|10|coin;AdClose";

    private LuaManager Call(string func, params object[] args)
    {
        LuaManager lua = LuaManager.GetInstance();
        lua.CallFunction(func, args);
        Frames(2);
        return lua;
    }

    [Fact]
    public void LuaInitsLoadsAndShowsARewardAd()
    {
        StartLua(Main);
        Call("Init", "app1");
        Call("Load", "code1");
        LuaManager lua = Call("Show");
        // After a successful init, loading and showing give status 0 and then the whole watched
        // sequence.
        Assert.Equal("init;load0;" + Watched, lua.CallFunction("Got")[0]);
    }

    [Fact]
    public void LoadErrorShowWithoutAdAndHeldAd()
    {
        StartLua(Main);
        Call("Init", "app1");
        Call("Load", "");
        Call("Show");
        // This entry in the error log follows the empty-code load, which reports status 1, and the
        // show made with no ad.
        Assert.Contains(Debug.errors, e => e.StartsWith("error:" + LGAdManager.ErrorBadRequest));

        // While an ad is held a load is ignored; the scene show plays to the last show's callbacks.
        Call("Load", "code1");
        // The code2 load adds nothing to the list, because code1's ad is still held.
        Call("Load", "code2");
        Call("Show");
        Call("Scene");
        Call("Clear");
        LuaManager lua = Call("Load", "code3");
        // The scene show repeats the whole watched sequence. After Clear, the code3 load reports 0
        // again.
        Assert.Equal("init;load1;load0;" + Watched + ";" + Watched + ";load0", lua.CallFunction("Got")[0]);
    }

    [Fact]
    public void FailedInitIsLoggedAndNeverCallsBack()
    {
        StartLua(Main);
        LuaManager lua = Call("Init", "");
        Assert.Contains(Debug.errors, e => e.Contains("appID"));
        // An empty app id is logged and Init's callback never runs, so the list stays empty.
        Assert.Equal("", lua.CallFunction("Got")[0]);
    }
}

public class UtilSDKTests : EngineTest
{
    [Fact]
    public void LuaGetsSDKCallbacksClipboardKeychainDeviceFactsAndExits()
    {
        LuaManager lua = StartLua(@"
            got = {}
            function Main()
                UtilSDK.SetCallback(function(p) got[#got + 1] = p end)
                SDKManager.getInstance():OnSDKCallback('pay|ok')
                UtilSDK.RemoveCallback()
                SDKManager.getInstance():OnSDKCallback('lost')
                UtilSDK.SetClipboard('copied')
                got[#got + 1] = UtilSDK.GetClipboard()
                UtilSDK.SetKeychain('secret', 'token', 'game')
                got[#got + 1] = UtilSDK.GetKeychain('token', 'game')
                got[#got + 1] = UtilSDK.ClearKeychain('token', 'game') .. '/' .. UtilSDK.GetKeychain('token', 'game')
                got[#got + 1] = UtilSDK.GetDeviceSystemName() .. ' ' .. UtilSDK.GetDeviceModel()
                UtilSDK.ExitGame()
            end
            function Got() return table.concat(got, ';') end", 5);

        // The SDK callback reaches Lua only while it is set, so the 'lost' call adds nothing.
        // Clearing the keychain returns "secret", and the read after it returns an empty string.
        Assert.Equal("pay|ok;copied;secret;secret/;Android " + Device.model, lua.CallFunction("Got")[0]);
        // After ExitGame, quitRequested is set and the frame count is still 1.
        Assert.True(Engine.quitRequested);
        Assert.Equal(1, Time.frameCount);
    }

    [Fact]
    public void ScreenshotWritesAPngCallsBackWithASpriteAndSavesToTheAlbum()
    {
        Application.persistentDataPath = dir;
        Device.storage = dir + "/sdcard";
        Screen.width = 8;
        Screen.height = 4;
        // An old Screenshot.png is put in place first, so the check below proves it was
        // overwritten.
        File.WriteAllText(dir + "/Screenshot.png", "old");
        LuaManager lua = StartLua(@"
            function Main() UtilSDK.StartScreenShot(true, function(sp) shot = sp end) end
            function Shot() return shot end", 2);

        Sprite sprite = Assert.IsType<Sprite>(lua.CallFunction("Shot")[0]);
        // The sprite covers the whole 8x4 screen.
        Assert.Equal(new Rect(0, 0, 8, 4), sprite.rect);
        byte[] png = File.ReadAllBytes(dir + "/Screenshot.png");
        // The file starts with the PNG signature, which replaces the text "old".
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[..4]);
        string saved = Assert.Single(Device.gallery);
        Assert.StartsWith(dir + "/sdcard/DCIM/Screenshots/", saved);
        // The album copy sits under the device storage's DCIM/Screenshots folder and has exactly
        // the bytes of the persistent copy.
        Assert.Equal(png, File.ReadAllBytes(saved));

        // A second picture a few milliseconds later gets its own album file.
        System.Threading.Thread.Sleep(5);
        lua.CallFunction("Main");
        Frames(2);
        Assert.Equal(2, Directory.GetFiles(dir + "/sdcard/DCIM/Screenshots").Length);
    }
}
