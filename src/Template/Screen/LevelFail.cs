/*
 * Level-fail screen that offers a retry, a paid answer, a restart with an ad, a quit to Home, or a
 * free-reward video. m_IsRewardPaid starts false and turns true the first time the screen is
 * disabled. So the first retry after a failure is free, and later retries in the same scene cost
 * 10 coins, with the cost text set to 10 when the screen shows again. Finished video ads reach
 * OnVideoAdFinished only while the screen is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Template.Screen
{
    /// <summary>
    /// This Script is used for Level Fail Screen in Level
    /// Here we have implemented Level Fail Screen.
    /// </summary>
    public class LevelFail : ScreenBase
    {
        [SerializeField] private Text m_RewardText;
        [SerializeField] private Text m_RetryCostText;
        private bool m_IsRewardPaid;

        //subscribing all events
        private void OnEnable()
        {
            AdManager.VideoAdFinishEvent += OnVideoAdFinished;
            UpdateReward();
            if (m_IsRewardPaid)
            {
                m_RetryCostText.text = "10";
            }
        }

        //unSubscribing all events
        private void OnDisable()
        {
            AdManager.VideoAdFinishEvent -= OnVideoAdFinished;
            // Set on every disable, whatever closed the screen, so the next time it shows, a retry
            // is charged.
            m_IsRewardPaid = true;
        }

        public void OnStartOverClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            // The ad is requested and the scene reloads straight away, in the same click.
            AdManager.Instance.ShowVideoAd();
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        /// <summary>
        /// Example of a charged retry: with 25 coins, 10 are taken, leaving 15; the text refreshes
        /// and LevelResume is sent. With 9 coins, the NotEnoughCoins popup opens and nothing is
        /// spent.
        /// </summary>
        public void OnRetryClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            if(m_IsRewardPaid)
            {
                if(PlayerManager.Instance.playerData.coins >= 10)
                {
                    PlayerManager.Instance.playerData.coins -= 10;
                    UpdateReward();
                    GameManager.Instance.InvokeEvent(EventType.LevelResume);
                }
                else
                {
                    OnTogglePopUp(PopUpType.NotEnoughCoins, true);
                }
            }
            else
            {
                GameManager.Instance.InvokeEvent(EventType.LevelResume);
            }
        }

        /// <summary>
        /// Each answer costs 50 coins, taken before the Answer event is sent; with fewer coins, the
        /// popup opens and the balance is unchanged.
        /// </summary>
        public void OnGetAnswerClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            if (PlayerManager.Instance.playerData.coins >= 50)
            {
                PlayerManager.Instance.playerData.coins -= 50;
                GameManager.Instance.InvokeEvent(EventType.Answer);
            }
            else
            {
                OnTogglePopUp(PopUpType.NotEnoughCoins, true);
            }
        }

        public void OnQuitClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            SceneManager.LoadScene(Constant.HOME);
        }

        public void OnFreeRewardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.FreeReward);
        }

        protected override void UpdateReward()
        {
            base.UpdateReward();
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
        }
    }
}
