/*
 * A question completed by DisableAnimation's correct-answer event. It listens only while enabled
 * and then passes the correct answer on after one second.
 */
using UnityEngine;

public class QuestionTouch : QuestionBase
{
    protected override void OnEnable()
    {
        base.OnEnable();
        DisableAnimation.OnCorrectAnsClicked += OnCorrectAnswer;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Unsubscribing on disable stops hidden questions from reacting to the shared static
        // event.
        DisableAnimation.OnCorrectAnsClicked -= OnCorrectAnswer;
    }

    private void OnCorrectAnswer()
    {
        WaitOnCorrectAnsClick(1f);
    }
}
