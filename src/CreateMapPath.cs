/*
 * Builds a staggered grid of clickable UI cells under actorParent. Users can mark cells as
 * selected, test a route between two clicked cells, and save or load the selection as Lua tables.
 * Init clears and regenerates the cells, and allNode keys each cell "x,y" by its grid index.
 * canMoveNode holds the keys of selected cells. Clicks go through OnClickObj, which either toggles
 * selection or, in findMode, collects a start and an end and runs PathFinding.find4 over the
 * selected cells. All three Export methods write canMoveNode to different files, and each Read
 * method rebuilds the grid and then replays a click for every key in its file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 创建地图中行路点。
/// </summary>
public class CreateMapPath : MonoBehaviour
{
    /// <summary>
    /// Full cell width; Init places columns perX/2 apart, so neighboring columns overlap by half a
    /// cell, and each cell is drawn perX - 1 wide.
    /// </summary>
    [Header("Y良品鼰桼"), Tooltip("仯諲志志汜良")]
    public float perX = 72;
    /// <summary>
    /// Full cell height; cells in one column are perY apart, and odd columns are shifted down by
    /// perY/2.
    /// </summary>
    [Header("Y鐡品桼"), Tooltip("仯諲志志汜良")]
    public float perY = 100;
    [Header("Y氣志埬跦"), Tooltip("仯諲志志汜忪鏃良")]
    public float outSize = 100;
    [Header("Y立忪"), Tooltip("扞氣埬跦回")]
    public float angel = 30;
    /// <summary>
    /// Added to every cell's local position in Init, after the bounds check has been made on the
    /// unshifted position.
    /// </summary>
    [Header("氣良埬跦"), Tooltip("扞氣埬跦回")]
    public Vector2 offset = Vector2.zero;

    /// <summary>
    /// The transform that Update pans with the right mouse button and zooms with the scroll wheel.
    /// </summary>
    public Transform scrTra;
    public RectTransform actorParent;
    /// <summary>
    /// Template cloned for each cell; CreatePoint needs it to carry an Image, a RectTransform and a
    /// child named Text with a Text component.
    /// </summary>
    public GameObject temp;

    /// <summary>
    /// Every generated cell, keyed by "xIndex,yIndex", which is also the cell's object name; found
    /// path points are looked up here to recolor them.
    /// </summary>
    private Dictionary<string, GameObject> allNode = new Dictionary<string, GameObject>();

    /// <summary>
    /// Keys of the selected cells in the order they were selected; all three exports write this
    /// list in that order.
    /// </summary>
    private List<string> canMoveNode = new List<string>();

    public PathFinding pathFinding;

    private int xCount;
    private int yCount;
    /// <summary>
    /// The sizeDelta of this object's RectTransform, read once in Start; Init sizes the grid from
    /// it.
    /// </summary>
    private Vector2 targetSize;

    private Vector3 mousePositionRecord;

    /// <summary>
    /// Appended directly after Application.dataPath with no separator, followed by a file name such
    /// as /AllCanMovePoint.lua.
    /// </summary>
    public string settingPath = "";

    /// <summary>
    /// When true, cell clicks pick a route's start and end instead of toggling selection; an empty
    /// startPos or endPos means that end is not yet picked.
    /// </summary>
    public bool findMode = false;
    public string startPos = string.Empty;
    public string endPos = string.Empty;

    private bool m_isExportSuccess = false;
    /// <summary>
    /// Setting it to true restarts a 3-second countdown in m_fTimeCount, which OnGUI runs down to
    /// hide the success popup; setting it to false leaves the timer alone.
    /// </summary>
    public bool isExportSuccess
    {
        get
        {
            return m_isExportSuccess;
        }
        set
        {
            m_isExportSuccess = value;
            if (value)
            {
                m_fTimeCount = 3.0f;
            }
        }
    }
    private float m_fTimeCount = 0.0f;

    void Start()
    {
        // With no parent assigned, falls back to a child named ActorParent, which Init and Clear
        // both work on.
        if (!actorParent)
        {
            actorParent = transform.Find("ActorParent").gameObject.GetComponent<RectTransform>();
        }
        // Without an assigned PathFinding, a new one is created on its own GameObject.
        if (!pathFinding)
        {
            GameObject go = new GameObject();
            go.name = "pathFinding";
            pathFinding = go.AddComponent<PathFinding>();
        }
        targetSize = this.gameObject.GetComponent<RectTransform>().sizeDelta;

        InitSceneNativeSize();
    }

    void Init()
    {
        // Clearing first means the new grid replaces all old cells and the selection starts empty.
        Clear();
        //横向需要的数量
        int x = (int)Mathf.Ceil(targetSize.x * 2 / perX) + 2;
        //竖向需要的数量
        int y = (int)(Mathf.Ceil(targetSize.y * 2 / perY)) + 4;
        // i walks half-cell columns from two left of the origin. With targetSize (720, 1000), perX
        // 72 and perY 100, x is ceil(20) + 2 = 22 and y is ceil(20) + 4 = 24, so i runs -2..21 and
        // k runs 2, 0, ..., -22.
        for (int i = -2; i < x; i++)
        {
            float ys = 0;
            // Mathf.Abs is needed because C#'s % keeps the sign, so -1 % 2 is -1; odd columns are
            // lowered by half a row.
            if (Mathf.Abs(i % 2) == 1)
            {
                ys = perY / 2;
            }
            for (int k = 2; k > -y; k -= 2)
            {
                float xpos = i * perX / 2;
                float ypos = k * perY / 2 - ys;

                // yoff always has the same parity as i, so both sums below are even and dividing
                // by 2 is exact. For example, i = 1, k = 0 gives position (36, -50), yoff -1 and
                // index (1, 0); i = 1, k = 2 gives (36, 50) and index (0, 1); i = 0, k = 0 gives
                // (0, 0).
                int yoff = ys == 0 ? k : k - 1;

                // Cells more than two cell sizes past the right edge or below the bottom are
                // skipped; the loop starts at i = -2 and k = 2 and limit the left and top.
                if (xpos <= targetSize.x + perX * 2 && ypos >= -targetSize.y - perY * 2)
                {
                    // A step of one in index x or y is a diagonal move on screen, so find4's four
                    // neighbors are the four diagonally touching cells.
                    int xIndex = (i - yoff) / 2;
                    int yIndex = (i + yoff) / 2;
                    CreatePoint(xpos + offset.x, ypos + offset.y, xIndex, yIndex);
                }
            }
        }
    }

    void Clear()
    {
        // DestroyImmediate removes the child at once; with a deferred Destroy, childCount would
        // not drop and the loop would never end.
        while (actorParent.childCount > 0)
        {
            DestroyImmediate(actorParent.GetChild(0).gameObject);
        }
        allNode.Clear();
        canMoveNode.Clear();
    }

    void CreatePoint(float posx, float posy, int mapX, int mapY)
    {
        GameObject go = GameObject.Instantiate(temp);
        go.SetActive(true);
        // The name doubles as the allNode and canMoveNode key, so OnClickObj can parse it back
        // into indices; the label uses an underscore instead.
        go.name = mapX + "," + mapY;
        go.transform.SetParent(actorParent, true);
        go.transform.localPosition = new Vector3(posx, posy, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        // A red tint marks an unselected cell; OnClickObj switches it to green when selected and
        // to blue when it lies on a found path.
        go.GetComponent<Image>().color = new Color(255, 0, 0, 0.5f);
        RectTransform goRect = go.GetComponent<RectTransform>();
        // One unit smaller than the cell spacing, which leaves a thin gap between neighboring
        // cells.
        goRect.sizeDelta = new Vector2(perX - 1, perY - 1);
        go.transform.Find("Text").GetComponent<Text>().text = mapX + "_" + mapY;
        var button = go.AddComponent<Button>();
        // The lambda captures this cell, so each button reports its own object.
        button.onClick.AddListener(() =>
        {
            OnClickObj(go);
        });
        // Add throws on a repeated key; distinct (i, k) pairs in Init map to distinct indices, so
        // one Init never repeats a key.
        allNode.Add(mapX + "," + mapY, go);
    }

    void OnClickObj(GameObject go)
    {
        if (findMode)
        {
            // The first click in findMode only records the start.
            if (startPos == string.Empty)
            {
                startPos = go.name;
                return;
            }
            else if (endPos == string.Empty)
            {
                endPos = go.name;
                //寻路
                string[] start = startPos.Split(new char[] { ',' });

                // Keys are "x,y" strings, so splitting on the comma gives both indices.
                Vector2 startIndex = new Vector2(float.Parse(start[0]), float.Parse(start[1]));

                string[] end = endPos.Split(new char[] { ',' });

                Vector2 endIndex = new Vector2(float.Parse(end[0]), float.Parse(end[1]));

                // The searchable map is exactly the selected cells; find4 only steps onto
                // positions in this list, so an unselected end cell is reached only when it equals
                // the start.
                List<Vector2> map = new List<Vector2>();

                for (int i = 0; i < canMoveNode.Count; i++)
                {
                    string[] pos = canMoveNode[i].Split(new char[] { ',' });
                    float posx = float.Parse(pos[0]);
                    float posy = float.Parse(pos[1]);
                    map.Add(new Vector2(posx, posy));
                }

                // res runs from start to end inclusive, is empty when no route exists, and holds
                // just the start when both clicks hit the same cell.
                List<Vector2> res = pathFinding.find4(startIndex, endIndex, map);
                Debug.Log("res count " + res.Count);
                for (int i = 0; i < res.Count; i++)
                {
                    // Whole-number floats print without decimals, so this rebuilds keys in the
                    // same "x,y" form as the cell names.
                    string key = res[i].x + "," + res[i].y;
                    if (allNode.ContainsKey(key))
                    {
                        allNode[key].GetComponent<Image>().color = new Color(0, 0, 255, 0.5f);
                    }
                    else
                    {
                        Debug.Log("can not find " + key);
                    }
                }
                //after found clear data
                startPos = string.Empty;
                endPos = string.Empty;
                return;
            }

        }
        else
        {
            // Outside findMode, a click toggles the cell in or out of the selection and keeps its
            // color in step.
            if (canMoveNode.Contains(go.name))
            {
                go.GetComponent<Image>().color = new Color(255, 0, 0, 0.5f);
                canMoveNode.Remove(go.name);
            }
            else
            {
                go.GetComponent<Image>().color = new Color(0, 255, 0, 0.5f);
                canMoveNode.Add(go.name);
            }
        }
    }

    //导出可行走的seata
    void ExportCanMove()
    {
        // Each entry is one tab-indented line ["x,y"]="px,py" holding the cell's key and local
        // position, placed between a header line and two closing lines; InvariantCulture keeps a
        // dot as the decimal mark.
        string exportstr = "";
        exportstr += "local AllCanMovePoint = {\n";
        for (int i = 0; i < canMoveNode.Count; i++)
        {
            GameObject obj = allNode[canMoveNode[i]];
            exportstr += string.Format(CultureInfo.InvariantCulture, "\t[\"{0}\"]=\"{1},{2}\",\n", canMoveNode[i], obj.transform.localPosition.x, obj.transform.localPosition.y);
        }
        exportstr += "}\nreturn AllCanMovePoint";
        System.IO.File.WriteAllText(Application.dataPath + settingPath + "/AllCanMovePoint.lua", exportstr);
    }

    /// <summary>
    /// Writes the same canMoveNode selection as ExportCanMove, only under a different table name
    /// and file.
    /// </summary>
    void ExportGate()
    {
        string exportstr = "";
        exportstr += "local GatePoint = {\n";
        for (int i = 0; i < canMoveNode.Count; i++)
        {
            GameObject obj = allNode[canMoveNode[i]];
            exportstr += string.Format(CultureInfo.InvariantCulture, "\t[\"{0}\"]=\"{1},{2}\",\n", canMoveNode[i], obj.transform.localPosition.x, obj.transform.localPosition.y);
        }
        exportstr += "}\nreturn GatePoint";
        System.IO.File.WriteAllText(Application.dataPath + settingPath + "/GatePoint.lua", exportstr);
    }

    /// <summary>
    /// Same layout again, for the MarketPoint table and file.
    /// </summary>
    void ExportMarket()
    {
        string exportstr = "";
        exportstr += "local MarketPoint = {\n";
        for (int i = 0; i < canMoveNode.Count; i++)
        {
            GameObject obj = allNode[canMoveNode[i]];
            exportstr += string.Format(CultureInfo.InvariantCulture, "\t[\"{0}\"]=\"{1},{2}\",\n", canMoveNode[i], obj.transform.localPosition.x, obj.transform.localPosition.y);
        }
        exportstr += "}\nreturn MarketPoint";
        System.IO.File.WriteAllText(Application.dataPath + settingPath + "/MarketPoint.lua", exportstr);
    }

    void ReadCanMove()
    {
        if (!System.IO.File.Exists(Application.dataPath + settingPath + "/AllCanMovePoint.lua"))
        {
            Debug.LogWarning("未创建表格 - 可移动");
            return;
        }

        // Init rebuilds the grid and empties the selection, so the replayed clicks below add each
        // listed key rather than toggling off an old one; with findMode on they would pick a start
        // and end instead.
        Init();

        string[] lines = System.IO.File.ReadAllLines(Application.dataPath + settingPath + "/AllCanMovePoint.lua");
        // Skips the header line and the last two lines (closing brace and return), matching what
        // Export writes; brackets and quotes are stripped from the left side of '=' to leave
        // "x,y". A line not in that form makes int.Parse throw.
        for (int i = 1; i < lines.Length - 2; i++)
        {
            string[] xys = lines[i].Split(new char[] { '=' })[0].Replace("[", "").Replace("]", "").Replace("\"", "").Split(new char[] { ',' });
            int x = int.Parse(xys[0]);
            int y = int.Parse(xys[1]);

            string key = string.Format("{0},{1}", x, y);

            GameObject go = null;
            // Keys with no cell in the current grid, for example after a size change, are skipped
            // silently.
            allNode.TryGetValue(key, out go);

            if (go != null)
            {
                OnClickObj(go);
            }
        }
    }

    void ReadGate()
    {
        if (!System.IO.File.Exists(Application.dataPath + settingPath + "/GatePoint.lua"))
        {
            Debug.LogWarning("未创建表格 - 出入点");
            return;
        }

        // Like ReadCanMove, this rebuilds the grid, so the loaded points replace whatever
        // selection was there.
        Init();

        string[] lines = System.IO.File.ReadAllLines(Application.dataPath + settingPath + "/GatePoint.lua");
        for (int i = 1; i < lines.Length - 2; i++)
        {
            string[] xys = lines[i].Split(new char[] { '=' })[0].Replace("[", "").Replace("]", "").Replace("\"", "").Split(new char[] { ',' });
            int x = int.Parse(xys[0]);
            int y = int.Parse(xys[1]);

            string key = string.Format("{0},{1}", x, y);

            GameObject go = null;
            allNode.TryGetValue(key, out go);

            if (go != null)
            {
                OnClickObj(go);
            }
        }
    }

    void ReadMarket()
    {
        if (!System.IO.File.Exists(Application.dataPath + settingPath + "/MarketPoint.lua"))
        {
            Debug.LogWarning("未创建表格 - 市场");
            return;
        }

        // Same replay as ReadCanMove, reading MarketPoint.lua.
        Init();

        string[] lines = System.IO.File.ReadAllLines(Application.dataPath + settingPath + "/MarketPoint.lua");
        for (int i = 1; i < lines.Length - 2; i++)
        {
            string[] xys = lines[i].Split(new char[] { '=' })[0].Replace("[", "").Replace("]", "").Replace("\"", "").Split(new char[] { ',' });
            int x = int.Parse(xys[0]);
            int y = int.Parse(xys[1]);

            string key = string.Format("{0},{1}", x, y);

            GameObject go = null;
            allNode.TryGetValue(key, out go);

            if (go != null)
            {
                OnClickObj(go);
            }
        }
    }

    void InitSceneNativeSize()
    {
        //编辑器修正
        Image[] images = this.gameObject.GetComponentsInChildren<Image>();
        // Runs once from Start, before any Init, and resizes every Image already under this object
        // to its sprite's native size.
        for (int i = 0; i < images.Length; ++i)
        {
            images[i].SetNativeSize();
        }
    }

    void Update()
    {
        // The press records an anchor; while the button is held, each frame moves scrTra by the
        // screen-space mouse delta and resets the anchor, so panning follows the drag.
        if (Input.GetMouseButtonDown(1))
        {
            mousePositionRecord = Input.mousePosition;
        }
        else if (Input.GetMouseButton(1))
        {
            Vector3 offset = Input.mousePosition - mousePositionRecord;
            scrTra.localPosition = offset + scrTra.localPosition;
            mousePositionRecord = Input.mousePosition;
        }

        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            // Zoom moves 0.05 per scrolled frame and only while the scale is above 0.1 or below 4,
            // so the scale can end just past either limit, by less than one step.
            if (scrTra.localScale.x > 0.1)
            {
                float value = scrTra.localScale.x - 0.05f;
                scrTra.localScale = new Vector3(value, value, 1);
            }
        }
        else if (Input.GetAxis("Mouse ScrollWheel") > 0)
        {
            if (scrTra.localScale.x < 4)
            {
                float value = scrTra.localScale.x + 0.05f;
                scrTra.localScale = new Vector3(value, value, 1);
            }
        }
    }

    void OnGUI()
    {
        // Requires a CreateBuilding on the same object; the panel only appears while its proType
        // is CanNotMove.
        CreateBuilding cb = this.gameObject.GetComponent<CreateBuilding>();
        if (cb.proType != ProType.CanNotMove)
        {
            return;
        }

        if (GUI.Button(new Rect(10, 10, 100, 50), "init"))
        {
            Init();
        }
        if (GUI.Button(new Rect(10, 100, 100, 50), "导出可移动"))
        {
            ExportCanMove();
            isExportSuccess = true;
        }
        if (GUI.Button(new Rect(10, 160, 100, 50), "读取可移动"))
        {
            ReadCanMove();
        }

        if (GUI.Button(new Rect(10, 250, 100, 50), "导出出入点"))
        {
            ExportGate();
            isExportSuccess = true;
        }
        if (GUI.Button(new Rect(10, 310, 100, 50), "读取出入点"))
        {
            ReadGate();
        }

        if (GUI.Button(new Rect(10, 390, 100, 50), "导出市场区域"))
        {
            ExportMarket();
            isExportSuccess = true;
        }
        if (GUI.Button(new Rect(10, 450, 100, 50), "读取市场区域"))
        {
            ReadMarket();
        }
        // The popup closes on a click, or once the countdown set through isExportSuccess drops
        // below zero.
        if (isExportSuccess)
        {
            // OnGUI runs for every GUI event of a frame; the time counts down once, on its repaint.
            if (Event.current.type == EventType.Repaint)
                m_fTimeCount -= Time.deltaTime;
            if (m_fTimeCount < 0.0f)
                isExportSuccess = false;
            if (GUI.Button(new Rect((Screen.width - 250)*0.5f, (Screen.height - 100)*0.5f, 250, 100), "导出成功！"))
                isExportSuccess = false;
        }
    }
}
