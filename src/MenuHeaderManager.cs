using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// メニューのヘッダー管理
/// </summary>
public class MenuHeaderManager : MonoBehaviour
{
    public Text staminaText;
    public Text coinText;
    public Text diaText;

    /// <summary>
    /// ユーザー情報をヘッダーに表示する
    /// </summary>
    public void UpdateHeaderInfo()
    {
        UserData userData = CommonObjectFind.GetCommonObjectFind().commonParameters.userData;
        staminaText.text = userData.stamina.ToString();
        coinText.text = userData.coin.ToString();
        diaText.text = userData.dia.ToString();
    }
}
