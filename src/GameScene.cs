using UnityEngine;

/// <summary>
/// バトルシーン
/// </summary>
public class GameScene : SceneBase
{
    public GameBackground gameBackground;
    public GameCharacterIcon gameCharacterIcon;
    public Sprite spriteBackground;
    public Sprite spriteFloor;
    public Sprite spriteCharacterIcon;
    public AudioClip bgmClip;
    //必殺技のSE
    public AudioClip deadlySeClip;
    //必殺技のチャージ時間(秒)
    public float deadlyChargeTime = 10f;

    //チャージの経過時間
    private float deadlyTime = 0;

    /// <summary>
    /// 背景・キャラアイコンをセットしてBGMを流す
    /// </summary>
    public override void StartScene()
    {
        gameBackground.SetBackGround(spriteBackground, spriteFloor);
        gameCharacterIcon.SetIcon(spriteCharacterIcon);
        commonObjectFind.bgmManager.PlayBgm(bgmClip);
    }

    void Update()
    {
        //チャージ中
        if (!gameCharacterIcon.isCharged)
        {
            deadlyTime += Time.deltaTime;
            if (deadlyTime >= deadlyChargeTime)
            {
                gameCharacterIcon.DeadlyCharged();
            }
        }
    }

    /// <summary>
    /// 必殺技発動、チャージをやり直す
    /// </summary>
    public void DeadlyAttack()
    {
        commonObjectFind.seManager.GetComponent<SeManager>().PlaySe(deadlySeClip);
        deadlyTime = 0;
    }

    /// <summary>
    /// ポーズ、もう一度で再開
    /// </summary>
    public void GamePause()
    {
        if (Time.timeScale == 1f)
        {
            Time.timeScale = 0f;
            commonObjectFind.bgmManager.StopBgm();
        }
        else
        {
            Time.timeScale = 1f;
            commonObjectFind.bgmManager.PlayBgm();
        }
    }
}
