// Stand-in for the Unity engine's services (UnityEngine): time, random numbers, saved
// preferences, the application, input, logging, resources and the sound and particle
// components, as far as the game's scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) { generator = new System.Random(seed); }
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
    }

    /// <summary>A missing key reads 0 (or ""). The host may keep them in a file.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value.ToString(); }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>For the host: loads the preferences from a file that Save writes back.</summary>
        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value));
        }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        /// <summary>This machine's platform; settable so that a test can act as a phone build.</summary>
        public static RuntimePlatform platform { get; set; } =
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static int loadedLevel { get { return EngineHost.LoadedLevel; } }
        public static void LoadLevel(string name) { EngineHost.LoadScene(name); }
        public static void LoadLevel(int index) { EngineHost.LoadScene(index); }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();
        /// <summary>Screen and world coordinates are the same here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Input
    {
        /// <summary>Set by the host before it delivers a drag.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        /// <summary>The art is missing: a blank placeholder sprite named by its path.</summary>
        public static T Load<T>(string path) where T : Object
        {
            return typeof(T) == typeof(Sprite) ? (T)(Object)new Sprite { name = path } : null;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
