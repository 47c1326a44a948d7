// Unity エンジンのスタンドイン: UnityEngine.LogType
namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Log
    }
}
