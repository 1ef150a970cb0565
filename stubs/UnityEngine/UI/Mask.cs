// Stand-in for Unity's UI package (UnityEngine.UI): Mask (hits only inside its rect count for the
// graphics below it; masked graphics draw through stencil materials), MaskUtilities (stencil depth
// = the active masks above a graphic) and StencilMaterial (a shared, counted copy of a material
// with the stencil properties set).
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour, ICanvasRaycastFilter
    {
        public RectTransform rectTransform => transform as RectTransform;
        public Graphic graphic => GetComponent<Graphic>();

        public virtual bool MaskEnabled() => IsActive() && graphic != null;
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) =>
            !IsActive() || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);

        /// <summary>
        /// Only recalculates the masking of the maskable graphics below; Unity's Mask also marks
        /// its own graphic's material dirty when enabled or disabled.
        /// </summary>
        protected override void OnEnable() { base.OnEnable(); NotifyChildren(); }
        protected override void OnDisable() { base.OnDisable(); NotifyChildren(); }
        void NotifyChildren() { foreach (var g in GetComponentsInChildren<MaskableGraphic>()) g.RecalculateMasking(); }
    }

    public static class MaskUtilities
    {
        // The top canvas above start, or the first on the way up that overrides sorting.
        public static Transform FindRootSortOverrideCanvas(Transform start)
        {
            Canvas found = null;
            for (Transform t = start; t != null; t = t.parent)
            {
                Canvas c = t.GetComponent<Canvas>();
                if (c == null || !c.IsActiveCanvas()) continue;
                found = c;
                if (c.overrideSorting) break;
            }
            return found != null ? found.transform : null;
        }

        // The number of enabled masks (with a graphic) above transform, up to stopAfter.
        public static int GetStencilDepth(Transform transform, Transform stopAfter)
        {
            int depth = 0;
            if (transform == stopAfter) return depth;
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                foreach (var m in t.GetComponents<Mask>())
                    if (m.MaskEnabled() && m.graphic.IsActive()) { depth++; break; }
                if (t == stopAfter) break;
            }
            return depth;
        }

        static bool IsActiveCanvas(this Canvas c) => c.m_on;
    }

    public static class StencilMaterial
    {
        class Entry
        {
            public Material baseMat, customMat;
            public int count, stencilId, readMask, writeMask;
            public StencilOp operation;
            public CompareFunction compareFunction;
            public ColorWriteMask colorMask;
        }

        static readonly List<Entry> s_list = new List<Entry>();
        static StencilMaterial() { Engine.onReset += s_list.Clear; }

        public static Material Add(Material baseMat, int stencilID, StencilOp operation, CompareFunction compareFunction, ColorWriteMask colorWriteMask, int readMask, int writeMask)
        {
            // Unlike Unity, this stub does not check that the base material has the stencil
            // properties; Unity warns and returns the base material when one is missing.
            if (stencilID <= 0 && colorWriteMask == ColorWriteMask.All || baseMat == null) return baseMat;
            foreach (var e in s_list)
                if (e.baseMat == baseMat && e.stencilId == stencilID && e.operation == operation && e.compareFunction == compareFunction &&
                    e.readMask == readMask && e.writeMask == writeMask && e.colorMask == colorWriteMask)
                {
                    e.count++;
                    return e.customMat;
                }
            var mat = new Material(baseMat) { name = "Stencil Id:" + stencilID + ", Op:" + operation + ", Comp:" + compareFunction + ", WriteMask:" + writeMask + ", ReadMask:" + readMask + ", ColorMask:" + colorWriteMask + " (" + baseMat.name + ")" };
            mat.SetInt("_Stencil", stencilID);
            mat.SetInt("_StencilOp", (int)operation);
            mat.SetInt("_StencilComp", (int)compareFunction);
            mat.SetInt("_StencilReadMask", readMask);
            mat.SetInt("_StencilWriteMask", writeMask);
            mat.SetInt("_ColorMask", (int)colorWriteMask);
            s_list.Add(new Entry
            {
                baseMat = baseMat, customMat = mat, count = 1, stencilId = stencilID, operation = operation,
                compareFunction = compareFunction, readMask = readMask, writeMask = writeMask, colorMask = colorWriteMask,
            });
            return mat;
        }

        // Drops one use; the copy is destroyed with its last use.
        public static void Remove(Material customMat)
        {
            if (customMat == null) return;
            Entry e = s_list.Find(x => x.customMat == customMat);
            if (e == null || --e.count > 0) return;
            Object.DestroyImmediate(e.customMat);
            s_list.Remove(e);
        }
    }
}
