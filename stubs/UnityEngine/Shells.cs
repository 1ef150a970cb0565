// Stand-in for Unity's engine: bare types that the game's delegate tables and usings name
// (AudioClip, Random), Resources.UnloadUnusedAssets, Camera (orthographic: screen/world points,
// Camera.main; it keeps its target texture and, when it renders (Render, which Engine.Frame calls
// for every enabled camera after LateUpdate), runs its image effects on it), and Canvas: a root
// canvas that is not in world space covers the screen with world space at screen pixels (cameras
// draw nothing, so a camera canvas is placed like an overlay one), and before "rendering"
// (LateUpdate) rebuilds the meshes of its dirty graphics. No rendering or audio.
namespace UnityEngine
{
    // An orthographic camera looking down -z, unrotated: orthographicSize world units from the
    // screen's centre to its top edge. main is the first enabled camera tagged "MainCamera".
    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        // What the camera would draw into (the screen when null); nothing is drawn here.
        public RenderTexture targetTexture { get; set; }

        // Renders now. Nothing is drawn, so the picture is what the target already holds; the
        // image effects on the camera's object (OnRenderImage) then make the target's pixels.
        public void Render()
        {
            if (targetTexture == null) return;
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            foreach (var b in GetComponents<MonoBehaviour>())
            {
                var m = b.m_on ? b.GetType().GetMethod("OnRenderImage", flags, null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null) : null;
                if (m == null) continue;
                var source = RenderTexture.GetTemporary(targetTexture.width, targetTexture.height);
                Graphics.Blit(targetTexture, source);
                // An exception in an image effect is logged and rendering goes on, as in Unity.
                try { m.Invoke(b, new object[] { source, targetTexture }); }
                catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
                RenderTexture.ReleaseTemporary(source);
            }
        }

        public float orthographicSize { get; set; } = 5f;

        public static Camera main
        {
            get
            {
                foreach (var b in Engine.behaviours)
                    if (b is Camera c && c.m_on && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        float UnitsPerPixel => 2f * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * UnitsPerPixel, p.y + (position.y - Screen.height / 2f) * UnitsPerPixel, p.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            return new Vector3((position.x - p.x) / UnitsPerPixel + Screen.width / 2f, (position.y - p.y) / UnitsPerPixel + Screen.height / 2f, position.z - p.z);
        }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public float scaleFactor { get; set; } = 1f;
        int m_sortingOrder;
        public int sortingOrder { get => isRootCanvas || overrideSorting ? m_sortingOrder : rootCanvas.sortingOrder; set => m_sortingOrder = value; }

        public bool isRootCanvas => ParentCanvas(transform.parent) == null;
        public Canvas rootCanvas { get { Canvas c = this; for (Canvas p; (p = ParentCanvas(c.transform.parent)) != null;) c = p; return c; } }

        // The nearest enabled canvas at or above t.
        internal static Canvas ParentCanvas(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (var c in t.m_gameObject.m_components)
                    if (c is Canvas cv && cv.m_on) return cv;
            return null;
        }

        // An overlay root canvas is driven to cover the screen, its pixels the screen's.
        internal void Layout()
        {
            if (!isRootCanvas || renderMode == RenderMode.WorldSpace) return;
            var rt = (RectTransform)transform;
            rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(Screen.width / scaleFactor, Screen.height / scaleFactor);
            rt.localScale = new Vector3(scaleFactor, scaleFactor, scaleFactor);
            rt.rotation = Quaternion.identity;
            rt.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }

        void OnEnable() => Layout();

        void LateUpdate()
        {
            if (!isRootCanvas) return;
            Layout();
            foreach (var g in GetComponentsInChildren<UI.Graphic>()) g.Rebuild();
        }
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    // Named by `using Random = UnityEngine.Random;`; nothing calls it.
    public static class Random { }

    public static class Resources
    {
        // Nothing is loaded through Resources in this stand-in, so there is nothing to unload.
        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }
}
