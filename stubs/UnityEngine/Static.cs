// Stand-in of the Unity engine (not the engine): Time, Input, Debug, PlayerPrefs, Resources,
// Application, Random, Mathf and SceneManager, as the game's scripts call them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)EngineHost.time; } }
        public static float deltaTime { get { return EngineHost.FrameTime; } }
    }

    public enum KeyCode { A, S }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();

        /// <summary>The pointer's screen position; the host sets it (stand-in only setter).</summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        /// <summary>STAND-IN ONLY: the key reads as pressed down during the next frame.</summary>
        public static void PressKey(KeyCode key) { keysPressed.Add(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
        public static void LogError(object message) { System.Console.WriteLine("Error: " + message); }
    }

    /// <summary>Saved values, kept for the life of the process.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Resources
    {
        /// <summary>Finds the placeholder file for a path (extension left out) under the game's
        /// Resources folder, copied beside the program; null when there is none.</summary>
        public static Object Load(string path)
        {
            string dir = Path.Combine(System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                Object asset = Path.GetExtension(file) == ".wav" ? new AudioClip() : (Object)new Sprite();
                asset.name = Path.GetFileName(path);
                return asset;
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    public static class Application
    {
        internal static readonly List<string> openedURLs = new List<string>();

        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get { return EngineHost.Scenes.IndexOf(loadedLevelName); } }

        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadLevel(string name) { EngineHost.pendingScene = name; }

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Open URL " + url);
            openedURLs.Add(url);
        }

        /// <summary>STAND-IN ONLY: the URLs opened so far.</summary>
        public static IReadOnlyList<string> OpenedURLs { get { return openedURLs; } }
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random(1);

        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return System.Math.Abs(f); }
        public static float Sin(float f) { return (float)System.Math.Sin(f); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>STAND-IN ONLY shape: raised after a scene load with the scene's name, so a host
        /// can build the new scene's objects.</summary>
        public static event System.Action<string> sceneLoaded;

        public static void LoadScene(string name) { Application.LoadLevel(name); }

        internal static void RaiseLoaded(string name) { sceneLoaded?.Invoke(name); }

        internal static void Clear() { sceneLoaded = null; }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only so that the namespace the scripts import exists.</summary>
    public class EventSystem : MonoBehaviour { }
}
