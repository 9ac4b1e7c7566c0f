/*
 * In-level display of coins and an elapsed-time clock, with an exit button to Home. Each frame
 * while GameManager reports the game running, the frame time is added to m_CurrentTime, copied
 * into GameManager.currentTime, and shown as whole seconds in hh:mm:ss. The clock freezes whenever
 * the game is not running.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Template.Screen
{
    public class QuestionScreen : ScreenBase
    {
        private float m_CurrentTime;
        [SerializeField] private Text m_RewardText;
        [SerializeField] private Text m_TimerText;

        private void OnEnable()
        {
            UpdateReward();
        }

        public void UpdateReward()
        {
            m_RewardText.text = PlayerManager.Instance.playerData.coins.ToString();
        }

        private void Update()
        {
            UpdateTimer();
        }

        private void UpdateTimer()
        {
            if(GameManager.Instance.IsGameRunning)
            {
                m_CurrentTime += Time.deltaTime;
                GameManager.Instance.currentTime = m_CurrentTime;
                // Fractions are dropped, so 61.7 seconds shows as 00:01:01.
                int timerInt = (int)m_CurrentTime;
                TimeSpan t = TimeSpan.FromSeconds(timerInt);
                m_TimerText.text = t.ToString();
            }
            
        }

        public void OnExitButtonClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            SceneManager.LoadScene(Constant.HOME);
        }
    }
}
