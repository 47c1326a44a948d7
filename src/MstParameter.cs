/*
 * Holds one float value for a reinforceId at a given int level, with the rank kept as text.
 */
using System;
using UnityEngine;

[Serializable]
public class MstParameter
{
    public int       level;
    public float     value;
    public string reinforceId = string.Empty;
    public string       rank  = string.Empty;
}
