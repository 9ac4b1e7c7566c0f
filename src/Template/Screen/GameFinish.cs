/*
 * End-of-game screen that shows the coin total and offers a main-menu button, a free-reward video
 * and an external games page. Finished video ads reach OnVideoAdFinished only while the screen is
 * enabled, and the coin text refreshes on enable and through UpdateReward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Template.Screen
{
    public class GameFinish : ScreenBase
    {
        [SerializeField] private Text m_RewardText;

        private void OnEnable()
        {
            AdManager.VideoAdFinishEvent += OnVideoAdFinished;
            UpdateReward();
        }

        private void OnDisable()
        {
            // Unsubscribing keeps the static event from calling back into a disabled or destroyed
            // screen.
            AdManager.VideoAdFinishEvent -= OnVideoAdFinished;
        }

        public void OnMainMenuClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            SceneManager.LoadScene(Constant.HOME);
        }

        public void OnFreeRewardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.FreeReward);
        }

        public void OnMoreGamesClick()
        {
            Application.OpenURL("https://games.example/more-games");
        }

        protected override void UpdateReward()
        {
            base.UpdateReward();
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
        }
    }
}
