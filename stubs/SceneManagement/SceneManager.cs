// Plain stand-in for Unity's engine: UnityEngine.SceneManagement.SceneManager over the build's scene
// list (Engine.Reset). A scene holds no objects of its own: loading one destroys every root object that
// DontDestroyOnLoad did not keep.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetActiveScene() => Engine.activeScene;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(Engine.scenes[sceneBuildIndex]);

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in Engine.world.ToArray())
                if (!gameObject.kept && gameObject.transform.parent == null)
                    Object.Destroy(gameObject);
            Engine.activeScene = new Scene(sceneName, System.Array.IndexOf(Engine.scenes, sceneName));
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation load = new AsyncOperation { scene = sceneName };
            Engine.loads.Add(load);
            return load;
        }
    }
}
