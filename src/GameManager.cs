using UnityEngine;

/// <summary>
/// The start: the component on the scene's "GameManager" object. The other managers add
/// themselves to this object, and CoroutineTask runs its coroutines on it.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager _instance = null;

    public static GameManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").GetComponent<GameManager>();
        }
        return _instance;
    }

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        LuaManager luaMgr = LuaManager.GetInstance();
        luaMgr.InitManager();
        luaMgr.InitStart();
    }
}
