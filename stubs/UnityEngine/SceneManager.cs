// A stand-in for the Unity engine's scene loading, which can't be had here: one scene is active,
// and loading another removes the old one's objects. Static fields keep their values.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active = new Scene { name = "Start" };

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            foreach (var o in objects.ToList()) Object.Destroy(o);
            active.name = sceneName;
        }
    }
}
