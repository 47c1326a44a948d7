using System;

/// <summary>
/// 所持武器
/// </summary>
[Serializable]
public class UserWeapon
{
    public string weaponId;
    public int level;
}
