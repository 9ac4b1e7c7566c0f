/*
 * A money question. Dragging the slice object past a threshold reveals the answer amount,
 * denomination buttons add to a running total, and OK accepts only a total equal to m_Ans once the
 * answer is revealed.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionSliceObject : QuestionBase
{
    [SerializeField]
    private SliceObject m_SliceObject;
    [SerializeField]
    private GameObject m_AnsGameObj;
    [SerializeField]
    private string m_Currency;
    [SerializeField]
    private string m_InitialValue;
    [SerializeField]
    private string m_InitialEnteredValue;
    [SerializeField]
    private float m_Ans;
    [SerializeField]
    private Text m_ValueText;
    [SerializeField]
    private Text m_ValueEnteredText;
    /// <summary>
    /// The running total of clicked amounts. It is reset to 0 each time the question is enabled.
    /// </summary>
    private float m_Amount;

    protected override void OnEnable()
    {
        base.OnEnable();
        m_Amount = 0f;
        m_ValueText.text = m_InitialValue;
        m_ValueEnteredText.text = m_InitialEnteredValue;
    }

    public void CheckAnswer()
    {
        // A drag past 50 counts as a slice. It swaps the slice object for the answer object and
        // shows m_Ans with two decimals, so 12.5 appears as 12.50 after the currency text.
        if (m_SliceObject.dragPos > 50f)
        {
            m_SliceObject.gameObject.SetActive(false);
            m_AnsGameObj.SetActive(true);
            m_ValueText.text = m_Currency + " " + m_Ans.ToString("F2");
        }
    }

    public void OnAmountClicked(float amount)
    {
        // Amounts add up. Clicking 10 then 2.5 shows 12.50.
        m_Amount += amount;
        m_ValueEnteredText.text = m_Currency + " " + m_Amount.ToString("F2");
    }

    public void OnOkButtonClick()
    {
        // The answer must already be revealed, and the total must equal m_Ans up to float rounding.
        if (Mathf.Approximately(m_Amount, m_Ans) && m_AnsGameObj.activeSelf)
        {
            OnCorrectAnsClick();
        }
        else
        {
            OnWrongAnsClick();
        }
    }
}
