/*
 * Holds one enemy entry of the picture book: an enemyId, a name and history text, all as strings.
 */
using System;
using UnityEngine;

[Serializable]
public class MstEnemyPictureBook
{
    public string enemyId = string.Empty;
    public string enemyName = string.Empty;
    public string enemyHistory = string.Empty;
}
