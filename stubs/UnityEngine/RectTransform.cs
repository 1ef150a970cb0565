// Stand-in for Unity's engine: UnityEngine.RectTransform, the Transform of UI objects: a rect
// placed by anchors, pivot and size inside the parent's rect, and its corners in world space (a
// screen-space-overlay canvas puts world space at screen pixels). No layout or drawing.

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f), m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_pivot = new Vector2(0.5f, 0.5f), m_sizeDelta = new Vector2(100f, 100f);

        RectTransform() { }

        public Vector2 anchorMin { get => m_anchorMin; set => m_anchorMin = value; }
        public Vector2 anchorMax { get => m_anchorMax; set => m_anchorMax = value; }
        public Vector2 pivot { get => m_pivot; set => m_pivot = value; }
        public Vector2 sizeDelta { get => m_sizeDelta; set => m_sizeDelta = value; }

        // The rect in local space, around the pivot; stretched anchors add the parent's size.
        public Rect rect
        {
            get
            {
                Vector2 s = m_sizeDelta;
                if (m_parent is RectTransform p) s += Vector2.Scale(m_anchorMax - m_anchorMin, p.rect.size);
                return new Rect(-m_pivot.x * s.x, -m_pivot.y * s.y, s.x, s.y);
            }
        }

        // The pivot's position relative to the anchor reference point in the parent's rect.
        public Vector2 anchoredPosition
        {
            get { Vector2 r = AnchorReference(); return new Vector2(m_localPosition.x - r.x, m_localPosition.y - r.y); }
            set { Vector2 r = AnchorReference(); m_localPosition = new Vector3(value.x + r.x, value.y + r.y, m_localPosition.z); }
        }

        public Vector3 anchoredPosition3D { get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, m_localPosition.z); } }

        // Bottom left, top left, top right, bottom right.
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }

        Vector2 AnchorReference()
        {
            if (!(m_parent is RectTransform p)) return Vector2.zero;
            Rect pr = p.rect;
            Vector2 a = m_anchorMin + Vector2.Scale(m_anchorMax - m_anchorMin, m_pivot);
            return pr.min + Vector2.Scale(pr.size, a);
        }
    }
}
