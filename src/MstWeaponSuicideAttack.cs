/*
 * Pairs a weaponId with an int scenarioId and chapterId. Unlike MstStage, it has no stageId.
 */
using System;
using UnityEngine;

[Serializable]
public class MstWeaponSuicideAttack
{
    public int      scenarioId;
    public int      chapterId;
    public string weaponId = string.Empty;
}
