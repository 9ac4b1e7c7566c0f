using System;
using UnityEngine;

[Serializable]
public struct Level
{
    public int version;

    [SerializeField]
    private LevelData[] levelData;

    /// <summary>
    /// Gives "/Level.dat"; the leading slash is what joins it onto the persistent data path.
    /// </summary>
    public string FileName { get { return "/" + GetType().Name + ".dat"; } }
    public LevelData[] LevelData { get { return levelData; } }
}

[Serializable]
public class LevelData
{
    /// <summary>
    /// Used as a level number or id; the struct also carries a version field.
    /// </summary>
    public int no;        // level number/id
    public string sceneName;
    public bool isUnlocked; // scene is unlocked or not
    public bool isCompleted; // scene is completed or not
    public float time; // total completion time
}
