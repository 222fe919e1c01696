// Stand-in for the Unity engine: the frame loop that Unity runs, with its time, input, log and the
// outside programs that the scripts hand work to.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The part of Unity that no script calls: the scene and its frames, driven by the host.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();

        /// <summary>
        /// Takes an object out of the scene, so it is only an original for Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject go)
        {
            scene.Remove(go);
            return go;
        }

        /// <summary>
        /// One frame: Awake and Start once, then Update, on every enabled script of every active
        /// object in creation order; then due destroys, and the frame's input is cleared.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in scene)
            {
                if (go.activeSelf)
                {
                    behaviours.AddRange(go.GetComponents<MonoBehaviour>());
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.enabled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Awake");
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "Update");
                }
            }

            Time.time += Time.deltaTime;
            foreach ((Object obj, float time) destroy in destroys.ToArray())
            {
                if (destroy.time < Time.time)
                {
                    destroys.Remove(destroy);
                    scene.Remove(destroy.obj as GameObject);
                }
            }
            Input.EndFrame();
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            try
            {
                behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public enum KeyCode
    {
        R,
        Escape
    }

    public static class Input
    {
        static readonly HashSet<string> keys = new HashSet<string>();
        static bool mouseDown;

        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// The host presses a key for the next frame; it is held and down for that frame.
        /// </summary>
        public static void PressKey(string name)
        {
            keys.Add(name);
        }

        /// <summary>
        /// The host clicks the left mouse button at the mouse position for the next frame.
        /// </summary>
        public static void Click()
        {
            mouseDown = true;
        }

        public static bool GetKey(string name)
        {
            return keys.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return keys.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString().ToLower());
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        internal static void EndFrame()
        {
            keys.Clear();
            mouseDown = false;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    /// <summary>
    /// No browser here: the address it would be handed is printed.
    /// </summary>
    public static class Application
    {
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("browser opens " + url);
        }
    }
}
