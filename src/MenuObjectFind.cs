using UnityEngine;

/// <summary>
/// メニューオブジェクト(MenuObject)の各コンポーネントを保持する
/// </summary>
public class MenuObjectFind : MonoBehaviour
{
    public MenuHeaderManager menuHeaderManager;

    /// <summary>
    /// シーン上のMenuObjectから取得する
    /// </summary>
    public static MenuObjectFind GetMenuObjectFind()
    {
        return GameObject.Find("MenuObject").GetComponent<MenuObjectFind>();
    }
}
