/*
 * Plays the battle scene that SceneTestBase builds, checking the sprites, the BGM and the
 * background's alignment at start-up, then the special attack that charges on the character icon,
 * the pause button and the shine effect's repeat timing. Each test taps objects by name and
 * advances simulated time with Frames. It then reads component fields and the collected log lines;
 * sounds and effects are checked only through lines such as "[Audio] PlayOneShot Deadly" or
 * "[Shiny] Play".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTest : SceneTestBase
{
    /// <summary>
    /// Looked up by name on each access, so it always reads the scene built for the running test;
    /// deadlyChargeTime is read from it.
    /// </summary>
    private GameScene GameScene
    {
        get { return GameObject.Find("GameScene").GetComponent<GameScene>(); }
    }

    [Fact]
    public void StartSceneSetsSpritesAndStageBgmAndBackgroundMeetsScreenLeft()
    {
        GameObject background = GameObject.Find("Background");
        Assert.Equal("background", background.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("floor", background.transform.Find("Floor").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("characterIcon", GameObject.Find("CharacterIcon").GetComponent<Image>().sprite.name);
        Assert.True(common.bgmManager.audioSource.isPlaying);
        Assert.Equal("StageBgm", common.bgmManager.audioSource.clip.name);

        // Left edge is the centre x minus half the bounds width. For example, with the centre at 2
        // and a width of 10 it is -3, and it must equal the world x of viewport point (0, 0) to
        // three decimal places.
        float leftEdge = background.transform.position.x - background.GetComponent<Renderer>().bounds.size.x / 2;
        Assert.Equal(Camera.main.ViewportToWorldPoint(Vector2.zero).x, leftEdge, 3);
    }

    [Fact]
    public void SpecialChargesBlinksFiresOnTapAndRecharges()
    {
        GameCharacterIcon icon = GameObject.Find("CharacterIcon").GetComponent<GameCharacterIcon>();
        float chargeTime = GameScene.deadlyChargeTime;
        // An early tap must not fire anything: the icon stays uncharged and the tap hint stays
        // hidden.
        Tap("CharacterIcon");
        Assert.False(icon.isCharged);
        Assert.False(icon.textTap.enabled);

        Frames(chargeTime);
        Assert.True(icon.isCharged);
        Assert.True(icon.textTap.enabled && icon.guageSpecialMax.enabled);
        // Half a second after charging, the icon's alpha has dropped below 1, which shows it is
        // blinking; nothing fires until it is tapped.
        Frames(0.5f);
        Assert.True(icon.icon.color.a < 1f);
        Assert.DoesNotContain("[Audio] PlayOneShot Deadly", logs);

        Tap("CharacterIcon");
        // Assert.Single demands exactly one such log line, so the tap fired once. The next tap
        // checks that a spent charge cannot fire a second time.
        Assert.Single(logs, "[Audio] PlayOneShot Deadly");
        Assert.False(icon.isCharged || icon.textTap.enabled);
        Assert.Equal(1f, icon.icon.color.a);
        Tap("CharacterIcon");
        Assert.Single(logs, "[Audio] PlayOneShot Deadly");

        // Charging restarts from the tap that fired. If chargeTime were 5, the icon is still
        // uncharged after 4.5 s and charged after 5.1 s.
        Frames(chargeTime - 0.5f);
        Assert.False(icon.isCharged);
        Frames(0.6f);
        Assert.True(icon.isCharged);
    }

    [Fact]
    public void PauseFreezesTimeAndBgmAndSecondTapResumes()
    {
        GameCharacterIcon icon = GameObject.Find("CharacterIcon").GetComponent<GameCharacterIcon>();
        Tap("PauseButton");
        Assert.Equal(0f, Time.timeScale);
        Assert.False(common.bgmManager.audioSource.isPlaying);
        // While timeScale is 0, frames still run but deltaTime is 0, so even chargeTime plus 1
        // second of frames must not charge the icon.
        Frames(GameScene.deadlyChargeTime + 1f);
        Assert.False(icon.isCharged);

        Tap("PauseButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(common.bgmManager.audioSource.isPlaying);
        // After resuming, one full chargeTime of frames suffices again, which shows the paused
        // frames counted for nothing.
        Frames(GameScene.deadlyChargeTime);
        Assert.True(icon.isCharged);
    }

    [Fact]
    public void ShineReplaysEveryCoolTime()
    {
        float coolTime = GameObject.Find("ShineButton").GetComponent<ShinyEffectManager>().coolTime;
        // The first play comes one coolTime after scene start (none at coolTime - 0.1 s, one by
        // coolTime + 0.1 s), and each further coolTime adds exactly one more.
        Frames(coolTime - 0.1f);
        Assert.DoesNotContain(logs, l => l.StartsWith("[Shiny] Play"));
        Frames(0.2f);
        Assert.Single(logs, l => l.StartsWith("[Shiny] Play"));
        Frames(coolTime);
        Assert.Equal(2, logs.FindAll(l => l.StartsWith("[Shiny] Play")).Count);
    }
}
