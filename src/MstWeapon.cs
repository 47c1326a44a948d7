/*
 * Holds one weapon row. Unlike the string stats in MstCharacter, its stats are ints and floats.
 * Their initializers set attackInterval, reloadInterval, attackCount, throughCount,
 * attackBulletCount, bulletSpeed, moveSpeed, coolTime and cost to 1, while maxLevel, maxExLevel,
 * hp, attack, range and shotAngle start at 0. levelUpTblId has the same name as in MstLevelUp,
 * weaponId the same as in the weapon picture book and MstWeaponSuicideAttack, and charaWeaponFlg
 * is an int flag rather than a bool.
 */
using System;
using UnityEngine;

[Serializable]
public class MstWeapon
{
    //最大強化レベル.
    public int       maxLevel;
    //最大限界突破レベル.
    public int       maxExLevel;
    //HP.
    public int       hp;
    //攻撃力.
    public int       attack;
    //射程範囲.
    public float     range;
    //ユニット間の射撃角度.
    public float     shotAngle;
    //キャラ武器フラグ.
    public int       charaWeaponFlg;
    //武器ID.
    public string    weaponId        = string.Empty;
    //武器種別ID.
    public string    weaponKindId    = string.Empty;
    //武器名.      
    public string    weaponName      = string.Empty;
    //レベルアップテーブルID.
    public string    levelUpTblId    = string.Empty;
    //攻撃間隔.    
    public float     attackInterval = 1.0f;
    //リロード間隔.
    public float     reloadInterval = 1.0f;
    //攻撃回数.    
    public int       attackCount = 1;
    //貫通回数.        
    public int       throughCount = 1;
    //同一弾数.        
    public int       attackBulletCount = 1;
    //攻撃種類.        
    public string    attackKind      = string.Empty;
    //弾速.            
    public float     bulletSpeed     = 1f;
    //移動速度.        
    public float     moveSpeed       = 1f;
    //クールタイム.    
    public float     coolTime        = 1f;
    //コスト.          
    public int       cost            = 1;
    //Animator ID.      
    public string    animatorId = string.Empty;
    //弾種類.          
    public string    bulletKind      = string.Empty;
    //弾効果音.        
    public string    bulletSound = string.Empty;
}
