// Unity エンジンのスタンドイン: UnityEngine.Time
namespace UnityEngine
{
    public static class Time
    {
        //フレームの秒数 x timeScale.
        public static float deltaTime;
        public static float timeScale = 1f;
    }
}
