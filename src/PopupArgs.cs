/*
 * Carries what a popup shows. The keys of dicText and dicSprite are names looked up under the
 * popup's BaseBoard, and each value is the text or sprite to put there.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ポップアップ値保持クラス.
/// </summary>
public class PopupArgs
{
    //リソースパス.
    public string resourcePath = string.Empty;
    //文字列を見つけ出す為のdictionary.
    public Dictionary<string, string> dicText = new Dictionary<string, string>();
    public Dictionary<string, Sprite> dicSprite = new Dictionary<string, Sprite>();
}
