/*
 * Base for scenes. Start looks up the CommonObject's CommonObjectFind and then calls the
 * subclass's StartScene. PostWebRequest runs apiData.Post as a coroutine with the caller's
 * callback, two error checks and a timeout handler. A check that matches its error code shows a
 * popup and returns true. On timeout, the player is asked whether to retry: yes re-sends the
 * latest request through retryEvent, and no returns to the Title scene.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// シーンの基底となるクラス
/// </summary>
public abstract class SceneBase : MonoBehaviour
{
    //シーンに入ったら呼ばれる
    public abstract void StartScene();
    //-------------------------------------
    //共通
    //-------------------------------------
    [System.NonSerialized]
    public CommonObjectFind commonObjectFind;

    //通信リトライ用
    private UnityEvent retryEvent = new UnityEvent();

    public void Start()
    {
        GetCommonObjectFind();
        StartScene();
    }

    private void GetCommonObjectFind()
    {
        GameObject commonObject = GameObject.Find("CommonObject");

        // If no object is named CommonObject, the error is logged and commonObjectFind stays null
        // for StartScene and later calls.
        if (commonObject == null)
        {
            Debug.LogError("CommonObjectが見つかりません!");
            return;
        }
        commonObjectFind = commonObject.GetComponent<CommonObjectFind>();

    }
    /// <summary>
    /// サーバーAPIへのリクエスト
    /// </summary>
    public void PostWebRequest<Response>(APIData<Response> apiData, UnityAction<Response> callback)
    {
        // An exception while building the popup is logged, and the check then returns false, as if
        // the code had not matched.
        System.Func<APIData.BaseResponse, bool> IsMenteCheck = res => {
            try
            {
                if (!res.result && res.errCode == "EC0201")
                {
                    PopupArgs popupArgs = new PopupArgs();
                    popupArgs.resourcePath = "Popup/Common/Small";
                    popupArgs.dicText.Add("Text", res.menteEndTime + "メンテナンス中");
                    commonObjectFind.popupManager.DisplayPopup<string>(popupArgs, GoTitle);
                    return true; //this.PostWebRequestを呼ばない
                }
            }

            catch (System.Exception error)
            {
                Debug.LogError("メンテ中処理でエラー発生 : " + error.ToString());
            }

            return false; //this.PostWebRequestを呼ぶ
        };

        System.Func<APIData.BaseResponse, bool> IsVerDiffCheck = res => {
            try
            {
                if (!res.result && res.errCode == "EC0202")
                {
                    PopupArgs popupArgs = new PopupArgs();
                    popupArgs.resourcePath = "Popup/Common/Small";
                    popupArgs.dicText.Add("Text", "新しいバージョンがあります。更新してください。");
                    commonObjectFind.popupManager.DisplayPopup<string>(popupArgs, GoStore);   //公式ページに飛ばす
                    return true; //this.PostWebRequestを呼ばない
                }
            }

            catch (System.Exception error)
            {
                Debug.LogError("バージョン違い処理でエラー発生 : " + error.ToString());
            }
            return false; //this.PostWebRequestを呼ぶ
        };

        // retryEvent holds only the latest request. Clearing it first means a retry re-posts
        // exactly this apiData and callback, never an older request.
        retryEvent.RemoveAllListeners();
        retryEvent.AddListener(() =>
        {
            this.PostWebRequest(apiData, callback);
        });
        StartCoroutine(apiData.Post(callback, IsMenteCheck, IsVerDiffCheck, IsTimeOut));
    }

    /// <summary>
    /// タイムアウト設定
    /// </summary>
    private void IsTimeOut()
    {
        Debug.LogError("IsTimeOutを通過!つまりエラー発生中です!");
        PopupArgs popupArgs = new PopupArgs();
        popupArgs.resourcePath = "Popup/Common/SmallYesNo";
        popupArgs.dicText.Add("Text", "通信に失敗しました。リトライしますか？");
        // Gets CommonObjectFind through its static getter rather than the field. The popup's
        // answer arrives as a string in IsTimeOutCallback.
        CommonObjectFind.GetCommonObjectFind().popupManager.DisplayPopup<string>(popupArgs, IsTimeOutCallback);
    }

    /// <summary>
    /// タイムアウトのコールバック関数
    /// </summary>
    public void IsTimeOutCallback(string kind)
    {
        // Only the exact text "OK" retries. Any other answer sends the player to the Title scene.
        if (kind == "OK")
        {
            Debug.Log("もう一度通信を行います");
            retryEvent.Invoke();
        }
        else
        {
            commonObjectFind.sceneChangeManager.StartSceneChange(CommonDefine.SCENE_NAME.Title);
        }
    }
    public void GoTitle(string ok)
    {
        commonObjectFind.sceneChangeManager.StartSceneChange(CommonDefine.SCENE_NAME.Title);
    }

    /// <summary>
    /// Opens a fixed store page, ignoring the popup answer.
    /// </summary>
    public void GoStore(string ok)
    {
        Application.OpenURL("https://play.google.com/store/apps?hl=ja");
    }
}
