/*
 * When destroyed, unloads the bundle named from this object's name, lowercased without "panel"
 * (LoginPanel gives login.unity3d), then clears memory.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class LuaBehaviour : MonoBehaviour {
    private Dictionary<string, LuaFunction> buttons = new Dictionary<string, LuaFunction>();
	string data;
    protected void OnDestroy()
    {
        string panelName = name.ToLower().Replace("panel", "");
        ResourceManager.GetInstance().UnloadAssetBundle(panelName + ".unity3d", false);
        Util.ClearMemory();
    }
}
