// A stand-in for the Unity engine.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public record struct Scene(string name);

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new(Engine.scene);
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.pending = sceneName;
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// An empty Image, unlike Unity's, which has sprite and color.
    /// </summary>
    public class Image : Component { }
}
