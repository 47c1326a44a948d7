/*
 * Tests the SmallYesNo popup through the shared popup manager: it opens with the given text and a
 * grow-in animation, an answer tap passes the button name to the callback and closes it, taps are
 * ignored while connecting or untouchable, and a missing resource path is only logged. The answer
 * field records what the callback received and stays null when it was never called.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTest : SceneTestBase
{
    private string answer;

    /// <summary>
    /// Opens the popup with "テスト" for its Text child and a callback that stores the answer, then
    /// returns the BaseBoard child that holds the text and the buttons.
    /// </summary>
    private Transform OpenSmallYesNo()
    {
        PopupArgs popupArgs = new PopupArgs();
        popupArgs.resourcePath = "Popup/Common/SmallYesNo";
        popupArgs.dicText.Add("Text", "テスト");
        common.popupManager.DisplayPopup<string>(popupArgs, kind => answer = kind);
        return GameObject.Find("SmallYesNo").transform.Find("BaseBoard");
    }

    [Fact]
    public void OkTapHandsBackOkAndClosesThePopup()
    {
        Transform baseBoard = OpenSmallYesNo();
        Assert.Equal("テスト", baseBoard.Find("Text").GetComponent<Text>().text);
        // The board starts scaled below 1 and reaches full scale and full alpha within 0.5 s;
        // isDispPopup is 1 while the popup is shown and back to 0 once it closes.
        Assert.True(baseBoard.localScale.x < 1f);
        Frames(0.5f);
        Assert.Equal(1f, baseBoard.localScale.x);
        Assert.Equal(1f, baseBoard.GetComponent<Image>().color.a);
        Assert.Equal(1, common.commonParameters.isDispPopup);

        Tap("OK");
        Frames(0.5f);
        Assert.Equal("OK", answer);
        Assert.Null(GameObject.Find("SmallYesNo"));
        Assert.Equal(0, common.commonParameters.isDispPopup);
        Assert.Contains("[Audio] PlayOneShot Button", logs);
    }

    [Fact]
    public void TapsAreIgnoredWhileConnectingOrUntouchable()
    {
        OpenSmallYesNo();
        Frames(0.5f);
        // Each blocking flag is tried on its own, with the other one off, so both isConnecting and
        // cantTouch are shown to block a tap; neither tap gives an answer or plays the button
        // sound.
        common.commonParameters.isConnecting = true;
        Tap("NO");
        common.commonParameters.isConnecting = false;
        common.commonParameters.cantTouch = true;
        Tap("NO");
        Frames(0.5f);
        Assert.Null(answer);
        Assert.NotNull(GameObject.Find("SmallYesNo"));
        Assert.DoesNotContain("[Audio] PlayOneShot Button", logs);

        // Once both flags are clear, the same NO tap goes through, so the popup itself was still
        // able to answer.
        common.commonParameters.cantTouch = false;
        Tap("NO");
        Frames(0.5f);
        Assert.Equal("NO", answer);
    }

    [Fact]
    public void MissingPopupPathIsLogged()
    {
        PopupArgs popupArgs = new PopupArgs();
        popupArgs.resourcePath = "Popup/Common/None";
        common.popupManager.DisplayPopup<string>(popupArgs, kind => answer = kind);
        // A missing resource only produces a log line that names the path; the callback is never
        // called.
        Assert.Contains(logs, l => l.Contains("Popup/Common/None"));
        Assert.Null(answer);
    }
}
