// Stand-in for the Unity engine (UnityEngine namespace): value types, Resources, PlayerPrefs (kept in
// a file), Application, Screen, Input, Time, RenderSettings, Rigidbody and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>
        /// The text file at the path under the Resources folder, else a blank placeholder prefab that
        /// carries the game's MonoBehaviour named like it, if there is one.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(Engine.ResourcesPath, path);
            string dir = Path.GetDirectoryName(file);
            string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(file) + ".*").FirstOrDefault() : null;
            if (found != null) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(found) };
            string name = Path.GetFileName(path);
            Type script = AppDomain.CurrentDomain.GetAssemblies().Where(a => a != typeof(Resources).Assembly).Select(a => a.GetType(name))
                .FirstOrDefault(t => t != null && typeof(MonoBehaviour).IsAssignableFrom(t));
            // A path with no file always gives a new placeholder GameObject here, never null,
            // unlike Unity's Resources.Load, which returns null when nothing is found. A caller's
            // null check therefore never fires in this stub.
            return new GameObject(name, false) { placeholder = true, script = script };
        }

        /// <summary>
        /// Does nothing in this stub. Unity's version unloads assets that are no longer referenced
        /// and returns an AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    /// <summary>Values kept in the file at Engine.PrefsPath, written on Save.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values { get { if (values == null) Load(); return values; } }

        internal static void Load()
        {
            values = File.Exists(Engine.PrefsPath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Engine.PrefsPath))
                : new Dictionary<string, string>();
        }

        public static void Save() { File.WriteAllText(Engine.PrefsPath, JsonSerializer.Serialize(Values)); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }

        private static string Get(string key, char kind)
        {
            string v;
            return Values.TryGetValue(key, out v) && v[0] == kind ? v.Substring(2) : null;
        }

        public static void SetInt(string key, int value) { Values[key] = "i:" + value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { Values[key] = "s:" + value; }
        public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
        public static float GetFloat(string key, float defaultValue = 0f) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        /// <summary>Sends OnApplicationQuit, saves PlayerPrefs and ends the run.</summary>
        public static void Quit()
        {
            Engine.SendToAll("OnApplicationQuit");
            PlayerPrefs.Save();
            // Throws to end the run at once, after saving. Unity's Quit does not throw, so in
            // Unity code after the call keeps running.
            throw new QuitException();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public enum KeyCode
    {
        None,
        Escape,
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>One frame at 60 frames a second, scaled by timeScale.</summary>
        public static float deltaTime { get { return timeScale / 60f; } }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor;
        public static float fogStartDistance;
        public static float fogEndDistance;
        public static Color ambientLight;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezePositionZ = 4,
        FreezeRotationX = 8,
        FreezeRotationY = 16,
        FreezeRotationZ = 32,
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("ERROR: " + message); }
    }
}
