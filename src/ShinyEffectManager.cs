/*
 * Replays a ShinyEffectForUGUI sweep at intervals. Update adds frame time and, once it passes
 * coolTime, plays a limitTime-long sweep and resets the timer, so the defaults give a 1 s sweep
 * about every 4 s.
 */
using UnityEngine;
using Coffee.UIExtensions; // ShinyEffectForUGUI を利用する

public class ShinyEffectManager : MonoBehaviour
{
    ShinyEffectForUGUI shinyEffect;

    private float time = 0;
    private bool isPlaying = false;

    //inspectorで設定する項目
    public bool startToPlay = true;
    private float limitTime = 1f;
    public float coolTime = 4f;

    // Start is called before the first frame update
    void Start()
    {
        shinyEffect = gameObject.GetComponent<ShinyEffectForUGUI>();
        // Returning before isPlaying is set keeps Update idle when the effect is missing.
        if (shinyEffect == null)
        {
            Debug.LogWarning(gameObject.name + "にShinyEffectForUGUIがアタッチされていません.");
            return;
        }

        //最初からエフェクトが流れる場合はisPlayingをTrueに
        if (startToPlay == true)
        {
            isPlaying = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isPlaying == false)
        {
            return;
        }
        time += Time.deltaTime;

        if (time > coolTime)
        {
            shinyEffect.Play(limitTime);
            time = 0;
        }
    }
}
