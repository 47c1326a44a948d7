using System;
using UnityEngine;

/// <summary>
/// Unlike MstCharacter, the stats here are typed int and float, so callers use them without
/// parsing.
/// </summary>
[Serializable]
public class MstEnemy
{
    //敵ID.
    public string enemyId = string.Empty;
    //敵名.
    public string enemyName = string.Empty;
    //プレハブ名.
    public string prefabName = string.Empty;
    //HP.
    public int hp;
    //移動速度.
    public float moveSpeed;
    //攻撃力.
    public float attack;
    //攻撃間隔.
    public float attackInterval;
    //範囲.
    public float range;
    //攻撃種類.
    public string attackKind = string.Empty;
    //攻撃サウンド.
    public string attackSound = string.Empty;
}
