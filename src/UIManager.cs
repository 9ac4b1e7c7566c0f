/*
 * Concrete UIManager that maps EventType and PopUpType values to screen objects. Each change runs
 * after waitTime inside a coroutine started by UIManagerBase. Showing LevelFinish also records the
 * best time and unlocks the next level before the clear screen appears.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIManager : UIManagerBase
{
    [SerializeField]
    private Template.Screen.QuestionScreen m_QuestionScreen;
    [SerializeField]
    private Template.Screen.LevelFail m_LevelFail;
    [SerializeField]
    private Template.Screen.LevelClear m_LevelClear;
    [SerializeField]
    private Template.Screen.AnswerScreen m_AnsScreen;
    [SerializeField]
    private Template.Screen.GameFinish m_GameFinishScreen;
    [SerializeField]
    private Template.Screen.NotEnoughCoins m_NotEnoughCoins;

    protected override IEnumerator WaitAndToggleScreen(EventType screenType, bool toggle, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        // Event types without a case here, such as GetAnswer or NextQuestion, change nothing.
        switch (screenType)
        {
            case EventType.LevelFail:
                m_LevelFail.gameObject.SetActive(toggle);
                break;

            case EventType.LevelFinish:                
                // The best-time check saves through PlayerManager before UnlockNextLevel marks
                // completion and saves again. Hiding the clear screen skips both steps.
                if (toggle)
                {
                    GameManager.Instance.CheckCurrentLevelTime();
                    LevelManager.Instance.UnlockNextLevel();
                }
                m_LevelClear.gameObject.SetActive(toggle);
                break;

            case EventType.Answer:
                m_AnsScreen.gameObject.SetActive(toggle);
                break;

            case EventType.GameFinish:
                m_GameFinishScreen.gameObject.SetActive(toggle);
                break;
        }
    }

    protected override IEnumerator WaitAndTogglePopUp(PopUpType popUpType, bool toggle, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        switch (popUpType)
        {
            case PopUpType.NotEnoughCoins:
                m_NotEnoughCoins.gameObject.SetActive(toggle);
                break;
        }
    }

    /// <summary>
    /// GameManager uses this to turn the question screen on and off and refresh its reward display.
    /// </summary>
    public Template.Screen.QuestionScreen QuestionScreen
    {
        get
        {
            return m_QuestionScreen;
        }
    }
}
