/*
 * Holds one Level in the inspector and stores it in the file named by Level.FileName.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour
{
    public Level level;

    /// <summary>
    /// When no file exists, the current inspector values are written, so the next load finds them.
    /// </summary>
    public void LoadData()
    {
        if (DataSerialization.IsFileExists(level.FileName))
        {
            level = DataSerialization.Load<Level>(level.FileName);
        }
        else
        {
            SaveData();
        }
    }

    public void SaveData()
    {
        DataSerialization.Save(level.FileName, level);
    }

    /// <summary>
    /// Overwrites the file with an empty string instead of removing it.
    /// </summary>
    public void DeleteData()
    {
        DataSerialization.Save(level.FileName, string.Empty);
    }
}
