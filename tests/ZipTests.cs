/*
 * Tests ZipTool's packing, unpacking, lookup and damage checks through Lua, on a source tree with
 * three files and an empty directory. Each Lua helper collects the progress and completion
 * callbacks, then returns the last progress value and the counts. The last test corrupts a packed
 * archive by hand and expects both HasDamage and UnpackAll to report it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

public class ZipToolTests : EngineTest
{
    /// <summary>
    /// Parts sets ZipTool.IsKeepPath to false for the flat unpacks and then back to true before the
    /// lookups. The last value comes from a pcall of an unpack of a missing file, so it returns
    /// false and the error message.
    /// </summary>
    const string Lua = @"function Main() end
        function Pack(dir, zip)
            local p = {}
            ZipTool.PackDirectory(dir, zip, function(x) p[#p + 1] = x end)
            return p[#p], #p
        end
        function UnpackAll(zip, out)
            local p, done = {}, {}
            ZipTool.UnpackAll(zip, out, function(x) p[#p + 1] = x end, function(ok, msg) done[#done + 1] = {ok, msg} end)
            return p[#p], #done, done[1][1], done[1][2]
        end
        function Parts(zip, out)
            ZipTool.UnpackFile(zip, 'sub/b.bin', out .. '/kept')
            ZipTool.UnpackDirectory(zip, 'sub', out .. '/keptdir')
            ZipTool.IsKeepPath = false
            ZipTool.UnpackFile(zip, 'sub/b.bin', out .. '/flat')
            ZipTool.UnpackDirectory(zip, 'sub', out .. '/flatdir')
            ZipTool.IsKeepPath = true
            return ZipTool.IsExistFileInZip(zip, 'sub/deep/c.txt'), ZipTool.IsExistFileInZip(zip, 'nope.txt'),
                ZipTool.IsExistFileInZip(out .. '/none.zip', 'a.txt'), pcall(ZipTool.UnpackFile, zip, 'nope.txt', out)
        end
        function Damage(zip) return ZipTool.HasDamage(zip, nil, nil) end";

    string MakeSource()
    {
        // The directory is created three levels deep, and Parent.Parent walks back up to src.
        string src = Directory.CreateDirectory(dir + "/src/sub/deep").Parent.Parent.FullName;
        File.WriteAllText(src + "/a.txt", string.Concat(Enumerable.Repeat("hello zip ", 200)));
        File.WriteAllBytes(src + "/sub/b.bin", Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray());
        File.WriteAllText(src + "/sub/deep/c.txt", "deep");
        Directory.CreateDirectory(src + "/empty");
        return src;
    }

    [Fact]
    public void LuaPacksADirectoryAndUnpacksItAll()
    {
        string src = MakeSource();
        LuaManager lua = StartLua(Lua);

        object[] packed = lua.CallFunction("Pack", src, dir + "/out/game.zip");
        // The last progress reported is 1, and there are four progress calls in all.
        Assert.Equal(1.0, Convert.ToDouble(packed[0]));
        Assert.Equal(4.0, Convert.ToDouble(packed[1]));
        object[] r = lua.CallFunction("UnpackAll", dir + "/out/game.zip", dir + "/copy");
        Assert.Equal(1.0, Convert.ToDouble(r[0]));
        // UnpackAll reports completion exactly once, and true means it succeeded.
        Assert.Equal(1.0, Convert.ToDouble(r[1]));
        Assert.Equal(true, r[2]);

        foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            Assert.Equal(File.ReadAllBytes(f), File.ReadAllBytes(dir + "/copy/" + Path.GetRelativePath(src, f)));
        // Exactly three files come out, and the empty directory is recreated too.
        Assert.Equal(3, Directory.GetFiles(dir + "/copy", "*", SearchOption.AllDirectories).Length);
        Assert.True(Directory.Exists(dir + "/copy/empty"));
    }

    [Fact]
    public void UnpacksOneFileOrDirectoryWithOrWithoutItsPath()
    {
        LuaManager lua = StartLua(Lua);
        lua.CallFunction("Pack", MakeSource(), dir + "/game.zip");

        object[] r = lua.CallFunction("Parts", dir + "/game.zip", dir + "/o");
        // Checked against missing entries, a missing archive and the failed pcall.
        Assert.Equal(new object[] { true, false, false, false }, r.Take(4));
        Assert.Contains("nope.txt", (string)r[4]);
        // With the path kept, one file ends up under its full entry path.
        Assert.True(File.Exists(dir + "/o/kept/sub/b.bin"));
        Assert.True(File.Exists(dir + "/o/keptdir/sub/deep/c.txt"));
        Assert.True(File.Exists(dir + "/o/flat/b.bin"));
        // A flat directory unpack drops the leading sub/ but keeps deeper folders such as deep/.
        Assert.Equal("deep", File.ReadAllText(dir + "/o/flatdir/deep/c.txt"));
        Assert.Equal(3000, new FileInfo(dir + "/o/flatdir/b.bin").Length);
        Assert.False(File.Exists(dir + "/o/keptdir/a.txt"));
        Assert.Single(Directory.GetFiles(dir + "/o/kept", "*", SearchOption.AllDirectories));
    }

    [Fact]
    public void DamagedZipsAreFoundAndUnpackReportsTheFailure()
    {
        LuaManager lua = StartLua(Lua);
        lua.CallFunction("Pack", MakeSource(), dir + "/good.zip");
        // A sound archive gives false and an empty message.
        Assert.Equal(new object[] { false, "" }, lua.CallFunction("Damage", dir + "/good.zip"));

        // Spoils a.txt's CRC in its local and its central header; the data still inflates.
        byte[] zip = File.ReadAllBytes(dir + "/good.zip");
        // ASCII decoding maps each byte to one character, so string indexes equal byte offsets in
        // the file.
        string text = Encoding.ASCII.GetString(zip);
        // The first a.txt is the name in the local header, which follows 30 fixed bytes; its
        // CRC-32 is at offset 14.
        zip[text.IndexOf("a.txt", StringComparison.Ordinal) - 30 + 14] ^= 0xFF;
        // The last a.txt is the name in the central directory header, which follows 46 fixed
        // bytes; its CRC-32 is at offset 16.
        zip[text.LastIndexOf("a.txt", StringComparison.Ordinal) - 46 + 16] ^= 0xFF;
        File.WriteAllBytes(dir + "/bad.zip", zip);
        File.WriteAllText(dir + "/text.zip", "not a zip");

        object[] bad = lua.CallFunction("Damage", dir + "/bad.zip");
        Assert.Equal(true, bad[0]);
        Assert.NotEqual("", bad[1]);
        // A file that is not a zip at all also counts as damaged.
        Assert.Equal(true, lua.CallFunction("Damage", dir + "/text.zip")[0]);
        object[] r = lua.CallFunction("UnpackAll", dir + "/bad.zip", dir + "/copy");
        Assert.Equal(1.0, Convert.ToDouble(r[1]));
        Assert.Equal(false, r[2]);
        // On the corrupted archive, UnpackAll still reports completion once, but with false and a
        // message naming a.txt.
        Assert.Contains("a.txt", (string)r[3]);
    }
}
