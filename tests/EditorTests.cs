using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The map editor scene as its components find it: Canvas/Game1/Scroll View/Viewport/Content holds
/// CreateMapPath and CreateBuilding over the cell template "temp" and the part preview "temp2";
/// Canvas/Game2 holds the parts panel; the main camera maps world to screen pixels one to one.
/// </summary>
public abstract class EditorSceneTest : UITest
{
    protected GameObject content, temp2, game2;
    protected Transform actorParent;
    protected ScrollRect scroll;
    protected CreateMapPath map;
    protected CreateBuilding building;

    protected void BuildEditorScene(ProType mode)
    {
        var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        cam.orthographicSize = Screen.height / 2f;
        cam.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
        Directory.CreateDirectory(dir + "/Res/SpineAnimation");
        Directory.CreateDirectory(dir + "/Lua/MoveConfig");

        var game1 = Ui("Game1", canvas, 640, 360, 1280, 720);
        scroll = Ui("Scroll View", game1, 640, 360, 1280, 720, typeof(ScrollRect)).GetComponent<ScrollRect>();
        var port = Ui("Viewport", scroll, 640, 360, 1280, 720);
        content = Ui("Content", port, 640, 360, 200, 200);
        actorParent = Ui("ActorParent", content, 640, 360, 0, 0).transform;
        var temp = Ui("temp", port, 640, 360, 10, 10, typeof(Image));
        Ui("Text", temp, 640, 360, 50, 20, typeof(Text));
        temp.SetActive(false);
        temp2 = Ui("temp2", port, -500, -500, 360, 200, typeof(Image));
        Ui("Text", temp2, -500, -500, 50, 20, typeof(Text));

        game2 = Ui("Game2", canvas, 640, 360, 1280, 720);
        Ui("Content", Ui("Viewport", Ui("partScroll", game2, 640, 360, 0, 0), 640, 360, 0, 0), 640, 360, 0, 0);
        Ui("searchStr", game2, 1200, 700, 100, 20, typeof(InputField));
        Ui("Loop", game2, 1200, 650, 40, 40, typeof(Image), typeof(Toggle));
        Ui("Foreground", game2, 1200, 600, 40, 40, typeof(Image), typeof(Toggle));
        Ui("timeMin", game2, 1200, 550, 100, 20, typeof(InputField));
        Ui("timeMax", game2, 1200, 520, 100, 20, typeof(InputField));
        foreach (string layer in new[] { "onBack", "node", "onForeground" })
            Ui(layer, game2, 640, 360, 0, 0);

        map = content.AddComponent<CreateMapPath>();
        map.scrTra = scroll.transform;
        map.temp = temp;
        building = content.AddComponent<CreateBuilding>();
        building.proType = mode;
    }

    /// <summary>A button of the scene at screen point (x, y) that calls action.</summary>
    protected void SceneButton(float x, float y, UnityEngine.Events.UnityAction action)
    {
        Ui("Button" + x + "_" + y, game2, x, y, 40, 20, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(action);
    }

    /// <summary>Clicks the IMGUI button whose rect starts at (x, y) in GUI coordinates.</summary>
    protected static void GuiClick(float x, float y) => Click(x + 5, Screen.height - y - 5);

    protected static void Drag(Vector3 from, Vector3 to)
    {
        MouseAt(from.x, from.y);
        Mouse(true);
        MouseAt((from.x + to.x) / 2, (from.y + to.y) / 2);
        MouseAt(to.x, to.y);
        Mouse(false);
    }
}

public class CreateMapPathTests : EditorSceneTest
{
    static readonly Color Red = new Color(255, 0, 0, 0.5f), Green = new Color(0, 255, 0, 0.5f), Blue = new Color(0, 0, 255, 0.5f);

    public CreateMapPathTests()
    {
        BuildEditorScene(ProType.CanNotMove);
        Engine.Frame();
        GuiClick(10, 10); // init
    }

    GameObject Cell(int x, int y) => actorParent.Find(x + "," + y).gameObject;
    Color ColorOf(int x, int y) => Cell(x, y).GetComponent<Image>().color;
    void ClickCell(int x, int y) => Click(Cell(x, y).transform.position.x, Cell(x, y).transform.position.y);

