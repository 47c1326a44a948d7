/*
 * Character icon that pulses while a special attack is charged. DeadlyCharged shows the tap text
 * and max gauge and starts the pulse. TapButton acts only while charged: it hides both, restores
 * full icon opacity and calls gameScene.DeadlyAttack.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCharacterIcon : MonoBehaviour
{
    public Image icon;
    public Text textTap;
    public Image guageSpecialMax;
    public bool isCharged = false;

    public GameScene gameScene;

    private float time = 0;
    private float angularFrequency = 2;
    // Start is called before the first frame update
    void Start()
    {
        Initialize();
    }

    // Update is called once per frame
    void Update()
    {
        if(isCharged)
        {
            time += angularFrequency * Time.deltaTime;
            Color color = icon.color;
            Color colorTap = textTap.color;
            Color colorGuage = guageSpecialMax.color;
            // Alpha = cos(time)*0.4+0.6, which swings between 0.2 and 1.0. Time grows by 2 per
            // second, so one pulse takes about 3.14 s. The text and gauge share the icon's alpha.
            color.a = Mathf.Cos(time) * 0.4f + 0.6f;
            colorTap.a = color.a;
            colorGuage.a = color.a;
            icon.color = color;
            textTap.color = colorTap;
            guageSpecialMax.color = colorGuage;
        }
    }

    private void Initialize()
    {
        textTap.enabled = false;
        guageSpecialMax.enabled = false;
    }

    public void DeadlyCharged()
    {
        isCharged = true;
        textTap.enabled = true;
        guageSpecialMax.enabled = true;
        // Resetting time makes each new pulse start at cos(0), full opacity.
        time = 0;
    }

    public void TapButton()
    {
        if(isCharged)
        {
            isCharged = false;
            textTap.enabled = false;
            guageSpecialMax.enabled = false;
            Color color = icon.color;
            color.a = 1f;
            icon.color = color;

            gameScene.DeadlyAttack();
        }
    }

    public void SetIcon(Sprite spriteCharacterIcon)
    {
        Image image = GetComponent<Image>();

        image.sprite = spriteCharacterIcon;
    }
}
