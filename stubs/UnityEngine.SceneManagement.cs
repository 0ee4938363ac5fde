// Stand-in for the Unity engine's scene manager (namespace UnityEngine.SceneManagement): a load
// by build index or name takes effect at the end of the frame (see Engine.cs).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return Engine.ActiveScene; }
        public static void LoadScene(int sceneBuildIndex) { Engine.Request(sceneBuildIndex); }
        public static void LoadScene(string sceneName) { Engine.Request(sceneName); }
    }
}
