/*
 * Connecting indicator made of a text, a turning face image and a dark back bar.
 * DisplayConnectingAPI and DeleteConnectingAPI stop any running fade and start a 0.2 s fade in or
 * out. Each fade ends in a Suddenly method that sets the final colors, and hiding also sets zero
 * scale. While dispFlg is true, Update flips the face like a card and cycles the texts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WaitAction : MonoBehaviour
{
    public Text connectingText;
    public Image faceImage;
    public Image backBar;
    /// <summary>
    /// Alpha of the back bar when fully shown. Fades run between 0 and this value.
    /// </summary>
    private float backBarLastAlpha = 0.7f;
    private float rollTime = 1f;
    private float passedRollTime = 0;
    public List<Sprite> faceImageList = new List<Sprite>();
    private float textChangeTime = 0.3f; // テキスト変更時間
    private float passedTextTime = 0; //テキスト変更の経過時間

    private int nowFaceIndex = 0; //現在のフェイスのリスト番号
    private int nowStringIndex = 0; //現在のテキストのリスト番号

    private int invertedFlg = 1;  //反転フラグ

    public List<string> dispStringList = new List<string>();
    private bool dispFlg = false; //表示フラグ

    private IEnumerator coroutine;


    void Start()
    {
        // The indicator starts hidden: transparent and at zero scale.
        DeleteConnectingSuddenly();
    }

    void Update()
    {
        if(dispFlg)
        {
            RollImage();
            ChangeText();
        }
        
    }

    public void DisplayConnectingAPI()
    {
        // フェードアウト中なら止める(新しい通信中に隠さないように)
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
        coroutine = DisplayConnecting();
        StartCoroutine(coroutine);
    }

    private IEnumerator DisplayConnecting()
    {
        dispFlg = true;
        float time = 0;
        connectingText.transform.localScale = Vector3.one * 0.2f;
        faceImage.transform.localScale = Vector3.one;
        backBar.transform.localScale = Vector3.one;

        while (time < 0.2f)
        {
            time += Time.deltaTime;
            float faceAlpha = Mathf.Lerp(0, 1, time / 0.2f);
            // Over 0.2 s, the text and face go from alpha 0 to 1 and the bar from 0 to 0.7. Lerp
            // clamps, so the last frame lands on the end value.
            float backAlpha = Mathf.Lerp(0, backBarLastAlpha, time / 0.2f);
            connectingText.color = new Color(1, 1, 1, faceAlpha);
            faceImage.color = new Color(1, 1, 1, faceAlpha);
            backBar.color = new Color(0, 0, 0, backAlpha);
            yield return null;
        }

        DisplayConnectingSuddenly();
    }

    public void DeleteConnectingAPI()
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }

        coroutine = DeleteConnecting();
        StartCoroutine(coroutine);
    }

    private IEnumerator DeleteConnecting()
    {
        // dispFlg stays true during the fade-out, so the face keeps turning until
        // DeleteConnectingSuddenly clears it.
        float time = 0;
        

        while (time < 0.2f)
        {
            time += Time.deltaTime;
            float faceAlpha = Mathf.Lerp(1, 0, time / 0.2f);
            float backAlpha = Mathf.Lerp(backBarLastAlpha, 0, time / 0.2f);
            connectingText.color = new Color(1, 1, 1, faceAlpha);
            faceImage.color = new Color(1, 1, 1, faceAlpha);
            backBar.color = new Color(0, 0, 0, backAlpha);
            yield return null;
        }

        DeleteConnectingSuddenly();
    }

    public void DisplayConnectingSuddenly()
    {
        dispFlg = true;
        connectingText.color = new Color(1,1,1,1);
        faceImage.color = new Color(1, 1, 1, 1);
        backBar.color = new Color(0, 0, 0, backBarLastAlpha);
    }

    public void DeleteConnectingSuddenly()
    {
        connectingText.color = new Color(1, 1, 1, 0);
        faceImage.color = new Color(1, 1, 1, 0);
        backBar.color = new Color(0, 0, 0, 0);
        dispFlg = false;
        connectingText.transform.localScale = Vector3.zero;
        faceImage.transform.localScale = Vector3.zero;
        backBar.transform.localScale = Vector3.zero;
    }

    private void RollImage()
    {
        passedRollTime += Time.deltaTime;
        //左半分に傾いている途中
        float angle = Mathf.Lerp(0, 180, passedRollTime / rollTime);
        // The angle runs from 0 to 180 over rollTime, so sin takes the x scale through 0, 1, 0,
        // for example x = sin(90°) = 1 at 0.5 s. invertedFlg mirrors every other turn.
        float x = Mathf.Sin(angle * Mathf.Deg2Rad) * invertedFlg;
        faceImage.transform.localScale = new Vector3(x, 1, 1);

        //時間経過+左右半分の両方に傾いたら切り替える
        if (passedRollTime > rollTime)
        {
            // After each full turn, the direction flips and the next face sprite shows, wrapping
            // back to the first.
            invertedFlg *= -1;
            nowFaceIndex++;
            if (nowFaceIndex >= faceImageList.Count)
            {
                nowFaceIndex = 0;
            }
            faceImage.sprite = faceImageList[nowFaceIndex];
            // Subtracting keeps the overshoot: 1.02 s becomes 0.02 s, so turns stay on a 1 s
            // rhythm.
            passedRollTime -= rollTime;
        }
    }
    /// <summary>
    /// テキストの更新
    /// </summary>
    private void ChangeText()
    {
        passedTextTime += Time.deltaTime;

        if (passedTextTime > textChangeTime)
        {
            nowStringIndex++;
            if (nowStringIndex >= dispStringList.Count)
            {
                nowStringIndex = 0;
            }
            connectingText.text = dispStringList[nowStringIndex];
            // Reset to zero instead, which drops the overshoot, so each text shows for slightly
            // more than 0.3 s.
            passedTextTime = 0;
        }
    }
}
