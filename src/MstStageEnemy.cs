/*
 * Holds one enemy row for a stage, keyed by the same three ints as MstStage. Its flags are ints
 * rather than bools, and bigScale is initialized to 1f.
 */
using System;
using UnityEngine;

[Serializable]
public class MstStageEnemy
{
    public int  scenarioId;
    public int    chapterId;
    public int      stageId;
    public int bossEnemyFlg;
    public int  stageBossFlg;
    public int      popKind;
    public int   popSeconds;
    public int   enemyLevel;
    public int      loopFlg;
    public string enemyId = string.Empty;
    public float    bigScale = 1f;
}
