/*
 * Shows the answer to the current question, prefixed with its number. Closing it resumes the
 * question through GameManager and hides the screen.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Template.Screen
{
    public class AnswerScreen : ScreenBase
    {
        [SerializeField]
        private LevelContens[] m_LevelContents;
        [SerializeField]
        private Text m_AnsText;

        private void OnEnable()
        {
            // For level 2, question 3, this reads m_LevelContents[1].ans[2] and shows it after "3.
            // ".
            m_AnsText.text = GameManager.Instance.currentQuestionID + ". " + m_LevelContents[LevelManager.Instance.currentLevel - 1].ans[GameManager.Instance.currentQuestionID - 1];
        }

        public void OnClosButtonClick()
        {
            SoundManager.Instance.PlaySound(SoundType.Click);
            // Resumes the question first, then asks for this screen to be hidden.
            GameManager.Instance.InvokeEvent(EventType.GetAnswer);
            OnToggleScreen(EventType.Answer, false, 0f);
        }
    }
}
