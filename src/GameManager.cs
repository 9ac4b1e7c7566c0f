/*
 * Runs one level of the quiz. Start saves the player data, shows a video ad, picks the question
 * set for LevelManager's 1-based current level and turns on its first question. InvokeEvent is the
 * one switch that screens and questions call to move to the next question, fail, finish, or show
 * and close an answer. It turns question objects on and off and asks UIManager to show or hide
 * screens, while m_IsGameRunning decides whether moving on is allowed. Reaching a checkpoint is
 * recorded so that a resume after failing starts there, and finishing posts the time to a
 * leaderboard and unlocks achievements through GPHandler.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    [SerializeField]
    private UIManager m_UIManager;
    [SerializeField]
    private QuestionContainer[] m_QuestionContainerArray;
    /// <summary>
    /// Chosen in Start by level index. Questions inside it are addressed as currentQuestionID - 1
    /// because question IDs start at 1.
    /// </summary>
    private QuestionContainer m_CurrentQuestionContainer;
    private bool m_IsGameRunning;
    [HideInInspector]
    public float currentTime;
    [HideInInspector]
    public int currentQuestionID;
    /// <summary>
    /// Number of questions in the current set. When currentQuestionID equals it, NextQuestion
    /// finishes the level instead of moving on.
    /// </summary>
    private int m_LastQuestion;
    /// <summary>
    /// Question IDs (1-based) that act as checkpoints. There must be at least one entry because
    /// Start reads index 0, and they are matched in array order, so a later entry only counts once
    /// the earlier ones are reached.
    /// </summary>
    public int[] checkPoints;
    /// <summary>
    /// Index of the next checkpoint being watched for. It stops at the last entry.
    /// </summary>
    private int m_CurrentCheckPointIndex;
    /// <summary>
    /// Question ID that LevelResume falls back to. It starts as checkPoints[0] and is updated
    /// whenever a checkpoint is reached.
    /// </summary>
    private int m_CurrentCheckPoint;

    private static GameManager _instance;
    /// <summary>
    /// The instance is found lazily with FindObjectOfType and then cached. Nothing in this class
    /// assigns it in Awake.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GameManager>();
            }
            return _instance;
        }
    }

    private void Start()
    {
        // PlayerManager.SaveData also saves the level data, so both saves are written before the
        // level begins.
        PlayerManager.Instance.SaveData();
        AdManager.Instance.ShowVideoAd();
        m_IsGameRunning = true;
        // currentLevel is 1-based, so level 1 uses element 0, and the array needs one container
        // per level.
        m_CurrentQuestionContainer = m_QuestionContainerArray[LevelManager.Instance.currentLevel - 1];
        currentQuestionID = 1;
        m_UIManager.QuestionScreen.UpdateReward();
        m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].gameObject.SetActive(true);
        m_LastQuestion = m_CurrentQuestionContainer.QuestionArray.Length;
        m_CurrentCheckPoint = checkPoints[m_CurrentCheckPointIndex];
    }

    public void InvokeEvent(EventType screenType)
    {
        switch (screenType)
        {
            case EventType.LevelResume:
                m_UIManager.QuestionScreen.gameObject.SetActive(true);
                // With checkPoints {5, 10}, a fail at question 3 restarts at 1. A fail at 7
                // restarts at 5, which became m_CurrentCheckPoint when question 5 was reached. A
                // fail at 12 restarts at 10.
                if (currentQuestionID >= m_CurrentCheckPoint)
                {
                    currentQuestionID = m_CurrentCheckPoint;
                }
                else
                {
                    currentQuestionID = 1;
                }
                m_CurrentQuestionContainer.QuestionArray[currentQuestionID -1].gameObject.SetActive(true);
                m_UIManager.ToggleScreen(EventType.LevelFail, false, 0f);
                m_IsGameRunning = true;
                break;

            // Returning from the answer screen resumes the same question without changing
            // currentQuestionID, and hides the fail screen in case it is showing.
            case EventType.GetAnswer:
                m_UIManager.QuestionScreen.gameObject.SetActive(true);
                m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].gameObject.SetActive(true);
                m_UIManager.ToggleScreen(EventType.LevelFail, false, 0f);
                m_IsGameRunning = true;
                break;

            // Hides the current question as well as the question screen, so LevelResume or
            // GetAnswer must turn one back on.
            case EventType.LevelFail:
                AdManager.Instance.ShowInterstitialAdLevelFailed();
                UpdateAchievement(AchievementType.FirstLevelFail);
                m_UIManager.QuestionScreen.gameObject.SetActive(false);
                m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].gameObject.SetActive(false);
                m_UIManager.ToggleScreen(EventType.LevelFail, true, 0f);
                m_IsGameRunning = false;
                break;

            case EventType.LevelFinish:
                UpdateLeaderboard();
                m_UIManager.QuestionScreen.gameObject.SetActive(false);
                m_UIManager.ToggleScreen(EventType.LevelFinish, true, 0f);
                m_IsGameRunning = false;
                break;

            case EventType.NextQuestion:
                // Calls are ignored unless the visible question is answered and the game is
                // running, so a repeated click or a click while paused does nothing.
                if (m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].isAnswered && m_IsGameRunning)
                {
                    m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].gameObject.SetActive(false);

                    if (currentQuestionID == m_LastQuestion)
                    {
                        // The recursive call stops the game, so a further NextQuestion will not
                        // get past the running check.
                        InvokeEvent(EventType.LevelFinish);
                    }
                    else
                    {
                        currentQuestionID++;
                        m_CurrentQuestionContainer.QuestionArray[currentQuestionID - 1].gameObject.SetActive(true);
                        // Reported on every advance, not only the first.
                        UpdateAchievement(AchievementType.FirstQuestion);
                        if (currentQuestionID == checkPoints[m_CurrentCheckPointIndex])
                        {
                            UpdateAchievement(AchievementType.FirstCheckpoint);
                            // Records the checkpoint just reached, so a later LevelResume returns
                            // here.
                            m_CurrentCheckPoint = checkPoints[m_CurrentCheckPointIndex];
                            // The index stays on the last entry, so after the final checkpoint no
                            // further checkpoints are matched.
                            if (m_CurrentCheckPointIndex < (checkPoints.Length - 1))
                            {
                                m_CurrentCheckPointIndex++;
                            }
                        }
                    }
                }
                break;

            // Pauses the game while the answer screen shows. AnswerScreen's close button sends
            // GetAnswer to resume.
            case EventType.Answer:
                m_UIManager.QuestionScreen.gameObject.SetActive(false);
                m_UIManager.ToggleScreen(EventType.Answer, true, 0f);
                m_IsGameRunning = false;
                break;

            default:
                break;
        }
    }

    public void CheckCurrentLevelTime()
    {
        // A stored time is kept only when it is positive and faster than this run. For example,
        // stored 30 and current 35 keeps 30, while stored 40 and current 35 writes 35. A stored 0
        // always takes the new time.
        if (LevelManager.Instance.GetCurrentLevel().time > 0 && (LevelManager.Instance.GetCurrentLevel().time < currentTime))
        {
            //Nothing to Do
        }
        else
        {
            LevelManager.Instance.GetCurrentLevel().time = currentTime;
            PlayerManager.Instance.SaveData();
        }
    }

    private void UpdateLeaderboard()
    {
        // Milliseconds, so 12.7 s posts 12700.
        long lifetimeScoreValue = (long)(currentTime * 1000);
        // Only levels 1 to 3 post a score and an achievement. Any other level posts nothing.
        switch (LevelManager.Instance.currentLevel)
        {
            case 1:
                GPHandler.Instance.UpdateLeaderboard(lifetimeScoreValue, "LEADERBOARD_ID_LEVEL_1");
                UpdateAchievement(AchievementType.PassedFirstTimeSchool);
                break;

            case 2:
                GPHandler.Instance.UpdateLeaderboard(lifetimeScoreValue, "LEADERBOARD_ID_LEVEL_2");
                UpdateAchievement(AchievementType.PassedHighSchool);
                break;

            case 3:
                GPHandler.Instance.UpdateLeaderboard(lifetimeScoreValue, "LEADERBOARD_ID_LEVEL_3");
                UpdateAchievement(AchievementType.PassedCollageTime);
                break;

            default:
                break;
        }
    }

    public void UpdateAchievement(AchievementType achievementType)
    {
        switch (achievementType)
        {
            case AchievementType.FirstCheckpoint:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_FIRST_CHECKPOINT");
                break;

            case AchievementType.FirstQuestion:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_FIRST_QUESTION");
                break;

            case AchievementType.FirstLevelFail:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_FIRST_LEVEL_FAIL");
                break;

            case AchievementType.PassedFirstTimeSchool:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_PASSED_FIRST_TIME_SCHOOL");
                break;

            case AchievementType.GameComplete:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_GAME_COMPLETE");
                break;

            case AchievementType.PassedCollageTime:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_PASSED_COLLAGE_TIME");
                break;

            case AchievementType.PassedHighSchool:
                GPHandler.Instance.UpdateAchievement("ACHIEVEMENT_ID_PASSED_HIGH_SCHOOL");
                break;

            default:
                break;
        }
    }

    public bool IsGameRunning
    {
        get
        {
            return m_IsGameRunning;
        }
    }

    public string TimeString
    {
        get
        {
            // Truncates to whole seconds first, so 75.9 s shows as 00:01:15.
            return System.TimeSpan.FromSeconds((int)currentTime).ToString();
        }
    }
}
