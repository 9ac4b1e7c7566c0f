/*
 * Shows one level's completion, best time and lock state on a button. A click opens the level
 * scene only for unlocked levels, after storing the level number in LevelManager. Assign levelData
 * before calling SetData.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used to Control level selection.
/// </summary>
public class LevelButton : MonoBehaviour
{
    public LevelData levelData;
    [SerializeField] private GameObject m_Best;
    [SerializeField] private Text m_BestText;
    [SerializeField] private GameObject m_Lock;
    

    public void SetData()
    {
        m_Best.SetActive(levelData.isCompleted);
        // The time is cut to whole seconds, so 75.9 becomes 75 and prints as 00:01:15.
        int timerInt = (int)levelData.time;
        m_BestText.text = "Best \n" + TimeSpan.FromSeconds(timerInt);
        m_Lock.SetActive(!levelData.isUnlocked);
    }


    public void OnLevelClick()
    {
        SoundManager.Instance.PlaySound(SoundType.Click);
        if (levelData.isUnlocked)
        {
            LevelManager.Instance.currentLevel = levelData.no;
            SceneManager.LoadScene(Constant.LEVEL);
        }
        
    }
}
