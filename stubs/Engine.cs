// Plain stand-in for Unity's engine: the host's part that Unity does not expose. Frame runs one frame,
// Press holds a button or key (Fire1, Mouse0) for the next frame, Reset empties the world and sets the
// build's scene list, the first of them active.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> world = new List<GameObject>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static string[] scenes = new string[0];
        internal static Scene activeScene;
        /// <summary>
        /// Coroutines end only when their owner is destroyed, so they keep running on a deactivated
        /// object; Unity stops them when the GameObject is deactivated.
        /// </summary>
        static readonly List<(MonoBehaviour owner, IEnumerator body, int frame, float until)> routines = new List<(MonoBehaviour, IEnumerator, int, float)>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static float time;
        static int frameCount;

        public static void Reset(params string[] buildScenes)
        {
            foreach (GameObject gameObject in world.ToArray())
                Object.Destroy(gameObject);
            routines.Clear();
            invokes.Clear();
            loads.Clear();
            pressed.Clear();
            time = 0;
            frameCount = 0;
            scenes = buildScenes;
            activeScene = new Scene(buildScenes.FirstOrDefault(), 0);
            Directory.Delete(Application.persistentDataPath, true);
        }

        public static void Press(string buttonOrKey) => pressed.Add(buttonOrKey);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frameCount++;
            foreach (MonoBehaviour behaviour in Live())
                if (!behaviour.destroyed && !behaviour.started)
                {
                    behaviour.started = true;
                    if (behaviour.Call("Start") is IEnumerator routine)
                        StartCoroutine(behaviour, routine);
                }
            foreach (MonoBehaviour behaviour in Live())
                if (!behaviour.destroyed && behaviour.started && behaviour.gameObject.activeInHierarchy)
                    behaviour.Call("Update");
            foreach (var call in invokes.Where(call => time >= call.due).ToArray())
            {
                invokes.Remove(call);
                if (!call.owner.destroyed)
                    call.owner.Call(call.method);
            }
            var waiting = routines.ToArray();
            routines.Clear();
            foreach (var routine in waiting)
            {
                if (routine.owner.destroyed)
                    continue;
                bool ready = routine.frame < frameCount && time >= routine.until && !(routine.body.Current is AsyncOperation { isDone: false });
                if (!ready)
                    routines.Add(routine);
                else if (routine.body.MoveNext())
                    routines.Add(Waiting(routine.owner, routine.body));
            }
            foreach (AsyncOperation load in loads.ToArray())
            {
                if (load.progress < 0.9f)
                    load.progress = 0.9f;
                else if (load.allowSceneActivation)
                {
                    loads.Remove(load);
                    SceneManager.LoadScene(load.scene);
                    load.progress = 1;
                    load.isDone = true;
                }
            }
            pressed.Clear();
        }

        static MonoBehaviour[] Live() => world.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static (MonoBehaviour, IEnumerator, int, float) Waiting(MonoBehaviour owner, IEnumerator body) =>
            (owner, body, frameCount, time + (body.Current is WaitForSeconds wait ? wait.seconds : 0));

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
                routines.Add(Waiting(owner, body));
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float time) => invokes.Add((owner, methodName, Engine.time + time));
    }
}
