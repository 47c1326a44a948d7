/*
 * Popup button that records its kind as the popup's result and then closes the popup.
 */
using UnityEngine;

public class PopupButton : MonoBehaviour
{
    public enum POPUP_BUTTON_KIND
    {
        OK,
        CANCEL,
        NO,
        CLOSE,
        ADS,
        DIA
    }

    public POPUP_BUTTON_KIND popupButtonKind;
    public void TapButton()
    {
        CommonObjectFind commonObjectFind = CommonObjectFind.GetCommonObjectFind();

        //タップ出来ない、もしくは通信中ならreturnで終了
        if (commonObjectFind.commonParameters.cantTouch ||
            commonObjectFind.commonParameters.isConnecting)
        {
            // Taps are ignored, with no sound, while input is blocked or a request is in flight.
            return;
        }

        commonObjectFind.seManager.GetComponent<SeManager>().PlaySe(SoundDefine.SE_KIND.Button);
        // The PopupBase must sit two levels above this button. The result is set before the popup
        // closes.
        transform.parent.parent.GetComponent<PopupBase>().SetResult<PopupButton.POPUP_BUTTON_KIND>(popupButtonKind);
        transform.parent.parent.GetComponent<PopupBase>().ClosePopup();
    }

}
