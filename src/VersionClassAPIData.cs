/*
 * Serializable data class with one string field, store_url.
 */
using UnityEngine.Events;

[System.Serializable]
public class VersionClassAPIData
{

    public string store_url;

}
