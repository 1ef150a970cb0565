// Stand-in for Unity's Material: named float values (a copy starts with the source's values), the
// shader it was made from, and the shader keywords switched on it. No shader runs; the values and
// keywords are kept for whoever looks.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
        readonly HashSet<string> m_keywords = new HashSet<string>();

        internal Material(string name) { m_name = name; }
        public Material(Shader shader) { this.shader = shader; m_name = shader.name; }
        public Material(Material source) { m_name = source.name; foreach (var kv in source.m_floats) m_floats[kv.Key] = kv.Value; shader = source.shader; m_keywords.UnionWith(source.m_keywords); }
        public Shader shader { get; set; }
        public void SetFloat(string name, float value) => m_floats[name] = value;
        public float GetFloat(string name) => m_floats.TryGetValue(name, out float v) ? v : 0f;
        public void SetInt(string name, int value) => SetFloat(name, value);
        public int GetInt(string name) => (int)GetFloat(name);
        public void EnableKeyword(string keyword) => m_keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_keywords.Contains(keyword);
    }
}
