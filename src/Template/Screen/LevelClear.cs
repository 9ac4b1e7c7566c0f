using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Template.Screen
{
    /// <summary>
    /// This Script is used for Level Clear Screen in Level
    /// Here we have implemented Level Clear Screen.
    /// </summary>
    public class LevelClear : ScreenBase
    {
        [SerializeField] private Text m_TimeText;
        [SerializeField] private Text m_LevelRewardText;
        [SerializeField] private Text m_RewardText;
        [SerializeField] private GameObject m_DoubleReward;  

        //subscribing all events
        private void OnEnable()
        {
            AdManager.VideoAdFinishEvent += OnVideoAdFinished;
            // Adds 25 coins every time this screen is enabled, and SaveData below writes the new
            // balance. The reward label text must be kept equal to this amount.
            PlayerManager.Instance.playerData.coins += 25;
            UpdateReward();
            m_DoubleReward.SetActive(true);
            m_LevelRewardText.text = "Reward : 25 Oranges";
            m_TimeText.text = "Time : " + GameManager.Instance.TimeString;
            SoundManager.Instance.PlaySound(SoundType.LevelClear);
            PlayerManager.Instance.SaveData();
        }

        //unSubscribing all events
        private void OnDisable()
        {
            AdManager.VideoAdFinishEvent -= OnVideoAdFinished;
        }

        //Load Menu Scene (Level scene)
        public void OnMainMenuClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            SceneManager.LoadScene(Constant.HOME);
        }

        //Load Same Level Scene (Level scene)
        public void OnPlayAgainClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        //Load Level Scene (for next level)
        public void OnNextLevelClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            // When currentLevel equals the level count there is no next level, so the game-finish
            // screen replaces this one instead of loading a scene.
            if (LevelManager.Instance.currentLevel == LevelManager.Instance.level.LevelData.Length)
            {
                GameManager.Instance.UpdateAchievement(AchievementType.GameComplete);
                // Hides the level-finish screen before showing the game-finish screen, so that
                // only one result screen is visible.
                OnToggleScreen(EventType.LevelFinish, false);
                OnToggleScreen(EventType.GameFinish, true);
            }
            else
            {
                LevelManager.Instance.OpenNextLevel();
                // Reloading the active scene starts the level scene again after OpenNextLevel has
                // run.
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
        }

        public void On2xRewardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.DoubleReward);
        }

        public void OnFreeRewardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.FreeReward);
        }

        /// <summary>
        /// Every coin refresh also hides the double-reward button, so it hides once a video has paid
        /// out; OnEnable shows it again after its own refresh.
        /// </summary>
        protected override void UpdateReward()
        {
            base.UpdateReward();
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
            m_DoubleReward.SetActive(false);
        }
    }
}
