/*
 * Holds a maxLevel together with a reinforceId, which MstParameter also has, and a levelUpTblId,
 * which MstLevelUp also has.
 */
using System;
using UnityEngine;

[Serializable]
public class MstCharacterReinforce
{
    public int       maxLevel;
    public string reinforceId = string.Empty;
    public string levelUpTblId = string.Empty;
}
