using UnityEngine;

/// <summary>
/// ショップで使われる購入ポップアップ
/// </summary>
public class PurchasePopup : PopupBase
{
    private CommonObjectFind commonObjectFind;
    private const string CONTENT_PATH = "BaseBoard/ScrollView/Viewport/Content";
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Receives the popup settings; nothing is applied from them here.
    /// </summary>
    protected void SetPopupData(PopupArgs args)
    {
        
    }

    
}
