// Stand-in for the Unity engine (UnityEngine): Time, Input, Screen, Application, Debug, StackTraceUtility and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
    // Game time, advanced by the player loop.
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode
    {
        None = 0, Escape = 27, Space = 32,
        A = 97, B = 98, C = 99, F = 102, L = 108, M = 109, N = 110, P = 112, R = 114, S = 115,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase { get; internal set; }
        public Vector2 position { get; internal set; }
    }

    // What the player loop was given for the current frame (PlayerLoop.KeyDown, MouseButton, Touch, SetMouse).
    public static class Input
    {
        internal static readonly List<KeyCode> pendingKeys = new List<KeyCode>();
        internal static readonly List<int> pendingButtonsDown = new List<int>(), pendingButtonsUp = new List<int>();
        internal static readonly List<Touch> pendingTouches = new List<Touch>();
        static readonly List<KeyCode> keys = new List<KeyCode>();
        static readonly List<int> buttonsDown = new List<int>(), buttonsUp = new List<int>();
        static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Reads the same list as GetKeyDown, so it is true only in the frame the key was given,
        /// where Unity's GetKey stays true every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);

        internal static void BeginFrame()
        {
            Take(pendingKeys, keys);
            Take(pendingButtonsDown, buttonsDown);
            Take(pendingButtonsUp, buttonsUp);
            Take(pendingTouches, touches);
        }

        static void Take<T>(List<T> pending, List<T> current)
        {
            current.Clear();
            current.AddRange(pending);
            pending.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080 here, where Unity reports the real window or screen size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
        /// <summary>
        /// Only stored; nothing here keeps the screen awake or lets it sleep as Unity does on
        /// devices.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum RuntimePlatform { WindowsPlayer = 2, LinuxPlayer = 13 }

    public static class Application
    {
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static string productName => "Game";
        public static string version => "1.0.0";

        /// <summary>
        /// Any platform but Win32NT reports LinuxPlayer here, macOS included, where Unity has its
        /// own values for the other players.
        /// </summary>
        public static RuntimePlatform platform =>
            Environment.OSVersion.Platform == PlatformID.Win32NT ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;

        // The player's data folder beside the program, as a Unity player's <name>_Data.
        public static string dataPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, productName + "_Data");

        // A folder under the user's home (~/.local/share/Game on Linux), made on first use.
        public static string persistentDataPath
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), productName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Only logs the address; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        public static void Quit() => PlayerLoop.Quit();
    }

    // Logs to standard output.
    public static class Debug
    {
        // The stand-in runs the scripts as a development build does.
        public static bool isDebugBuild => true;

        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() => new StackTrace(1, true).ToString();
    }

    // Strings kept in persistentDataPath/PlayerPrefs.txt, one "key<TAB>value" a line (escaped), loaded on first use and
    // written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        public static string GetString(string key, string defaultValue) =>
            Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? "";
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(Escape(pair.Key) + "\t" + Escape(pair.Value));
            File.WriteAllLines(FilePath, lines);
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var tab = line.IndexOf('\t');
                        if (tab >= 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var result = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { result.Append(s[i]); continue; }
                char c = s[++i];
                result.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return result.ToString();
        }
    }
}
