using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// シーン遷移管理
/// </summary>
public class SceneChangeManager : MonoBehaviour
{
    /// <summary>
    /// 指定したシーンへ遷移する
    /// </summary>
    public void StartSceneChange(CommonDefine.SCENE_NAME sceneName)
    {
        SceneManager.LoadScene(sceneName.ToString());
    }
}
