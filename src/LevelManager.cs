/*
 * Persistent singleton that holds the unlock state, completion and best time of each level, plus
 * the 1-based currentLevel used by GameManager and the screens. LoadData merges the save file with
 * the bundled Level data, and SaveData and DeleteData write through DataSerialization.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Starts as the bundled data and is replaced by the saved data when the save's version is not
    /// older.
    /// </summary>
    public Level level;
    private Level m_OldLevel;
    public int currentLevel;

    private static LevelManager _instance;
    public static LevelManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<LevelManager>();
            }

            return _instance;
        }
    }

    private void Awake()
    {
        // The first instance keeps the singleton. A copy created when a scene loads again destroys
        // itself.
        if (_instance)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
        DontDestroyOnLoad(gameObject);
    }

    public void LoadData()
    {
        if (DataSerialization.IsFileExists(level.FileName))
        {
            m_OldLevel = DataSerialization.Load<Level>(level.FileName);
            // A newer bundled version keeps the new level list but copies unlock state, best
            // times and completion from the save, index by index. The new list must be at least
            // as long as the saved one.
            if (level.version > m_OldLevel.version)
            {
                for (int i = 0; i < m_OldLevel.LevelData.Length; i++)
                {
                    level.LevelData[i].isUnlocked = m_OldLevel.LevelData[i].isUnlocked;
                    level.LevelData[i].time = m_OldLevel.LevelData[i].time;
                    level.LevelData[i].isCompleted = m_OldLevel.LevelData[i].isCompleted;
                }
            }
            else
            {
                // Same or older bundled version: the save replaces the bundled data entirely.
                level = m_OldLevel;
            }
        }
        else
        {
            // With no save file yet, the current bundled data becomes the first save.
            SaveData();
        }
    }

    public void DeleteData()
    {
        DataSerialization.Save(level.FileName, string.Empty);
    }

    public void SaveData()
    {
        DataSerialization.Save(level.FileName, level);
    }

    public void OpenNextLevel()
    {
        currentLevel++;
    }

    public void UnlockNextLevel()
    {
        // Marks the current level as done, then unlocks the next one if it exists. With 3 levels
        // and currentLevel 3, index 2 is completed and nothing is unlocked.
        level.LevelData[currentLevel -1].isCompleted = true;
        if (currentLevel < level.LevelData.Length)
        {
            level.LevelData[currentLevel].isUnlocked = true;
        }
        SaveData();
    }

    /// <summary>
    /// Valid only while currentLevel is between 1 and the number of levels.
    /// </summary>
    public LevelData GetCurrentLevel()
    {
        return level.LevelData[currentLevel - 1];
    }
}
