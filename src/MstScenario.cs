/*
 * Holds one scenario row, pairing the int talkingId and actionId with a characterId, a text and a
 * detail string.
 */
using System;
using UnityEngine;

[Serializable]
public class MstScenario
{
    public int      talkingId;
    public int      actionId;
    public string characterId = string.Empty;
    public string       text  = string.Empty;
    public string     detail  = string.Empty;
}
