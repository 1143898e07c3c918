// Stand-in for Unity's scene loading (UnityEngine.SceneManagement, AsyncOperation), for running the game's scripts without Unity.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>A scene load in progress: progress rises 0.1 a frame to 0.9, then the scene switches at the end of a frame and isDone turns true.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal AsyncOperation() { }
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        /// <summary>While false the load stops at 0.9.</summary>
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int index;
        internal string sceneName;
        public string name => sceneName ?? "";
        public int buildIndex => index;
        public bool IsValid() => index >= 0;
        internal bool unloading;
        public bool isLoaded => !unloading;
    }

    /// <summary>Loads scenes of the build list that the host registered; a load happens at the end of the current frame.</summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene() => World.activeScene;
        public static void LoadScene(string sceneName) { int i = Index(sceneName); if (i >= 0) World.RequestLoad(i, false); }
        public static void LoadScene(int sceneBuildIndex) => World.RequestLoad(sceneBuildIndex, false);
        public static AsyncOperation LoadSceneAsync(string sceneName) { int i = Index(sceneName); return i < 0 ? null : World.RequestLoad(i, true); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => World.RequestLoad(sceneBuildIndex, true);

        static int Index(string name)
        {
            int i = World.SceneIndex(name);
            if (i < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            return i;
        }
    }
}
