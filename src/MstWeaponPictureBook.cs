/*
 * Holds one weapon entry of the picture book: a weaponId with its name, category and history text,
 * all as strings.
 */
using System;
using UnityEngine;

[Serializable]
public class MstWeaponPictureBook
{
    public string weaponId = string.Empty;
    public string weaponName = string.Empty;
    public string weaponCategory = string.Empty;
    public string weaponHistory = string.Empty;
}
