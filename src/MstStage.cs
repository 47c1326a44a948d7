/*
 * Holds one stage row keyed by scenarioId, chapterId and stageId. The beforeScenarioId,
 * beforeChapterId and beforeStageId fields refer to another stage by the same three keys. Their
 * initializers set exp to 100 and coin to 1000.
 */
using System;
using UnityEngine;

[Serializable]
public class MstStage
{
    public int scenarioId;
    public int chapterId;
    public int stageId;
    public int needStamina;
    public int backgroundId;
    public int floorId;
    public int timezone;
    public int clearKind;
    public int beforeTalkingId;
    public int afterTalkingId;
    public int beforeScenarioId;
    public int beforeChapterId;
    public int beforeStageId;
    public int exp = 100;
    public int coin = 1000;
    public string characterId = string.Empty;
    public string soundId = string.Empty;
}
