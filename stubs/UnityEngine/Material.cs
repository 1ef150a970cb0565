// Stand-in for Unity's Material, the part beside UI/Rendering.cs: a material made from a shader,
// and the shader keywords switched on it. No shader runs; the keywords are kept for whoever looks.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material
    {
        readonly HashSet<string> m_keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; m_name = shader.name; }
        public Shader shader { get; set; }
        public void EnableKeyword(string keyword) => m_keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_keywords.Contains(keyword);
    }
}
