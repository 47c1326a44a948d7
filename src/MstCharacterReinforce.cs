using System;
using UnityEngine;

[Serializable]
public class MstCharacterReinforce
{
    /// <summary>
    /// levelUpTblId has the same name and type as MstLevelUp.levelUpTblId and
    /// MstWeapon.levelUpTblId.
    /// </summary>
    public int       maxLevel;
    public string reinforceId = string.Empty;
    public string levelUpTblId = string.Empty;
}
