/*
 * Lua file loader with beZip off that can register bundle files from Util.DataPath as search
 * bundles; reading is left to the base class.
 */
using UnityEngine;
using System.IO;
using LuaInterface;

public class LuaLoader : LuaFileUtils {
    private ResourceManager m_resMgr;
    private ResourceManager resMgr
    {
        get
        {
            return ResourceManager.GetInstance();
        }
    }

	public LuaLoader(){
        // Registers this object as the shared loader instance.
        instance = this;
		beZip = false;
	}

    /// <summary>
    /// 添加打包
    /// </summary>
    public void AddBundle(string bundleName)
    {
        //打包在editor，辅助打包之用;
        string path = Util.DataPath +bundleName.ToLower();

        // A missing file is skipped without error.
        if(File.Exists(path))
        {
            AssetBundle  bundle = AssetBundle.LoadFromMemory(File.ReadAllBytes(path));
            if (bundle != null)
            {
                // The search key drops the lua/ prefix and .unity3d suffix: lua/lua_ui.unity3d
                // becomes lua_ui.
                bundleName = bundleName.Replace("lua/", "").Replace(".unity3d", "");
                AddSearchBundle(bundleName.ToLower(), bundle);
            }
        }
        

        
    }

    public override byte[] ReadFile(string fileName)
    {
        return base.ReadFile(fileName);
    }
}
