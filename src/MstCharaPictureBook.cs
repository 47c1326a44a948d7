/*
 * Holds one character entry of the picture book. Every field is a string, including scenarioId,
 * chapterId and stageId, which MstStage declares as int.
 */
using System;
using UnityEngine;

[Serializable]
public class MstCharaPictureBook
{
    public string characterId = string.Empty;
    public string characterName = string.Empty;
    public string characterVoice = string.Empty;
    public string characterOrganization = string.Empty;
    public string characterWeapon = string.Empty;
    public string characterAge = string.Empty;
    public string characterHistory = string.Empty;
    public string scenarioId = string.Empty;
    public string chapterId = string.Empty;
    public string stageId = string.Empty;
}
