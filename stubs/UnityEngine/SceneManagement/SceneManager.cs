// Unity エンジンのスタンドイン: UnityEngine.SceneManagement.SceneManager (シーンの中身は読まず、名前を記録する)
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene: " + sceneName);
            activeScene.name = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
