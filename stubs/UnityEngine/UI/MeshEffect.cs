// Stand-in for Unity's UI package: mesh effects. A graphic's rebuild hands its filled VertexHelper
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

    public partial class VertexHelper
    {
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
