using System;

/// <summary>
/// ユーザー情報
/// </summary>
[Serializable]
public class UserData
{
    public int stamina;
    public int coin;
    public int dia;
}
