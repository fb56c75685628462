// Stand-in for the Unity engine API (no engine here): Application (data folder, URLs opened, network state, the
// old LoadLevel API), Debug (prints to the console), Screen, SleepTimeout, NetworkReachability.
using System;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public partial class Application
    {
        /// <summary>Engine.PersistentDataPath when set, else the PERSISTENT_DATA_PATH environment variable, else a
        /// folder under the user's home. The folder is created.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Engine.PersistentDataPath;
                if (string.IsNullOrEmpty(path)) path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin-game");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Reachable by default; a test may set it.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Fixed here whatever the platform, as is isMobilePlatform below, unlike Unity, where both
        /// depend on where the player runs.
        /// </summary>
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isMobilePlatform => true;
        public static bool runInBackground { get; set; }

        /// <summary>
        /// Only records the URL in Engine.OpenedUrls; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Engine.OpenedUrls.Add(url);
        /// <summary>
        /// Only sets a flag; unlike Unity, the program keeps running.
        /// </summary>
        public static void Quit() => Engine.QuitCalled = true;

        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;
        public static string loadedLevelName => SceneManager.GetActiveScene().name;
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        internal static void ResetState()
        {
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1;
        }
    }

    public static partial class Debug
    {
        /// <summary>
        /// Always true here, whereas Unity reports whether the player was built as a development
        /// build.
        /// </summary>
        public static bool isDebugBuild => true;
        public static void Log(object message) => Console.WriteLine(Text(message));
        /// <summary>
        /// The context object is ignored; Unity uses it to point at that object in the editor.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + Text(message));
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + Text(message));
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
        public static void LogException(Exception exception, Object context) => LogException(exception);
        static string Text(object message) => message == null ? "Null" : message.ToString();
    }

    public sealed partial class Screen
    {
        static int s_Width = 1080, s_Height = 1920;
        public static int width => s_Width;
        public static int height => s_Height;
        /// <summary>
        /// Fixed at 420; Unity reports the device's dpi, or 0 when it is unknown.
        /// </summary>
        public static float dpi => 420f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool fullScreen { get; set; } = true;
        /// <summary>Changes the screen size in pixels (1080x1920 until a test says otherwise).</summary>
        public static void SetResolution(int width, int height, bool fullscreen) { s_Width = width; s_Height = height; fullScreen = fullscreen; }
    }

    public sealed partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
