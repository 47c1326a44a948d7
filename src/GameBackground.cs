/*
 * Positions a background sprite so its left edge meets the screen's left edge, and swaps in
 * background and floor sprites at fixed sizes.
 */
using UnityEngine;

public class GameBackground : MonoBehaviour
{
    public SpriteRenderer floor;
    // Start is called before the first frame update
    void Start()
    {
        Initialize();
    }

    /// <summary>
    /// 初期処理
    /// </summary>
    private void Initialize()
    {
        var screenLeftEndPoint = Camera.main.ViewportToWorldPoint(Vector2.zero);
        var halfWidth = GetComponent<Renderer>().bounds.size.x / 2;

        // Center x is the screen's left edge plus half the width. For example, a left edge at -9
        // with width 70 gives x = 26. y and z are kept.
        transform.position = new Vector3(screenLeftEndPoint.x + halfWidth, transform.position.y, transform.position.z);
    }

    public void SetBackGround(Sprite spriteBackground, Sprite spriteFloor)
    {
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = spriteBackground;
        spriteRenderer.size = new Vector2(70, 10);
        floor.sprite = spriteFloor;
        floor.size = new Vector2(70, 5);
    }
}
