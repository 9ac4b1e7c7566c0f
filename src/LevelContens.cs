/*
 * Serializable struct wrapping one string array, ans, so it can be edited in Unity's inspector.
 */
using UnityEngine;

[System.Serializable]
public struct LevelContens
{
    public string[] ans;
}
