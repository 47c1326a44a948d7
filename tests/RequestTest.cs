/*
 * Tests the connecting indicator and the failure path when no server is running. A request raises
 * isConnecting and shows the bar at full height; after the failure it shows the retry popup, and
 * NO leads to the Title scene without the success message. A second test shows the indicator again
 * partway through its fade-out.
 */
using UnityEngine;
using Xunit;

public class RequestTest : SceneTestBase
{
    [Fact]
    public void WithoutServerIndicatorShowsThenRetryPopupAndNoGoesToTitle()
    {
        Transform backBar = common.waitAction.backBar.transform;
        Tap("TEST_HEAL_STAMINA");
        Assert.True(common.commonParameters.isConnecting);
        Assert.Equal(1f, backBar.localScale.y);

        // The failed request takes real time, so frames run until the retry popup shows its text.
        FramesUntil(() => PopupText("SmallYesNo") == "通信に失敗しました。リトライしますか？");
        Assert.False(common.commonParameters.isConnecting);
        Frames(0.5f);
        // Half a second after the failure the bar has collapsed to a y scale of 0.
        Assert.Equal(0f, backBar.localScale.y);

        Tap("NO");
        Frames(0.5f);
        Assert.Contains("LoadScene: Title", logs);
        Assert.DoesNotContain("スタミナ回復成功!", logs);
    }

    [Fact]
    public void IndicatorShownAgainDuringFadeOutStaysShown()
    {
        Transform backBar = common.waitAction.backBar.transform;
        common.waitAction.DisplayConnectingAPI();
        Frames(0.5f);
        common.waitAction.DeleteConnectingAPI();
        Frames(0.1f);
        common.waitAction.DisplayConnectingAPI();
        Frames(0.5f);
        // Shown again 0.1 s into a fade-out, the bar ends at full height instead of finishing its
        // collapse.
        Assert.Equal(1f, backBar.localScale.y);
    }
}
