// Stand-in for Unity's engine, the parts the UI draws and hit-tests with: RectTransformUtility
// (screen points onto a rect's plane; cameras draw nothing, so a screen point is a world point at
// screen pixels, as under an overlay canvas), ICanvasRaycastFilter, CanvasRenderer (keeps the mesh
// and colour it is given), Mesh, the stencil enums of
// UnityEngine.Rendering, UnityEngine.Sprites.DataUtility, and the Touch value.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public static class RectTransformUtility
    {
        // The screen point seen straight down the z axis onto the rect's plane.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            Vector3 normal = rect.rotation * Vector3.back, origin = new Vector3(screenPoint.x, screenPoint.y, 0f);
            float along = Vector3.Dot(normal, Vector3.forward);
            if (Math.Abs(along) < 1e-6f) return false;
            float d = Vector3.Dot(normal, rect.position - origin) / along;
            worldPoint = origin + Vector3.forward * d;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) =>
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
    }

    // What a graphic hands to the renderer: nothing draws it here, it is kept for whoever looks.
    public sealed class CanvasRenderer : Component
    {
        Color m_color = Color.white;
        Mesh m_mesh;
        public void SetColor(Color color) => m_color = color;
        public Color GetColor() => m_color;
        public void SetMesh(Mesh mesh) => m_mesh = mesh;
        public Mesh GetMesh() => m_mesh;
        public void SetMaterial(Material material, int index) { }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public TouchType type { get; set; }
    }
}

namespace UnityEngine.Rendering
{
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
    public enum StencilOp { Keep, Zero, Replace, IncrementSaturate, DecrementSaturate, Invert, IncrementWrap, DecrementWrap }
    [Flags] public enum ColorWriteMask { Alpha = 1, Blue = 2, Green = 4, Red = 8, All = 15 }
}

namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
        // The sprite's rect in its texture as UVs (xMin, yMin, xMax, yMax).
        public static Vector4 GetOuterUV(Sprite sprite)
        {
            Rect r = sprite.textureRect;
            float w = sprite.texture.width, h = sprite.texture.height;
            return new Vector4(r.xMin / w, r.yMin / h, r.xMax / w, r.yMax / h);
        }

        // Sprites here are whole rects of their texture, never trimmed, so there is no padding.
        public static Vector4 GetPadding(Sprite sprite) => Vector4.zero;
    }
}
