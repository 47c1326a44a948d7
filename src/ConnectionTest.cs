/*
 * Debug scene that sends one server request per button tap and logs the replies. TapButton picks a
 * private request method from buttonKind. Each method builds its APIData object, sets any fixed
 * request fields, and hands it to SceneBase.PostWebRequest along with the matching Callback
 * method, which runs when the reply arrives. Most callbacks copy res.userData into
 * commonObjectFind.commonParameters, and some also replace the stored weapon or
 * character-reinforcement list, so later screens read the server's latest state.
 * CallbackHealStamina also refreshes the menu header, so menuObjectFind must be set in Start
 * before that reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Extends SceneBase to get commonObjectFind and PostWebRequest, and implements StartScene as
/// empty.
/// </summary>
public class ConnectionTest : SceneBase
{
    /// <summary>
    /// One value per test button. The buttonKind set on each button chooses which request TapButton
    /// sends.
    /// </summary>
    public enum TEST_BUTTON_KIND
    {
        TEST_HEAL_STAMINA,
        TEST_CONTINUE,
        TEST_GET_SHOP_DIA_LIST,
        TEST_GET_SHOP_COIN_LIST,
        TEST_PURCHASE_COIN,
        TEST_REINFORCE_WEAPON,
        TEST_REINFORCE_CHARACTER,
        TEST_START_STAGE,
        TEST_ROLL_1_GACHA,
        TEST_ROLL_10_GACHA,
        TEST_FINISH_STAGE
    }

    public TEST_BUTTON_KIND buttonKind;

    /// <summary>
    /// Cached in Start and used only by CallbackHealStamina to refresh the header.
    /// </summary>
    private MenuObjectFind menuObjectFind;
    // Start is called before the first frame update
    void Start()
    {
        // SceneBase setup runs first, so commonObjectFind is looked up and StartScene is called
        // before menuObjectFind is cached.
        base.Start();
        menuObjectFind = MenuObjectFind.GetMenuObjectFind();
    }

    public void TapButton()
    {
        // Every enum value has its own case, though in a different order from the enum. A value
        // outside the enum matches nothing and sends no request.
        switch(buttonKind)
        {
            case TEST_BUTTON_KIND.TEST_HEAL_STAMINA:
                HealStamina();
                break;
            case TEST_BUTTON_KIND.TEST_CONTINUE:
                GameContinue();
                break;
            case TEST_BUTTON_KIND.TEST_GET_SHOP_COIN_LIST:
                GetShopCoinList();
                break;
            case TEST_BUTTON_KIND.TEST_GET_SHOP_DIA_LIST:
                GetShopDiaList();
                break;
            case TEST_BUTTON_KIND.TEST_PURCHASE_COIN:
                PurchaseCoin();
                break;
            case TEST_BUTTON_KIND.TEST_REINFORCE_WEAPON:
                ReinforceWeapon();
                break;
            case TEST_BUTTON_KIND.TEST_REINFORCE_CHARACTER:
                ReinforceCharacter();
                break;
            case TEST_BUTTON_KIND.TEST_START_STAGE:
                StartStage();
                break;
            case TEST_BUTTON_KIND.TEST_ROLL_1_GACHA:
                Roll1Gacha();
                break;
            case TEST_BUTTON_KIND.TEST_ROLL_10_GACHA:
                Roll10Gacha();
                break;
            case TEST_BUTTON_KIND.TEST_FINISH_STAGE:
                FinishStage();
                break;
        }
    }

    private void HealStamina()
    {
        //スタミナ回復モジュール作成
        HealStaminaAPIData healStaminaAPIData = new HealStaminaAPIData();
        //通信から結果が返ってくるとCallbackHealStaminaメソッドが呼ばれる
        PostWebRequest(healStaminaAPIData, CallbackHealStamina);
    }

    /// <summary>
    /// スタミナ回復完了
    /// </summary>
    public void CallbackHealStamina(HealStaminaAPIData.Response res)
    {
        // Besides saving userData, this refreshes the menu header so the new stamina shows, which
        // needs menuObjectFind from Start.
        Debug.Log("スタミナ回復成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;

        //ヘッダーの情報更新
        menuObjectFind.menuHeaderManager.UpdateHeaderInfo();
    }

    private void GameContinue()
    {
        //コンティニューモジュール作成
        GameContinueAPIData gameContinueAPIData = new GameContinueAPIData();
        //通信から結果が返ってくるとCallbackGameContinueメソッドが呼ばれる
        PostWebRequest(gameContinueAPIData, CallbackGameContinue);
    }

    /// <summary>
    /// コンティニュー完了
    /// </summary>
    public void CallbackGameContinue(GameContinueAPIData.Response res)
    {
        Debug.Log("コンティニュー成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
    }

    private void GetShopCoinList()
    {
        //コインリスト取得モジュール作成
        GetShopCoinAPIData getShopCoinAPIData = new GetShopCoinAPIData();
        //通信から結果が返ってくるとCallbackGetShopCoinListメソッドが呼ばれる
        PostWebRequest(getShopCoinAPIData, CallbackGetShopCoinList);
    }

    /// <summary>
    /// コインリスト取得
    /// </summary>
    public void CallbackGetShopCoinList(GetShopCoinAPIData.Response res)
    {
        Debug.Log("コインリスト取得成功!");
        Debug.Log("####################");
        // Logs one line per shop entry, coin amount then price. An empty itemList logs only the
        // two separator lines.
        for(int i = 0; i < res.itemList.Length; i++)
        {
            Debug.Log("コイン数 : " + res.itemList[i].coin + "   ダイヤ数 : " + res.itemList[i].price);
        }
        Debug.Log("####################");
    }

    private void GetShopDiaList()
    {
        //ダイヤリスト取得モジュール作成
        GetShopDiaAPIData getShopDiaAPIData = new GetShopDiaAPIData();
        //通信から結果が返ってくるとCallbackGetShopDiaListメソッドが呼ばれる
        PostWebRequest(getShopDiaAPIData, CallbackGetShopDiaList);
    }

    /// <summary>
    /// ダイヤリスト取得
    /// </summary>
    public void CallbackGetShopDiaList(GetShopDiaAPIData.Response res)
    {
        Debug.Log("ダイヤリスト取得成功!");
        Debug.Log("####################");
        // Same pattern as the coin list, logging the dia amount and price of each entry.
        for (int i = 0; i < res.itemList.Length; i++)
        {
            Debug.Log("ダイヤ数 : " + res.itemList[i].dia + "   値段 : " + res.itemList[i].price);
        }
        Debug.Log("####################");
    }

    private void PurchaseCoin()
    {
        //コイン購入モジュール作成
        PurchaseCoinAPIData purchaseCoinAPIData = new PurchaseCoinAPIData();
        // Buys the item with the fixed itemId "102". The reply's userData replaces the stored one
        // in CallbackPurchaseCoin.
        purchaseCoinAPIData.SetRequest("itemId", "102");
        //通信から結果が返ってくるとCallbackPurchaseCoinメソッドが呼ばれる
        PostWebRequest(purchaseCoinAPIData, CallbackPurchaseCoin);
    }

    /// <summary>
    /// コイン購入結果
    /// </summary>
    public void CallbackPurchaseCoin(PurchaseCoinAPIData.Response res)
    {
        Debug.Log("コイン購入成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
    }

    private void ReinforceWeapon()
    {
        //武器強化モジュール作成
        ReinforceWeaponAPIData reinforceWeaponAPIData = new ReinforceWeaponAPIData();
        // Always targets the fixed weaponId "01001". It is sent as a string, so the leading zeros
        // are kept.
        reinforceWeaponAPIData.SetRequest("weaponId", "01001");
        //通信から結果が返ってくるとCallbackReinforceWeaponメソッドが呼ばれる
        PostWebRequest(reinforceWeaponAPIData, CallbackReinforceWeapon);
    }

    /// <summary>
    /// 武器強化結果
    /// </summary>
    public void CallbackReinforceWeapon(ReinforceWeaponAPIData.Response res)
    {
        Debug.Log("武器強化成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
        // Clears and refills the shared list object instead of assigning a new one, so every
        // holder of userWeapon sees the server's weapon list.
        commonObjectFind.commonParameters.userWeapon.Clear();
        commonObjectFind.commonParameters.userWeapon.AddRange(res.userWeapon);
    }

    private void ReinforceCharacter()
    {
        //キャラクター強化モジュール作成
        ReinforceCharacterAPIData reinforceCharacterAPIData = new ReinforceCharacterAPIData();
        // Both ids are fixed strings. The reply refreshes userData and the reinforcement list.
        reinforceCharacterAPIData.SetRequest("reinforceId", "001");
        reinforceCharacterAPIData.SetRequest("charaId", "001");
        //通信から結果が返ってくるとCallbackReinforceCharacterメソッドが呼ばれる
        PostWebRequest(reinforceCharacterAPIData, CallbackReinforceCharacter);
    }

    /// <summary>
    /// キャラクター強化結果
    /// </summary>
    public void CallbackReinforceCharacter(ReinforceCharacterAPIData.Response res)
    {
        Debug.Log("キャラ強化成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
        // Same clear-then-refill pattern as the weapon list, applied to userCharaReinforce.
        commonObjectFind.commonParameters.userCharaReinforce.Clear();
        commonObjectFind.commonParameters.userCharaReinforce.AddRange(res.userCharaReinforce);
    }

    private void StartStage()
    {
        //ステージスタートモジュール作成
        StartStageAPIData startStageAPIData = new StartStageAPIData();
        // Stage 1 of chapter 1 of scenario 1 is requested with numeric ids, while charaId is
        // passed as a string as in ReinforceCharacter.
        startStageAPIData.SetRequest("scenarioId", 1);
        startStageAPIData.SetRequest("chapterId", 1);
        startStageAPIData.SetRequest("stageId", 1);
        startStageAPIData.SetRequest("charaId", "001");
        //通信から結果が返ってくるとCallbackStartStageメソッドが呼ばれる
        PostWebRequest(startStageAPIData, CallbackStartStage);
    }

    /// <summary>
    /// ステージスタート結果
    /// </summary>
    public void CallbackStartStage(StartStageAPIData.Response res)
    {
        Debug.Log("ステージスタート成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
    }

    private void FinishStage()
    {
        //ステージ終了モジュール作成
        FinishStageAPIData finishStageAPIData = new FinishStageAPIData();
        // Reports the stage as cleared with all three missions achieved.
        finishStageAPIData.SetRequest("clearFlg", true);
        finishStageAPIData.SetRequest("mission1", true);
        finishStageAPIData.SetRequest("mission2", true);
        finishStageAPIData.SetRequest("mission3", true);
        //通信から結果が返ってくるとCallbackFinishStageメソッドが呼ばれる
        PostWebRequest(finishStageAPIData, CallbackFinishStage);
    }

    /// <summary>
    /// ステージ終了結果
    /// </summary>
    public void CallbackFinishStage(FinishStageAPIData.Response res)
    {
        Debug.Log("ステージ終了成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
    }

    private void Roll1Gacha()
    {
        //ガチャ抽選モジュール作成
        Roll1GachaAPIData roll1GachaAPIData = new Roll1GachaAPIData();
        // Both gacha tests use gachaId "101". The single and ten rolls differ only in their
        // APIData type and callback.
        roll1GachaAPIData.SetRequest("gachaId", "101");
        //通信から結果が返ってくるとCallbackRoll1Gachaメソッドが呼ばれる
        PostWebRequest(roll1GachaAPIData, CallbackRoll1Gacha);
    }

    /// <summary>
    /// ガチャ抽選結果
    /// </summary>
    public void CallbackRoll1Gacha(Roll1GachaAPIData.Response res)
    {
        Debug.Log("ガチャ抽選成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
        // The drawn weapons are reflected by replacing the whole stored weapon list with
        // res.userWeapon, and then the won result is logged.
        commonObjectFind.commonParameters.userWeapon.Clear();
        commonObjectFind.commonParameters.userWeapon.AddRange(res.userWeapon);
        Debug.Log("当選武器 : " + res.gachaResult);
    }

    private void Roll10Gacha()
    {
        //ガチャ抽選モジュール作成
        Roll10GachaAPIData roll10GachaAPIData = new Roll10GachaAPIData();
        roll10GachaAPIData.SetRequest("gachaId", "101");
        //通信から結果が返ってくるとCallbackRoll10Gachaメソッドが呼ばれる
        PostWebRequest(roll10GachaAPIData, CallbackRoll10Gacha);
    }

    /// <summary>
    /// ガチャ抽選結果
    /// </summary>
    public void CallbackRoll10Gacha(Roll10GachaAPIData.Response res)
    {
        // This callback checks res.result, unlike the others here. On failure it logs and returns,
        // leaving userData and userWeapon untouched.
        if(!res.result)
        {
            Debug.Log("エラー発生!");
            return;
        }

        Debug.Log("ガチャ抽選成功!");
        //結果をCommonObjectに登録する
        commonObjectFind.commonParameters.userData = res.userData;
        commonObjectFind.commonParameters.userWeapon.Clear();
        commonObjectFind.commonParameters.userWeapon.AddRange(res.userWeapon);
        Debug.Log("当選武器 : " + res.gachaResult);
    }

    /// <summary>
    /// Left empty, so entering the scene sends no request; only the buttons do.
    /// </summary>
    public override void StartScene()
    {
    }
}
