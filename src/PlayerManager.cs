/*
 * Persistent singleton for PlayerData: coins, sound and music flags, last time and the free reward
 * flag. Start loads the player file and then the level data. Each save also saves LevelManager's
 * data, so one call writes both files.
 */
using System;
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    public PlayerData playerData;

    private static PlayerManager _instance;
    public static PlayerManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<PlayerManager>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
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

    private void Start()
    {
        LoadData();
    }

    private void LoadData()
    {
        if (DataSerialization.IsFileExists(playerData.FileName))
        {
            playerData = DataSerialization.Load<PlayerData>(playerData.FileName);
        }
        else
        {
            SaveData();
        }
        // Level data loads after player data whether or not a player save existed.
        LevelManager.Instance.LoadData();
    }

    public void SaveData()
    {
        DataSerialization.Save(playerData.FileName, playerData);
        LevelManager.Instance.SaveData();
    }

    private void DeleteData()
    {
        DataSerialization.Save(playerData.FileName, string.Empty);
        LevelManager.Instance.DeleteData();
    }

    private void OnApplicationQuit()
    {
        // Stores seconds since midnight, without the date. For example, 13:30 becomes 48600.
        playerData.lastTime = (int)DateTime.Now.TimeOfDay.TotalSeconds;
        SaveData();
    }
}

[Serializable]
public class PlayerData
{
    public int coins;
    public bool isSoundOn;
    public bool isMusicOn;
    public int lastTime;
    public bool freeReward;

    public string FileName
    {
        get
        {
            // Built from the type name, giving "/PlayerData.dat", so renaming the class changes
            // which file is read.
            return "/"+GetType().Name+ ".dat";
        }
    }
}
