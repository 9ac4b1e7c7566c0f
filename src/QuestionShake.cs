/*
 * A question solved by shaking the device. A hard shake turns on the m_EnableOnShake objects, and
 * the correct-answer button only counts after that shake.
 */
using UnityEngine;

public class QuestionShake : QuestionBase
{
    [SerializeField]
    private GameObject[] m_EnableOnShake;
    private bool m_CanShake;

    protected override void OnEnable()
    {
        base.OnEnable();
        m_CanShake = true;
    }

    private void Update()
    {
        // Input.acceleration is measured in g and reads about 1 at rest, so a magnitude over 2
        // needs a sharp shake. m_CanShake makes this fire once per enable.
        if (Input.acceleration.magnitude > 2f && m_CanShake)
        {
            m_CanShake = false;
            for (int i = 0; i < m_EnableOnShake.Length; i++)
            {
                m_EnableOnShake[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Pressing the correct button before shaking is treated as a wrong answer.
    /// </summary>
    public override void OnCorrectAnsClick()
    {
        if (!m_CanShake)
        {
            base.OnCorrectAnsClick();
        }
        else
        {
            OnWrongAnsClick();
        }
    }
}
