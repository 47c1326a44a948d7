// Unity エンジンのスタンドイン: UnityEngine.Debug (コンソールに出力する)
using System;

namespace UnityEngine
{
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
            string text = Convert.ToString(message);
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, type);
        }
    }
}
