// Engine stand-in (Unity): SceneManager. There are no scene files: a load destroys every object not
// kept by DontDestroyOnLoad (a Single load), makes the new scene active and raises sceneLoaded, where
// the host adds that scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Scene active = new Scene("", -1);

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            Load(new Scene(sceneName, -1), mode);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Load(new Scene("", sceneBuildIndex), LoadSceneMode.Single);
        }

        static void Load(Scene scene, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (GameObject go in Engine.objects.ToArray())
                    if (!go.kept)
                        Object.Destroy(go);
            active = scene;
            sceneLoaded?.Invoke(scene, mode);
        }

        internal static void Reset()
        {
            active = new Scene("", -1);
            sceneLoaded = null;
        }
    }
}
