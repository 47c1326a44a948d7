using System;

/// <summary>
/// キャラ強化状況
/// </summary>
[Serializable]
public class UserCharaReinforce
{
    public string charaId;
    public string reinforceId;
    public int level;
}
