// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle, Event, EventType).
// Nothing is drawn: a button only hit-tests its rect, in GUI coordinates (origin top left, y down),
// and returns true when the left mouse button is released inside it this frame. GUILayout stacks
// its controls down from the top left of each OnGUI call.
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public enum EventType { Repaint }

    // The frame loop's one OnGUI call a frame stands for all of that frame's GUI events, its
    // repaint among them.
    public class Event
    {
        public static Event current { get; } = new Event();
        public EventType type => EventType.Repaint;
    }

    public sealed class GUILayoutOption
    {
        internal float width = -1, height = -1;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text)
        {
            Vector3 mouse = Input.mousePosition;
            return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }
    }

    public static class GUILayout
    {
        private static float y;

        // Called by the frame loop before each OnGUI message.
        internal static void Begin() { y = 0; }

        public static GUILayoutOption Width(float width) => new GUILayoutOption { width = width };
        public static GUILayoutOption Height(float height) => new GUILayoutOption { height = height };

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            float w = 100, h = 20;
            foreach (GUILayoutOption o in options)
            {
                if (o.width >= 0) w = o.width;
                if (o.height >= 0) h = o.height;
            }
            Rect r = new Rect(0, y, w, h);
            y += h;
            return GUI.Button(r, text);
        }

        // The view does not scroll: its controls stack on.
        public static Vector2 BeginScrollView(Vector2 scrollPosition) => scrollPosition;

        public static void EndScrollView() { }
    }
}
