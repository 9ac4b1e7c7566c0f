/*
 * Drag question: when DragObject reports a piece entering a boundary trigger, the answer object is
 * shown and the next question follows two seconds later.
 */
using UnityEngine;

public class QuestionFindObject : QuestionDragBase
{
    [SerializeField]
    private GameObject m_AnsObject;

    protected override void OnEnable()
    {
        base.OnEnable();
        DragObject.OnAnswerFound += OnAnswerFound;
    }

    protected override void OnDisable()
    {
        DragObject.OnAnswerFound -= OnAnswerFound;
    }

    void OnAnswerFound()
    {
        m_AnsObject.SetActive(true);
        WaitOnCorrectAnsClick(2f);
    }
}