    [Fact]
    public void MarksCellsExportsTheTableReadsItBackAndFindsAPathOverMarkedCells()
    {
        // A 200 x 200 map: ten columns of five cells on the diamond lattice.
        Assert.Equal(50, actorParent.childCount);
        Assert.Equal(new Vector3(36, -50, 0), Cell(1, 0).transform.localPosition);
        Assert.Equal("1_0", Cell(1, 0).transform.Find("Text").GetComponent<Text>().text);
        Assert.Equal(Red, ColorOf(1, 0));

        foreach (var (x, y) in new[] { (0, 0), (0, 1), (1, 1), (2, 1), (2, 0) })
            ClickCell(x, y);
        Assert.Equal(Green, ColorOf(2, 1));
        GuiClick(10, 100); // 导出可移动
        Assert.Equal("local AllCanMovePoint = {\n\t[\"0,0\"]=\"0,0\",\n\t[\"0,1\"]=\"36,50\",\n\t[\"1,1\"]=\"72,0\",\n\t[\"2,1\"]=\"108,-50\",\n\t[\"2,0\"]=\"72,-100\",\n}\nreturn AllCanMovePoint",
            File.ReadAllText(dir + "/AllCanMovePoint.lua"));
        Assert.True(map.isExportSuccess);

        // Clicking a marked cell clears it; reading the table marks the written cells again.
        ClickCell(0, 1);
        Assert.Equal(Red, ColorOf(0, 1));
        GuiClick(10, 160); // 读取可移动
        Assert.Equal(50, actorParent.childCount);
        Assert.Equal(Green, ColorOf(0, 1));
        Assert.Equal(Red, ColorOf(1, 0));

        // In find mode a start and an end click colour the path, which goes round unmarked (1,0).
        map.findMode = true;
        ClickCell(0, 0);
        ClickCell(2, 0);
        var blue = new List<string>();
        foreach (Transform c in actorParent)
            if (c.GetComponent<Image>().color == Blue) blue.Add(c.name);
        Assert.Equal(new[] { "0,0", "0,1", "1,1", "2,0", "2,1" }, blue.OrderBy(n => n));
        Assert.Equal("", map.startPos + map.endPos);
    }

    [Fact]
    public void UnreachableEndGateAndMarketTablesMissingFilePanZoomAndOtherModes()
    {
        ClickCell(0, 0);
        ClickCell(1, 0);
        map.findMode = true;
        ClickCell(0, 0);
        ClickCell(3, 0);
        Assert.DoesNotContain(actorParent.Cast<Transform>(), c => c.GetComponent<Image>().color == Blue);
        map.findMode = false;

        GuiClick(10, 250); // 导出出入点
        GuiClick(10, 390); // 导出市场区域
        Assert.Equal("local GatePoint = {\n\t[\"0,0\"]=\"0,0\",\n\t[\"1,0\"]=\"36,-50\",\n}\nreturn GatePoint", File.ReadAllText(dir + "/GatePoint.lua"));
        Assert.StartsWith("local MarketPoint = {\n\t[\"0,0\"]", File.ReadAllText(dir + "/MarketPoint.lua"));

        // No walkable table yet: the marks stay.
        GuiClick(10, 160);
        Assert.Equal(Green, ColorOf(1, 0));

        // The right button drags the map; the wheel zooms it.
        MouseAt(300, 300);
        Input.SetMouseButton(1, true);
        Engine.Frame();
        MouseAt(320, 290);
        Input.SetMouseButton(1, false);
        Assert.Equal(new Vector3(20, -10, 0), scroll.transform.localPosition);
        Input.mouseScrollDelta = new Vector2(0, 1);
        Engine.Frame();
        Assert.Equal(1.05f, scroll.transform.localScale.x, 3);

        // The panel belongs to the path mode only.
        building.proType = ProType.地标;
        GuiClick(10, 10);
        Assert.Equal(Green, ColorOf(1, 0));
    }
}
