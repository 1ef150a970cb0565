// Stand-in for Unity's UI package: VertexHelper and mesh effects. A graphic's rebuild hands its filled VertexHelper
// to every IMeshModifier on its object (BaseMeshEffect), which may read the vertices as a triangle
// stream of UIVertex and write them back; an effect marks its graphic dirty when it changes.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
}

namespace UnityEngine.UI
{
    public interface IMeshModifier
    {
        void ModifyMesh(Mesh mesh);
        void ModifyMesh(VertexHelper verts);
    }

    public class VertexHelper
    {
        readonly List<Vector3> m_positions = new List<Vector3>();
        readonly List<Color32> m_colors = new List<Color32>();
        readonly List<Vector2> m_uvs = new List<Vector2>();
        readonly List<int> m_indices = new List<int>();

        public int currentVertCount => m_positions.Count;
        public void Clear() { m_positions.Clear(); m_colors.Clear(); m_uvs.Clear(); m_indices.Clear(); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { m_positions.Add(position); m_colors.Add(color); m_uvs.Add(uv0); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_indices.Add(idx0); m_indices.Add(idx1); m_indices.Add(idx2); }
        public void FillMesh(Mesh mesh)
        {
            mesh.vertices = m_positions.ToArray();
            mesh.colors32 = m_colors.ToArray();
            mesh.uv = m_uvs.ToArray();
            mesh.triangles = m_indices.ToArray();
        }

        public VertexHelper() { }

        // Starts from the mesh's vertices and triangles.
        public VertexHelper(Mesh m)
        {
            for (int i = 0; i < m.vertices.Length; i++)
                AddVert(m.vertices[i], i < m.colors32.Length ? m.colors32[i] : new Color32(255, 255, 255, 255), i < m.uv.Length ? m.uv[i] : Vector2.zero);
            m_indices.AddRange(m.triangles);
        }

        // Each triangle's three vertices in turn.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_indices) stream.Add(new UIVertex { position = m_positions[i], color = m_colors[i], uv0 = m_uvs[i] });
        }

        // Replaces the mesh with the stream, three vertices a triangle.
        public void AddUIVertexTriangleStream(List<UIVertex> stream)
        {
            Clear();
            for (int i = 0; i < stream.Count; i++)
            {
                AddVert(stream[i].position, stream[i].color, stream[i].uv0);
                m_indices.Add(i);
            }
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        Graphic m_Graphic;
        protected Graphic graphic => m_Graphic != null ? m_Graphic : m_Graphic = GetComponent<Graphic>();

        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { base.OnDisable(); if (graphic != null) graphic.SetVerticesDirty(); }

        public virtual void ModifyMesh(Mesh mesh)
        {
            var vh = new VertexHelper(mesh);
            ModifyMesh(vh);
            vh.FillMesh(mesh);
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }
}
