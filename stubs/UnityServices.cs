/*
 * Stand-in for the Unity engine's services (namespace UnityEngine): Time, Application, PlayerPrefs
 * (a plain text file, one "type key=value" a line, in Host.DataDir), Input (from the host's press,
 * release and key commands), Screen, Debug (to stderr), Random, Mathf, and Camera/Physics raycasts
 * that hit the collider of the object the pointer was pressed on. Only the members that are called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>Scaled seconds since the start; 60 frames make a second at timeScale 1.</summary>
        public static float time { get; internal set; }
        /// <summary>
        /// Frame time is fixed at one sixtieth of a second times timeScale, unlike Unity, where
        /// deltaTime is the measured time of the last frame; at timeScale 0.5 it is 0.5 / 60, about
        /// 0.0083.
        /// </summary>
        public static float deltaTime { get { return timeScale / 60f; } }
        public static float unscaledDeltaTime { get { return 1f / 60f; } }
    }

    public enum SystemLanguage { English, Japanese }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static int targetFrameRate { get; set; }

        /// <summary>Japanese when the locale (LANG) starts with "ja", else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
            }
        }

        /// <summary>The game's target.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static string dataPath { get { return Host.DataDir; } }

        public static void LoadLevel(string name)
        {
            Host.RequestLoad(name);
        }

        /// <summary>Saves the PlayerPrefs and ends the program: the host stops after this frame.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            Host.quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[open url] " + url);
        }

        /// <summary>There is no renderer: the file is a blank one-pixel PNG.</summary>
        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
            File.WriteAllBytes(filename, Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, (string type, string value)> data;

        static string FilePath { get { return Path.Combine(Host.DataDir, "PlayerPrefs.txt"); } }

        static Dictionary<string, (string type, string value)> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, (string, string)>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int space = line.IndexOf(' '), eq = line.IndexOf('=');
                        if (space > 0 && eq > space) data[line.Substring(space + 1, eq - space - 1)] = (line.Substring(0, space), line.Substring(eq + 1));
                    }
                }
                return data;
            }
        }

        internal static void Reload()
        {
            data = null;
        }

        public static bool HasKey(string key) { return Data.ContainsKey(key); }

        public static int GetInt(string key)
        {
            return Data.TryGetValue(key, out var v) && v.type == "int" ? int.Parse(v.value) : 0;
        }

        public static string GetString(string key)
        {
            return Data.TryGetValue(key, out var v) && v.type == "string" ? v.value : "";
        }

        public static void SetInt(string key, int value) { Data[key] = ("int", value.ToString()); }

        public static void SetString(string key, string value) { Data[key] = ("string", value); }

        public static void Save()
        {
            Directory.CreateDirectory(Host.DataDir);
            File.WriteAllLines(FilePath, Data.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Value.type + " " + kv.Key + "=" + kv.Value.value));
        }
    }

    public enum KeyCode { Escape, Space }

    public struct Touch
    {
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        /// <summary>
        /// The pointer always sits at the screen centre, (320, 568, 0) with the sizes below, unlike
        /// Unity, which reports where the mouse really is.
        /// </summary>
        public static Vector3 mousePosition { get { return new Vector3(Screen.width / 2, Screen.height / 2, 0); } }

        public static bool GetMouseButton(int button) { return button == 0 && Host.mouseHeld; }

        public static bool GetMouseButtonDown(int button) { return GetMouseButton(button) && Host.mouseDownFrame == Host.frame; }

        public static int touchCount { get { return Host.mouseHeld ? 1 : 0; } }

        /// <summary>The pointer is a finger on the game's phones: one touch that does not move.</summary>
        public static Touch GetTouch(int index)
        {
            if (index != 0 || !Host.mouseHeld) throw new ArgumentException("Index out of bounds.");
            return new Touch();
        }

        public static bool GetKey(KeyCode key) { return Host.key == key; }

        public static bool GetKeyDown(KeyCode key) { return GetKey(key) && Host.keyDownFrame == Host.frame; }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 1136;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }

        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }

        /// <summary>Pauses the editor; a player goes on.</summary>
        public static void Break() { }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }

        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public struct Ray
    {
        internal GameObject target;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The ray goes through whatever the pointer was pressed on.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { target = Host.pressTarget };
        }
    }

    public static class Physics
    {
        /// <summary>
        /// The ray's direction and maxDistance are ignored, and the hit can only be the first live
        /// Collider on the pressed object itself, unlike Unity, which casts through the scene and
        /// can hit colliders on children or other objects.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            if (!ray.target || !ray.target.activeInHierarchy) return false;
            Collider collider = ray.target.GetComponent<Collider>();
            if (collider == null || !collider.enabled) return false;
            hitInfo.collider = collider;
            return true;
        }
    }
}
