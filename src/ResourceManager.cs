using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using UObject = UnityEngine.Object;

/// <summary>
/// Loads the game's assets from bundles; a component on the "GameManager" object. The bundles are
/// files in Util.DataPath, named in lower case with ".unity3d" (names are completed so); the
/// manifest bundle that Initialize names (after the platform folder) holds the
/// AssetBundleManifest with each bundle's dependencies and hash. A bundle loads with all its
/// dependencies, or not at all. Loads run as coroutines and answer their callbacks in the order
/// asked; a load that fails answers with no objects.
/// </summary>
public class ResourceManager : MonoBehaviour
{
    class LoadAssetRequest
    {
        public Type assetType;
        public string[] assetNames;
        public Action<UObject[]> sharpFunc;
        public LuaFunction luaFunc;
    }

    private static ResourceManager _instance = null;
    private string m_ManifestName;
    private AssetBundleManifest m_AssetBundleManifest;
    private Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();
    private Dictionary<string, AssetBundleInfo> m_LoadedAssetBundles = new Dictionary<string, AssetBundleInfo>();
    private Dictionary<string, List<LoadAssetRequest>> m_LoadRequests = new Dictionary<string, List<LoadAssetRequest>>();
    private HashSet<string> m_LoadingBundles = new HashSet<string>();
    private LuaFunction m_AssetLoadCallback;
    private int m_LoadCount;

