// Stand-in of the Unity engine, not Unity's code: time, screen, saved values, the log, the
// application and the scene's render settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>A fixed frame time, scaled by timeScale.</summary>
        public static float deltaTime => Motor.duracionFotograma * timeScale;
    }

    /// <summary>A phone held sideways.</summary>
    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>Saved values, in memory for the life of the process; each key keeps its type.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public static bool HasKey(string key) => valores.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => valores.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => valores.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => valores.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void SetFloat(string key, float value) => valores[key] = value;
        public static void SetString(string key, string value) => valores[key] = value;
        public static void DeleteAll() => valores.Clear();
    }

    /// <summary>The player's log goes to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Application
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadLevel(string name) => Motor.nivelPendiente = name;

        public static void Quit() => Motor.Cerrada = true;
    }
}
