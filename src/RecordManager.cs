/*
 * Records mouse input, server replies and random seeds as one JSON line each and plays them back
 * on their own timeline. In Write status, Write (called by SuperInputModule.Process every frame),
 * WriteRespone and WriteSeed append records timed in seconds since StartRecord. StartRelpay lists
 * the saved files for an OnGUI picker; choosing one fills the queues through __AnalyzingFile and
 * switches to Read. Update then runs Read, which advances a replay clock, feeds each due input
 * record through SuperInputModule.MutiProcess and each due reply to the Lua Network.OnSocket,
 * while SuperInput reads the current record through the Get* methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine.SceneManagement;

public class RecordManager : MonoBehaviour
{
    /// <summary>
    /// One line of the record file: t is the record kind (1 input, 2 server reply, 3 random seed,
    /// 4 raw server packet) and s is that record's own JSON, nested as a string.
    /// </summary>
    class CRecordData
    {
        public int t;
        public string s;
    };


    /// <summary>
    /// Replayed input records in file order; Read removes each once the replay clock reaches its
    /// time.
    /// </summary>
    private Queue<CInputData> m_queueInput = new Queue<CInputData>();
    /// <summary>
    /// The input record being replayed; the Get* methods and the OnGUI cursor read it, and it stays
    /// null until a file with input is loaded.
    /// </summary>
    private CInputData m_playingData;
    private CInputData m_tempData;
    /// <summary>
    /// Last written input sample; Write skips a frame whose button flags and position all equal it.
    /// </summary>
    private CInputData m_lastRecord = new CInputData();
    private CInputData m_data = new CInputData();
    /// <summary>
    /// Seconds of replay elapsed, set to 0 by StartRelpay and advanced by frame time while not
    /// paused.
    /// </summary>
    private float m_fReplayTime = -1;


    /// <summary>
    /// Recorded kind-2 replies waiting for the replay clock.
    /// </summary>
    private Queue<CServerData> m_queueServer = new Queue<CServerData>();
    /// <summary>
    /// Open recording file, replaced by each StartRecord and closed by StartRelpay and OnDestroy.
    /// </summary>
    private TextWrite m_textWriter;
    private string m_outPutPath;
    private static RecordManager m_instance;
    private List<string> m_listFileName = new List<string>();

    /// <summary>
    /// Mode switch: Write enables recording, SelectFile the OnGUI picker, Read the replay in
    /// Update.
    /// </summary>
    private EnumRecordStatus m_eRecordStatus;

    private EnumTouchStatus m_eTouchStatus;

    private SuperInputModule m_superInputModule;

    /// <summary>
    /// realtimeSinceStartup taken at StartRecord; every recorded time is measured from it.
    /// </summary>
    private float m_fBeginRecordTime = 0;

    /// <summary>
    /// Stops the replay clock; Read sets it once both queues are empty, and SuperInput toggles it
    /// on LeftControl+Space.
    /// </summary>
    public bool isPause = false;

    private Vector2 m_vScrollPos;

    /// <summary>
    /// Creates a GameObject with this component on first use when none has been stored yet.
    /// </summary>
    public static RecordManager instance
    {
        get
        {
            if (m_instance == null)
            {
                GameObject go = new GameObject("RecordManager");
                m_instance = go.AddComponent<RecordManager>();
            }
            return m_instance;
        }
    }

    public bool isReplaying
    {
        get
        {
            return m_eRecordStatus == EnumRecordStatus.Read;
        }
    }

    /// <summary>
    /// Only in Write status; the bytes go out with their length as a kind-4 line.
    /// </summary>
    public void WriteRespone(byte[] bytes,int length)
    {
        if (m_eRecordStatus != EnumRecordStatus.Write)
        {
            return;
        }
        CServerData2 data = new CServerData2();
        data.fTime = Time.realtimeSinceStartup - m_fBeginRecordTime;
        data.bytes = bytes;
        data.length = length;
        m_textWriter.Write(__ToJson(data));
    }

    /// <summary>
    /// Unless replaying, func runs first as the live handling, and the reply is logged as kind 2
    /// only while recording. During replay live replies are dropped, so only recorded ones reach
    /// Network.OnSocket through Read.
    /// </summary>
    public void WriteRespone(KeyValuePair<int,ByteBuffer> buffer,Action func)
    {
        if (m_eRecordStatus == EnumRecordStatus.Read)
        {
            return;
        }
        func();

        if (m_eRecordStatus == EnumRecordStatus.Write)
        {
            CServerData data = new CServerData();
            data.fTime = Time.realtimeSinceStartup - m_fBeginRecordTime;
            data.key = buffer.Key;
            data.value = buffer.Value.GetBytes();
            m_textWriter.Write(__ToJson(data));
        }
    }

    /// <summary>
    /// During replay the live seed is ignored, since __AnalyzingFile already applied the recorded
    /// one.
    /// </summary>
    public void WriteSeed(string seed,Action<string> func)
    {
        if (m_eRecordStatus == EnumRecordStatus.Read)
        {
            return;
        }
        func(seed);
       
        if (m_eRecordStatus == EnumRecordStatus.Write)
        {
            CRecordData data = new CRecordData();
            data.t = 3;
            data.s = seed;
            m_textWriter.Write(JsonUtility.ToJson(data));
        }
    }

    public void Write()
    {
        if (m_eRecordStatus != EnumRecordStatus.Write)
        {
            return;
        }
        

        // The one m_data instance is reused and refilled every frame.
        m_data.Clear();
        m_data.fTime = Time.realtimeSinceStartup - m_fBeginRecordTime;
        m_data.bMouseButtonDown = Input.GetMouseButtonDown(0);
        m_data.bMouseButtonUp = Input.GetMouseButtonUp(0);
        m_data.vMousePosition = Input.mousePosition;
        m_data.vMouseScrollDelta = Input.mouseScrollDelta;
        m_data.nTouchCount = Input.touchCount;
        m_data.bSubmit = Input.GetButton("Submit");
        m_data.bCancel = Input.GetButton("Cancel");

        // Frames matching the last written sample in down, up and position are skipped, so idle
        // frames add no lines; scroll, touch and button fields do not count as a change.
        if (m_lastRecord.bMouseButtonDown == m_data.bMouseButtonDown &&
            m_lastRecord.bMouseButtonUp == m_data.bMouseButtonUp &&
            m_lastRecord.vMousePosition == m_data.vMousePosition
            )
        {
            return;
        }

        // Only frames from a press through the frame after release are written: the press frame
        // sets Down, a release frame sets Up at the end, and Up turns to None one frame later.
        // Pointer moves with no button held are never recorded.
        if(m_data.bMouseButtonDown)
        {
            m_eTouchStatus = EnumTouchStatus.Down;
        }

        if (m_eTouchStatus == EnumTouchStatus.Down || m_eTouchStatus == EnumTouchStatus.Up)
        {

            m_textWriter.Write(__ToJson(m_data));
            //设置成记录值
            m_lastRecord.bMouseButtonDown = m_data.bMouseButtonDown;
            m_lastRecord.bMouseButtonUp = m_data.bMouseButtonUp;
            m_lastRecord.vMousePosition = m_data.vMousePosition;        
        }
        

        if (m_eTouchStatus == EnumTouchStatus.Up)
        {
            m_eTouchStatus = EnumTouchStatus.None;
        }

        if (m_data.bMouseButtonUp)
        {
            m_eTouchStatus = EnumTouchStatus.Up;
        }
        
    }



    /// <summary>
    /// 开始录制;
    /// </summary>
    public void StartRecord()
    {
        // A recording still open is closed first.
        if (m_textWriter != null)
        {
            m_textWriter.Close();
        }
        // Opens the next numbered file for today in m_outPutPath.
        m_textWriter = new TextWrite(m_outPutPath);
        m_eRecordStatus = EnumRecordStatus.Write;
        m_fBeginRecordTime = Time.realtimeSinceStartup;
        Debug.LogError("开始录制操作");
    }

    /// <summary>
    /// 开始回放;
    /// </summary>
    public void StartRelpay()
    {
        if(m_textWriter!=null)
        {
            m_textWriter.Close();
        }

        m_fReplayTime = 0;
        // A replay that ran to its end left the clock paused; the next one starts running.
        isPause = false;
        m_listFileName.Clear();
        // TextWrite creates the Replay directory when a recording starts; before that the list is
        // empty.
        string[] files = Directory.Exists(m_outPutPath) ? Directory.GetFiles(m_outPutPath) : null;
        if (files != null)
        {
            foreach (string file in files)
            {
                m_listFileName.Add(Path.GetFileName(file));
            }
        }

        // Newest first: __Compare orders by day, then file number, both descending.
        m_listFileName.Sort((string a, string b) =>
        {
            return __Compare(a, b);
        });
        // SelectFile makes OnGUI show the picker; no replay starts until a file is chosen.
        m_eRecordStatus = EnumRecordStatus.SelectFile;
    }

    public void Read()
    {    
        if(isPause)
        {
            return;
        }

        // Every record whose time has been reached is handled this frame, in order, so several can
        // fire in one frame.
        m_fReplayTime += Time.deltaTime;
        while (m_queueInput.Count > 0)
        {
            m_tempData = m_queueInput.Peek();
            if (m_fReplayTime >= m_tempData.fTime)
            {
                m_playingData = m_queueInput.Dequeue();
                // MutiProcess runs one event-system pass while SuperInput reports this record's
                // values.
                m_superInputModule.MutiProcess();               
            }
            else
            {
                break;
            }
        }


        while(m_queueServer.Count>0)
        {
            CServerData tempData = m_queueServer.Peek();
            if (m_fReplayTime >= tempData.fTime)
            {
                tempData = m_queueServer.Dequeue();

                ByteBuffer buffer = new ByteBuffer(tempData.value);               
                //去掉两个头;
                if (tempData.key > 100)
                {
                    buffer.ReadByte();
                    buffer.ReadByte();
                }
              
                Util.CallMethod("Network", "OnSocket", tempData.key, buffer);
            }
            else
            {
                break;
            }
        }

        // Status stays Read after the queues drain, so SuperInputModule.Process keeps ignoring
        // live input.
        if (m_queueInput.Count == 0 && m_queueServer.Count == 0)
        {
            isPause = true;
        }
    }

    /// <summary>
    /// Each Get* returns a field of the current replayed record, or false or zero before any record
    /// is set.
    /// </summary>
    public bool GetMouseButtonDown()
    {
        if (m_playingData == null)
        {
            return false;
        }

        return m_playingData.bMouseButtonDown;
    }

    public bool GetMouseButtonUp()
    {
        if (m_playingData == null)
        {
            return false;
        }
        return m_playingData.bMouseButtonUp;
    }

    public Vector2 GetMousePosition()
    {
        if (m_playingData == null)
        {
            return Vector2.zero;
        }
        return m_playingData.vMousePosition;
    }

    public Vector2 GetMouseScrollDelta()
    {
        if (m_playingData == null)
        {
            return Vector2.zero;
        }
        return m_playingData.vMouseScrollDelta;
    }

    public int GetTouchCount()
    {
        if (m_playingData == null)
        {
            return 0;
        }
        return m_playingData.nTouchCount;
    }

    /// <summary>
    /// Matches by substring: a name containing Submit or Cancel reads that flag, and any other name
    /// gives false.
    /// </summary>
    public bool GetButtonDown(string buttonName)
    {
        if (m_playingData == null)
        {
            return false;
        }

        if (buttonName.Contains("Submit"))
        {
            return m_playingData.bSubmit;
        }

        if (buttonName.Contains("Cancel"))
        {
            return m_playingData.bCancel;
        }

        return false;
    }

    private void Awake()
    {
        // The trailing slash matters, since file names are appended straight onto this path.
        if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            m_outPutPath = Application.dataPath + "/../Replay/";
        }
        else
        {
            m_outPutPath = Util.DataPath + "/../Replay/";
        }
        
        DontDestroyOnLoad(gameObject);
        // Read calls MutiProcess on the module found here, so one must exist when Awake runs.
        m_superInputModule = FindObjectOfType<SuperInputModule>();
    }

    private void Update()
    {
        if (m_eRecordStatus == EnumRecordStatus.Read)
        {
            Read();
        }
    }

    private void OnGUI()
    {
        if (m_eRecordStatus == EnumRecordStatus.SelectFile)
        {
            // The close button returns to None; each file button loads that file.
            GUI.skin.button.fontSize = 28;

            if (GUILayout.Button("关闭", GUILayout.Width(200), GUILayout.Height(60)))
            {
                m_eRecordStatus = EnumRecordStatus.None;
            }
            m_vScrollPos = GUILayout.BeginScrollView(m_vScrollPos);
            for (int i = 0; i < m_listFileName.Count; i++)
            {
                string fileName = m_listFileName[i];
                if (GUILayout.Button("回放:" + fileName, GUILayout.Width(600), GUILayout.Height(100)))
                {
                    __AnalyzingFile(fileName);
                }
            }
            GUILayout.EndScrollView();
        }

        if (m_eRecordStatus == EnumRecordStatus.Read)
        {
            // Draws a 25-pixel marker centred on the replayed cursor; GUI y runs top-down, so
            // Input's bottom-up y is flipped. Example: on a 1080-high screen, recorded y 100 gives
            // top 1080 - 112.5 = 967.5.
            GUI.Button(new Rect()
            {
                x = m_playingData.vMousePosition.x - 12.5f,
                y = Screen.height - (m_playingData.vMousePosition.y + 12.5f),
                width = 25,
                height = 25
            }, "o");
        }

       
    }

    void OnDestroy()
    {
        if (m_textWriter != null)
        {
            m_textWriter.Close();
        }
    }

    /// <summary>
    /// Loads every line of the file. Input and server records are queued, and a seed is applied at
    /// once through Lua math.randomseed, before any replayed input. Raw server packets carry no
    /// key to dispatch under, so they are not replayed.
    /// </summary>
    private void __AnalyzingFile(string name)
    {
        string line = "";
        // Each line is one CRecordData whose s field holds that record's own JSON.
        using (StreamReader sr = new StreamReader(m_outPutPath + name))
        {
            while((line=sr.ReadLine())!=null)
            {
                CRecordData data = JsonUtility.FromJson<CRecordData>(line);
                if (data.t == 1)
                {
                    m_queueInput.Enqueue(__ToObject(data.s));
                }
                else if(data.t == 2)
                {
                    m_queueServer.Enqueue(__ToServerObject(data.s));
                }
                else if(data.t==3)
                {
                    // The seed goes to Lua math.randomseed as the recorded string.
                    Util.CallMethod("math", "randomseed", data.s);
                }
            }
        }

        // The first input record becomes the current cursor data and stays queued to be replayed.
        // With no input record the method returns and the file list stays open.
        if (m_queueInput.Count > 0)
        {
            m_playingData = m_queueInput.Peek();
        }

        if (m_queueInput.Count > 0)
        {
            m_tempData = m_queueInput.Peek();
        }
        else
        {
            return;
        }
        // From here Update runs Read and SuperInputModule.Process stops handling live input.
        m_eRecordStatus = EnumRecordStatus.Read;
        Debug.LogError("开始回放:" + name);
    }

    /// <summary>
    /// Time and position are stored as truncated integer thousandths: 1.2345 s becomes 1234.
    /// Scroll, touch count and Submit/Cancel are not saved, so replayed records carry only what
    /// __ToObject sets.
    /// </summary>
    private string __ToJson(CInputData data)
    {
        SSaveStorage st;
        st.t = (int)(data.fTime * 1000f);
        st.down = data.bMouseButtonDown ? 1 : 0;
        st.up = data.bMouseButtonUp ? 1 : 0;
        st.x = (int)(data.vMousePosition.x * 1000);
        st.y = (int)(data.vMousePosition.y * 1000);
        return JsonUtility.ToJson(new CRecordData
        {
            t = 1,
            s = JsonUtility.ToJson(st),
        });
    }

    /// <summary>
    /// Kind 4: the raw bytes with their length.
    /// </summary>
    private string __ToJson(CServerData2 data)
    {
        SServerStorage2 st;
        st.t =(int) (data.fTime * 1000f);
        st.b = data.bytes;
        st.l = data.length;
        return JsonUtility.ToJson(new CRecordData
        {
            t = 4,
            s = JsonUtility.ToJson(st),
        });
    }

    /// <summary>
    /// Kind 2: the key and the reply's bytes.
    /// </summary>
    private string __ToJson(CServerData data)
    {
        SServerStorage st;
        st.t = (int)(data.fTime * 1000f);
        st.k = data.key;
        st.v = data.value;
        return JsonUtility.ToJson(new CRecordData
        {
            t = 2,
            s = JsonUtility.ToJson(st),
        });

    }

    /// <summary>
    /// Coordinates and time keep thousandths: 512500 becomes 512.5 and 1234 becomes 1.234 s.
    /// </summary>
    private CInputData __ToObject(string json)
    {
        SSaveStorage st = JsonUtility.FromJson<SSaveStorage>(json);

        return new CInputData()
        {
            fTime = st.t / 1000f,
            bMouseButtonDown = st.down == 1 ? true : false,
            bMouseButtonUp = st.up == 1 ? true : false,
            vMousePosition = new Vector2(st.x / 1000f, st.y / 1000f)
        };       
    }

    /// <summary>
    /// Reverses the kind-2 encoding, turning thousandths back into seconds.
    /// </summary>
    private CServerData __ToServerObject(string json)
    {
        SServerStorage st = JsonUtility.FromJson<SServerStorage>(json);

        return new CServerData()
        {
            fTime = st.t / 1000f,
            key = st.k,
            value = st.v
        };
    }

    private CServerData2 __ToServerObject2(string json)
    {
        SServerStorage2 st = JsonUtility.FromJson<SServerStorage2>(json);


        return new CServerData2()
        {
            fTime = st.t / 1000.0f,
            bytes = st.b,
            length = st.l
        };
    }

    /// <summary>
    /// Parses names of the form prefix_day_no.ext, as TextWrite writes them, and returns b minus a
    /// so later days and higher numbers sort first. Example: two names with the same day and
    /// numbers 3 and 7 give 7 - 3 = 4, so 7 comes first.
    /// </summary>
    private int __Compare(string a,string b)
    {
        int index = a.LastIndexOf(".");
        a = a.Substring(0, index);
        string[] la = a.Split('_');
        int dayA = int.Parse(la[1]);
        int noA = int.Parse(la[2]);

        index = b.LastIndexOf(".");
        b = b.Substring(0, index);
        string[] lb = b.Split('_');
        int dayB = int.Parse(lb[1]);
        int noB = int.Parse(lb[2]);

        if (dayA == dayB)
        {
            return noB - noA;
        }
        else
        {
            return dayB - dayA;
        }
    }
}
