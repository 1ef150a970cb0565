/*
 * Lays out building markers on a scrolling map for one era at a time, and attaches Spine animation
 * parts to a single building preview; proType picks which of the two runs in Update. Markers come
 * from initBuildings or a BuildingPoint_<era>.lua file, and ExportBuilding writes them back in the
 * same line format that ImportBuilding reads. For parts, Start builds a draggable icon for each
 * animation under Res/SpineAnimation and loads BuildingParts.lua into partsData.
 * CreateBuildPartShow then rebuilds the preview from partsData, dropped icons add parts,
 * SaveToLocal copies the preview back into partsData, and ExportPartsLua writes every entry to
 * disk. The selected part, partHandleTarget, is shared by the toggles, the time inputs and
 * arrow-key nudging.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Application = UnityEngine.Application;
using Object = UnityEngine.Object;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

public class CreateBuilding : MonoBehaviour
{
	public ProType proType;
	/// <summary>
	/// Markers currently on the map, matched by id when a BuildingPoint file is imported.
	/// </summary>
	List<EditorBuilding> m_listBuilding = new List<EditorBuilding>();

	/// <summary>
	/// Indexes both eraIds and each per-era icon array in dictBuildingIcons, so it must be within
	/// both lengths.
	/// </summary>
	[HideInInspector] public int eraIndex = 0;
	[HideInInspector] public string[] eraIds;
	[HideInInspector] public string[] initBuildings; //编辑器读进来的街景建筑
	/// <summary>
	/// Maps a building id to one icon name per era; a marker is only created when that era's name
	/// is non-empty and contains a '.'.
	/// </summary>
	[HideInInspector] public Dictionary<string, string[]> dictBuildingIcons;
	[HideInInspector] public Dictionary<string, string[]> dictSpecBuildingIcons;

	CreateMapPath m_createMapPath;
	ScrollRect m_scrollRect;
	bool m_isInitData = false;

	static CreateBuilding _instance = null;

	/// <summary>
	/// Finds the component by its fixed scene path on first use and caches it, so that object must
	/// carry CreateBuilding.
	/// </summary>
	public static CreateBuilding getInstance()
	{
		if (_instance == null)
		{
			_instance = GameObject.Find("Canvas/Game1/Scroll View/Viewport/Content").GetComponent<CreateBuilding>();
		}

		return _instance;
	}

	/// <summary>
	/// The icon list and partDic are filled before ImportPartsLua, and the UI lookups must run
	/// before the listeners are added. Every subfolder of Res/SpineAnimation is one skeleton, and
	/// every animation in it becomes one draggable icon.
	/// </summary>
	private void Start()
	{
		m_createMapPath = GetComponent<CreateMapPath>();
		m_scrollRect = m_createMapPath.scrTra.GetComponent<ScrollRect>();
		//临时写的
		partsListObj = GameObject.Find("Canvas/Game2/partScroll");
		partsParent = GameObject.Find("Canvas/Game2/partScroll/Viewport/Content").transform;

		string aniPath = Application.dataPath + "/Res/SpineAnimation";
		string[] aniDirs = Directory.GetDirectories(aniPath);

		partDic.Clear();
		foreach (string dir in aniDirs)
		{
			string abName = Path.GetFileName(dir);
			foreach (Spine.Animation ani in LoadAniData(abName).GetSkeletonData(false).Animations)
			{
				LoadAniSprite(partsParent, ani.Name, abName);
			}
		}

		searchInput = GameObject.Find("Canvas/Game2/searchStr").GetComponent<InputField>();

		ImportPartsLua();

		loopToggle = GameObject.Find("Canvas/Game2/Loop").GetComponent<Toggle>();
		foregroundToggle = GameObject.Find("Canvas/Game2/Foreground").GetComponent<Toggle>();
		timeMin = GameObject.Find("Canvas/Game2/timeMin").GetComponent<InputField>();
		timeMax = GameObject.Find("Canvas/Game2/timeMax").GetComponent<InputField>();
		onBackTra = GameObject.Find("Canvas/Game2/onBack").transform;
		nodeTra = GameObject.Find("Canvas/Game2/node").transform;
		onForegroundTra = GameObject.Find("Canvas/Game2/onForeground").transform;

		loopToggle.onValueChanged.AddListener(OnToggleLoopChange);
		foregroundToggle.onValueChanged.AddListener(OnToggleForegroundChange);
		timeMin.onValueChanged.AddListener(OnInputTimeMinChange);
		timeMax.onValueChanged.AddListener(OnInputTimeMaxChange);
	}

	/// <summary>
	/// In ProType.地标 the first marker whose Update reports a drag turns the scroll view off and
	/// ends the frame, so only one marker moves at a time; with no drag the view is turned back on.
	/// </summary>
	private void Update()
	{
		if (proType == ProType.地标)
		{
			for (int i = 0; i < m_listBuilding.Count; i++)
			{
				if (m_listBuilding[i].Update())
				{
					m_scrollRect.enabled = false;
					return;
				}
			}

			m_scrollRect.enabled = true;
		}
		else if (proType == ProType.调整配件)
		{
			// Count is re-read on each pass because a part that leaves the screen removes itself
			// from m_listParts inside its own Update.
			for (int i = 0; i < m_listParts.Count; i++)
			{
				if(m_listParts[i]!=null)
					m_listParts[i].Update();
			}

			// A part destroyed elsewhere compares equal to null, so the selection is dropped
			// before it is used.
			if (partHandleTarget != null && partHandleTarget.go == null)
			{
				partHandleTarget = null;
			}
			if (partHandleTarget != null)
			{
				float offx = 0;
				float offy = 0;
				// Each key press moves the part 0.5 local units. If opposite keys go down in the
				// same frame, the later check wins: Down over Up, Right over Left.
				if (Input.GetKeyDown(KeyCode.UpArrow))
				{
					offy = 0.5f;
				}
				if (Input.GetKeyDown(KeyCode.DownArrow))
				{
					offy = -0.5f;
				}
				if (Input.GetKeyDown(KeyCode.LeftArrow))
				{
					offx = -0.5f;
				}
				if (Input.GetKeyDown(KeyCode.RightArrow))
				{
					offx = 0.5f;
				}

				Vector3 localPosition = partHandleTarget.go.transform.localPosition;
				localPosition.x += offx;
				localPosition.y += offy;
				partHandleTarget.go.transform.localPosition = localPosition;
			}
		}
	}

	public bool hasInit => m_isInitData;

	/// <summary>
	/// Either setter marks the data as ready through hasInit.
	/// </summary>
	public void SetBuildingData(string[] ids)
	{
		initBuildings = ids;
		m_isInitData = true;
	}

	public void SetEraData(string[] data)
	{
		eraIds = data;
		m_isInitData = true;
	}
	
	//接收读入的路线json数据
	public void SetBuildIDsData(string[] data)
	{
		if (partBuildIDs.Length == 0)
		{
			partBuildIDs = data;
		}
		else
		{
			partBuildIDs = partBuildIDs.Concat(data).ToArray();
		}
	}
	public void SetData(string[] data)
	{
		eraIds = data;
		m_isInitData = true;
	}

	/// <summary>
	/// Clears the old markers, then places the ids in rows of four. For i = 5: x = 50 + 1*100 = 150
	/// and y = -50 - 200*1 = -250.
	/// </summary>
	public void InitBuildings()
	{
		m_listBuilding.ForEach((p) => { p.Destroy(); });
		m_listBuilding.Clear();

		if (initBuildings.Length != 0)
		{
			for (int i = 0; i < initBuildings.Length; i++)
			{
				__CreateBuildPoint(50 + (i % 4) * 100, -50 + (-200) * (i / 4), initBuildings[i]);
			}
		}
	}

	/// <summary>
	/// The file's first line and last two lines are skipped, matching ExportBuilding's header,
	/// closing brace and return line. For the entry ["B1"]="120.5,-300", the name is B1 and the
	/// position is (120.5, -300). An existing marker is moved; otherwise a new one is created.
	/// </summary>
	public void ImportBuilding()
	{
		string eraId = eraIds[eraIndex];

		string loadPath = "BuildingPoint_" + eraId;

		if (!File.Exists(Application.dataPath + m_createMapPath.settingPath + "/" + loadPath + ".lua"))
		{
			Debug.LogError("未创建表格 - " + loadPath);
			return;
		}

		string[] data = File.ReadAllLines(Application.dataPath + m_createMapPath.settingPath + "/" + loadPath + ".lua");

		for (int i = 1; i < data.Length - 2; i++)
		{
			string[] arr = data[i].Split('=');
			string[] c = arr[1].Replace("[", "").Replace("]", "").Replace("\"", "").Split(',');
			float posx = float.Parse(c[0], CultureInfo.InvariantCulture);
			float posy = float.Parse(c[1], CultureInfo.InvariantCulture);
			string name = arr[0].Replace("[", "").Replace("]", "").Replace("\"", "");
			name = name.Trim();
			EditorBuilding obj = m_listBuilding.FirstOrDefault((p) => p.id == name);
			if (obj != null)
			{
				obj.go.transform.localPosition = new Vector3(posx, posy, 0);
			}
			else
			{
				__CreateBuildPoint(posx, posy, name);
			}
		}
	}

	/// <summary>
	/// Invariant formatting keeps '.' as the decimal point, so ImportBuilding's invariant
	/// float.Parse reads the values back on any locale.
	/// </summary>
	public void ExportBuilding()
	{
		string eraId = eraIds[eraIndex];
		string writePath = "BuildingPoint_" + eraId;

		string str = "";
		str += "local " + writePath + " = {\n";
		for (int i = 0; i < m_listBuilding.Count; i++)
		{
			EditorBuilding building = m_listBuilding[i];
			str += FormattableString.Invariant($"\t[\"{building.id}\"]=\"{building.go.transform.localPosition.x},{building.go.transform.localPosition.y}\",\n");
		}

		str += "}\nreturn " + writePath;

		File.WriteAllText(Application.dataPath + m_createMapPath.settingPath + "/" + writePath + ".lua", str);

		Debug.LogError("导出成功 - " + writePath);
	}

	/// <summary>
	/// An unknown id is logged; an era with an empty icon, or a name without '.', is skipped
	/// without a log.
	/// </summary>
	void __CreateBuildPoint(float posx, float posy, string buildingID)
	{
		string[] iconsData = null;
		if (!dictBuildingIcons.TryGetValue(buildingID, out iconsData))
		{
			Debug.LogError($"buildingID={buildingID} is not find");
			return;
		}

		string icon = iconsData[eraIndex];
		if (string.IsNullOrEmpty(icon)) return;
		if (icon.Split('.').Length < 2) return;

		GameObject go = Instantiate(m_createMapPath.temp);
		go.SetActive(true);
		go.name = buildingID;
		// Parenting comes before the local position and scale are set, so those values end up
		// relative to actorParent.
		go.transform.SetParent(m_createMapPath.actorParent, true);
		go.transform.localPosition = new Vector3(posx, posy, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		go.GetComponent<Image>().color = Color.white;

		Text text = go.transform.Find("Text").GetComponent<Text>();
		text.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 20);
		text.fontSize = 26;

		text.color = Color.white;
		text.text = buildingID;

		m_listBuilding.Add(
			new EditorBuilding(go, buildingID));
	}

	/// <summary>
	/// Moves the camera to the mode's integer value times 5000, so a mode with value 1 places it at
	/// x 5000. The parts list is shown only in ProType.调整配件.
	/// </summary>
	public void ChangeMode()
	{
		Camera.main.transform.localPosition = new Vector3((int)proType * 5000, 0);
		partsListObj.SetActive(proType == ProType.调整配件);
	}

	/// <summary>
	/// Looks up the id in dictBuildingIcons first and then in dictSpecBuildingIcons. partEraIndex
	/// selects both the icon and the era part of the partsData key.
	/// </summary>
	public void CreateBuildPartShow()
	{
		string[] iconsData = null;
		bool find = true;
		if (!dictBuildingIcons.TryGetValue(partBuildIDs[partBuildIndex], out iconsData))
		{
			find = false;
		}
		if (!find)
		{
			find = true;
			if (!dictSpecBuildingIcons.TryGetValue(partBuildIDs[partBuildIndex], out iconsData))
			{
				find = false;
			}
		}
		if (!find)
		{
			Debug.LogError($"buildingID={partBuildIDs[partBuildIndex]} is not find");
			return;
		}
		string icon = iconsData[partEraIndex];
		if (string.IsNullOrEmpty(icon)) return;
		if (icon.Split('.').Length < 2) return;
		
		if (curShowBuildObj != null)
		{
			DestroyImmediate(curShowBuildObj);
		}

		// DestroyImmediate lowers childCount at once, which is what ends these while loops.
		if (onBackTra.childCount > 0)
		{
			while (onBackTra.childCount>0)
			{
				DestroyImmediate(onBackTra.GetChild(0).gameObject);
			}
		}
		if (onForegroundTra.childCount > 0)
		{
			while (onForegroundTra.childCount>0)
			{
				DestroyImmediate(onForegroundTra.GetChild(0).gameObject);
			}
		}
		
		curShowBuildObj = Instantiate(GameObject.Find("Canvas/Game1/Scroll View/Viewport/temp2"));
		curShowBuildObj.SetActive(true);
		curShowBuildObj.name = partBuildIDs[partBuildIndex];
		curShowBuildObj.transform.SetParent(nodeTra, true);
		curShowBuildObj.transform.localPosition = new Vector3(0, 0, 0);
		curShowBuildObj.GetComponent<Image>().color = Color.white;

		// Scales the back, node and foreground containers alike so the building is 720 units wide;
		// a 360-wide template gives s = 2. Part positions stay in the same frame as the building.
		float s = 720 / curShowBuildObj.GetComponent<RectTransform>().sizeDelta.x;
		curShowBuildObj.transform.localScale = new Vector3(1, 1, 1);
		onBackTra.localScale = new Vector3(s,s,s);
		nodeTra.localScale = new Vector3(s,s,s);
		onForegroundTra.localScale = new Vector3(s,s,s);
		
		Text text = curShowBuildObj.transform.Find("Text").GetComponent<Text>();
		text.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 20);
		text.fontSize = 26;
		text.color = Color.white;
		text.text = partBuildIDs[partBuildIndex];
		
		// The old part objects were destroyed above, so only the list entries remain to drop.
		// Parts restored here have no drag icon behaviour.
		m_listParts.Clear();
		string key = $"{partBuildIDs[partBuildIndex]}_{eraIds[partEraIndex]}";
		if (partsData.ContainsKey(key))
		{
			List<PartsData> list = partsData[key];
			for (int i = 0; i < list.Count; i++)
			{
				PartsData data = list[i];
				GameObject go = LoadAniSprite(data.isForeground == 1 ? onForegroundTra : onBackTra, data.aniName, data.abName,false);
				go.transform.localPosition = new Vector3(data.posX, data.posY, 0);
				m_listParts.Add(new EditorBuildingParts(go, data.aniName, data.abName, data.isLoop == 1, data.isForeground == 1, data.timeMin, data.timeMax));
			}
		}
		InitHandlePartData();
	}

	/// <summary>
	/// Collects the indices of destroyed parts in ascending order, then removes them from the end
	/// so earlier indices stay valid. For [1, 3], index 3 goes first, then 1.
	/// </summary>
	public void CheckListParts()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < m_listParts.Count; i++)
		{
			if (m_listParts[i].go == null)
			{
				list.Add(i);
			}
		}

		if (list.Count > 0)
		{
			for (int i = list.Count-1; i >= 0; i--)
			{
				m_listParts.RemoveAt(list[i]);
			}
		}
	}
	
	//临时写的
	Transform partsParent;
	GameObject partsListObj;

	//临时那tmp的建筑
	[HideInInspector] public string[] partBuildIDs;

	/// <summary>
	/// partEraIndex is separate from eraIndex and indexes eraIds and both icon dictionaries in
	/// parts mode.
	/// </summary>
	[HideInInspector] public int partBuildIndex;
	[HideInInspector] public int partEraIndex;
	GameObject curShowBuildObj;
	List<EditorBuildingParts> m_listParts  = new List<EditorBuildingParts>();
	
	/// <summary>
	/// Key is "&lt;buildID&gt;_&lt;eraId&gt;", for example "B1_3", holding the saved parts of one
	/// building in one era.
	/// </summary>
	Dictionary<string, List<PartsData>> partsData = new Dictionary<string, List<PartsData>>();
	/// <summary>
	/// Maps each list icon's lower-case name to the icon, for OnClick_Search.
	/// </summary>
	Dictionary<string, GameObject> partDic = new Dictionary<string, GameObject>();
	/// <summary>
	/// cparam is the animation name given through SetDragCallBackParam, so the dragged copy loops
	/// that animation.
	/// </summary>
	public void OnStartDrag(Transform tra,object cparam)
	{
		string aniName = cparam as string;

		tra.gameObject.GetComponent<SkeletonGraphic>().AnimationState.SetAnimation(0,aniName,true);
	}

	/// <summary>
	/// A drop counts only when the pointer is over some UI object. The icon name "abName|aniName"
	/// is split back into its two parts, and the new part starts looping, in the foreground, at the
	/// container origin, with times 0, and is selected.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData, string objName)
	{
		Transform p = null;
		if (eventData.pointerEnter != null)
		{
			p = eventData.pointerEnter.transform;
		}

		if (p == null)
		{
			return;
		}
		string[] names = objName.Split('|');
		GameObject go = LoadAniSprite(onForegroundTra, names[1], names[0], false);
		go.transform.localPosition = Vector3.zero;
		EditorBuildingParts parts = new EditorBuildingParts(go,names[1], names[0], true, true, 0, 0);
		m_listParts.Add(parts);
		OnSelectPart(parts);
	}

	public void SetIconDragParent(Transform tra)
	{
		tra.SetParent(GameObject.Find("Canvas/Game2").transform);
		tra.localScale = Vector3.one;
	}

	// A part is the animation aniName of the skeleton exported to Res/SpineAnimation/<abName>. Shown
	// under tra playing in a loop; a list icon (listenDrag) is named "abName|aniName" for OnEndDrag,
	// drags a copy that plays the animation, and is found by OnClick_Search under its lower-case name.
	GameObject LoadAniSprite(Transform tra, string aniName, string abName,bool listenDrag = true)
	{
		GameObject go = new GameObject(abName + "|" + aniName, typeof(RectTransform));
		go.transform.SetParent(tra, false);
		SkeletonGraphic graphic = go.AddComponent<SkeletonGraphic>();
		graphic.skeletonDataAsset = LoadAniData(abName);
		graphic.Initialize(false);
		graphic.AnimationState.SetAnimation(0, aniName, true);
		if (listenDrag)
		{
			IconDragComponent drag = go.AddComponent<IconDragComponent>();
			drag.objMode = true;
			drag.SetDragCallBackParam(aniName);
			drag.onStartDragCS = OnStartDrag;
			drag.onEndDragCS = OnEndDrag;
			drag.setParentCS = SetIconDragParent;
			// The lower-case key lets searching ignore case; an icon with a name already in the
			// map replaces the earlier entry.
			partDic[go.name.ToLower()] = go;
		}
		return go;
	}

	Dictionary<string, SkeletonDataAsset> aniData = new Dictionary<string, SkeletonDataAsset>();

	/// <summary>
	/// Caches one runtime skeleton asset per folder, built from the first *.json file returned for
	/// that folder; a folder with no json throws on the [0] index.
	/// </summary>
	SkeletonDataAsset LoadAniData(string abName)
	{
		SkeletonDataAsset asset;
		if (!aniData.TryGetValue(abName, out asset))
		{
			string json = Directory.GetFiles(Application.dataPath + "/Res/SpineAnimation/" + abName, "*.json")[0];
			asset = SkeletonDataAsset.CreateRuntimeInstance(new TextAsset(File.ReadAllText(json)), null, true);
			aniData.Add(abName, asset);
		}
		return asset;
	}

	void DelAniSprite()
	{
		
	}
	
	InputField searchInput;

	/// <summary>
	/// Replaces this building-and-era entry with a snapshot of the current parts; nothing reaches
	/// disk until ExportPartsLua. eraIds entries must parse as integers here.
	/// </summary>
	public void SaveToLocal()
	{
		string key = $"{partBuildIDs[partBuildIndex]}_{eraIds[partEraIndex]}";
		if (partsData.ContainsKey(key))
		{
			partsData.Remove(key);
		}
		List<PartsData> list = new List<PartsData>();

		for (int i = 0; i < m_listParts.Count; i++)
		{
			EditorBuildingParts data = m_listParts[i];

			PartsData p = new PartsData();
			p.buildID = partBuildIDs[partBuildIndex];
			p.eraID = int.Parse(eraIds[partEraIndex]);
			p.aniName = data.aniName;
			p.abName = data.abName;
			p.posX = data.go.transform.localPosition.x;
			p.posY = data.go.transform.localPosition.y;
			p.isLoop = data.isLoop ? 1 : 0;
			p.isForeground = data.isForeground ? 1 : 0;
			p.timeMin = data.timeMin;
			p.timeMax = data.timeMax;

			list.Add(p);
		}
		partsData.Add(key,list);
	}

	/// <summary>
	/// Writes every entry in partsData, not just the shown building. Each line has the form {"B1",
	/// 3, "idle", "fx", 12.5, -4, 1, 0, 0, 0}, with fields in the order that ImportPartsLua reads
	/// them.
	/// </summary>
	public void ExportPartsLua()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append($"local BuildingParts = {{\n");
		string path = Application.dataPath + "/Lua/MoveConfig/BuildingParts.lua";

		foreach (var kv in partsData)
		{
			for (int i = 0; i < kv.Value.Count; i++)
			{
				PartsData val = kv.Value[i];
				// buildIDs read from the file keep their quotes, so they are stripped here before
				// the format adds quotes again.
				sb.AppendFormat(CultureInfo.InvariantCulture, "\t{{\"{0}\", {1}, \"{2}\", \"{3}\", {4}, {5}, {6}, {7}, {8}, {9}}},\n", val.buildID.Replace("\"",""), val.eraID, val.aniName, val.abName, val.posX, val.posY, val.isLoop, val.isForeground, val.timeMin, val.timeMax);
			}
		}

		sb.Append($"}}\nreturn BuildingParts");

		File.WriteAllText(path, sb.ToString());
	}

	void InitHandlePartData()
	{
		partHandleTarget = null;
		RefreshHandlePartData();
	}

	/// <summary>
	/// The toggles show only when a part is selected, and the time inputs only when that part does
	/// not loop. Setting isOn and text can fire the Start listeners, which write the same values
	/// back into the selected part.
	/// </summary>
	void RefreshHandlePartData()
	{
		loopToggle.gameObject.SetActive(partHandleTarget!=null);
		foregroundToggle.gameObject.SetActive(partHandleTarget!=null);
		timeMin.gameObject.SetActive(false);
		timeMax.gameObject.SetActive(false);
		if (partHandleTarget != null)
		{
			loopToggle.isOn = partHandleTarget.isLoop;
			foregroundToggle.isOn = partHandleTarget.isForeground;
			timeMin.text = partHandleTarget.timeMin.ToString();
			timeMax.text = partHandleTarget.timeMax.ToString();
			timeMin.gameObject.SetActive(!partHandleTarget.isLoop);
			timeMax.gameObject.SetActive(!partHandleTarget.isLoop);
		}
	}

	/// <summary>
	/// Uses the same skip of the first line and last two lines as ImportBuilding. For \t{"B1", 3,
	/// ...}, removing the braces and splitting on commas gives ten fields. The stored buildID keeps
	/// its quotes, but the key strips them, giving "B1_3".
	/// </summary>
	void ImportPartsLua()
	{
		string path = Application.dataPath + "/Lua/MoveConfig/BuildingParts.lua";
		if (!File.Exists(path))
		{
			Debug.LogWarning("未创建配件表");
			return;
		}

		string[] data = File.ReadAllLines(path);
		partsData.Clear();
		for (int i = 1; i < data.Length - 2; i++)
		{
			string[] arr = data[i].Trim().Replace("{","").Replace("},","").Split(',');
			string buildID = arr[0];
			// int.Parse and float.Parse accept the leading space left by the split.
			int era = int.Parse(arr[1]);
			string aniName = arr[2].Replace("\"","").Trim();
			string abName = arr[3].Replace("\"", "").Trim();
			float x = float.Parse(arr[4], CultureInfo.InvariantCulture);
			float y = float.Parse(arr[5], CultureInfo.InvariantCulture);
			int isLoop = int.Parse(arr[6]);
			int isForeground = int.Parse(arr[7]);
			int timeMin = int.Parse(arr[8]);
			int timeMax = int.Parse(arr[9]);
			PartsData p = new PartsData();
			p.buildID = buildID;
			p.eraID = era;
			p.aniName = aniName;
			p.abName = abName;
			p.posX = x;
			p.posY = y;
			p.isLoop = isLoop;
			p.isForeground = isForeground;
			p.timeMin = timeMin;
			p.timeMax = timeMax;
			string key = $"{buildID.Replace("\"","")}_{era}";
			List<PartsData> list;
			if (partsData.TryGetValue(key, out list))
			{
				list.Add(p);
			}
			else
			{
				List<PartsData> newList = new List<PartsData>();
				newList.Add(p);
				partsData.Add(key,newList);
			}
		}
	}

	#region On clickEvent

	/// <summary>
	/// An empty search shows every icon. Otherwise an icon is shown only if its lower-case name
	/// contains the lower-case text.
	/// </summary>
	public void OnClick_Search()
	{
		string str = searchInput.text;
		if (string.IsNullOrEmpty(str))
		{
			foreach (var kv in partDic)
			{
				kv.Value.SetActive(true);
			}
		}
		else
		{
			str = str.ToLower();
			foreach (var kv in partDic)
			{
				if (kv.Key.Contains(str))
				{
					kv.Value.SetActive(true);
				}
				else
				{
					kv.Value.SetActive(false);
				}
			}
		}
	}
	#endregion

	#region on change event

	public void OnSelectPart(EditorBuildingParts target)
	{
		partHandleTarget = target;
		RefreshHandlePartData();
	}

	private Toggle      loopToggle;
	private Toggle      foregroundToggle;
	private InputField  timeMin;
	private InputField  timeMax;
	private Transform   onBackTra;
	private Transform   nodeTra;
	private Transform   onForegroundTra;
	private EditorBuildingParts partHandleTarget;

	/// <summary>
	/// These handlers use partHandleTarget directly; RefreshHandlePartData hides the toggles when
	/// nothing is selected.
	/// </summary>
	void OnToggleLoopChange(bool isOn)
	{
		partHandleTarget.isLoop = isOn;
		timeMin.gameObject.SetActive(!partHandleTarget.isLoop);
		timeMax.gameObject.SetActive(!partHandleTarget.isLoop);
	}

	void OnToggleForegroundChange(bool isOn)
	{
		partHandleTarget.isForeground = isOn;
		// SetParent keeps the world position by default, so the part stays in place while
		// switching between back and foreground.
		partHandleTarget.go.transform.SetParent(isOn ? onForegroundTra : onBackTra);
	}
	
	/// <summary>
	/// An empty field counts as 0 for the minimum and 1 for the maximum.
	/// </summary>
	void OnInputTimeMinChange(string txt)
	{
		if (string.IsNullOrEmpty(txt))
		{
			txt = "0";
		}
		partHandleTarget.timeMin = int.Parse(txt);
	}
	void OnInputTimeMaxChange(string txt)
	{
		if (string.IsNullOrEmpty(txt))
		{
			txt = "1";
		}
		partHandleTarget.timeMax = int.Parse(txt);
	}
	#endregion
}

public class PlaceIconData
{
	public string eraId;
}

/// <summary>
/// A map marker that UIButtonExtension's onDown puts into drag mode until the left mouse button is
/// released.
/// </summary>
public class EditorBuilding
{
	public string id;
	public GameObject go;

	private bool m_isDrag = false;
	private Vector3 m_vOffset = Vector3.zero;

	public EditorBuilding(GameObject go, string id)
	{
		this.go = go;
		this.id = id;
		
		var button = go.AddComponent<UIButtonExtension>();
		button.onPressScale = false;
		button.onDown.AddListener(() => { __OnDown(); });
	}

	void __OnDown()
	{
		m_isDrag = true;
		// Storing the offset between the marker and the cursor keeps the marker from jumping under
		// the cursor.
		m_vOffset = Camera.main.WorldToScreenPoint(go.transform.position) - Input.mousePosition;
	}

	/// <summary>
	/// Returns true only in a frame where the marker moved. It raycasts at the mouse plus the
	/// offset and moves to the world point of the first hit that is not the marker itself; with no
	/// other hit it stays where it is.
	/// </summary>
	public bool Update()
	{
		if (m_isDrag)
		{
			if (Input.GetMouseButtonUp(0))
			{
				m_isDrag = false;
				return false;
			}

			PointerEventData data = new PointerEventData(EventSystem.current);
			data.position = Input.mousePosition + m_vOffset;
			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(data, results);
			for (int i = 0; i < results.Count; i++)
			{
				RaycastResult result = results[i];
				if (result.gameObject != go)
				{
					Vector3 v3 = Camera.main.ScreenToWorldPoint(result.screenPosition);
					go.transform.position = v3;
					return true;
				}
			}
		}

		return false;
	}

	public void Destroy()
	{
		Object.Destroy(go);
	}
}

/// <summary>
/// One saved part as stored in BuildingParts.lua; isLoop and isForeground hold 1 or 0.
/// </summary>
public class PartsData
{
	public string buildID;
	public int eraID;
	public string aniName;
	public string abName;
	public float posX;
	public float posY; 
	public int isLoop;
	public int isForeground;
	public int timeMin;
	public int timeMax;
}

/// <summary>
/// A placed animation part with its own drag handling; pressing it also makes it the selected part.
/// </summary>
public class EditorBuildingParts
{
	public bool              isLoop       = true;
	public bool              isForeground = true;
	public  string            aniName;
	public  string           abName;
	public GameObject        go;
	private bool             m_isDrag = false;
	private Vector3          m_vOffset = Vector3.zero;
	
	public int timeMin;
	public int timeMax;
	
	public EditorBuildingParts(GameObject go, string aniName, string abName,bool isLoop,bool isForeground,int min, int max)
	{
		this.go = go;
		this.aniName = aniName;
		this.abName = abName;
		this.isLoop = isLoop;
		this.isForeground = isForeground;
		this.timeMin = min;
		this.timeMax = max;

		var button = go.AddComponent<UIButtonExtension>();
		button.onPressScale = false;
		button.onDown.AddListener(() => { __OnDown(); });
	}

	void __OnDown()
	{
		m_isDrag = true;
		m_vOffset = Camera.main.WorldToScreenPoint(go.transform.position) - Input.mousePosition;
		
		CreateBuilding.getInstance().OnSelectPart(this);
	}

	/// <summary>
	/// Works like EditorBuilding.Update, and also handles a go that was already destroyed.
	/// </summary>
	public bool Update()
	{
		if (go == null)
		{
			return false;
		}
		if (m_isDrag)
		{
			if (Input.GetMouseButtonUp(0))
			{
				m_isDrag = false;
				return false;
			}

			PointerEventData data = new PointerEventData(EventSystem.current);
			data.position = Input.mousePosition + m_vOffset;
			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(data, results);
			for (int i = 0; i < results.Count; i++)
			{
				RaycastResult result = results[i];
				if (result.gameObject != go)
				{
					Vector3 v3 = Camera.main.ScreenToWorldPoint(result.screenPosition);
					go.transform.position = v3;
					return true;
				}
			}

			//移出屏幕删除
			if (go.transform.position.y > 7)
			{
				Destroy();
			}
		}

		return false;
	}

	/// <summary>
	/// DestroyImmediate makes go compare null at once, which CheckListParts relies on to remove
	/// this entry.
	/// </summary>
	public void Destroy()
	{
		Object.DestroyImmediate(go);
		CreateBuilding.getInstance().CheckListParts();
	}
}
