/*
 * Holds one boss row, laid out like MstEnemy but keyed by enemyBossId. It has two attack kinds and
 * three attack sounds in place of one of each, while hp stays an int and the other stats stay
 * floats.
 */
using System;
using UnityEngine;

[Serializable]
public class MstEnemyBoss
{
    //ボスID.
    public string enemyBossId = string.Empty;
    //ボス名.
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
    public string attackKind1 = string.Empty;
    //攻撃種類.
    public string attackKind2 = string.Empty;
    //攻撃サウンド.
    public string attackSound1 = string.Empty;
    //攻撃サウンド.
    public string attackSound2 = string.Empty;
    //攻撃サウンド.
    public string attackSound3 = string.Empty;
}
