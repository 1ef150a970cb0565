/*
 * UI tests of the map-path, building and island placement editors, driven as a user would drive
 * them, with clicks, drags, keys and the wheel between engine frames. EditorSceneTest builds the
 * named scene tree and puts CreateMapPath and CreateBuilding on its Content. IslandPlaceEditTests
 * builds its own smaller scene around IslandPlaceEdit. Each test compares the Lua tables the
 * editors write under dir with exact expected text, then reads them back, so export and import are
 * checked as a round trip.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The map editor scene as its components find it: Canvas/Game1/Scroll View/Viewport/Content holds
/// CreateMapPath and CreateBuilding over the cell template "temp" and the part preview "temp2";
/// Canvas/Game2 holds the parts panel; the main camera maps world to screen pixels one to one.
/// </summary>
public abstract class EditorSceneTest : UITest
{
    /// <summary>
    /// content carries both editor components and ActorParent; game2 is the panel parent that
    /// SceneButton adds buttons to.
    /// </summary>
    protected GameObject content, temp2, game2;
    protected Transform actorParent;
    protected ScrollRect scroll;
    protected CreateMapPath map;
    protected CreateBuilding building;

    protected void BuildEditorScene(ProType mode)
    {
        // Setting orthographicSize to half the screen height and centring the camera on the screen
        // makes one world unit one pixel: for a 1280 x 720 screen, size 360 at (640, 360).
        var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        cam.orthographicSize = Screen.height / 2f;
        cam.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
        // The building test adds skeleton folders under Res/SpineAnimation and expects
        // BuildingParts.lua under Lua/MoveConfig.
        Directory.CreateDirectory(dir + "/Res/SpineAnimation");
        Directory.CreateDirectory(dir + "/Lua/MoveConfig");

        var game1 = Ui("Game1", canvas, 640, 360, 1280, 720);
        scroll = Ui("Scroll View", game1, 640, 360, 1280, 720, typeof(ScrollRect)).GetComponent<ScrollRect>();
        var port = Ui("Viewport", scroll, 640, 360, 1280, 720);
        content = Ui("Content", port, 640, 360, 200, 200);
        actorParent = Ui("ActorParent", content, 640, 360, 0, 0).transform;
        var temp = Ui("temp", port, 640, 360, 10, 10, typeof(Image));
        Ui("Text", temp, 640, 360, 50, 20, typeof(Text));
        // The cell template stays inactive; the cells found later under ActorParent carry its Text
        // child.
        temp.SetActive(false);
        // The part preview is placed off screen, away from every point the tests click.
        temp2 = Ui("temp2", port, -500, -500, 360, 200, typeof(Image));
        Ui("Text", temp2, -500, -500, 50, 20, typeof(Text));

        game2 = Ui("Game2", canvas, 640, 360, 1280, 720);
        // The parts list is at Canvas/Game2/partScroll/Viewport/Content, the path the search test
        // looks up.
        Ui("Content", Ui("Viewport", Ui("partScroll", game2, 640, 360, 0, 0), 640, 360, 0, 0), 640, 360, 0, 0);
        Ui("searchStr", game2, 1200, 700, 100, 20, typeof(InputField));
        Ui("Loop", game2, 1200, 650, 40, 40, typeof(Image), typeof(Toggle));
        Ui("Foreground", game2, 1200, 600, 40, 40, typeof(Image), typeof(Toggle));
        Ui("timeMin", game2, 1200, 550, 100, 20, typeof(InputField));
        Ui("timeMax", game2, 1200, 520, 100, 20, typeof(InputField));
        // The building test finds the shown building under node and parts under onForeground or
        // onBack.
        foreach (string layer in new[] { "onBack", "node", "onForeground" })
            Ui(layer, game2, 640, 360, 0, 0);

        map = content.AddComponent<CreateMapPath>();
        // scrTra is the transform that the right-button drag moves and the wheel scales.
        map.scrTra = scroll.transform;
        map.temp = temp;
        building = content.AddComponent<CreateBuilding>();
        // proType selects the editor mode; the map's IMGUI panel is tested to respond only in the
        // path mode.
        building.proType = mode;
    }

    /// <summary>A button of the scene at screen point (x, y) that calls action.</summary>
    protected void SceneButton(float x, float y, UnityEngine.Events.UnityAction action)
    {
        // The point is part of the name, so several buttons on game2 stay distinct; a Click at
        // exactly (x, y) presses this button.
        Ui("Button" + x + "_" + y, game2, x, y, 40, 20, typeof(Image), typeof(Button)).GetComponent<Button>().onClick.AddListener(action);
    }

    /// <summary>Clicks the IMGUI button whose rect starts at (x, y) in GUI coordinates.</summary>
    protected static void GuiClick(float x, float y) => Click(x + 5, Screen.height - y - 5);

    protected static void Drag(Vector3 from, Vector3 to)
    {
        // The midpoint gives one pointer position between press and release, so the drag is seen
        // moving more than once.
        MouseAt(from.x, from.y);
        Mouse(true);
        MouseAt((from.x + to.x) / 2, (from.y + to.y) / 2);
        MouseAt(to.x, to.y);
        Mouse(false);
    }
}

public class CreateMapPathTests : EditorSceneTest
{
    /// <summary>
    /// The cell colours the map uses: red for unmarked, green for marked, blue for a found path;
    /// channels are 255, not 1, and alpha is 0.5.
    /// </summary>
    static readonly Color Red = new Color(255, 0, 0, 0.5f), Green = new Color(0, 255, 0, 0.5f), Blue = new Color(0, 0, 255, 0.5f);

    public CreateMapPathTests()
    {
        // Each test gets a new editor: one frame, then the init button builds the cell grid before
        // any cell is looked up.
        BuildEditorScene(ProType.CanNotMove);
        Engine.Frame();
        GuiClick(10, 10); // init
    }

    /// <summary>
    /// Cells are named "x,y" under ActorParent, while their label text reads "x_y".
    /// </summary>
    GameObject Cell(int x, int y) => actorParent.Find(x + "," + y).gameObject;
    Color ColorOf(int x, int y) => Cell(x, y).GetComponent<Image>().color;
    /// <summary>
    /// The cell's world position is also its screen position under the one-to-one camera.
    /// </summary>
    void ClickCell(int x, int y) => Click(Cell(x, y).transform.position.x, Cell(x, y).transform.position.y);

    [Fact]
    public void MarksCellsExportsTheTableReadsItBackAndFindsAPathOverMarkedCells()
    {
        // A 200 x 200 map: ten columns of five cells on the diamond lattice.
        Assert.Equal(50, actorParent.childCount);
        // Local position is (36·(x+y), 50·(y−x)): (1,0) gives (36, -50) and (2,1) gives (108,
        // -50), as the exported table confirms.
        Assert.Equal(new Vector3(36, -50, 0), Cell(1, 0).transform.localPosition);
        Assert.Equal("1_0", Cell(1, 0).transform.Find("Text").GetComponent<Text>().text);
        Assert.Equal(Red, ColorOf(1, 0));

        // These five cells form the route 0,0, 0,1, 1,1, 2,1, 2,0 that find mode follows later.
        foreach (var (x, y) in new[] { (0, 0), (0, 1), (1, 1), (2, 1), (2, 0) })
            ClickCell(x, y);
        Assert.Equal(Green, ColorOf(2, 1));
        GuiClick(10, 100); // 导出可移动
        // Each marked cell becomes one line, its "x,y" key mapped to its local position as
        // "px,py", in the order clicked, with tab indents and \n line ends.
        Assert.Equal("local AllCanMovePoint = {\n\t[\"0,0\"]=\"0,0\",\n\t[\"0,1\"]=\"36,50\",\n\t[\"1,1\"]=\"72,0\",\n\t[\"2,1\"]=\"108,-50\",\n\t[\"2,0\"]=\"72,-100\",\n}\nreturn AllCanMovePoint",
            File.ReadAllText(dir + "/AllCanMovePoint.lua"));
        Assert.True(map.isExportSuccess);

        // Clicking a marked cell clears it; reading the table marks the written cells again.
        ClickCell(0, 1);
        Assert.Equal(Red, ColorOf(0, 1));
        GuiClick(10, 160); // 读取可移动
        // Reading does not rebuild the grid (still 50 children); it marks the table's cells green,
        // and (1,0), not in the table, stays red.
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
        // Sorted by name, the blue cells are all five marked cells, and startPos and endPos are
        // both empty once the path is drawn.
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
        // Only (0,0) and (1,0) are marked, so (3,0) cannot be reached and no cell turns blue.
        Assert.DoesNotContain(actorParent.Cast<Transform>(), c => c.GetComponent<Image>().color == Blue);
        map.findMode = false;

        GuiClick(10, 250); // 导出出入点
        GuiClick(10, 390); // 导出市场区域
        // Gate and market exports write the same marked cells and positions under their own table
        // names.
        Assert.Equal("local GatePoint = {\n\t[\"0,0\"]=\"0,0\",\n\t[\"1,0\"]=\"36,-50\",\n}\nreturn GatePoint", File.ReadAllText(dir + "/GatePoint.lua"));
        Assert.StartsWith("local MarketPoint = {\n\t[\"0,0\"]", File.ReadAllText(dir + "/MarketPoint.lua"));

        // No walkable table yet: the marks stay.
        GuiClick(10, 160);
        Assert.Equal(Green, ColorOf(1, 0));

        // The right button drags the map; the wheel zooms it.
        MouseAt(300, 300);
        Mouse(true, 1);
        MouseAt(320, 290);
        Input.SetMouseButton(1, false);
        // The map follows the pointer's motion: moving from (300, 300) to (320, 290) shifts the
        // scroll view by (20, -10).
        Assert.Equal(new Vector3(20, -10, 0), scroll.transform.localPosition);
        Input.mouseScrollDelta = new Vector2(0, 1);
        Engine.Frame();
        // A wheel delta of 1 over one frame scales the map from 1 to 1.05.
        Assert.Equal(1.05f, scroll.transform.localScale.x, 3);

        // The panel belongs to the path mode only.
        building.proType = ProType.地标;
        GuiClick(10, 10);
        // Clicking where the init button sits leaves the grid untouched, as the still-green cell
        // shows.
        Assert.Equal(Green, ColorOf(1, 0));
    }
}

public class CreateBuildingTests : EditorSceneTest
{
    /// <summary>
    /// Building 101 has icons for both eras, 102 has an empty second icon, and 103 is in neither
    /// table, which drives the later missing-id and era checks.
    /// </summary>
    void Start(ProType mode)
    {
        BuildEditorScene(mode);
        building.dictBuildingIcons = new Dictionary<string, string[]> { ["101"] = new[] { "a.png", "b.png" }, ["102"] = new[] { "c.png", "" } };
        building.dictSpecBuildingIcons = new Dictionary<string, string[]> { ["900"] = new[] { "s.png", "s.png" } };
        building.SetEraData(new[] { "1", "2" });
        building.partBuildIDs = new string[0]; // as the scene stores the serialized array
        Engine.Frame();
    }

    [Fact]
    public void PlacesEraBuildingsDragsExportsAndImportsThem()
    {
        Start(ProType.地标);
        scroll.transform.Find("Viewport").gameObject.AddComponent<Image>(); // the map picture
        building.SetBuildingData(new[] { "101", "102", "103" });
        SceneButton(1200, 100, building.InitBuildings);
        SceneButton(1200, 130, building.ExportBuilding);
        SceneButton(1200, 160, building.ImportBuilding);
        SceneButton(1200, 190, building.ChangeMode);

        Click(1200, 100);
        Assert.Equal(new Vector3(150, -50, 0), actorParent.Find("102").localPosition);
        // InitBuildings places 101 and 102, while 103, found in no icon table, is logged as an
        // error and skipped.
        Assert.Contains("buildingID=103 is not find", Debug.errors);

        // A building follows the pointer over the map while the map does not scroll.
        MouseAt(690, 310);
        Mouse(true);
        MouseAt(700, 350);
        Assert.False(scroll.enabled);
        MouseAt(700, 400);
        Mouse(false);
        Engine.Frame();
        // The scroll view is disabled while a building is held and is enabled again after release
        // and one frame.
        Assert.True(scroll.enabled);
        Assert.Equal(new Vector2(60, 40), (Vector2)actorParent.Find("101").localPosition);

        Click(1200, 130);
        // Export writes era 1 as BuildingPoint_1, one line per placed building keyed by id, with
        // its local position.
        Assert.Equal("local BuildingPoint_1 = {\n\t[\"101\"]=\"60,40\",\n\t[\"102\"]=\"150,-50\",\n}\nreturn BuildingPoint_1", File.ReadAllText(dir + "/BuildingPoint_1.lua"));

        // Import moves the buildings on the map back to the table's places.
        Drag(new Vector3(700, 400), new Vector3(400, 200));
        Click(1200, 160);
        // Import moves buildings back without adding any: still two children, and 101 is again at
        // (60, 40) after the drag away.
        Assert.Equal(2, actorParent.childCount);
        Assert.Equal(new Vector2(60, 40), (Vector2)actorParent.Find("101").localPosition);

        // The second era shows only buildings with an icon for it, and has no table yet.
        building.eraIndex = 1;
        Click(1200, 100);
        // eraIndex 1 reads each building's second icon; 102's is the empty string, so only 101 is
        // placed.
        Assert.Equal(new[] { "101" }, actorParent.Cast<Transform>().Select(t => t.name));
        Click(1200, 160);
        Assert.Contains("未创建表格 - BuildingPoint_2", Debug.errors);

        Click(1200, 190);
        Assert.Equal(new Vector3(5000, 0, 0), Camera.main.transform.localPosition);
        // ChangeMode moves the main camera to x = 5000, and the parts scroll is no longer found.
        Assert.False(GameObject.Find("Canvas/Game2/partScroll"));
    }

    [Fact]
    public void SearchesPartsDropsOneOnTheBuildingEditsSavesExportsAndReadsItBack()
    {
        Directory.CreateDirectory(dir + "/Res/SpineAnimation/smoke");
        Directory.CreateDirectory(dir + "/Res/SpineAnimation/flag");
        File.WriteAllText(dir + "/Res/SpineAnimation/smoke/smoke.json", "{\"bones\":[{\"name\":\"root\"}],\"animations\":{\"idle\":{},\"blow\":{\"bones\":{\"root\":{\"rotate\":[{\"time\":0},{\"time\":1.5}]}}}}}");
        // smoke has animations idle and blow, where blow's rotate keys end at time 1.5; flag has
        // only wave; each folder and file is named after its skeleton.
        File.WriteAllText(dir + "/Res/SpineAnimation/flag/flag.json", "{\"bones\":[{\"name\":\"root\"}],\"animations\":{\"wave\":{}}}");
        Start(ProType.调整配件);
        Transform list = GameObject.Find("Canvas/Game2/partScroll/Viewport/Content").transform;
        // The list is moved to (100, 360), where the part drags below start.
        list.position = new Vector3(100, 360, 0);
        building.SetBuildIDsData(new[] { "101" });
        SceneButton(1200, 100, building.OnClick_Search);
        SceneButton(1200, 130, building.CreateBuildPartShow);
        SceneButton(1200, 160, building.SaveToLocal);
        SceneButton(1200, 190, building.ExportPartsLua);

        // Each animation of each exported skeleton is a part in the list; search keeps the matches.
        Assert.Equal(new[] { "flag|wave", "smoke|blow", "smoke|idle" }, list.Cast<Transform>().Select(t => t.name).OrderBy(n => n));
        GameObject.Find("Canvas/Game2/searchStr").GetComponent<InputField>().text = "Smoke|B";
        Click(1200, 100);
        // "Smoke|B" matches smoke|blow, so the search ignores letter case; the check reads only
        // the active items.
        Assert.Equal(new[] { "smoke|blow" }, list.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));

        // The building shows at 720 wide; a part dragged from the list onto it plays its animation.
        Click(1200, 130);
        Transform node = GameObject.Find("Canvas/Game2/node").transform, fore = GameObject.Find("Canvas/Game2/onForeground").transform;
        Assert.Equal("101", node.GetChild(0).name);
        Assert.Equal(new Vector3(2, 2, 2), fore.localScale);
        Drag(new Vector3(100, 360), new Vector3(640, 360));
        var part = fore.GetChild(0).GetComponent<Spine.Unity.SkeletonGraphic>();
        Assert.Equal("blow", part.AnimationState.GetCurrent(0).Animation.Name);
        // The duration comes from the last key time in the JSON, 1.5 for blow.
        Assert.Equal(1.5f, part.AnimationState.GetCurrent(0).Animation.Duration);
        var loop = GameObject.Find("Canvas/Game2/Loop").GetComponent<Toggle>();
        Assert.True(loop.isOn);
        // A new part starts looping, and timeMin is not found until looping is turned off.
        Assert.Null(GameObject.Find("Canvas/Game2/timeMin"));

        // A second one dragged off the building to nothing is removed.
        Drag(new Vector3(100, 360), new Vector3(640, 360));
        Assert.Equal(2, fore.childCount);
        Drag(new Vector3(640, 360), new Vector3(640, 700));
        // Dropping a second part adds one child to onForeground; dragging it to (640, 700), off
        // the building, removes it.
        Assert.Equal(1, fore.childCount);

        // Arrow keys and dragging place it; the toggles and times edit the selected part.
        Drag(new Vector3(640, 360), new Vector3(700, 380));
        // The exported 29.5, 10 follows from the 60 by 20 pixel drag at the layer scale of 2,
        // which gives 30 and 10, less 0.5 for this arrow press.
        Key(KeyCode.LeftArrow);
        // The Loop toggle at (1200, 650) turns looping off, which brings up timeMin and timeMax.
        Click(1200, 650);
        Assert.False(loop.isOn);
        GameObject.Find("Canvas/Game2/timeMin").GetComponent<InputField>().text = "2";
        GameObject.Find("Canvas/Game2/timeMax").GetComponent<InputField>().text = "5";
        Click(1200, 600);
        // The Foreground toggle moves the selected part from onForeground to onBack.
        Assert.Equal("onBack", part.transform.parent.name);
        Click(1200, 160);
        Click(1200, 190);
        // The row carries the building id, the animation and skeleton names, the local position
        // 29.5, 10 and the times 2 and 5.
        Assert.Equal("local BuildingParts = {\n\t{\"101\", 1, \"blow\", \"smoke\", 29.5, 10, 0, 0, 2, 5},\n}\nreturn BuildingParts", File.ReadAllText(dir + "/Lua/MoveConfig/BuildingParts.lua"));

        // A new editor reads the table back: the part returns behind the building.
        Object.DestroyImmediate(building);
        building = content.AddComponent<CreateBuilding>();
        building.proType = ProType.调整配件;
        building.dictBuildingIcons = new Dictionary<string, string[]> { ["101"] = new[] { "a.png", "b.png" } };
        building.SetEraData(new[] { "1", "2" });
        building.partBuildIDs = new string[0];
        building.SetBuildIDsData(new[] { "101" });
        Engine.Frame();
        Click(1200, 130);
        Transform back = GameObject.Find("Canvas/Game2/onBack").transform;
        Assert.Equal(0, fore.childCount);
        // The saved part comes back under onBack at its saved position, and nothing is under
        // onForeground.
        Assert.Equal(new Vector2(29.5f, 10), (Vector2)back.GetChild(0).localPosition);
    }
}

public class IslandPlaceEditTests : UITest
{
    readonly Transform islands, frame;
    readonly InputField input;
    readonly ScrollRect view;

    public IslandPlaceEditTests()
    {
        // This camera is set up as in EditorSceneTest but is not tagged MainCamera; it reaches the
        // editor through guiCamera.
        var cam = new GameObject("GuiCamera").AddComponent<Camera>();
        cam.orthographicSize = Screen.height / 2f;
        cam.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
        view = Ui("Map", canvas, 640, 360, 1280, 720, typeof(ScrollRect)).GetComponent<ScrollRect>();
        islands = Ui("Content", view, 640, 360, 1280, 720).transform;
        var temp = Ui("Island", islands, 0, 0, 10, 10, typeof(Image));
        temp.tag = "Player";
        Ui("text", Ui("name", temp, 0, 0, 10, 10), 0, 0, 40, 10, typeof(Text));
        temp.SetActive(false);
        var menu = Ui("Menu", canvas, 0, 0, 0, 0);
        for (int i = 0; i < 4; i++)
            Ui("Button" + i, menu, 50, -30 * i, 60, 20, typeof(Image), typeof(Button));
        input = Ui("Input", canvas, 640, 100, 100, 20, typeof(Image), typeof(InputField)).GetComponent<InputField>();
        input.gameObject.SetActive(false);
        var sprites = new GameObject("Sprites").AddComponent<SpriteData>();
        // The sprite names are the only ids the editor accepts; each is 40 x 30, the size an added
        // island takes.
        sprites.sprites = new[] { "12", "13" }.Select(n => { var s = Sprite.Create(new Texture2D(40, 30), new Rect(0, 0, 40, 30), Vector2.zero); s.name = n; return s; }).ToArray();
        frame = Ui("Frame", canvas, 0, 0, 0, 0).transform;

        var edit = new GameObject("IslandPlaceEdit").AddComponent<IslandPlaceEdit>();
        edit.goMenu = menu;
        edit.goIslandTemp = temp;
        edit.guiCamera = cam;
        edit.scrollView = view;
        edit.inputField = input;
        edit.spriteData = sprites;
        edit.goSelectFrame = frame.gameObject;
        Engine.Frame();
    }

    /// <summary>Right-clicks at (x, y) and picks the menu's button: 0 delete, 1 add, 2 import, 3 export.</summary>
    static void Menu(float x, float y, int button)
    {
        MouseAt(x, y);
        Mouse(true, 1);
        Input.SetMouseButton(1, false);
        Click(x + 50, y - 30 * button);
    }

    void Add(string id)
    {
        Menu(300, 600, 1);
        Assert.True(input.isFocused);
        input.text = id;
        Key(KeyCode.Return);
    }

    [Fact]
    public void AddsMovesExportsImportsAndDeletesIslands()
    {
        Add("12");
        Transform island = islands.Find("12");
        Assert.False(input.gameObject.activeSelf);
        // The island appears at the input field's position, not at the right-click point.
        Assert.Equal(new Vector3(640, 100, 0), island.position);
        Assert.Equal(new Vector2(40, 30), ((RectTransform)island).sizeDelta);
        Assert.Equal("12", island.Find("name/text").GetComponent<Text>().text);

        // Select, drag with the map held still, then nudge with an arrow key.
        Click(640, 100);
        // Selecting an island parents the selection frame to it.
        Assert.Equal(island, frame.parent);
        MouseAt(640, 100);
        Mouse(true);
        MouseAt(700, 200);
        Assert.False(view.enabled);
        MouseAt(740, 300);
        Mouse(false);
        Assert.True(view.enabled);
        Key(KeyCode.RightArrow, 2);
        // Added at world (640, 100), which is (0, -260) in a Content centred at (640, 360); the
        // drag adds (100, 200) to reach (100, -60), and Key(RightArrow, 2) adds 1 to x.
        Assert.Equal(new Vector3(101, -60, 0), island.localPosition);

        Add("13");
        Menu(300, 600, 3);
        // 13 was added at the same input point, so its entry is (0, -260).
        Assert.Equal("local IslandPoint = {\n\t[\"12\"]=\"101,-60\",\n\t[\"13\"]=\"0,-260\",\n}\nreturn IslandPoint", File.ReadAllText(dir + "/IslandPoint.lua"));

        // Import replaces the islands by the table's.
        island.localPosition = Vector3.zero;
        Menu(300, 600, 2);
        Engine.Frame();
        // Only active children are counted, because the inactive template also sits under Content.
        Assert.Equal(2, islands.Cast<Transform>().Count(t => t.gameObject.activeSelf));
        Assert.Equal(new Vector3(101, -60, 0), islands.Find("12").localPosition);

        // The menu over an island offers delete; the selection frame outlives the island.
        Menu(640, 100, 0);
        Engine.Frame();
        Assert.Null(islands.Find("13"));
        Assert.True(frame);
        Menu(300, 600, 3);
        Assert.DoesNotContain("13", File.ReadAllText(dir + "/IslandPoint.lua"));
    }

    [Fact]
    public void RejectsTakenAndUnknownIdsAlsoOnImport()
    {
        // On a machine whose culture writes decimal commas, the table keeps its decimal points.
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Menu(300, 600, 2);
            // Importing with no IslandPoint.lua logs an error naming the table.
            Assert.Contains("未创建表格 - IslandPoint", Debug.errors);
            // A comma separates x from y in each value, so the numbers themselves must use decimal
            // points; 99 has no sprite.
            File.WriteAllText(dir + "/IslandPoint.lua", "local IslandPoint = {\n\t[\"99\"]=\"1,2\",\n\t[\"13\"]=\"-5.5,20\",\n}\nreturn IslandPoint");
            Menu(300, 600, 2);
            // The unknown id 99 is logged and skipped, while 13 is placed at (-5.5, 20).
            Assert.Contains("不存在这个岛屿:99", Debug.errors);
            Assert.Equal(new Vector3(-5.5f, 20, 0), islands.Find("13").localPosition);
            Add("13");
            Assert.Contains("已经存在岛屿:13", Debug.errors);
            // The rejected duplicate leaves two children: the template and 13.
            Assert.Equal(2, islands.childCount);
            Menu(300, 600, 3);
            // Export writes -5.5 with a point even under the German culture.
            Assert.Contains("[\"13\"]=\"-5.5,20\"", File.ReadAllText(dir + "/IslandPoint.lua"));
        }
        finally
        {
            // Restored in finally, so a failed assert cannot leave de-DE in place for later tests
            // in the same process.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
