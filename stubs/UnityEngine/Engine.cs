// Stand-in for the Unity engine's player loop. Not a Unity type: the host (example/) and the tests
// drive the game through it. Message methods (Awake, Start, Update, OnApplicationQuit, ...) are
// called by reflection as Unity calls them; nothing runs by itself, a frame runs when asked.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>Thrown by Application.Quit so that no code after it runs, as in a quitting player.</summary>
    public class QuitException : Exception { }

    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysNextFrame = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>Where PlayerPrefs keeps its file: the PLAYERPREFS_PATH setting, else PlayerPrefs.json here.</summary>
        public static string PrefsPath = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.json";

        /// <summary>The Resources folder: the one copied next to the program.</summary>
        public static string ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

        public static IReadOnlyList<GameObject> Roots { get { return roots; } }

        /// <summary>A new start: the scene emptied and PlayerPrefs read again from its file.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) Object.DestroyImmediate(go);
            pendingStart.Clear();
            coroutines.Clear();
            keysNextFrame.Clear();
            Time.timeScale = 1f;
            PlayerPrefs.Load();
        }

        /// <summary>The key is down during the next frame.</summary>
        public static void PressKey(KeyCode key) { keysNextFrame.Add(key); }

        /// <summary>
        /// One frame: pending Starts, Update on active components, then coroutines. The objects in
        /// the scene at its start have then run their first frame (marked on prefab instances).
        /// </summary>
        public static void Frame()
        {
            GameObject[] present = roots.SelectMany(r => Walk(r.transform)).Select(t => t.gameObject).Where(go => go.instance).ToArray();
            keysDown.Clear();
            keysDown.UnionWith(keysNextFrame);
            keysNextFrame.Clear();
            while (pendingStart.Count > 0)
            {
                MonoBehaviour[] starting = pendingStart.Where(b => b && b.enabled && b.gameObject.activeInHierarchy).ToArray();
                if (starting.Length == 0) break;
                pendingStart.RemoveAll(starting.Contains);
                foreach (MonoBehaviour b in starting) Guarded(b, "Start");
            }
            foreach (MonoBehaviour b in ActiveBehaviours().ToArray())
            {
                if (b && b.enabled && b.gameObject.activeInHierarchy && !pendingStart.Contains(b)) Guarded(b, "Update");
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.owner || !co.routine.MoveNext()) coroutines.Remove(co);
            }
            keysDown.Clear();
            foreach (GameObject go in present) go.framed = true;
        }

        /// <summary>Sends a message to every component of every active object in the scene.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (MonoBehaviour b in ActiveBehaviours().ToArray()) Send(b, message, args);
        }

        private static IEnumerable<MonoBehaviour> ActiveBehaviours()
        {
            return roots.ToArray().SelectMany(r => Walk(r.transform)).Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>());
        }

        public static IEnumerable<Transform> Walk(Transform t)
        {
            yield return t;
            foreach (Transform child in t.children.ToArray())
                foreach (Transform below in Walk(child)) yield return below;
        }

        public static IEnumerable<Component> ComponentsOf(GameObject go) { return go.components; }

        public static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls the method if the component has it; a message without a receiver is dropped.</summary>
        public static bool Send(Component c, string message, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), message, args.Length);
            if (m == null) return false;
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        /// <summary>As in Unity, an exception in one script is logged and the frame goes on; a quit ends it.</summary>
        private static void Guarded(MonoBehaviour b, string message)
        {
            try
            {
                Send(b, message);
            }
            catch (Exception e) when (!(e is QuitException))
            {
                Debug.LogError(e.GetType().Name + " in " + b.GetType().Name + "." + message + ": " + e.Message);
            }
        }
    }
}
