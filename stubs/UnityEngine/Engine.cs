// Stand-in for the Unity engine's static services that src/ calls: PlayerPrefs (kept in memory),
// Screen (a settable size), SystemInfo (this machine), Application, Random and Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// This stub has no Assert member, unlike Unity's LogType, which lists Error, Assert, Warning,
    /// Log and Exception, so the numeric values differ.
    /// </summary>
    public enum LogType
    {
        Error,
        Warning,
        Log,
        Exception
    }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Unlike Unity, where Screen.width and height are read-only and report the real window,
        /// these start at a fixed 1280 by 720 and can be set.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }

        public static string operatingSystem
        {
            get { return Environment.OSVersion.ToString(); }
        }
    }

    public static class Application
    {
        public static event LogCallback logMessageReceived;

        public static string persistentDataPath
        {
            get { return Path.Combine(Path.GetTempPath(), "persistentDataPath"); }
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback callback = logMessageReceived;
            if (callback != null)
            {
                callback(condition, stackTrace, type);
            }
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// An int between min and max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(message, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Write(message, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Write(message, LogType.Error);
        }

        private static void Write(object message, LogType type)
        {
            string condition = Convert.ToString(message);
            Console.WriteLine("[" + type + "] " + condition);
            Application.RaiseLog(condition, Environment.StackTrace, type);
        }
    }
}
