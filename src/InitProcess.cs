/*
 * Loads the master tables when the scene starts. Start first gets the shared MstData through
 * CommonObjectFind, then LoadMaster takes each TextAsset assigned in the inspector and parses it
 * as a JSON array with JsonHelper.ListFromJson. Each parsed list goes into the matching MstData
 * field. All fourteen tables go through the same parse-and-copy steps, one after another in a
 * fixed order.
 */
using System.Collections.Generic;
using UnityEngine;

public class InitProcess : MonoBehaviour
{
    //マスタデータを管理するオブジェクト.
    MstData mstData;

    //マスタデータをリストとして持つ
    public TextAsset mstWeapon;
    /// <summary>
    /// Like mstWeapon above, each of these must be assigned in the inspector. LoadMaster reads
    /// .text from every one, so an empty slot throws at that table, and that table and all later
    /// ones are never loaded.
    /// </summary>
    public TextAsset mstLevelUp;
    public TextAsset mstStage;
    public TextAsset mstCharacter;
    public TextAsset mstCharacterReinforce;
    public TextAsset mstParameter;
    public TextAsset mstEnemy;
    public TextAsset mstEnemyBoss;
    public TextAsset mstStageEnemy;
    public TextAsset mstCharaPictureBook;
    public TextAsset mstWeaponPictureBook;
    public TextAsset mstEnemyPictureBook;
    public TextAsset mstScenario;
    public TextAsset mstWeaponSuicideAttack;

    //-------------------------------------------

    // Start is called before the first frame update
    void Start()
    {
        // GetObjects must run first, because LoadMaster writes into mstData, which stays null
        // until GetObjects assigns it.
        GetObjects();
        LoadMaster();
    }

    //--------------------------------------------------
    // 各オブジェクトが保持しているコンポーネントを変数に代入する.
    //--------------------------------------------------
    private void GetObjects()
    {
        mstData = CommonObjectFind.GetCommonObjectFind().mstData;
    }

    /// <summary>
    /// マスタをロードする.
    /// </summary>
    private void LoadMaster()
    {
        //武器情報.
        string text = mstWeapon.text;
        // The asset text must be a JSON array at the top level. For example, an array holding two
        // objects becomes a list of two MstWeapon rows, since JsonHelper wraps the array as its
        // list field before parsing.
        List<MstWeapon> weaponDataList = JsonHelper.ListFromJson<MstWeapon>(text);
        // The List constructor copies the parsed list, so MstData gets its own list object and the
        // field's old list, including its empty default, is replaced rather than filled. The row
        // objects themselves are shared between the two lists.
        mstData.mstWeapon = new List<MstWeapon>(weaponDataList);

        //レベルアップ関連.
        text = mstLevelUp.text;
        List<MstLevelUp> levelUpDataList = JsonHelper.ListFromJson<MstLevelUp>(text);
        mstData.mstLevelUp = new List<MstLevelUp>(levelUpDataList);

        //ステージ関連.
        text = mstStage.text;
        List<MstStage> stageDataList = JsonHelper.ListFromJson<MstStage>(text);
        mstData.mstStage = new List<MstStage>(stageDataList);

        //キャラ.
        text = mstCharacter.text;
        List<MstCharacter> characterDataList = JsonHelper.ListFromJson<MstCharacter>(text);
        mstData.mstCharacter = new List<MstCharacter>(characterDataList);

        //キャラ強化.
        text = mstCharacterReinforce.text;
        List<MstCharacterReinforce> characterReinforceDataList = JsonHelper.ListFromJson<MstCharacterReinforce>(text);
        mstData.mstCharacterReinforce = new List<MstCharacterReinforce>(characterReinforceDataList);

        //単体強化状況.
        text = mstParameter.text;
        List<MstParameter> parameterDataList = JsonHelper.ListFromJson<MstParameter>(text);
        mstData.mstParameter = new List<MstParameter>(parameterDataList);

        //一般雑魚敵.
        text = mstEnemy.text;
        List<MstEnemy> enemyDataList = JsonHelper.ListFromJson<MstEnemy>(text);
        mstData.mstEnemy = new List<MstEnemy>(enemyDataList);

        //ボス敵.
        text = mstEnemyBoss.text;
        List<MstEnemyBoss> enemyBossDataList = JsonHelper.ListFromJson<MstEnemyBoss>(text);
        mstData.mstEnemyBoss = new List<MstEnemyBoss>(enemyBossDataList);

        //ステージ関連の敵情報.
        text = mstStageEnemy.text;
        List<MstStageEnemy> mstStageEnemyDataList = JsonHelper.ListFromJson<MstStageEnemy>(text);
        mstData.mstStageEnemy = new List<MstStageEnemy>(mstStageEnemyDataList);

        //キャラ図鑑.
        text = mstCharaPictureBook.text;
        List<MstCharaPictureBook> mstCharaPictureBookDataList = JsonHelper.ListFromJson<MstCharaPictureBook>(text);
        mstData.mstCharaPictureBook = new List<MstCharaPictureBook>(mstCharaPictureBookDataList);

        //武器図鑑.
        text = mstWeaponPictureBook.text;
        List<MstWeaponPictureBook> mstWeaponPictureBookDataList = JsonHelper.ListFromJson<MstWeaponPictureBook>(text);
        mstData.mstWeaponPictureBook = new List<MstWeaponPictureBook>(mstWeaponPictureBookDataList);

        //敵図鑑.
        text = mstEnemyPictureBook.text;
        List<MstEnemyPictureBook> mstEnemyPictureBookDataList = JsonHelper.ListFromJson<MstEnemyPictureBook>(text);
        mstData.mstEnemyPictureBook = new List<MstEnemyPictureBook>(mstEnemyPictureBookDataList);

        //シナリオ.
        text = mstScenario.text;
        List<MstScenario> scenarioDataList = JsonHelper.ListFromJson<MstScenario>(text);
        mstData.mstScenario = new List<MstScenario>(scenarioDataList);

        //ステージ攻略後限定武器.
        text = mstWeaponSuicideAttack.text;
        // This is the last table in the sequence, so if any earlier table throws, this field keeps
        // MstData's default empty list.
        List<MstWeaponSuicideAttack> weaponSuicideDataList = JsonHelper.ListFromJson<MstWeaponSuicideAttack>(text);
        mstData.mstWeaponSuicideAttack = new List<MstWeaponSuicideAttack>(weaponSuicideDataList);
    }
}
