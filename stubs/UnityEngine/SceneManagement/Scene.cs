// Unity エンジンのスタンドイン: UnityEngine.SceneManagement.Scene (名前のみ)
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }
}
