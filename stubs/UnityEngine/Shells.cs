// Stand-in for Unity's engine: bare types that the game's delegate tables and usings name
// (Camera, Canvas, AudioClip, UI.InputField, Random) and Resources.UnloadUnusedAssets. Later
// stand-ins fill them in; no rendering, audio or UI happens here.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
    }

    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    // Named by `using Random = UnityEngine.Random;`; nothing calls it yet.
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

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
