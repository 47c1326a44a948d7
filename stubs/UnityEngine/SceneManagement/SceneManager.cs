// Unity エンジンのスタンドイン: UnityEngine.SceneManagement.SceneManager (シーンの中身は読まず、名前をログに記録する)
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only logs the name; no scene is loaded or replaced.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene: " + sceneName);
        }
    }
}
