/*
 * Creates popups from Resources prefabs and hands the chosen result to a callback. DisplayPopup
 * starts ExecutePopup as a coroutine. ExecutePopup instantiates the prefab through CreatePopup,
 * runs the prefab's PopupBase coroutine to its end, converts the last yielded value to the
 * requested type, and destroys the popup before calling back. commonParameters.isDispPopup counts
 * open popups, and popupSortOrder stacks them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// ポップアップ管理クラス
/// </summary>
public class PopupManager : MonoBehaviour
{
    public CommonObjectFind commonObjectFind;
    // Start is called before the first frame update
    void Start()
    {
        commonObjectFind = CommonObjectFind.GetCommonObjectFind();
    }

    /// <summary>
    /// ポップアップ作成
    /// </summary>
    /// <typeparam name="Type">結果の型</typeparam>
    /// <param name="popupArgs">ポップアップの設定項目</param>
    /// <param name="callback">コールバック関数</param>
    public void DisplayPopup<Type>(PopupArgs popupArgs, UnityAction<Type> callback)
    {
        StartCoroutine(ExecutePopup(popupArgs, callback));
    }

    /// <summary>
    /// ポップアップ実装用
    /// </summary>
    /// <typeparam name="T">結果の型</typeparam>
    public IEnumerator ExecutePopup<T>(PopupArgs popupArgs, UnityAction<T> callback)
    {
        // Counted up first. Each exit path below, both failures included, counts it down again.
        commonObjectFind.commonParameters.isDispPopup++;

        //① 入力したＰＡＴＨからポップアップを取得して表示する
        GameObject newPopup = CreatePopup(popupArgs);
        if (newPopup == null)
        {
            Debug.LogError("ポップアップが下記のパスにありません! : " + popupArgs.resourcePath);
            commonObjectFind.commonParameters.isDispPopup--;
            yield break;
        }

        //②ポップアップのデータセット
        PopupBase popupBase = newPopup.GetComponent<PopupBase>();
        if (popupBase == null)
        {
            Debug.LogError("ポップアップにPopupBaseがアタッチされていません! : " + popupArgs.resourcePath);
            Destroy(newPopup);
            commonObjectFind.commonParameters.isDispPopup--;
            yield break;
        }

        IEnumerator popupCoroutine = popupBase.CreatePopup<System.Type>(popupArgs);
        // Waits for the popup's own coroutine to end, after which Current holds its last yielded
        // value. Convert.ChangeType turns that value into T; for example, an enum value named OK
        // becomes the string "OK", the text IsTimeOutCallback compares.
        yield return StartCoroutine(popupCoroutine);

        //③指定した型への変換
        object tempResult = System.Convert.ChangeType(popupCoroutine.Current, typeof(T));

        //④実際に型を変換
        T result = (T)tempResult;

        //⑤ポップアップを削除
        Destroy(newPopup);

        commonObjectFind.commonParameters.isDispPopup--;

        //⑥呼び出し元へ結果を返す
        if (callback != null)
        {
            callback(result);
        }

        yield break;
    }

    /// <summary>
    /// ポップアップ作成
    /// </summary>
    private GameObject CreatePopup(PopupArgs popupArgs)
    {
        //プレファブ取得
        GameObject popup = Resources.Load(popupArgs.resourcePath, typeof(GameObject)) as GameObject;
        if (popup == null)
        {
            return null;
        }

        //プレファブからインスタンスを生成
        GameObject newPopup = Instantiate(popup) as GameObject;
        // Each new popup takes the current sort order and raises it by one, so later popups draw
        // above earlier ones. The prefab root needs a Canvas.
        newPopup.GetComponent<Canvas>().sortingOrder = commonObjectFind.commonParameters.popupSortOrder;
        commonObjectFind.commonParameters.popupSortOrder++;
        return newPopup;
    }
}
