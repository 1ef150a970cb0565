// Stand-in for Unity's engine: UnityEngine.Application (paths, platform, quit) with RuntimePlatform
// and LogType. The paths and the platform are settable by the host and tests.
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
        public delegate void LowMemoryCallback();
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static string defaultDataPath => Path.GetFullPath(Directory.GetCurrentDirectory());
        public static string defaultPersistentDataPath => Path.Combine(Path.GetTempPath(), "unity-persistent");

        static string s_persistentDataPath;
        public static string dataPath { get; set; } = defaultDataPath;
        // Created when first asked for, as Unity's always exists.
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(s_persistentDataPath ??= defaultPersistentDataPath); return s_persistentDataPath; }
            set => s_persistentDataPath = value;
        }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        // Sets Engine.quitRequested and sends OnApplicationQuit; the host stops running frames.
        public static void Quit() => Engine.Quit();

        internal static void Reset()
        {
            dataPath = defaultDataPath;
            s_persistentDataPath = null;
            platform = RuntimePlatform.LinuxPlayer;
        }
    }
}
