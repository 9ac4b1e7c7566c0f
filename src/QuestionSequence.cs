/*
 * Question where numbered items must be clicked in order from 1. The last correct click advances
 * after one second, and any wrong one fails the question.
 */
using UnityEngine;

public class QuestionSequence : QuestionBase
{
    private int m_CurrentSequence;
    [SerializeField]
    private int m_MaxSequence;

    protected override void OnEnable()
    {
        base.OnEnable();
        m_CurrentSequence = 1;
    }

    public override void OnSequenceClick(int sequence)
    {
        base.OnSequenceClick(sequence);
        // The counter still increases after the final click, so another click, even on
        // m_MaxSequence again, counts as wrong unless the question has moved on.
        if (m_CurrentSequence == sequence)
        {
            if (m_CurrentSequence == m_MaxSequence)
            {
                WaitOnCorrectAnsClick(1f);
            }
            m_CurrentSequence++;
        }
        else
        {
            OnWrongAnsClick();
        }
    }
}
