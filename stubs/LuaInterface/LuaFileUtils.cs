// Stand-in for tolua's C# runtime (namespace LuaInterface) over KeraLua: LuaFileUtils, which finds
// and reads Lua files for LuaState.DoFile and for Lua's require. Files are searched with the
// patterns of AddSearchPath ("dir/?.lua"); with beZip, bundles added by AddSearchBundle are searched
// too: "Foo/Bar.lua" is the asset "Bar.lua" of the bundle "lua_foo" ("lua" for top-level files).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance = null;

        public static LuaFileUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LuaFileUtils();
                }
                return instance;
            }
            protected set { instance = value; }
        }

        public bool beZip = false;
        protected List<string> searchPaths = new List<string>();
        protected Dictionary<string, AssetBundle> zipMap = new Dictionary<string, AssetBundle>();

        public IList<string> SearchPaths { get { return searchPaths.AsReadOnly(); } }

        /// <summary>Adds a directory (as "dir/?.lua") or a pattern containing '?'; false if present.</summary>
        public bool AddSearchPath(string path, bool front = false)
        {
            path = path.Replace('\\', '/');
            if (path.IndexOf('?') < 0)
            {
                path = path.TrimEnd('/') + "/?.lua";
            }
            if (searchPaths.Contains(path))
            {
                return false;
            }
            if (front)
            {
                searchPaths.Insert(0, path);
            }
            else
            {
                searchPaths.Add(path);
            }
            return true;
        }

        public void AddSearchBundle(string name, AssetBundle bundle)
        {
            zipMap[name] = bundle;
        }

        /// <summary>The full path of a Lua file ("Main", "Main.lua", "Logic/Game.lua"), or null.</summary>
        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            fileName = fileName.Replace('\\', '/');
            if (fileName.EndsWith(".lua", StringComparison.Ordinal))
            {
                fileName = fileName.Substring(0, fileName.Length - 4);
            }
            if (Path.IsPathRooted(fileName) && File.Exists(fileName + ".lua"))
            {
                return fileName + ".lua";
            }
            foreach (string pattern in searchPaths)
            {
                string full = pattern.Replace("?", fileName);
                if (File.Exists(full))
                {
                    return full;
                }
            }
            return null;
        }

        /// <summary>The bytes of a Lua file (".lua" is added when missing), or null when absent.</summary>
        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path != null)
            {
                return File.ReadAllBytes(path);
            }
            return beZip ? ReadZipFile(fileName) : null;
        }

        protected byte[] ReadZipFile(string fileName)
        {
            fileName = fileName.Replace('\\', '/');
            if (!fileName.EndsWith(".lua", StringComparison.Ordinal))
            {
                fileName += ".lua";
            }
            int slash = fileName.LastIndexOf('/');
            string bundleName = slash < 0 ? "lua" : "lua_" + fileName.Substring(0, slash).Replace('/', '_').ToLower();
            string assetName = fileName.Substring(slash + 1);
            AssetBundle bundle;
            if (!zipMap.TryGetValue(bundleName, out bundle) || bundle == null)
            {
                return null;
            }
            TextAsset text = bundle.LoadAsset<TextAsset>(assetName);
            return text != null ? text.bytes : null;
        }
    }
}
