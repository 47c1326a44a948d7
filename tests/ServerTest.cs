/*
 * Runs the scene against a local GameServer started by each test and presses the scene's test
 * buttons, then checks the values stored in CommonParameters, the log lines and the popups.
 * Request taps a button and runs real-time frames until isConnecting clears. Dispose stops the
 * server before the base class unsubscribes from the logs. The tests cover the eleven request
 * buttons, maintenance and new-version replies, and a retry that succeeds once the server is up.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ServerTest : SceneTestBase
{
    private GameServer server;

    /// <summary>
    /// Null for menteEndTime together with false gives a server that answers normally; a time
    /// string gives a maintenance reply, and true for oldVersion gives a new-version reply.
    /// </summary>
    private void StartServer(string menteEndTime, bool oldVersion)
    {
        server = new GameServer(CommonDefine.serverUrl, menteEndTime, oldVersion);
        server.Start();
    }

    public override void Dispose()
    {
        // The server stays null until StartServer runs, as in the first half of the retry test.
        if (server != null)
        {
            server.Stop();
        }
        base.Dispose();
    }

    private void Request(string buttonName)
    {
        Tap(buttonName);
        FramesUntil(() => !common.commonParameters.isConnecting);
    }

    [Fact]
    public void ElevenButtonsStoreOrLogTheirAnswers()
    {
        StartServer(null, false);
        CommonParameters parameters = common.commonParameters;
        // The first request is tapped by hand so the indicator can be checked while connecting and
        // again 0.5 s after the reply, when its bar has collapsed.
        Tap("TEST_HEAL_STAMINA");
        Assert.True(parameters.isConnecting);
        Assert.Equal(1f, common.waitAction.backBar.transform.localScale.y);
        FramesUntil(() => !parameters.isConnecting);
        Frames(0.5f);
        Assert.Equal(0f, common.waitAction.backBar.transform.localScale.y);
        Assert.Equal(50, parameters.userData.stamina);
        Assert.Equal("50", GameObject.Find("MenuObject").GetComponent<MenuHeaderManager>().staminaText.text);

        // Each call waits for its reply before asserting. Dia is 20 after continuing; buying coins
        // gives 1500 coins for 10 dia; reinforcing the weapon costs 100 coins (1400) and the
        // character 200 (1200); starting a stage costs 10 stamina (50 to 40).
        Request("TEST_CONTINUE");
        Assert.Equal(20, parameters.userData.dia);
        Request("TEST_GET_SHOP_COIN_LIST");
        Assert.Contains("コイン数 : 500   ダイヤ数 : 10", logs);
        Request("TEST_GET_SHOP_DIA_LIST");
        Assert.Contains("ダイヤ数 : 50   値段 : 480", logs);
        Request("TEST_PURCHASE_COIN");
        Assert.Equal(1500, parameters.userData.coin);
        Assert.Equal(10, parameters.userData.dia);
        Request("TEST_REINFORCE_WEAPON");
        Assert.Equal(1400, parameters.userData.coin);
        Assert.Contains(parameters.userWeapon, w => w.weaponId == "01001" && w.level == 2);
        Request("TEST_REINFORCE_CHARACTER");
        Assert.Equal(1200, parameters.userData.coin);
        Assert.Contains(parameters.userCharaReinforce, r => r.charaId == "001" && r.reinforceId == "001" && r.level == 1);
        Request("TEST_START_STAGE");
        Assert.Equal(40, parameters.userData.stamina);
        // Finishing the stage adds 100 coins (1200 to 1300) and 15 dia (10 to 25); a single gacha
        // roll costs 5 dia (down to 20) and adds a second weapon.
        Request("TEST_FINISH_STAGE");
        Assert.Contains("ステージ終了成功!", logs);
        Assert.Equal(1300, parameters.userData.coin);
        Assert.Equal(25, parameters.userData.dia);
        Request("TEST_ROLL_1_GACHA");
        Assert.Equal(20, parameters.userData.dia);
        Assert.Equal(2, parameters.userWeapon.Count);
        Assert.Contains(logs, l => l.StartsWith("当選武器 : 0100"));

        //ダイヤ不足の10連
        List<UserWeapon> weapons = new List<UserWeapon>(parameters.userWeapon);
        Request("TEST_ROLL_10_GACHA");
        Assert.Contains("エラー発生!", logs);
        Assert.Equal(weapons, parameters.userWeapon);
        Assert.Equal(20, parameters.userData.dia);
    }

    [Fact]
    public void MaintenanceShowsEndTimeAndOkGoesToTitle()
    {
        StartServer("2026/12/14 10:00", false);
        Request("TEST_HEAL_STAMINA");
        Frames(0.5f);
        // The maintenance popup shows the end time that was given to the server, followed by the
        // maintenance text; OK leads to Title and the request never succeeds.
        Assert.Equal("2026/12/14 10:00メンテナンス中", PopupText("Small"));
        Tap("OK");
        Frames(0.5f);
        Assert.Contains("LoadScene: Title", logs);
        Assert.DoesNotContain("スタミナ回復成功!", logs);
    }

    [Fact]
    public void NewVersionShowsPopupAndOkOpensStore()
    {
        StartServer(null, true);
        Request("TEST_HEAL_STAMINA");
        Frames(0.5f);
        Assert.Equal("新しいバージョンがあります。更新してください。", PopupText("Small"));
        Tap("OK");
        Frames(0.5f);
        // The OK tap opens a store URL instead of returning to Title.
        Assert.Contains(logs, l => l.StartsWith("OpenURL: https://"));
        Assert.DoesNotContain("LoadScene: Title", logs);
    }

    [Fact]
    public void RetryAfterServerComesUpSucceeds()
    {
        // With no server yet, the first request fails and shows the retry popup. The server is
        // started only then, so the OK retry reaches it and the stamina ends at 50.
        Request("TEST_HEAL_STAMINA");
        FramesUntil(() => PopupText("SmallYesNo") != null);
        StartServer(null, false);
        Tap("OK");
        FramesUntil(() => logs.Contains("スタミナ回復成功!"));
        Assert.Equal(50, common.commonParameters.userData.stamina);
    }
}
