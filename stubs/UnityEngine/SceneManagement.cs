// Stand-in for Unity's engine: UnityEngine.SceneManagement. The project only names the namespace
// (a using directive); no member of it is called.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
