using System;
using System.Collections.Generic;

/// <summary>
/// シーンをまたいで保持するパラメータ
/// </summary>
[Serializable]
public class CommonParameters
{
    //ユーザー情報
    public UserData userData = new UserData();
    //所持武器
    public List<UserWeapon> userWeapon = new List<UserWeapon>();
    //キャラ強化状況
    public List<UserCharaReinforce> userCharaReinforce = new List<UserCharaReinforce>();
    //表示中のポップアップ数
    public int isDispPopup;
    //次のポップアップの表示順
    public int popupSortOrder;
    //タップ不可
    public bool cantTouch;
    //通信中
    public bool isConnecting;
}
