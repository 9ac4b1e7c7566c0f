/*
 * A spelling question. Letter buttons append to the typed answer, Clear empties it, and OK
 * compares the typed answer with m_Answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionSpellIt : QuestionBase
{
    [SerializeField]
    private string m_Answer;
    private string m_CurrentAns;
    [SerializeField]
    private Text m_AnsText;

    protected override void OnEnable()
    {
        base.OnEnable();
        // Starts each showing with an empty answer and a blank label.
        OnClearButtonClick();
    }

    public void OnOptionClick(string letter)
    {
        m_CurrentAns += letter;
        m_AnsText.text = m_CurrentAns;
    }

    public void OnOkButtonClick()
    {
        // string.Equals compares ordinally and is case-sensitive, so "Cat" does not match "cat".
        if (m_CurrentAns.Equals(m_Answer))
        {
            OnCorrectAnsClick();
        }
        else
        {
            OnWrongAnsClick();
        }
    }

    public void OnClearButtonClick()
    {
        m_CurrentAns = string.Empty;
        m_AnsText.text = m_CurrentAns;
        base.OnEnable();
    }
}
