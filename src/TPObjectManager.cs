using System;
using System.Collections.Generic;
#if UNITY_5_3 || UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class TPObjectManager : MonoBehaviour
{
    private TPObjectManager m_tpObjManager;
    /// <summary>
    /// 单列模式，不用多大
    /// </summary>
    /// <returns></returns>
    private static TPObjectManager _instance;
    public static TPObjectManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<TPObjectManager>();
        }
        return _instance;
    }

    //存储Prefab的Dic
    private Dictionary<string, SpriteData> tpDic = new Dictionary<string, SpriteData>();

    //存储调用名字的Dic
    private Dictionary<string, List<string>> panelDic = new Dictionary<string, List<string>>();

    //存储loadasset的队列
    private Dictionary<string, List<WaitingItem>> loadingList = new Dictionary<string, List<WaitingItem>>();
    public class WaitingItem
    {
        public LuaFunction func;
        public string panelName = "";
        public string abName = "";
        public string spriteName = "";
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="abName"></param>
    /// <param name="spriteName"></param>
    /// <param name="func"></param>
    public void GetSprite(string panelName, string abName, string spriteName, LuaFunction func)
    {
        SpriteData spriteData = null;
        tpDic.TryGetValue(abName, out spriteData);
        if (spriteData == null)
        {
            if (!loadingList.ContainsKey(abName))
            {
                List<WaitingItem> waitingItems = new List<WaitingItem>();
                WaitingItem tempItem = new WaitingItem { panelName = panelName, abName = abName, spriteName = spriteName, func = func };
                waitingItems.Add(tempItem);
                loadingList.Add(abName, waitingItems);
                Action<UnityEngine.Object[]> LoadFinish = objs =>
                {
                    GameObject prefab = objs.Length == 0 ? null : objs[0] as GameObject;
                    if (prefab == null)
                    {
                        // The atlas did not load: each waiting callback gets nil, and a later request loads it again.
                        List<WaitingItem> waiting = loadingList[abName];
                        loadingList.Remove(abName);
                        foreach (WaitingItem item in waiting)
                        {
                            item.func?.Call((Sprite)null);
                            item.func?.Dispose();
                        }
                        return;
                    }
                    GameObject go = Instantiate(prefab);
                    go.name = abName;
                    SpriteData tpd = go.GetComponent<SpriteData>();
                    tpDic.Add(abName, tpd);
                    if (loadingList.ContainsKey(abName))
                    {
                        for (int i = 0; i < loadingList[abName].Count; i++)
                        {
                            if (loadingList[abName][i].func != null)
                            {
                                loadingList[abName][i].func.Call(tpd.GetSprite(loadingList[abName][i].spriteName));
                                loadingList[abName][i].func.Dispose();
                                loadingList[abName][i].func = null;
                            }
                            AddRefrence(loadingList[abName][i].panelName, loadingList[abName][i].abName);
                        }
                        loadingList.Remove(abName);
                    }
                };
                ResourceManager.GetInstance().LoadPrefab(abName.ToLower() + ".unity3d", abName, LoadFinish);
            }
            else
            {
                WaitingItem item = new WaitingItem { panelName = panelName, abName = abName, spriteName = spriteName, func = func };
                loadingList[abName].Add(item);
            }
        }
        else
        {
            AddRefrence(panelName, abName);
            if (func != null)
            {
                func.Call(spriteData.GetSprite(spriteName));
                func.Dispose();
                func = null;
            }
        }
    }
    /// <summary>
    /// 加载引用
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="abName"></param>
    public void AddRefrence(string panelName, string abName)
    {
        if (!panelDic.ContainsKey(abName))
        {
            panelDic.Add(abName, new List<string>() { panelName });
        }
        else
        {
            if (!panelDic[abName].Contains(panelName))
            {
                panelDic[abName].Add(panelName);
            }
        }
    }

    /// <summary>
    /// 删除引用+卸载
    /// </summary>
    /// <param name="panelName"></param>
    public void DelRefrence(string panelName)
    {
        foreach (var item in panelDic)
        {
            if (item.Value.Contains(panelName)) item.Value.Remove(panelName);
            if (item.Value.Count <= 0 && tpDic.ContainsKey(item.Key))
            {
                GameObject tempItem = tpDic[item.Key].gameObject;
                tpDic.Remove(item.Key);
                DestroyImmediate(tempItem);
                ResourceManager.GetInstance().UnloadAssetBundle(item.Key, false);
            }
        }
        Resources.UnloadUnusedAssets();
    }
}
