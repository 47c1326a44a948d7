/*
 * Holds one row of character stats. Every value, even counts and intervals such as hp, attackCount
 * or attackInterval, is declared as a string, so code that reads them has to parse the numbers
 * itself. The bullet kinds and bullet sounds come in numbered pairs, 1 and 2.
 */
using System;
using UnityEngine;

[Serializable]
public class MstCharacter
{
    public string characterId = string.Empty;
    public string hp = string.Empty;
    public string costRecovery = string.Empty;
    public string maxCost = string.Empty;
    public string deadlyPower = string.Empty;
    public string deadlyTime = string.Empty;
    public string attack = string.Empty;
    public string moveSpeed = string.Empty;
    public string range = string.Empty;
    public string attackInterval = string.Empty;
    public string reloadInterval = string.Empty;
    public string attackCount = string.Empty;
    public string bulletSpeed = string.Empty;
    public string bulletKind1 = string.Empty;
    public string bulletKind2 = string.Empty;
    public string bulletSound1 = string.Empty;
    public string bulletSound2 = string.Empty;
}
