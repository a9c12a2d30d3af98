// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes. There are no scene files: the start makes the
// boot scene's objects in code, and loading a scene adds an empty one at once.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal sealed class SceneData
    {
        internal string name;
    }

    public struct Scene
    {
        internal SceneData data;

        public string name => data?.name;

        // Root objects in creation order.
        public GameObject[] GetRootGameObjects()
        {
            var scene = data;
            return GameObject.all.Where(g => g.transform.parent == null && g.sceneData == scene && scene != null).ToArray();
        }
    }

    public static class SceneManager
    {
        static readonly List<SceneData> scenes = new List<SceneData> { new SceneData { name = "Boot" } };
        // New objects go to the active scene.
        internal static SceneData active = scenes[0];

        public static int sceneCount => scenes.Count;
        public static Scene GetSceneAt(int index) => new Scene { data = scenes[index] };

        public static bool SetActiveScene(Scene scene)
        {
            if (scene.data == null || !scenes.Contains(scene.data)) return false;
            active = scene.data;
            return true;
        }

        // No scene has a file: the scene is added empty and the operation is done at once.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            scenes.Add(new SceneData { name = sceneName });
            return new AsyncOperation { isDone = true };
        }
    }
}
