/*
 * Places island sprites on a scrollable UI map and saves their positions to a Lua table file.
 * Right-click selects the UI element under the pointer whose tag contains "Player" and opens a
 * four-button menu at the cursor: delete, add, import and export. Start must run __Init before
 * __InitEvent, because the button fields stay null until they are found. Islands live in m_islands
 * keyed by id, and the id is also the GameObject name. A shared frame object is moved under the
 * selected island, and dragging or the arrow keys shift that island's local position. Export
 * writes each id with its x,y, and import clears the map and rebuilds it from the same file.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class IslandPlaceEdit : MonoBehaviour
{
    public GameObject       goMenu;
    public GameObject       goIslandTemp;
    public Camera           guiCamera;
    public ScrollRect       scrollView;

    public InputField       inputField;
    public SpriteData       spriteData;

    public GameObject       goSelectFrame;
    Button                  deleteButton = null;
    Button                  addButton = null;
    Button                  importButton = null;
    Button                  exportButton = null;

    readonly string         FILE_NAME   = "IslandPoint";

    public string           settingPath = "";

    /// <summary>
    /// The key doubles as the object's name, which __ClickDelete relies on to remove the entry.
    /// </summary>
    Dictionary<string, GameObject> m_islands = new Dictionary<string, GameObject>();
    Dictionary<string, PlaceInfo> m_datas = new Dictionary<string, PlaceInfo>();
	GameObject m_goSelected = null;
	bool	m_isDragging = false;

	Vector3 m_v3LastMousePos = Vector3.zero;

	/// <summary>
	/// A non-null value reparents the shared frame onto the island and sizes it to match; null only
	/// hides the frame and leaves it where it was parented.
	/// </summary>
	GameObject m_goSelectedIsland
	{
		get{ return m_goSelected; }
		set
		{

			if (value == null) 
			{
				goSelectFrame.SetActive (false);
			} 
			else 
			{
				goSelectFrame.transform.SetParent (value.transform);
				goSelectFrame.transform.localPosition = Vector3.zero;
				goSelectFrame.GetComponent<RectTransform> ().sizeDelta = value.GetComponent<RectTransform> ().sizeDelta;
				goSelectFrame.SetActive (true);
			}

			m_goSelected = value;
		}
	}

	/// <summary>
	/// Disabling the ScrollRect while dragging stops the same mouse motion from also scrolling the
	/// view.
	/// </summary>
	bool m_isDragIsland
	{
		get{ return m_isDragging; }
		set{ scrollView.enabled = !value; m_isDragging = value;}
	}

    void Start()
    {
        __Init();
        __InitData();
        __InitEvent();
    }
    
    void __ShowMenu(Vector3 position, bool isShowDelete)
    {
        goMenu.transform.position = position;
        goMenu.SetActive(true);

        deleteButton.gameObject.SetActive(isShowDelete);
    }

    void __HideMenu()
    {
        goMenu.SetActive(false);
    }

    /// <summary>
    /// Returns the first UI raycast hit whose tag contains "Player", or null when the pointer is
    /// over nothing tagged that way.
    /// </summary>
    RaycastResult? __SelectIsland()
    {
        var rs = new List<RaycastResult>();
        var p = new PointerEventData(EventSystem.current);
        
        p.position = Input.mousePosition;
        EventSystem.current.RaycastAll(p, rs);
        
        for (int i = 0; i < rs.Count; i++) 
        {
            if(rs[i].gameObject.tag.Contains("Player"))
            {
                return rs[i];
            }
        }
        return null;
    }

    void Update()
    {
        if(Input.GetMouseButtonDown(1))
        {
            RaycastResult? result = __SelectIsland();

            if (result != null) 
            {
                m_goSelectedIsland = result.Value.gameObject;
            } 
            else
            {
                m_goSelectedIsland = null;
            }

            // The menu is placed at the cursor converted to world space through the GUI camera.
            var mousePos = guiCamera.ScreenToWorldPoint(Input.mousePosition);
            __ShowMenu(mousePos, m_goSelectedIsland != null);
        }

		// A drag starts only when the press lands on the island that is already selected, so the
		// first click selects it (on release) and a later press drags it.
		if( Input.GetMouseButtonDown(0))
		{
			if( m_goSelectedIsland != null )
			{
				RaycastResult? result = __SelectIsland();

				if (result != null) 
				{
					if(result.Value.gameObject == m_goSelectedIsland)
					{
						m_isDragIsland = true;
						m_v3LastMousePos = Input.mousePosition;
					}
				} 
			}
		}

        // Releasing the left button reselects whatever is under the pointer, so clicking empty
        // space both clears the selection and closes the menu.
        if(Input.GetMouseButtonUp(0))
        {
			m_isDragIsland = false;
            RaycastResult? result = __SelectIsland();

            if (result != null) 
            {
				m_goSelectedIsland = result.Value.gameObject;
            } 
            else
            {
				m_goSelectedIsland = null;
            }
            __HideMenu();
        }

		if(m_goSelectedIsland)
		{
			// While held, each key moves the island 0.5 units per frame, so speed follows the
			// frame rate.
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				__MoveObject (m_goSelectedIsland, Vector2.left * 0.5f);
			}

			if (Input.GetKey (KeyCode.RightArrow)) 
			{
				__MoveObject (m_goSelectedIsland, Vector2.right * 0.5f);
			}

			if(Input.GetKey(KeyCode.UpArrow))
			{
				__MoveObject (m_goSelectedIsland, Vector2.up * 0.5f);
			}

			if(Input.GetKey(KeyCode.DownArrow))
			{
				__MoveObject (m_goSelectedIsland, Vector2.down * 0.5f);
			}


			if (m_isDragIsland) 
			{
				// The screen-pixel delta since the last frame is applied unscaled, e.g. a cursor
				// moving from (100,50) to (110,47) shifts the island by (10,-3).
				__MoveObject (m_goSelectedIsland, (Input.mousePosition - m_v3LastMousePos));
				m_v3LastMousePos = Input.mousePosition;
			}

		}
    }

	void __MoveObject(GameObject target, Vector2 move)
	{
		target.transform.localPosition += new Vector3 (move.x, move.y, 0);	
	}
    void __Init()
    {
        // The buttons are found by child name, and a missing child throws here.
        deleteButton = goMenu.transform.Find("Button0").gameObject.GetComponent<Button>();
        addButton = goMenu.transform.Find("Button1").gameObject.GetComponent<Button>();
        importButton = goMenu.transform.Find("Button2").gameObject.GetComponent<Button>();
        exportButton = goMenu.transform.Find("Button3").gameObject.GetComponent<Button>();
    }

    void __InitData()
    {
        var path = Application.dataPath + "/Lua/Server/Common/designClient/PlaceInfoCfg.lua";
        if(!File.Exists(path))
        {
            return;
        }
        var lines = File.ReadAllLines(path);
        // Skips the first 33 and last 3 lines and treats each non-empty line as one
        // comma-separated record once braces are stripped. Field 0 is the key, 1 the name, and 25
        // and 26 the icons. A record with fewer than 27 fields, or a repeated key, throws.
        for (int i = 33; i < lines.Length - 3; i++)
        {
            if(!string.IsNullOrEmpty(lines[i]))
            {
                var strs = lines[i].Trim().Replace("{", "").Replace("},", "").Split(',');
                var key = strs[0];
                var p = new PlaceInfo();
                p.Name          = strs[1];
                p.Icon_Large    = strs[25];
                p.Icon_Normal   = strs[26];
                m_datas.Add(key, p);
            }
        }
    }

    void __InitEvent()
    {
        deleteButton.onClick.AddListener(__ClickDelete);
        addButton.onClick.AddListener(__ClickAdd);
        importButton.onClick.AddListener(__ClickImport);
        exportButton.onClick.AddListener(__ClickExport);
        inputField.onEndEdit.AddListener(__EndInput);
    }

    void __CreateIslandPlace(string id)
    {
        // Duplicate ids and ids without a sprite are rejected with a logged error, and no object
        // is created.
        if(m_islands.ContainsKey(id))
        {
            Debug.LogError("已经存在岛屿:" + id);
            return;
        }
        var sp = spriteData.GetSprite(id);
        if(sp == null)
        {
            Debug.LogError("不存在这个岛屿:" + id);
            return;
        }
        var go = UnityEngine.GameObject.Instantiate<GameObject>(goIslandTemp);
        go.transform.SetParent(goIslandTemp.transform.parent);
        go.transform.localScale = Vector3.one;
        // The new island appears where the input field was, since that is where the user typed its
        // id.
        go.transform.position = inputField.transform.position;
        go.name = id;
        go.SetActive(true);

        var image       = go.GetComponent<Image>();
        image.sprite    = sp;
        image.SetNativeSize();

        var nameText = go.transform.Find("name/text").GetComponent<Text>();
        nameText.text = id;

        m_islands.Add(id, go);
    }

    void __EndInput(string id)
    {
        // The field is cleared and hidden before creation, so the next Add starts empty.
        inputField.text = "";
        inputField.gameObject.SetActive(false);
        __CreateIslandPlace(id);
    }

    void __ClickDelete()
    {
        __HideMenu();
		// The frame is detached first so that Destroy does not take it down with the island.
		goSelectFrame.transform.parent = null;
        m_islands.Remove(m_goSelectedIsland.name);
        GameObject.Destroy(m_goSelectedIsland);
    }

    void __ClickAdd()
    {
        __HideMenu();
        inputField.gameObject.SetActive(true);
        inputField.ActivateInputField();
        inputField.SendMessage("OnFocus");
    }

    void __ClickImport()
    {
        __HideMenu();
        __ClearAll();
        __ImportIsland();
    }

    void __ClickExport()
    {
        __HideMenu();
        __ExportIsland();
    }

    /// <summary>
    /// The frame is detached for the same reason as in delete before every island is destroyed.
    /// </summary>
    void __ClearAll()
    {
		goSelectFrame.transform.parent = null;

        foreach (var item in m_islands)
        {
            GameObject.Destroy(item.Value);
        }

        m_islands.Clear();
    }

    /// <summary>
    /// Builds a header line, one line per island and two closing lines, which is the layout
    /// __ImportIsland expects. Invariant culture keeps decimal dots, e.g. id "12" at (3.5,-20)
    /// becomes \t["12"]="3.5,-20",
    /// </summary>
    void __ExportIsland()
    {
        var outstr = "";
        outstr +=  "local " + FILE_NAME +  " = {\n";
        foreach (var item in m_islands)
        {
            outstr += string.Format(CultureInfo.InvariantCulture, "\t[\"{0}\"]=\"{1},{2}\",\n", item.Key, item.Value.transform.localPosition.x, item.Value.transform.localPosition.y);
        }
        outstr += "}\nreturn " + FILE_NAME;
        // settingPath is joined straight onto dataPath with no separator, so it must begin with
        // '/'.
        File.WriteAllText(Application.dataPath + settingPath + "/" + FILE_NAME + ".lua", outstr);
        Debug.LogError("导出成功 - " + FILE_NAME);
    }

    void __ImportIsland()
    {
        var path = Application.dataPath + settingPath + "/" + FILE_NAME + ".lua";
        if(!File.Exists(path))
        {
            Debug.LogError("未创建表格 - " + FILE_NAME);
            return;
        }
        var lines = File.ReadAllLines(path);
        // Skips the header and the closing "}" and return lines. Trace: \t["12"]="3.5,-20", gives
        // key "12", and the value, with quotes removed, splits into "3.5","-20","", so x=3.5 and
        // y=-20.
        for (int i = 1; i < lines.Length-2; i++)
        {
            var strs = lines[i].Split('=');
            var xy = strs[1].Replace("[", "").Replace("]", "").Replace("\"", "").Split(',');

            var x = float.Parse(xy[0], CultureInfo.InvariantCulture);
            var y = float.Parse(xy[1], CultureInfo.InvariantCulture);

            var key = strs[0].Replace("[", "").Replace("]", "").Replace("\"", "");
            key = key.Trim();
            __CreateIslandPlace(key);
            // The position is set only if creation succeeded; ids without a sprite are skipped.
            if (m_islands.ContainsKey(key))
            {
                m_islands[key].transform.localPosition = new Vector3(x, y, 0);
            }
        }
    }

}
