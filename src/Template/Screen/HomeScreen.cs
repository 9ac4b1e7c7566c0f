/*
 * Runs the home menu: coin count, level buttons, sound and music toggles, Play Games sign-in,
 * leaderboard and achievement buttons, and a timed free-coin offer panel. Start saves player data,
 * decides whether the offer shows, then fills the buttons and toggles from LevelManager and
 * PlayerManager. The offer's state lives in playerData: lastTime holds the second-of-day of the
 * last claim and freeReward whether it was claimed, and both claim buttons set the two fields.
 * Finished video ads reach OnVideoAdFinished only while the screen is enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


namespace Template.Screen
{
    /// <summary>
    /// This Screen is used to show Home Screen
    /// </summary>
    public class HomeScreen : ScreenBase
    {       
        [SerializeField] private PBGPGService m_PBGPGService;
        [SerializeField] private GameObject m_SignInButton;
        [SerializeField] private Text m_RewardText;
        
        [SerializeField] private LevelButton[] m_LevelButtons;
        [SerializeField] private Toggle m_SoundToggle;
        [SerializeField] private Toggle m_MusicToggle;

        /// <summary>
        /// Free-coin offer panel; CheckHungryStatus shows it, and either claim button hides it.
        /// </summary>
        [SerializeField] private GameObject m_Hungary;

        private void OnEnable()
        {
            AdManager.VideoAdFinishEvent += OnVideoAdFinished;
            // Checked on every enable, so the button hides as soon as the service reports an
            // existing sign-in.
            if (m_PBGPGService.IsAlreadySignedIn())
            {
                m_SignInButton.SetActive(false);
            }
        }

        private void OnDisable()
        {
            AdManager.VideoAdFinishEvent -= OnVideoAdFinished;
        }

        private void Start()
        {
            // Runs before CheckHungryStatus, which changes lastTime and freeReward afterwards.
            PlayerManager.Instance.SaveData();
            CheckHungryStatus();
            UpdateData();
        }

        /// <summary>
        /// Shows the offer panel based on the seconds elapsed since lastTime on a 24-hour clock.
        /// Within an hour of the last claim, the panel shows only if freeReward is false. After an
        /// hour it always shows, and freeReward is cleared.
        /// </summary>
        private void CheckHungryStatus()
        {
            // Seconds since local midnight, from 0 to 86399; the date is dropped, so only the time
            // of day counts.
            int current = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            // Zero is read as "no claim yet", so the current time is stored and the elapsed time
            // becomes 0. A claim made exactly at midnight also stores 0 and is handled the same
            // way.
            if(PlayerManager.Instance.playerData.lastTime == 0)
            {
                PlayerManager.Instance.playerData.lastTime = current;
            }


            int last = PlayerManager.Instance.playerData.lastTime;
            int time = current - last;            
            // Handles wrap-around at midnight: a last value of 82800 (23:00) and a current value
            // of 1800 (00:30) give -81000, and adding 86400 makes 5400 seconds.
            if (time < 0)
            {
                time += 86400;
            }

            // 3600 seconds is one hour; exactly 3600 still counts as inside the hour.
            if (time <= 3600)
            {
                if (!PlayerManager.Instance.playerData.freeReward)
                {
                    m_Hungary.SetActive(true);
                }
            }
            else
            {
                m_Hungary.SetActive(true);
                PlayerManager.Instance.playerData.freeReward = false;
            }
        }

        /// <summary>
        /// Button i gets LevelData[i], so the level list must hold at least as many entries as
        /// m_LevelButtons.
        /// </summary>
        private void UpdateData()
        {
            UpdateReward();
            for (int i = 0; i < m_LevelButtons.Length; i++)
            {
                m_LevelButtons[i].levelData = LevelManager.Instance.level.LevelData[i];
                m_LevelButtons[i].SetData();
            }

            // The toggles are inverted: a toggle is on when its setting is off, so isSoundOn false
            // sets m_SoundToggle.isOn to true.
            if(!PlayerManager.Instance.playerData.isSoundOn)
                m_SoundToggle.isOn = true;
            else
                m_SoundToggle.isOn = false;

            if (!PlayerManager.Instance.playerData.isMusicOn)
                m_MusicToggle.isOn = true;
            else
                m_MusicToggle.isOn = false;
        }

        public void OnFreeRewardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.FreeReward);
        }

        /// <summary>
        /// Flips the stored flag, lets SoundManager apply it, then saves; the click sound is
        /// requested before the flip.
        /// </summary>
        public void OnSoundClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            PlayerManager.Instance.playerData.isSoundOn = !PlayerManager.Instance.playerData.isSoundOn;
            SoundManager.Instance.SetSound();
            PlayerManager.Instance.SaveData();
        }

        public void OnMusicClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            PlayerManager.Instance.playerData.isMusicOn = !PlayerManager.Instance.playerData.isMusicOn;
            SoundManager.Instance.SetMusic();
            PlayerManager.Instance.SaveData();
        }

        /// <summary>
        /// Claims the offer without a video: adds 15 coins, hides the panel, and stamps lastTime
        /// and freeReward so CheckHungryStatus keeps the panel hidden for the next hour.
        /// </summary>
        public void OnSkipVideoClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            PlayerManager.Instance.playerData.coins += 15;
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
            m_Hungary.SetActive(false);
            PlayerManager.Instance.playerData.lastTime = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            PlayerManager.Instance.playerData.freeReward = true;
        }

        /// <summary>
        /// Marks the offer as claimed as soon as the video is requested. Unlike OnSkipVideoClick,
        /// it adds no coins itself and only passes Reward30 to the ad manager.
        /// </summary>
        public void OnWatchVideoClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            AdManager.Instance.ShowRewardAd(VideoAdType.Reward30);
            m_Hungary.SetActive(false);
            PlayerManager.Instance.playerData.lastTime = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            PlayerManager.Instance.playerData.freeReward = true;
        }

        protected override void UpdateReward()
        {
            base.UpdateReward();
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
        }

        public void PlayClickAudio()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
        }

        public void OnSignInClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            m_PBGPGService.SignInUser();
        }

        public void OnLeaderBoardClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            m_PBGPGService.ShowLeaderBoardUI();
        }

        public void OnAchievementsClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            m_PBGPGService.ShowAchievementsUI();
        }
    }
}
