/*
 * Builds zip files in the test folder that stand in for asset bundles, plus a manifest bundle that
 * lists each file with its MD5 hash and dependencies. Tests then load these through
 * ResourceManager, TPObjectManager and the Lua loader from C# and from Lua. They check reference
 * counts, unloading, failure reports and lookups of missing names. Manifest must run after the
 * bundle files are written, because it hashes their bytes. ResourceManager, TPObjectManager and
 * LuaManager are reached through GetInstance, and each test calls Initialize or StartLua itself.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using LuaInterface;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Bundles built in the game folder: "common" holds an atlas (ui.png cut into "icon" and "star"),
/// a sound and a shader; "panel" holds a prefab whose SpriteData names the atlas's sprites and so
/// depends on "common". The manifest bundle "Android" lists them with their files' MD5 as hash.
/// </summary>
public abstract class BundleTest : EngineTest
{
    /// <summary>
    /// The 4x2 ui.png is cut into two 2x2 sprites: icon at x 0 and star at x 2.
    /// </summary>
    protected const string Atlas = "{\"texture\":\"ui.png\",\"sprites\":[{\"name\":\"icon\",\"x\":0,\"y\":0,\"width\":2,\"height\":2},"
        + "{\"name\":\"star\",\"x\":2,\"y\":0,\"width\":2,\"height\":2}]}";
    protected const string SpritePrefab = "{\"components\":[{\"type\":\"SpriteData\",\"fields\":{\"sprites\":[\"icon\",\"star\"]}}],\"children\":[{\"name\":\"Title\"}]}";

    protected void Common(string file = "common.unity3d")
    {
        // Pixel (2,0) is star's first pixel, so painting it red lets a test check that star
        // samples the right part of the texture.
        Texture2D texture = new Texture2D(4, 2);
        texture.SetPixel(2, 0, Color.red);
        Bundle(file, ("ui.png", texture.EncodeToPNG()), ("ui.atlas", Atlas), ("click.wav", "RIFF"), ("Outline.shader", "Shader \"Outline\" {}"));
    }

    /// <summary>
    /// Each entry is written as one zip entry. Because ZipFile.Open in Create mode won't overwrite,
    /// the file must not already exist.
    /// </summary>
    protected void Bundle(string file, params (string entry, object content)[] entries)
    {
        using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, file), ZipArchiveMode.Create))
        {
            foreach (var (entry, content) in entries)
            {
                using (Stream s = zip.CreateEntry(entry).Open())
                {
                    // Content is either raw bytes or a string stored as UTF-8; any other type
                    // fails the cast.
                    byte[] bytes = content as byte[] ?? Encoding.UTF8.GetBytes((string)content);
                    s.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }

    /// <summary>
    /// Gives the file's MD5 as 32 lowercase hex digits, the same form the manifest stores as hash.
    /// </summary>
    protected string Hash(string file) { return Convert.ToHexString(MD5.HashData(File.ReadAllBytes(Path.Combine(dir, file)))).ToLower(); }

    protected void Manifest(params (string name, string[] deps)[] bundles)
    {
        StringBuilder json = new StringBuilder("{\"bundles\":[");
        foreach (var (name, deps) in bundles)
        {
            // Names and dependencies are pasted in unescaped, and each entry ends in a comma that
            // is trimmed below.
            json.Append("{\"name\":\"" + name + "\",\"hash\":\"" + Hash(name) + "\",\"dependencies\":[" + string.Join(",", Array.ConvertAll(deps, d => "\"" + d + "\"")) + "]},");
        }
        // TrimEnd drops only the last entry's comma, and with no bundles it leaves "[" in place,
        // so the result is still valid JSON.
        Bundle("Android", ("AssetBundleManifest", json.ToString().TrimEnd(',') + "]}"));
    }

    protected void PanelAndCommon()
    {
        Common();
        Bundle("panel.unity3d", ("Panel.prefab", SpritePrefab));
        // Both bundles are listed, panel with common as its dependency, and Manifest hashes the
        // files written just above.
        Manifest(("panel.unity3d", new[] { "common.unity3d" }), ("common.unity3d", new string[0]));
    }

    /// <summary>Starts Lua with an empty Main and reads the manifest from C#.</summary>
    protected ResourceManager Initialized()
    {
        StartLua("function Main() end");
        ResourceManager rm = ResourceManager.GetInstance();
        bool ready = false;
        rm.Initialize("Android", () => ready = true);
        // Ten frames are given for Initialize to finish before the ready flag is checked.
        Frames(10);
        Assert.True(ready);
        return rm;
    }
}

public class ResourceManagerTests : BundleTest
{
    [Fact]
    public void LuaLoadsAPrefabWithItsDependencyCountsLoadsAndUnloads()
    {
        PanelAndCommon();
        LuaManager lua = StartLua(@"
            function Main()
                local rm = ResourceManager.GetInstance()
                counts = ''
                rm:SetAssetLoadCallback(function(n) counts = counts .. n end)
                rm:Initialize('Android', function()
                    rm:LoadPrefab('Panel', 'Panel', function(objs) n = objs.Length; prefab = objs[0] end)
                    loading = rm:GetCurrentLoadCount()
                end)
            end
            function Got() return counts, n, prefab, loading end
            function Unload()
                local rm = ResourceManager.GetInstance()
                rm:UnloadAssetBundle('panel.unity3d')
                return rm:GetLoadedAssetBundle('panel') == nil, rm:GetLoadedAssetBundle('common') == nil
            end", 30);
        ResourceManager rm = ResourceManager.GetInstance();
        object[] got = lua.CallFunction("Got");
        // The string joins every count passed to the load callback, in the order given.
        Assert.Equal("1010", got[0]);
        Assert.Equal(1.0, got[1]);
        // Read right after LoadPrefab was called, the current load count is 1.
        Assert.Equal(1.0, got[3]);
        GameObject prefab = (GameObject)got[2];
        Assert.Equal("Panel", prefab.name);
        // The loaded prefab itself is inactive, while the instance made below is active.
        Assert.False(prefab.activeInHierarchy);

        GameObject panel = Object.Instantiate(prefab);
        Assert.True(panel.activeInHierarchy);
        Assert.NotNull(panel.transform.Find("Title"));
        Sprite star = panel.GetComponent<SpriteData>().GetSprite("star");
        Assert.Equal(new Rect(2, 0, 2, 2), star.rect);
        Assert.Equal((Color32)Color.red, (Color32)star.texture.GetPixel(2, 0));
        // Common is referenced once, by panel, which depends on it.
        Assert.Equal(1, rm.GetLoadedAssetBundle("common").m_ReferencedCount);
        AssetBundle common = rm.GetLoadedAssetBundle("common").m_AssetBundle;

        // Unloading panel drops its only reference to common, so both lookups return nil.
        Assert.Equal(new object[] { true, true }, lua.CallFunction("Unload"));
        Frames(1);
        // A frame later the common bundle object is destroyed, while the prefab loaded from panel
        // survives because the unload did not pass true.
        Assert.True(common == null);
        Assert.True(prefab != null);
    }

    [Fact]
    public void LuaLoadsSpritesAudioAndShadersAndReadsHashes()
    {
        PanelAndCommon();
        LuaManager lua = StartLua(@"
            function Main()
                local rm = ResourceManager.GetInstance()
                rm:Initialize('Android', function()
                    rm:LoadSpriteAltas('common', {'star', 'none'}, function(objs) sprites = tostring(objs[0]) .. ',' .. tostring(objs[1]) end)
                    rm:LoadAudioClip('common', {'click'}, function(objs) audio = tostring(objs[0]) end)
                    rm:LoadShader('common', {'Outline'}, function(objs) shader = tostring(objs[0]) end)
                    hash = tostring(rm:GetABHash('panel'))
                    unknown = tostring(rm:GetABHash('gone'))
                end)
            end
            function Got() return sprites, audio, shader, hash, unknown end", 30);
        object[] got = lua.CallFunction("Got");
        // A missing sprite name yields nil in its slot. An unknown bundle's hash is 32 zeros, not
        // nil.
        Assert.Equal(new object[] { "star (UnityEngine.Sprite),nil", "click (UnityEngine.AudioClip)", "Outline (UnityEngine.Shader)",
            Hash("panel.unity3d"), new string('0', 32) }, got);
        // Common now has one reference from each of the three loads: sprites, audio and shader.
        Assert.Equal(3, ResourceManager.GetInstance().GetLoadedAssetBundle("common").m_ReferencedCount);
    }

    [Fact]
    public void FailedLoadsAnswerEmptyAndSayWhyThenLoadOnceFixed()
    {
        PanelAndCommon();
        ResourceManager rm = Initialized();
        Object[] got = null;
        rm.LoadPrefab("gone", "Panel", objs => got = objs);
        Frames(10);
        // A missing bundle still answers, with an empty array, and the load count goes back to 0.
        Assert.Empty(got);
        Assert.Equal(0, rm.GetCurrentLoadCount());
        Assert.Contains(Debug.errors, e => e.StartsWith("OnLoadAsset--->>>gone.unity3d: file not found"));

        File.WriteAllText(Path.Combine(dir, "common.unity3d"), "not a zip");
        rm.LoadPrefab("panel", "Panel", objs => got = objs);
        Frames(10);
        Assert.Empty(got);
        Assert.Null(rm.GetLoadedAssetBundle("panel"));
        Assert.Null(rm.GetLoadedAssetBundle("common"));
        // The corrupt dependency blocks panel, neither bundle is kept, and the reason names the
        // dependency first.
        Assert.StartsWith("dependency common.unity3d: not an asset bundle", rm.CheckWhyLoadFail("panel"));

        // The file is deleted first because Bundle cannot create a zip over an existing file.
        File.Delete(Path.Combine(dir, "common.unity3d"));
        Common();
        // CheckWhyLoadFail returns null once the dependency is a real zip again, even before any
        // new load.
        Assert.Null(rm.CheckWhyLoadFail("panel"));
        rm.LoadPrefab("panel", new[] { "Panel", "None" }, objs => got = objs);
        Frames(10);
        Assert.Equal("Panel", got[0].name);
        // In the array form, each name gets its own slot, and a name the bundle lacks gets null.
        Assert.Null(got[1]);
    }

    [Fact]
    public void SharedDependencyStaysWhileUsedAndAddedBundlesNeedNoFile()
    {
        Common();
        Bundle("a.unity3d", ("A.prefab", SpritePrefab));
        Bundle("b.unity3d", ("B.prefab", SpritePrefab));
        Manifest(("a.unity3d", new[] { "common.unity3d" }), ("b.unity3d", new[] { "common.unity3d" }), ("common.unity3d", new string[0]));
        ResourceManager rm = Initialized();
        Object a = null, b = null;
        rm.LoadPrefab("a", "A", objs => a = objs[0]);
        rm.LoadPrefab("b", "B", objs => b = objs[0]);
        Frames(10);
        // Common has one reference from each of a and b.
        Assert.Equal(2, rm.GetLoadedAssetBundle("common").m_ReferencedCount);

        rm.UnloadAssetBundle("a");
        Assert.Null(rm.GetLoadedAssetBundle("a"));
        Assert.NotNull(rm.GetLoadedAssetBundle("common"));
        // The name matches in a different case. Passing true also destroys B's loaded prefab and
        // drops common's last reference, while A's prefab stays.
        rm.UnloadAssetBundle("B", true);
        Assert.Null(rm.GetLoadedAssetBundle("common"));
        Assert.True(a != null);
        Assert.True(b == null);

        AssetBundle extra = AssetBundle.LoadFromMemory(File.ReadAllBytes(Path.Combine(dir, "a.unity3d")));
        File.Delete(Path.Combine(dir, "a.unity3d"));
        // The a.unity3d file is deleted first, so this load can only be served from the registered
        // bundle.
        rm.AddAssetBundlesInfo("extra", new AssetBundleInfo(extra));
        rm.LoadPrefab("extra", "A", objs => a = objs[0]);
        Frames(5);
        Assert.Equal("A", a.name);
    }
}

public class SpriteTests : BundleTest
{
    [Fact]
    public void TPObjectManagerSharesOneAtlasLoadAmongPanelsAndUnloadsAfterTheLast()
    {
        Common();
        Bundle("commonatlas.unity3d", ("CommonAtlas.prefab", SpritePrefab));
        Manifest(("commonatlas.unity3d", new[] { "common.unity3d" }), ("common.unity3d", new string[0]));
        Initialized();
        LuaManager lua = LuaManager.GetInstance();
        lua.DoFile(WriteLua("Cb.lua", "got = {}\nfunction Cb(tag) return function(sp) got[#got + 1] = tag .. '=' .. tostring(sp) end end\n"
            + "function Got() return table.concat(got, ' ') end"));
        // Each call gets a fresh Lua closure that logs its tag with whatever sprite it receives.
        Func<string, LuaFunction> cb = tag => (LuaFunction)lua.CallFunction("Cb", tag)[0];

        TPObjectManager tp = TPObjectManager.GetInstance();
        tp.GetSprite("LoginPanel", "CommonAtlas", "icon", cb("a"));
        tp.GetSprite("ShopPanel", "CommonAtlas", "star", cb("b"));
        Frames(10);
        tp.GetSprite("ShopPanel", "CommonAtlas", "none", cb("c"));
        // A sprite name the atlas lacks and an atlas bundle that does not exist both answer nil.
        tp.GetSprite("ShopPanel", "Missing", "icon", cb("m"));
        Frames(10);
        // Asking the missing atlas again still answers nil.
        tp.GetSprite("ShopPanel", "Missing", "icon", cb("n"));
        Frames(10);
        Assert.Equal("a=icon (UnityEngine.Sprite) b=star (UnityEngine.Sprite) c=nil m=nil n=nil", lua.CallFunction("Got")[0]);
        // The atlas prefab was instantiated into the scene as a GameObject named CommonAtlas.
        Assert.NotNull(GameObject.Find("CommonAtlas"));

        tp.DelRefrence("LoginPanel");
        // ShopPanel still uses the atlas, so its bundle stays loaded.
        Assert.NotNull(ResourceManager.GetInstance().GetLoadedAssetBundle("commonatlas"));
        tp.DelRefrence("ShopPanel");
        Assert.Null(ResourceManager.GetInstance().GetLoadedAssetBundle("commonatlas"));
        // Releasing the last panel unloads the atlas bundle and its dependency, and destroys the
        // scene object.
        Assert.Null(ResourceManager.GetInstance().GetLoadedAssetBundle("common"));
        Assert.Null(GameObject.Find("CommonAtlas"));
    }

    [Fact]
    public void LuaSetsAndLooksUpSpriteDataSprites()
    {
        Common();
        AssetBundle common = AssetBundle.LoadFromFile(Path.Combine(dir, "common.unity3d"));
        LuaManager lua = StartLua(@"function Main() end
            function Use(sd, a, b)
                sd.SetSP = {a, b}
                local first = tostring(sd:GetSprite('star'))
                sd.sprites = {b}
                return first, sd:GetSprite('none'), tostring(sd:GetSprite('star'))
            end");
        SpriteData data = new GameObject("Atlas").AddComponent<SpriteData>();
        object[] r = lua.CallFunction("Use", data, common.LoadAsset<Sprite>("icon"), common.LoadAsset<Sprite>("star"));
        // The third lookup still finds star, because b, the only sprite left after the
        // reassignment, is star.
        Assert.Equal(new object[] { "star (UnityEngine.Sprite)", null, "star (UnityEngine.Sprite)" }, r);
    }

    string WriteLua(string file, string text)
    {
        // The file goes into dir/Lua and only the bare name is returned, which DoFile is given as
        // is.
        File.WriteAllText(Path.Combine(dir, "Lua", file), text);
        return file;
    }
}

public class LuaBundleTests : BundleTest
{
    [Fact]
    public void DestroyedPanelUnloadsItsBundleAndRequireReadsAddedLuaBundles()
    {
        Bundle("login.unity3d", ("LoginPanel.prefab", "{\"components\":[{\"type\":\"LuaBehaviour\"}]}"));
        Manifest(("login.unity3d", new string[0]));
        Directory.CreateDirectory(Path.Combine(dir, "lua"));
        Bundle("lua/lua_logic.unity3d", ("Game.lua", "return { answer = 42 }"));
        LuaManager lua = StartLua(@"
            function Main()
                local rm = ResourceManager.GetInstance()
                rm:Initialize('Android', function() rm:LoadPrefab('login.unity3d', 'LoginPanel', function(objs) panel = objs[0] end) end)
            end
            function Panel() return panel end
            function Answer() return require('Logic.Game').answer end", 20);
        // The instance is renamed LoginPanel before it is destroyed.
        GameObject go = Object.Instantiate((GameObject)lua.CallFunction("Panel")[0]);
        go.name = "LoginPanel";
        Assert.NotNull(ResourceManager.GetInstance().GetLoadedAssetBundle("login"));
        Object.Destroy(go);
        Frames(1);
        // One frame after the instance is destroyed, the login bundle is no longer loaded.
        Assert.Null(ResourceManager.GetInstance().GetLoadedAssetBundle("login"));

        LuaLoader loader = (LuaLoader)LuaFileUtils.Instance;
        loader.beZip = true;
        loader.AddBundle("lua/lua_missing.unity3d");
        loader.AddBundle("lua/lua_logic.unity3d");
        // A lua bundle whose file does not exist is added first, and the module is still found in
        // the logic bundle.
        Assert.Equal(42.0, lua.CallFunction("Answer")[0]);
    }
}
