/*
 * Xunit tests that fix the observable behaviour of the game's core helpers: byte-order swaps, a
 * two-level dictionary, keyed event handlers, frame-stepped coroutine tasks, 4-way grid path
 * finding and a numbered record writer. ConverterTests and MultiKeyDictionaryTests use no engine
 * state. EventManagerTests and CoroutineTaskTests call StartGame from the EngineTest base and
 * advance time with Frames. PathFindingTests and TextWriteTests derive from that base but do not
 * call StartGame; TextWriteTests writes under the base's dir folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ConverterTests
{
    [Fact]
    public void SwapsToBigEndianAndBack()
    {
        // The expected values below hold only on a little-endian host, where GetBigEndian reverses
        // the bytes, so this assumption is checked first.
        Assert.True(BitConverter.IsLittleEndian);
        Assert.Equal(0x44332211, Converter.GetBigEndian(0x11223344));
        // A negative input: the bytes 80 00 00 01 reverse to 01 00 00 80, so the high bit must
        // move to the low byte without sign extension.
        Assert.Equal(0x01000080, Converter.GetBigEndian(unchecked((int)0x80000001)));
        Assert.Equal((ushort)0x3412, Converter.GetBigEndian((ushort)0x1234));
        Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
        // Swapping twice must give back the input, checked on a negative long whose bytes are all
        // FF except the last.
        Assert.Equal(-2L, Converter.GetBigEndian(Converter.GetBigEndian(-2L)));
        // On a little-endian host GetLittleEndian returns the value unchanged.
        Assert.Equal(0x11223344, Converter.GetLittleEndian(0x11223344));

        // For a double the expected result is its native bytes reversed, so GetBigEndian(1.5) must
        // return a double whose raw bytes are in that order, not a numerically converted value.
        byte[] bytes = BitConverter.GetBytes(1.5);
        Array.Reverse(bytes);
        Assert.Equal(bytes, BitConverter.GetBytes(Converter.GetBigEndian(1.5)));
    }
}

public class MultiKeyDictionaryTests
{
    [Fact]
    public void IndexerAddsInnerDictionaryButContainsKeyDoesNot()
    {
        var d = new MultiKeyDictionary<string, int, string>();
        // ContainsKey only looks: both overloads are false on an empty dictionary and add nothing.
        Assert.False(d.ContainsKey("a", 1));
        Assert.False(d.ContainsKey("a"));
        // Reading d["a"] creates the inner dictionary on demand, so the assignment needs no prior
        // Add.
        d["a"][1] = "x";
        Assert.True(d.ContainsKey("a", 1));
        Assert.False(d.ContainsKey("a", 2));
        // Even reading an unknown outer key adds an empty inner dictionary, which ContainsKey("b")
        // then sees, so probing with the indexer grows the dictionary.
        Assert.Empty(d["b"]);
        Assert.True(d.ContainsKey("b"));
    }
}

public class EventManagerTests : EngineTest
{
    [Fact]
    public void HandlersRunInOrderUntilRemoved()
    {
        StartGame();
        EventManager events = EventManager.GetInstance();
        Assert.Same(GameObject.Find("GameManager"), events.gameObject);

        var log = new List<string>();
        int first = events.RegistEvent("k", p => log.Add("a" + p));
        int second = events.RegistEvent("k", p => log.Add("b" + p));
        events.RegistEvent("other", p => log.Add("o" + p));
        // Registrations get consecutive ids, which RemoveEvent takes.
        Assert.Equal(first + 1, second);

        events.BrocastEvent("k", "1");
        events.RemoveEvent(first);
        events.BrocastEvent("k", "2");
        // Handlers of a key run in registration order, removing one id leaves the other handler on
        // the key, and the "other" key never fires.
        Assert.Equal(new[] { "a1", "b1", "b2" }, log);

        int once = 0;
        // once is captured by the lambda and is set before the first broadcast. The handler
        // removes itself while BrocastEvent runs; the expected log shows the next handler still
        // runs in that broadcast and the removed one never runs again.
        once = events.RegistEvent("s", p => { log.Add("once"); events.RemoveEvent(once); });
        events.RegistEvent("s", p => log.Add("next"));
        events.BrocastEvent("s", "");
        events.BrocastEvent("s", "");
        Assert.Equal(new[] { "a1", "b1", "b2", "once", "next", "next" }, log);
    }
}

public class CoroutineTaskTests : EngineTest
{
    /// <summary>
    /// Shared by Count and the assertions; xunit builds a new test instance per test, so it starts
    /// empty each time.
    /// </summary>
    private readonly List<int> steps = new List<int>();

    /// <summary>
    /// Records 1 to 10, one value per resume, so the list length counts how many times the task
    /// advanced.
    /// </summary>
    private IEnumerator Count()
    {
        for (int i = 1; i <= 10; i++)
        {
            steps.Add(i);
            yield return null;
        }
    }

    [Fact]
    public void StepsOncePerFramePausesResumesAndStops()
    {
        StartGame();
        CoroutineTask task = CoroutineTask.StartCoroutine(Count());
        // Starting does not run the first step at once: nothing is recorded until a frame passes.
        Assert.Empty(steps);
        Frames(2);
        Assert.Equal(new[] { 1, 2 }, steps);

        task.SetPauseStatus(true);
        Frames(3);
        // While paused, frames pass without stepping, and resuming continues with 3 rather than
        // restarting.
        Assert.Equal(new[] { 1, 2 }, steps);
        task.SetPauseStatus(false);
        Frames(1);
        Assert.Equal(new[] { 1, 2, 3 }, steps);

        task.Stop();
        Frames(2);
        Assert.Equal(3, steps.Count);
        // Stop halts stepping and IsRunning reports false.
        Assert.False(task.IsRunning());

        task.Start();
        Frames(2);
        task.Stop();
        task.Start();
        Frames(2);
        // Start after Stop resumes the same enumerator: two frames add 4 and 5, the Stop/Start
        // pair loses nothing, and two more add 6 and 7.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, steps);
    }

    [Fact]
    public void WaitForFramesRunsAfterTheFramesOrAtOnce()
    {
        StartGame();
        int calls = 0;
        CoroutineTask.WaitForFrames(() => calls++, 2);
        // With a count of 2 the action has not run after one frame and runs by the end of the
        // second.
        Frames(1);
        Assert.Equal(0, calls);
        Frames(1);
        Assert.Equal(1, calls);

        // A count of 0 runs the action inside the call, before any frame.
        CoroutineTask.WaitForFrames(() => calls++, 0);
        Assert.Equal(2, calls);

        // Stopping the returned task before its frames pass cancels the action entirely.
        CoroutineTask.WaitForFrames(() => calls++, 2).Stop();
        Frames(3);
        Assert.Equal(2, calls);
    }
}

public class PathFindingTests : EngineTest
{
    /// <summary>
    /// Builds the open-cell list for x in [0, w) and y in [0, h), keeping cells where open is true;
    /// find4 gets only this list, and the tests expect every path cell to be in it.
    /// </summary>
    private static List<Vector2> Grid(int w, int h, Func<int, int, bool> open)
    {
        var map = new List<Vector2>();
        for (int x = 0; x < w; x++)
            for (int y = 0; y < h; y++)
                if (open(x, y)) map.Add(new Vector2(x, y));
        return map;
    }

    [Fact]
    public void Find4GoesAroundAWall()
    {
        PathFinding finder = new GameObject().AddComponent<PathFinding>();
        // Column x = 2 is closed except at y = 4, so the only way from (0,0) to (4,0) passes
        // through (2,4).
        List<Vector2> map = Grid(5, 5, (x, y) => x != 2 || y == 4);
        List<Vector2> path = finder.find4(new Vector2(0, 0), new Vector2(4, 0), map);

        Assert.Equal(new Vector2(0, 0), path[0]);
        Assert.Equal(new Vector2(4, 0), path[path.Count - 1]);
        Assert.Contains(new Vector2(2, 4), path);
        // Every step stays on the map and is exactly one unit, so moves are 4-directional, never
        // diagonal.
        for (int i = 1; i < path.Count; i++)
        {
            Assert.Contains(path[i], map);
            Assert.Equal(1f, Vector2.Distance(path[i - 1], path[i]), 3);
        }

        // Expanding the highest f, or a squared-distance h, takes a longer way through this maze.
        string[] rows = { "..#...", "...#.#", "..#...", ".##.#.", "......" };
        // rows[y][x] reads one string per y. The route from (0,0) to (5,4) needs at least 4 + 5 =
        // 9 moves, and the expected 10 cells, both ends included, are exactly those 9 moves.
        Assert.Equal(10, finder.find4(new Vector2(0, 0), new Vector2(5, 4), Grid(6, 5, (x, y) => rows[y][x] == '.')).Count);
    }

    [Fact]
    public void Find4GivesNoPathOrTheSameCell()
    {
        PathFinding finder = new GameObject().AddComponent<PathFinding>();
        List<Vector2> walled = Grid(5, 5, (x, y) => x != 2);
        // With column 2 fully closed there is no route, and find4 returns an empty list rather
        // than null.
        Assert.Empty(finder.find4(new Vector2(0, 0), new Vector2(4, 0), walled));
        // Start equal to goal gives a one-cell path holding only that cell.
        Assert.Equal(new[] { new Vector2(1, 1) }, finder.find4(new Vector2(1, 1), new Vector2(1, 1), walled));
    }

    [Fact]
    public void Find4InLuaUsesTheMapsDataString()
    {
        PathFinding finder = new GameObject().AddComponent<PathFinding>();
        finder.SetLuaMapsData("0,0|1,0|2,0|2,1");
        // The map arrives as x,y cells joined by |, and find4InLua returns the path in that same
        // format from start to end: 0,0 to 1,0 to 2,0 to 2,1.
        Assert.Equal("0,0|1,0|2,0|2,1", finder.find4InLua(new Vector2(0, 0), new Vector2(2, 1)));
    }
}

public class TextWriteTests : EngineTest
{
    [Fact]
    public void NumbersAfterTodaysHighestFile()
    {
        // The day stamp uses the local date, so the file names follow the machine clock.
        string day = DateTime.Now.ToString("yyyyMMdd");
        string outDir = dir + "/rec/";
        Directory.CreateDirectory(outDir);
        File.WriteAllText(outDir + "re_" + day + "_1.jy", "");
        File.WriteAllText(outDir + "re_" + day + "_4.jy", "");
        // Today already has numbers 1 and 4 and another day has 9; the new file must take 5, one
        // past today's highest, ignoring the gap and other days.
        File.WriteAllText(outDir + "re_19990101_9.jy", "");

        var writer = new TextWrite(outDir);
        writer.Write("line");
        // Writing an empty string adds nothing, not even a line break, as the expected content
        // shows.
        writer.Write("");
        writer.Close();
        Assert.Equal("line" + Environment.NewLine, File.ReadAllText(outDir + "re_" + day + "_5.jy"));

        // A path that uses an existing file as a folder makes the constructor throw an
        // IOException.
        Assert.ThrowsAny<IOException>(() => new TextWrite(outDir + "re_" + day + "_5.jy/"));
    }
}
