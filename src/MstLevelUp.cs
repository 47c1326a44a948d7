/*
 * Holds one level-up row: the needCoin cost at nowLevel, under a levelUpTblId that MstWeapon and
 * MstCharacterReinforce also carry.
 */
using System;
using UnityEngine;

[Serializable]
public class MstLevelUp
{
    public int      nowLevel;
    public int      needCoin;
    public string levelUpTblId = string.Empty;
}