    public static ResourceManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<ResourceManager>();
        }
        return _instance;
    }

    /// <summary>
    /// Lua's func(count) is called each time the number of loads in progress changes.
    /// </summary>
    public void SetAssetLoadCallback(LuaFunction func)
    {
        if (m_AssetLoadCallback != null)
        {
            m_AssetLoadCallback.Dispose();
        }
        m_AssetLoadCallback = func;
    }

    /// <summary>
    /// The number of loads asked for and not answered yet.
    /// </summary>
    public int GetCurrentLoadCount()
    {
        return m_LoadCount;
    }

    /// <summary>
    /// Loads the manifest bundle and its AssetBundleManifest, then calls initOK.
    /// </summary>
    public void Initialize(string manifestName, Action initOK)
    {
        m_ManifestName = manifestName;
        LoadAsset<AssetBundleManifest>(manifestName, new string[] { "AssetBundleManifest" }, delegate (UObject[] objs)
        {
            if (objs.Length > 0)
            {
                m_AssetBundleManifest = objs[0] as AssetBundleManifest;
            }
            if (initOK != null)
            {
                initOK();
            }
        }, null);
    }

    public void LoadPrefab(string abName, string assetName, Action<UObject[]> func)
    {
        LoadAsset<GameObject>(abName, new string[] { assetName }, func, null);
    }

    public void LoadPrefab(string abName, string[] assetNames, Action<UObject[]> func)
    {
        LoadAsset<GameObject>(abName, assetNames, func, null);
    }

    public void LoadPrefab(string abName, string[] assetNames, LuaFunction func)
    {
        LoadAsset<GameObject>(abName, assetNames, null, func);
    }

    /// <summary>
    /// Loads sprites of an atlas bundle by name.
    /// </summary>
    public void LoadSpriteAltas(string abName, string[] assetNames, Action<UObject[]> func = null)
    {
        LoadAsset<Sprite>(abName, assetNames, func, null);
    }

    public void LoadSpriteAltas(string abName, string[] assetNames, LuaFunction func)
    {
        LoadAsset<Sprite>(abName, assetNames, null, func);
    }

    public void LoadAudioClip(string abName, string[] assetNames, Action<UObject[]> func = null)
    {
        LoadAsset<AudioClip>(abName, assetNames, func, null);
    }

    public void LoadAudioClip(string abName, string[] assetNames, LuaFunction func)
    {
        LoadAsset<AudioClip>(abName, assetNames, null, func);
    }

    public void LoadShader(string abName, string[] assetNames, Action<UObject[]> func)
    {
        LoadAsset<Shader>(abName, assetNames, func, null);
    }

    public void LoadShader(string abName, string[] assetNames, LuaFunction func)
    {
        LoadAsset<Shader>(abName, assetNames, null, func);
    }

    /// <summary>
    /// The bundle's hash from the manifest; all zeros before Initialize or for an unknown bundle.
    /// </summary>
    public Hash128 GetABHash(string abName)
    {
        return m_AssetBundleManifest != null ? m_AssetBundleManifest.GetAssetBundleHash(GetRealAssetPath(abName)) : new Hash128();
    }

    /// <summary>
    /// The loaded bundle, or null.
    /// </summary>
    public AssetBundleInfo GetLoadedAssetBundle(string abName)
    {
        AssetBundleInfo bundle = null;
        m_LoadedAssetBundles.TryGetValue(GetRealAssetPath(abName), out bundle);
        return bundle;
    }

    /// <summary>
    /// Why the bundle does not load: its file or a dependency's is missing or is not a bundle.
    /// Null when it is loaded or would load.
    /// </summary>
    public string CheckWhyLoadFail(string abName)
    {
        abName = GetRealAssetPath(abName);
        string why = WhyNotBundle(abName);
        if (why != null || abName == m_ManifestName || m_AssetBundleManifest == null)
        {
            return why;
        }
        foreach (string dep in m_AssetBundleManifest.GetAllDependencies(abName))
        {
            why = WhyNotBundle(dep);
            if (why != null)
            {
                return "dependency " + dep + ": " + why;
            }
        }
        return null;
    }

    string WhyNotBundle(string abName)
    {
        if (m_LoadedAssetBundles.ContainsKey(abName))
        {
            return null;
        }
        string path = Util.DataPath + abName;
        if (!File.Exists(path))
        {
            return "file not found: " + path;
        }
        AssetBundle bundle = AssetBundle.LoadFromMemory(File.ReadAllBytes(path));
        if (bundle == null)
        {
            return "not an asset bundle: " + path;
        }
        bundle.Unload(true);
        return null;
    }

    /// <summary>
    /// Adds a bundle loaded elsewhere under a name, so that loads from that name use it.
    /// </summary>
    public void AddAssetBundlesInfo(string abName, AssetBundleInfo info)
    {
        m_LoadedAssetBundles[GetRealAssetPath(abName)] = info;
    }

    /// <summary>
    /// Takes back one reference; the bundle is unloaded when none is left (and not while a load
    /// from it is running), and then takes back its references to its dependencies. With
    /// isThorough the assets loaded from it are destroyed too.
    /// </summary>
    public void UnloadAssetBundle(string abName, bool isThorough = false)
    {
        UnloadAssetBundleInternal(GetRealAssetPath(abName), isThorough);
    }

    void UnloadAssetBundleInternal(string abName, bool isThorough)
    {
        AssetBundleInfo bundle;
        if (!m_LoadedAssetBundles.TryGetValue(abName, out bundle))
        {
            return;
        }
        if (--bundle.m_ReferencedCount > 0 || m_LoadRequests.ContainsKey(abName))
        {
            return;
        }
        bundle.m_AssetBundle.Unload(isThorough);
        m_LoadedAssetBundles.Remove(abName);
        string[] dependencies;
        if (m_Dependencies.TryGetValue(abName, out dependencies))
        {
            m_Dependencies.Remove(abName);
            foreach (string dep in dependencies)
            {
                UnloadAssetBundleInternal(dep, isThorough);
            }
        }
    }

    string GetRealAssetPath(string abName)
    {
        if (abName == m_ManifestName)
        {
            return abName;
        }
        abName = abName.ToLower();
        return abName.EndsWith(".unity3d") ? abName : abName + ".unity3d";
    }

    void ChangeLoadCount(int by)
    {
        m_LoadCount += by;
        if (m_AssetLoadCallback != null)
        {
            try
            {
                m_AssetLoadCallback.Call(m_LoadCount);
            }
            catch (LuaException e)
            {
                Debug.LogException(e);
            }
        }
    }

    void LoadAsset<T>(string abName, string[] assetNames, Action<UObject[]> action, LuaFunction func) where T : UObject
    {
        abName = GetRealAssetPath(abName);
        LoadAssetRequest request = new LoadAssetRequest { assetType = typeof(T), assetNames = assetNames, sharpFunc = action, luaFunc = func };
        List<LoadAssetRequest> requests;
        bool start = !m_LoadRequests.TryGetValue(abName, out requests);
        if (start)
        {
            requests = new List<LoadAssetRequest>();
            m_LoadRequests.Add(abName, requests);
        }
        requests.Add(request);
        ChangeLoadCount(1);
        if (start)
        {
            StartCoroutine(OnLoadAsset(abName));
        }
    }

    // Answers the bundle's requests one by one, including those added while it runs.
    IEnumerator OnLoadAsset(string abName)
    {
        if (GetLoadedAssetBundle(abName) == null)
        {
            yield return StartCoroutine(OnLoadAssetBundle(abName));
        }
        AssetBundleInfo bundleInfo = GetLoadedAssetBundle(abName);
        if (bundleInfo == null)
        {
            Debug.LogError("OnLoadAsset--->>>" + abName + ": " + CheckWhyLoadFail(abName));
        }
        List<LoadAssetRequest> list = m_LoadRequests[abName];
        for (int i = 0; i < list.Count; i++)
        {
            LoadAssetRequest request = list[i];
            UObject[] result = new UObject[bundleInfo != null && request.assetNames != null ? request.assetNames.Length : 0];
            for (int j = 0; j < result.Length; j++)
            {
                AssetBundleRequest assetRequest = bundleInfo.m_AssetBundle.LoadAssetAsync(request.assetNames[j], request.assetType);
                yield return assetRequest;
                result[j] = assetRequest.asset;
            }
            if (bundleInfo != null)
            {
                bundleInfo.m_ReferencedCount++;
            }
            ChangeLoadCount(-1);
            try
            {
                if (request.sharpFunc != null)
                {
                    request.sharpFunc(result);
                }
                if (request.luaFunc != null)
                {
                    request.luaFunc.Call((object)result);
                    request.luaFunc.Dispose();
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        m_LoadRequests.Remove(abName);
    }

    // Loads the bundle and then its dependencies, each counting a reference; waits while the same
    // bundle is loading. When a dependency fails, the bundle is unloaded again.
    IEnumerator OnLoadAssetBundle(string abName)
    {
        while (m_LoadingBundles.Contains(abName))
        {
            yield return null;
        }
        if (m_LoadedAssetBundles.ContainsKey(abName))
        {
            yield break;
        }
        m_LoadingBundles.Add(abName);
        AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(Util.DataPath + abName);
        yield return request;
        if (request.assetBundle != null)
        {
            string[] dependencies = abName == m_ManifestName || m_AssetBundleManifest == null ? new string[0] : m_AssetBundleManifest.GetAllDependencies(abName);
            List<string> counted = new List<string>();
            foreach (string dep in dependencies)
            {
                yield return StartCoroutine(OnLoadAssetBundle(dep));
                AssetBundleInfo depInfo;
                if (m_LoadedAssetBundles.TryGetValue(dep, out depInfo))
                {
                    depInfo.m_ReferencedCount++;
                    counted.Add(dep);
                }
            }
            if (counted.Count == dependencies.Length)
            {
                m_LoadedAssetBundles.Add(abName, new AssetBundleInfo(request.assetBundle));
                m_Dependencies[abName] = dependencies;
            }
            else
            {
                request.assetBundle.Unload(true);
                foreach (string dep in counted)
                {
                    UnloadAssetBundleInternal(dep, true);
                }
            }
        }
        m_LoadingBundles.Remove(abName);
    }
}
