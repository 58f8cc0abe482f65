// Stand-in for the Unity engine (not Unity's code): the static services — Application, Screen, Time (simulated),
// Random (seedable), Debug (to standard error), PlayerPrefs (in memory or in a file), AudioListener.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        IPhonePlayer = 8, LinuxPlayer = 13,
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";
        public static int targetFrameRate { get; set; } = -1;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        /// <summary>Loads the scene of the host's build list at the end of the current frame.</summary>
        public static void LoadLevel(int index) => Host.RequestLoad(index);
        public static void LoadLevel(string name) => Host.RequestLoad(name);

        /// <summary>Raises Host.QuitRequested; the host decides when to stop.</summary>
        public static void Quit() => Host.QuitRequested = true;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>Simulated time: every Host frame advances it by Host.Step.</summary>
    public static class Time
    {
        internal static double now;
        internal static int frameCount;

        public static float time => (float)now;
        public static float realtimeSinceStartup => (float)now;
        public static float deltaTime => Host.Step;

        internal static void Advance(float step)
        {
            now += step;
            frameCount++;
        }

        internal static void Reset() { now = 0; frameCount = 0; }
    }

    public static class Random
    {
        static System.Random rng = new System.Random(1);

        public static void InitState(int seed) => rng = new System.Random(seed);
        /// <summary>An int from min up to max - 1 (min when max &lt;= min).</summary>
        public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message?.ToString() ?? "Null");
    }

    /// <summary>An in-memory store (emptied by Host.Reset); a value read with the wrong type gives the default.
    /// Open (the host's, not Unity's) keeps it in a file: one key a line, "int|float|string KEY VALUE".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        static string file;

        /// <summary>Reads the store from the file (a missing file is a first launch); Save() writes it back.</summary>
        public static void Open(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (var parts in File.ReadAllLines(path).Select(l => l.Split(' ', 3)).Where(p => p.Length == 3))
                store[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
        }

        public static int GetInt(string key, int defaultValue = 0) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue) => store.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => store.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetFloat(string key, float value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value ?? "";
        internal static void Clear() { store.Clear(); file = null; }

        public static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, store.Select(e => (e.Value is int ? "int " : e.Value is float ? "float " : "string ")
                    + e.Key + " " + Convert.ToString(e.Value, CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>Nothing is heard; the volume is only kept.</summary>
    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
