// A stand-in for the Unity engine: its scenes and UI, as far as src/Assets calls them.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new() { name = Engine.scene };
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.pending = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { }
}
