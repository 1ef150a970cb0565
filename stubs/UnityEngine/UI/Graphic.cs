// Stand-in for Unity's UI package (UnityEngine.UI): Graphic and its kinds (Image, RawImage, Text)
// and GraphicRaycaster. A graphic marks itself dirty when it changes; its canvas
// rebuilds it before "rendering": OnPopulateMesh fills a VertexHelper whose mesh, with the
// material for rendering, goes to the CanvasRenderer. The raycaster hits the active graphics of
// its canvas that are raycast targets, contain the point, and pass every ICanvasRaycastFilter on
// them and their parents; a later sibling or a deeper child is drawn, and hit, on top.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface IMaterialModifier
    {
        Material GetModifiedMaterial(Material baseMaterial);
    }

    [RequireComponent(typeof(RectTransform)), RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_defaultGraphicMaterial;
        static Graphic() { Engine.onReset += () => s_defaultGraphicMaterial = null; }
        public static Material defaultGraphicMaterial => s_defaultGraphicMaterial ??= new Material("Default UI Material");

        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        [System.NonSerialized] bool m_VertsDirty, m_MaterialDirty;

        public virtual Color color { get => m_Color; set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => Canvas.ParentCanvas(transform);
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>();
        public virtual Material defaultMaterial => defaultGraphicMaterial;
        public virtual Material material { get => m_Material != null ? m_Material : defaultMaterial; set { m_Material = value; SetMaterialDirty(); } }

        // The material after every modifier on this object (masking among them).
        public virtual Material materialForRendering
        {
            get
            {
                Material m = material;
                foreach (var mod in GetComponents<IMaterialModifier>()) m = mod.GetModifiedMaterial(m);
                return m;
            }
        }

        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetVerticesDirty() => m_VertsDirty = true;
        public virtual void SetMaterialDirty() => m_MaterialDirty = true;

        protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }

        // A quad over the rect in the graphic's colour.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            vh.Clear();
            AddQuad(vh, new Vector4(r.xMin, r.yMin, r.xMax, r.yMax), color, new Vector4(0f, 0f, 1f, 1f));
        }

        internal static void AddQuad(VertexHelper vh, Vector4 v, Color32 c, Vector4 uv)
        {
            int start = vh.currentVertCount;
            vh.AddVert(new Vector3(v.x, v.y), c, new Vector2(uv.x, uv.y));
            vh.AddVert(new Vector3(v.x, v.w), c, new Vector2(uv.x, uv.w));
            vh.AddVert(new Vector3(v.z, v.w), c, new Vector2(uv.z, uv.w));
            vh.AddVert(new Vector3(v.z, v.y), c, new Vector2(uv.z, uv.y));
            vh.AddTriangle(start, start + 1, start + 2);
            vh.AddTriangle(start + 2, start + 3, start);
        }

        // There is no pixel grid to snap to, so this is the rect itself.
        public Rect GetPixelAdjustedRect() => rectTransform.rect;

        internal void Rebuild()
        {
            if (!IsActive()) return;
            if (m_VertsDirty)
            {
                var vh = new VertexHelper();
                OnPopulateMesh(vh);
                foreach (var mod in GetComponents<IMeshModifier>()) mod.ModifyMesh(vh);
                var mesh = canvasRenderer.GetMesh() ?? new Mesh();
                vh.FillMesh(mesh);
                canvasRenderer.SetMesh(mesh);
                m_VertsDirty = false;
            }
            if (m_MaterialDirty)
            {
                canvasRenderer.SetMaterial(materialForRendering, 0);
                m_MaterialDirty = false;
            }
        }

        // No frames pass while fading here: the renderer takes the target colour at once.
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            if (!useAlpha) targetColor.a = canvasRenderer.GetColor().a;
            canvasRenderer.SetColor(targetColor);
        }

        // Every raycast filter on this object and its parents must pass, up to a canvas that
        // overrides sorting.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!IsActive()) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (var c in t.GetComponents<Component>())
                {
                    if (c is Canvas cv && cv.overrideSorting) stop = true;
                    if (!(c is ICanvasRaycastFilter filter) || c is Behaviour b && !b.m_on) continue;
                    if (!filter.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
                if (stop) break;
            }
            return true;
        }
    }

    public abstract class MaskableGraphic : Graphic, IMaterialModifier
    {
        [System.NonSerialized] protected bool m_ShouldRecalculateStencil = true;
        [System.NonSerialized] protected Material m_MaskMaterial;
        [System.NonSerialized] protected int m_StencilValue;
        [SerializeField] bool m_Maskable = true;

        public bool maskable { get => m_Maskable; set { if (value == m_Maskable) return; m_Maskable = value; m_ShouldRecalculateStencil = true; SetMaterialDirty(); } }

        protected override void OnEnable() { base.OnEnable(); m_ShouldRecalculateStencil = true; }
        protected override void OnDisable()
        {
            base.OnDisable();
            StencilMaterial.Remove(m_MaskMaterial);
            m_MaskMaterial = null;
        }

        public virtual void RecalculateMasking() { m_ShouldRecalculateStencil = true; SetMaterialDirty(); }

        // Under masks, the graphic draws only where the stencil holds its mask depth.
        public virtual Material GetModifiedMaterial(Material baseMaterial)
        {
            Material toUse = baseMaterial;
            if (m_ShouldRecalculateStencil)
            {
                Transform rootCanvas = MaskUtilities.FindRootSortOverrideCanvas(transform);
                m_StencilValue = maskable ? MaskUtilities.GetStencilDepth(transform, rootCanvas) : 0;
                m_ShouldRecalculateStencil = false;
            }
            Mask mask = GetComponent<Mask>();
            if (m_StencilValue > 0 && (mask == null || !mask.IsActive()))
            {
                Material maskMat = StencilMaterial.Add(toUse, (1 << m_StencilValue) - 1, Rendering.StencilOp.Keep, Rendering.CompareFunction.Equal, Rendering.ColorWriteMask.All, (1 << m_StencilValue) - 1, 0);
                StencilMaterial.Remove(m_MaskMaterial);
                m_MaskMaterial = maskMat;
                toUse = m_MaskMaterial;
            }
            return toUse;
        }
    }

    public class Image : MaskableGraphic, ICanvasRaycastFilter
    {
        [SerializeField] Sprite m_Sprite;
        public Sprite sprite { get => m_Sprite; set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
        // Points whose sprite pixel has a lower alpha do not hit; 0 lets every point in the rect hit.
        public float alphaHitTestMinimumThreshold { get; set; }
        // The rect takes the sprite's size in pixels.
        public void SetNativeSize() { if (m_Sprite != null) rectTransform.sizeDelta = m_Sprite.rect.size; }

        // The sprite stretched over the rect.
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            if (m_Sprite == null) { base.OnPopulateMesh(vh); return; }
            Rect r = GetPixelAdjustedRect();
            vh.Clear();
            AddQuad(vh, new Vector4(r.xMin, r.yMin, r.xMax, r.yMax), color, Sprites.DataUtility.GetOuterUV(m_Sprite));
        }

        /// <summary>
        /// Every sprite is mapped as a simple stretched one; Unity maps sliced and tiled images by
        /// their borders and, when the texture cannot be read, logs an error and lets the point
        /// hit.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            if (alphaHitTestMinimumThreshold <= 0f) return true;
            if (alphaHitTestMinimumThreshold > 1f) return false;
            if (m_Sprite == null) return true;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPoint, eventCamera, out Vector2 local)) return false;
            Rect rect = GetPixelAdjustedRect(), spriteRect = m_Sprite.textureRect;
            float x = (local.x - rect.x) / rect.width * spriteRect.width + spriteRect.x;
            float y = (local.y - rect.y) / rect.height * spriteRect.height + spriteRect.y;
            Texture2D tex = m_Sprite.texture;
            return tex.GetPixelBilinear(x / tex.width, y / tex.height).a >= alphaHitTestMinimumThreshold;
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);
        public Texture texture { get => m_Texture; set { if (m_Texture == value) return; m_Texture = value; SetAllDirty(); } }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            vh.Clear();
            AddQuad(vh, new Vector4(r.xMin, r.yMin, r.xMax, r.yMax), color, new Vector4(m_UVRect.xMin, m_UVRect.yMin, m_UVRect.xMax, m_UVRect.yMax));
        }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public virtual string text { get => m_Text; set { if (m_Text == value) return; m_Text = value ?? ""; SetVerticesDirty(); } }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; } = 14;

        // There are no fonts here, so no glyphs are laid out.
        protected override void OnPopulateMesh(VertexHelper vh) => vh.Clear();
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        Canvas m_Canvas;
        Canvas canvas => m_Canvas != null ? m_Canvas : m_Canvas = GetComponent<Canvas>();
        /// <summary>
        /// A world-space canvas with no worldCamera gives null here; Unity falls back to
        /// Camera.main for it.
        /// </summary>
        public override Camera eventCamera => canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
        public override int sortOrderPriority => canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.sortingOrder : base.sortOrderPriority;

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas root = canvas.rootCanvas;
            root.Layout();
            var drawn = new List<Graphic>();
            // Unity takes the graphics registered with this canvas, skips culled or undrawn ones
            // and orders hits by each renderer's drawn depth; here the order from
            // GetComponentsInChildren under the root canvas stands for draw order.
            foreach (var g in root.GetComponentsInChildren<Graphic>()) drawn.Add(g);
            var hits = new List<RaycastResult>();
            Vector2 pos = eventData.position;
            for (int depth = 0; depth < drawn.Count; depth++)
            {
                Graphic g = drawn[depth];
                if (!g.raycastTarget || !g.IsActive() || g.canvas != canvas) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, pos, eventCamera) || !g.Raycast(pos, eventCamera)) continue;
                hits.Add(new RaycastResult
                {
                    gameObject = g.gameObject, module = this, depth = depth, sortingOrder = canvas.sortingOrder,
                    screenPosition = pos, worldPosition = new Vector3(pos.x, pos.y, g.transform.position.z),
                });
            }
            hits.Sort((a, b) => b.depth.CompareTo(a.depth));
            foreach (var h in hits)
            {
                var r = h;
                r.index = resultAppendList.Count;
                resultAppendList.Add(r);
            }
        }
    }
}
