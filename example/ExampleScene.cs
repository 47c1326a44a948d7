// ホスト側 (エンジンの役): 一つのシーンを、エンジンが読み込むのと同じ形に組み立てる. 絵と音は空のプレースホルダー
using System;
using System.IO;
using System.Reflection;
using Coffee.UIExtensions;
using UnityEngine;
using UnityEngine.UI;

public static class ExampleScene
{
    /// <summary>
    /// シーンを組み立てる (Start は最初のフレームで呼ばれる)
    /// </summary>
    public static void Build()
    {
        PlayerLoop.NewScene();
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);

        //共通オブジェクト
        GameObject common = new GameObject("CommonObject");
        CommonObjectFind find = common.AddComponent<CommonObjectFind>();
        find.mstData = common.AddComponent<MstData>();
        InitProcess initProcess = common.AddComponent<InitProcess>();
        foreach (FieldInfo field in typeof(InitProcess).GetFields())
        {
            if (field.FieldType != typeof(TextAsset))
            {
                continue;
            }
            string path = Path.Combine(AppContext.BaseDirectory, "MasterData", field.Name + ".json");
            field.SetValue(initProcess, new TextAsset(File.ReadAllText(path)));
        }
        find.popupManager = common.AddComponent<PopupManager>();
        find.sceneChangeManager = common.AddComponent<SceneChangeManager>();
        find.seManager = Child(common, "SeManager");
        find.seManager.AddComponent<AudioSource>();
        PlayerLoop.FindField(typeof(SeManager), "SeClip").SetValue(find.seManager.AddComponent<SeManager>(), new[] { Asset<AudioClip>("Button") });
        GameObject bgm = Child(common, "BgmManager");
        find.bgmManager = bgm.AddComponent<BgmManager>();
        find.bgmManager.audioSource = bgm.AddComponent<AudioSource>();
        GameObject wait = Child(common, "WaitAction");
        find.waitAction = wait.AddComponent<WaitAction>();
        find.waitAction.connectingText = Child(wait, "ConnectingText").AddComponent<Text>();
        find.waitAction.faceImage = Child(wait, "Face").AddComponent<Image>();
        find.waitAction.backBar = Child(wait, "BackBar").AddComponent<Image>();
        find.waitAction.faceImageList.Add(Asset<Sprite>("face1"));
        find.waitAction.faceImageList.Add(Asset<Sprite>("face2"));
        find.waitAction.dispStringList.AddRange(new[] { "通信中", "通信中.", "通信中.." });

        //メニューのヘッダー
        GameObject menu = new GameObject("MenuObject");
        MenuHeaderManager header = menu.AddComponent<MenuHeaderManager>();
        menu.AddComponent<MenuObjectFind>().menuHeaderManager = header;
        header.staminaText = Child(menu, "Stamina").AddComponent<Text>();
        header.coinText = Child(menu, "Coin").AddComponent<Text>();
        header.diaText = Child(menu, "Dia").AddComponent<Text>();

        //通信テストのボタン
        foreach (ConnectionTest.TEST_BUTTON_KIND kind in Enum.GetValues(typeof(ConnectionTest.TEST_BUTTON_KIND)))
        {
            new GameObject(kind.ToString()).AddComponent<ConnectionTest>().buttonKind = kind;
        }

        //バトル
        GameScene gameScene = new GameObject("GameScene").AddComponent<GameScene>();
        gameScene.spriteBackground = Asset<Sprite>("background");
        gameScene.spriteFloor = Asset<Sprite>("floor");
        gameScene.spriteCharacterIcon = Asset<Sprite>("characterIcon");
        gameScene.bgmClip = Asset<AudioClip>("StageBgm");
        gameScene.deadlySeClip = Asset<AudioClip>("Deadly");
        gameScene.deadlyChargeTime = 5f;
        GameObject background = new GameObject("Background");
        background.AddComponent<SpriteRenderer>().size = new Vector2(70f, 10f);
        gameScene.gameBackground = background.AddComponent<GameBackground>();
        gameScene.gameBackground.floor = Child(background, "Floor").AddComponent<SpriteRenderer>();
        GameObject iconObject = new GameObject("CharacterIcon");
        GameCharacterIcon icon = iconObject.AddComponent<GameCharacterIcon>();
        icon.icon = iconObject.AddComponent<Image>();
        icon.textTap = Child(iconObject, "TextTap").AddComponent<Text>();
        icon.textTap.text = "TAP!";
        icon.guageSpecialMax = Child(iconObject, "GuageSpecialMax").AddComponent<Image>();
        icon.gameScene = gameScene;
        gameScene.gameCharacterIcon = icon;
        new GameObject("PauseButton").AddComponent<GamePauseButton>().gameScene = gameScene;

        //光るボタン
        GameObject shine = new GameObject("ShineButton");
        shine.AddComponent<Image>();
        shine.AddComponent<ShinyEffectForUGUI>();
        shine.AddComponent<ShinyEffectManager>();
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    private static T Asset<T>(string name) where T : UnityEngine.Object, new()
    {
        return new T { name = name };
    }
}
