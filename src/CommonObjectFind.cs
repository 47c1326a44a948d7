using UnityEngine;

/// <summary>
/// 共通オブジェクト(CommonObject)の各コンポーネントを保持する
/// </summary>
public class CommonObjectFind : MonoBehaviour
{
    public CommonParameters commonParameters = new CommonParameters();
    public MstData mstData;
    public PopupManager popupManager;
    public GameObject seManager;
    public SceneChangeManager sceneChangeManager;
    public BgmManager bgmManager;
    public WaitAction waitAction;

    /// <summary>
    /// シーン上のCommonObjectから取得する
    /// </summary>
    public static CommonObjectFind GetCommonObjectFind()
    {
        return GameObject.Find("CommonObject").GetComponent<CommonObjectFind>();
    }
}
