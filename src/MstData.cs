/*
 * A component that holds one list per master table, filled by InitProcess.LoadMaster. Each list
 * starts out empty, so code that reads before loading sees zero rows rather than null. LoadMaster
 * replaces each list with a new object instead of adding to it, so a reference to one of these
 * lists taken before loading still points at the old empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class MstData : MonoBehaviour
{
    public List<MstWeapon>                 mstWeapon                 = new List<MstWeapon>();
    public List<MstLevelUp>                mstLevelUp                = new List<MstLevelUp>();
    public List<MstStage>                  mstStage                  = new List<MstStage>();
    public List<MstCharacter>              mstCharacter              = new List<MstCharacter>();
    public List<MstCharacterReinforce>     mstCharacterReinforce     = new List<MstCharacterReinforce>();
    public List<MstParameter>              mstParameter              = new List<MstParameter>();
    public List<MstEnemy>                  mstEnemy                  = new List<MstEnemy>();
    public List<MstEnemyBoss>              mstEnemyBoss              = new List<MstEnemyBoss>();
    public List<MstStageEnemy>             mstStageEnemy             = new List<MstStageEnemy>();
    public List<MstCharaPictureBook>       mstCharaPictureBook       = new List<MstCharaPictureBook>();
    public List<MstWeaponPictureBook>      mstWeaponPictureBook      = new List<MstWeaponPictureBook>();
    public List<MstEnemyPictureBook>       mstEnemyPictureBook       = new List<MstEnemyPictureBook>();
    public List<MstScenario>               mstScenario               = new List<MstScenario>();
    public List<MstWeaponSuicideAttack>    mstWeaponSuicideAttack    = new List<MstWeaponSuicideAttack>();
}
