// Stand-in for Unity's engine: UnityEngine.Debug: logs to the console (Log and warnings to stdout,
// errors and exceptions to stderr) and keeps the errors in Debug.errors for tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object s_lock = new object();
        // Every LogError / LogException message since the last Engine.Reset.
        public static readonly List<string> errors = new List<string>();
        // Raised for every message (type, text); cleared by Engine.Reset.
        public static event Action<LogType, string> onLog;

        static void Write(LogType type, string text)
        {
            lock (s_lock)
            {
                switch (type)
                {
                    case LogType.Log: Console.Out.WriteLine(text); break;
                    case LogType.Warning: Console.Out.WriteLine("Warning: " + text); break;
                    default:
                        errors.Add(text);
                        Console.Error.WriteLine((type == LogType.Exception ? "Exception: " : "Error: ") + text);
                        break;
                }
            }
            onLog?.Invoke(type, text);
        }

        static string Text(object message) => message == null ? "Null" : message.ToString();
        public static void Log(object message) => Write(LogType.Log, Text(message));
        public static void LogWarning(object message) => Write(LogType.Warning, Text(message));
        public static void LogError(object message) => Write(LogType.Error, Text(message));
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.ToString());

        internal static void Reset()
        {
            lock (s_lock) errors.Clear();
            onLog = null;
        }
    }
}
