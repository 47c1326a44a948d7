using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RequestTest : SceneTestBase
{
    private const string RETRY_TEXT = "通信に失敗しました。リトライしますか？";

    private static string PopupText(string popupName)
    {
        GameObject popup = GameObject.Find(popupName);
        return popup == null ? null : popup.transform.Find("BaseBoard/Text").GetComponent<Text>().text;
    }

    [Fact]
    public void WithoutServerIndicatorShowsThenRetryPopupResendsOrGoesToTitle()
    {
        Transform backBar = common.waitAction.backBar.transform;
        Tap("TEST_HEAL_STAMINA");
        Assert.True(common.commonParameters.isConnecting);
        Assert.Equal(1f, backBar.localScale.y);

        FramesUntil(() => PopupText("SmallYesNo") == RETRY_TEXT);
        Assert.False(common.commonParameters.isConnecting);
        Frames(0.5f);
        Assert.Equal(0f, backBar.localScale.y);

        Tap("OK");
        FramesUntil(() => logs.FindAll(l => l.StartsWith("IsTimeOut")).Count == 2);
        Frames(0.5f);
        Assert.Equal(RETRY_TEXT, PopupText("SmallYesNo"));
        Tap("NO");
        Frames(0.5f);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }
}
