/*
 * Timed sequence question. The pieces must be clicked in order 1 to m_MaxSequence before
 * answerTime runs out. Otherwise the question hides itself and fails.
 */
using UnityEngine;

public class QuestionQuickAnswer : QuestionBase
{
    [SerializeField]
    private float answerTime;

    private int m_CurrentSequence;
    [SerializeField]
    private int m_MaxSequence = 1;

    protected override void OnEnable()
    {
        base.OnEnable();
        // The countdown restarts on every enable, together with the expected sequence.
        Invoke("DisableQuestion", answerTime);
        m_CurrentSequence = 1;
    }

    protected override void OnDisable()
    {
        // CancelInvoke with no arguments also cancels the pending timeout when the question is
        // hidden.
        CancelInvoke();
    }

    void DisableQuestion()
    {
        gameObject.SetActive(false);
        OnWrongAnsClick();
    }

    public override void OnSequenceClick(int sequence)
    {
        base.OnSequenceClick(sequence);
        // With m_MaxSequence 3, clicks 1, 2, 3 answer the question on the third click. Any click
        // out of order fails at once.
        if (m_CurrentSequence == sequence)
        {
            if (m_CurrentSequence == m_MaxSequence)
            {
                OnCorrectAnsClick();
            }
            m_CurrentSequence++;
        }
        else
        {
            OnWrongAnsClick();
        }
    }
}
