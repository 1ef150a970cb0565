// Stand-in for Unity's engine: UnityEngine.SceneManagement: the active scene. Loading a scene
// destroys the root objects not kept by DontDestroyOnLoad (at the end of the frame); there are no
// scene files, so the new scene starts empty.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene s_active;

        public static Scene GetActiveScene() => s_active;
        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = -1 });
        public static void LoadScene(int sceneBuildIndex) => Load(new Scene { name = "", buildIndex = sceneBuildIndex });

        static void Load(Scene scene)
        {
            foreach (var t in new List<Transform>(Engine.roots))
                if (!t.gameObject.m_dontDestroyOnLoad) Object.Destroy(t.gameObject);
            s_active = scene;
        }

        internal static void Reset() => s_active = new Scene { name = "", buildIndex = 0 };
    }
}
