/*
 * Keeps the object's Animator running while it is shown. A click stops the animation and raises
 * the static OnCorrectAnsClicked event for any listener.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;


public class DisableAnimation : TouchBase
{
    private Animator m_Animator;

    public static event Action OnCorrectAnsClicked;

    void OnEnable()
    {
        // Looked up once, on the first enable, and reused after that.
        if (m_Animator == null)
            m_Animator = GetComponent<Animator>();
        m_Animator.enabled = true;
    }

    public override void OnPointerClick(PointerEventData pointerData)
    {
        base.OnPointerClick(pointerData);
        m_Animator.enabled = false;
        if (OnCorrectAnsClicked != null)
        {
            OnCorrectAnsClicked();
        }
    }

}
