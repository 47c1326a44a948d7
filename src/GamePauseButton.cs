/*
 * Forwards a button tap to GamePause on the assigned GameScene.
 */
using UnityEngine;

public class GamePauseButton : MonoBehaviour
{
    public GameScene gameScene;
    public void TapButton()
    {
        gameScene.GamePause();
    }
}
