/*
 * Parses a JSON array at the top level into a List<T> by wrapping it as the list field of an
 * object, because JsonUtility cannot read a bare array.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class JsonHelper
{
    [Serializable]
    private class Wrapper<T>
    {
        public List<T> list = new List<T>();
    }

    /// <summary>
    /// リストマスタ情報から取得する.
    /// </summary>
    public static List<T> ListFromJson<T>(string json)
    {
        string newJson = "{ \"list\": " + json + "}";
        Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(newJson);
        return wrapper.list;
    }
}
