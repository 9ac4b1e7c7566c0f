/*
 * Collects the QuestionBase on each direct child, in child order, when the object awakes.
 */
using UnityEngine;

public class QuestionContainer : MonoBehaviour
{
    private QuestionBase[] m_QuestionBaseArray = null;

    void Awake()
    {
        int childCount = transform.childCount;

        m_QuestionBaseArray = new QuestionBase[childCount];

        for (int index =0; index < m_QuestionBaseArray.Length; index++)
        {
            QuestionBase baseQuestion = transform.GetChild(index).GetComponent<QuestionBase>();
            // A child without a QuestionBase leaves a null slot, so index i still matches child i.
            // The array is null until Awake runs.
            if (baseQuestion != null)
            {
                m_QuestionBaseArray[index] = baseQuestion;
            }
        }
    }

    public QuestionBase[] QuestionArray { get { return m_QuestionBaseArray; } }
}
