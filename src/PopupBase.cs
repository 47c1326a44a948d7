/*
 * A base for popups that run as a coroutine. CreatePopup finds the BaseBoard child, fills its Text
 * and Image children from a PopupArgs, and plays a 0.2-second opening animation. It then waits
 * frame by frame until ClosePopup raises the close flag, plays the closing animation, and yields
 * the value stored through SetResult as its final element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ポップアップベースクラス.
/// </summary>
public abstract class PopupBase : MonoBehaviour
{
    public PopupArgs popupArgs;

    //ポップアップを閉じるフラグ.
    private bool closePopup = false;
    //結果.
    object result;

    /// <summary>
    /// GetObjects sets this from the child named BaseBoard. SetPopupData and both animations work
    /// on it, so it must be found before either runs.
    /// </summary>
    protected Transform baseBoard;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// ポップアップを閉じる.
    /// </summary>
    public void ClosePopup()
    {
        // This only raises the flag. The wait loop in CreatePopup sees it on the next frame and
        // moves on to the closing animation.
        closePopup = true;
    }

    /// <summary>
    /// 渡された結果を格納.
    /// </summary>
    public void SetResult<Type>(Type result)
    {
        // The value is kept as an object and yielded last by CreatePopup. A second call overwrites
        // the first, and if this is never called the yielded value is null.
        this.result = result;
    }

    /// <summary>
    /// 各コンポーネントの取得.
    /// </summary>
    private void GetObjects()
    {
        //BaseBoard取得.
        baseBoard = transform.Find("BaseBoard");

        // This only logs an error, and nothing here stops CreatePopup from going on to use
        // baseBoard.
        if (baseBoard == null)
        {
            Debug.LogError("ポップアップ" + this.gameObject.name + "の中にBaseBoardが存在しません!");
        }
    }

    /// <summary>
    /// ポップアップのデータをセットする。
    /// </summary>
    public void SetPopupData(PopupArgs args)
    {
        // Each key is passed to baseBoard.Find, so it is a child name or a slash-separated path
        // under BaseBoard. A key with no such child or no Text is logged and skipped, and the
        // other keys are still applied.
        foreach (string targetName in args.dicText.Keys)
        {
            Transform targetTransform = baseBoard.Find(targetName);
            if (targetTransform == null)
            {
                Debug.LogWarning(targetName + "が見つかりません。文字のセットを中断します");
                continue;
            }

            Text targetText = targetTransform.GetComponent<Text>();
            if (targetText == null)
            {
                Debug.LogWarning(targetName + "にTextがアタッチされていません。文字のセットを中断します");
                continue;
            }

            targetText.text = args.dicText[targetName];
        }

        //スプライトのセット.
        foreach (string targetName in args.dicSprite.Keys)
        {
            // Sprites are set the same way as text: a missing child or a missing Image only logs a
            // warning and skips that key.
            Transform targetTransform = baseBoard.Find(targetName);
            if (targetTransform == null)
            {
                Debug.LogWarning(targetName + "が見つかりません。文字のセットを中断します");
                continue;
            }

            Image targetImage = targetTransform.GetComponent<Image>();

            if (targetImage == null)
            {
                Debug.LogWarning(targetName + "にImageがアタッチされていません。文字のセットを中断します");
                continue;
            }

            targetImage.sprite = args.dicSprite[targetName];
        }
    }

    /// <summary>
    /// ポップアップを生成中は待機させる処理.
    /// </summary>
    public IEnumerator CreatePopup<T>(PopupArgs args)
    {
        // GetObjects has to come before SetPopupData, which looks up every key under baseBoard.
        GetObjects();
        SetPopupData(args);
        yield return StartCoroutine(StartPopupAnimation());
        // This yields null once per frame, and only ClosePopup ends it.
        while (closePopup == false)
        {
            yield return null;
        }
        yield return StartCoroutine(EndPopupAnimation());
        yield return result;
    }

    /// <summary>
    /// ポップアップを生成する時のアニメーション処理.
    /// </summary>
    private IEnumerator StartPopupAnimation()
    {
        // Over 0.2 seconds of Time.deltaTime, the board widens from 0.05 to full x-scale while its
        // Image alpha goes from 0 to 1. At 60 fps, after 6 frames time is about 0.1, so the
        // x-scale is 0.05 + 0.95 * 0.5 = 0.525 and alpha is 0.5. If Time.timeScale is 0, deltaTime
        // stays 0 and the loop does not finish.
        float alpha = 0.0f;
        baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        baseBoard.localScale = new Vector3(0.05f, 1f, 1f);
        float time = 0;
        while (time < 0.2f)
        {
            time += Time.deltaTime;
            var newScale = Vector3.Lerp(new Vector3(0.05f, 1f, 1f), Vector3.one, time / 0.2f);
            alpha = Mathf.Lerp(0f, 1f, time / 0.2f);
            baseBoard.localScale = newScale;
            baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            yield return null;
        }
        // The loop can stop with time past 0.2, where Lerp clamps t to 1, so the final scale and
        // alpha are set explicitly.
        baseBoard.localScale = Vector3.one;
        baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// ポップアップを破壊する時のアニメーション処理.
    /// </summary>
    private IEnumerator EndPopupAnimation()
    {
        float alpha = 1f;
        baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        baseBoard.localScale = new Vector3(0.05f, 1f, 1f);
        float time = 0;
        while (time < 0.2f)
        {
            time += Time.deltaTime;
            // This runs the opening animation in reverse: x-scale goes from 1 back to 0.05 and
            // alpha from 1 to 0 over 0.2 seconds.
            var newScale = Vector3.Lerp(Vector3.one, new Vector3(0.05f, 1f, 1f), time / 0.2f);
            alpha = Mathf.Lerp(1f, 0f, time / 0.2f);
            baseBoard.localScale = newScale;
            baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, alpha);
            yield return null;
        }
        // After the loop the scale goes all the way to zero, not to 0.05, so the board is fully
        // collapsed and transparent.
        baseBoard.localScale = Vector3.zero;
        baseBoard.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
    }

    /// <summary>
    /// ポップアップベースの返り値.
    /// </summary>
    [Serializable]
    public class BaseResponse
    {
        private PopupButton.POPUP_BUTTON_KIND popupButtonKind;
    }

}
