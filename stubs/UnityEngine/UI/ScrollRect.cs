// Stand-in for Unity's UI package (UnityEngine.UI): ScrollRect. A left-button drag moves the
// content with the pointer, kept inside the viewport (clamped movement, no elasticity or inertia);
// the normalized positions place the content between its two ends; after a frame in which the
// content moved, onValueChanged gets the normalized position.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content, m_Viewport;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2 m_PointerStartLocalCursor, m_ContentStartPosition, m_PrevPosition;
        bool m_Dragging;

        public RectTransform content { get => m_Content; set => m_Content = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        protected RectTransform viewRect => m_Viewport != null ? m_Viewport : (RectTransform)transform;

        protected override void OnEnable() { base.OnEnable(); if (m_Content != null) m_PrevPosition = m_Content.anchoredPosition; }

        // The content's bounds in the viewport's space, at least as large as the viewport (grown
        // around the content's pivot).
        Rect ContentBounds()
        {
            var corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
            foreach (var c in corners)
            {
                Vector2 p = viewRect.InverseTransformPoint(c);
                min = new Vector2(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
                max = new Vector2(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
            }
            Vector2 size = max - min, center = (min + max) / 2f, view = viewRect.rect.size;
            Vector2 pivot = m_Content.pivot;
            if (size.x < view.x) { center.x += (view.x - size.x) * (pivot.x - 0.5f); size.x = view.x; }
            if (size.y < view.y) { center.y += (view.y - size.y) * (pivot.y - 0.5f); size.y = view.y; }
            return new Rect(center - size / 2f, size);
        }

        public Vector2 normalizedPosition => new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition);
        public float horizontalNormalizedPosition { get => GetNormalizedPosition(0); set => SetNormalizedPosition(value, 0); }
        public float verticalNormalizedPosition { get => GetNormalizedPosition(1); set => SetNormalizedPosition(value, 1); }

        static float At(Vector2 v, int axis) => axis == 0 ? v.x : v.y;

        float GetNormalizedPosition(int axis)
        {
            if (m_Content == null) return 0f;
            Rect b = ContentBounds(), v = viewRect.rect;
            float hidden = At(b.size, axis) - At(v.size, axis);
            if (hidden <= 0f) return At(v.min, axis) > At(b.min, axis) ? 1f : 0f;
            return (At(v.min, axis) - At(b.min, axis)) / hidden;
        }

        void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Rect b = ContentBounds(), v = viewRect.rect;
            float hidden = At(b.size, axis) - At(v.size, axis);
            float contentMin = At(v.min, axis) - value * hidden;
            Vector3 local = m_Content.localPosition;
            float now = axis == 0 ? local.x : local.y, moved = now + contentMin - At(b.min, axis);
            if (Math.Abs(now - moved) <= 0.01f) return;
            if (axis == 0) local.x = moved; else local.y = moved;
            m_Content.localPosition = local;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null) return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out Vector2 cursor)) return;
            Vector2 position = m_ContentStartPosition + (cursor - m_PointerStartLocalCursor);
            Vector2 now = m_Content.anchoredPosition;
            if (!m_Horizontal) position.x = now.x;
            if (!m_Vertical) position.y = now.y;
            m_Content.anchoredPosition = position;
            // Pulls the content back so that it covers the viewport.
            Rect b = ContentBounds(), v = viewRect.rect;
            m_Content.anchoredPosition = position + new Vector2(Offset(b.xMin, b.xMax, v.xMin, v.xMax), Offset(b.yMin, b.yMax, v.yMin, v.yMax));
        }

        static float Offset(float min, float max, float viewMin, float viewMax) =>
            min > viewMin ? viewMin - min : max < viewMax ? viewMax - max : 0f;

        public virtual void OnEndDrag(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) m_Dragging = false; }

        protected virtual void LateUpdate()
        {
            // Fires only when the content's anchored position changes; Unity's ScrollRect also
            // fires when the content or viewport bounds change while the position stays the same.
            if (m_Content == null || m_Content.anchoredPosition == m_PrevPosition) return;
            m_PrevPosition = m_Content.anchoredPosition;
            m_OnValueChanged.Invoke(normalizedPosition);
        }
    }
}
