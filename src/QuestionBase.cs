/*
 * Base for a single question screen. On enable it shows and hides its configured objects and
 * records the question ID. Subclasses call the correct, wrong, or sequence handlers, which play a
 * sound and ask GameManager to move on or fail the level.
 */
using UnityEngine;

public class QuestionBase : MonoBehaviour
{
    [SerializeField]
    protected GameObject[] enableObjects;
    [SerializeField]
    protected GameObject[] disableObjects;
    [HideInInspector]
    public bool isAnswered =false;

    int questionNo;

    protected virtual void OnEnable()
    {
        // Captured on enable so that a later wrong answer can point GameManager back at this
        // question.
        questionNo = GameManager.Instance.currentQuestionID;
        for (int index = 0; index < enableObjects.Length; index++)
        {
            enableObjects[index].SetActive( true);
        }

        for (int index = 0; index < disableObjects.Length; index++)
        {
            disableObjects[index].SetActive(false);
        }
    }

    protected virtual void OnDisable()
    {

    }

    public virtual  void OnCorrectAnsClick()
    {
        SoundManager.Instance.PlaySound(SoundType.Click);
        ShowNextQuestion();
    }

    public virtual void OnWrongAnsClick()
    {
        SoundManager.Instance.PlaySound(SoundType.LevelFail);
        // Resets the current question before failing, so a retry starts at this question.
        GameManager.Instance.currentQuestionID = questionNo;
        GameManager.Instance.InvokeEvent(EventType.LevelFail);
    }

    public virtual void OnSequenceClick(int sequence)
    {
        SoundManager.Instance.PlaySound(SoundType.Click);
    }

    /// <summary>
    /// Sets isAnswered before raising NextQuestion, so listeners already see the question as done.
    /// </summary>
    public void ShowNextQuestion()
    {
        isAnswered = true;
        GameManager.Instance.InvokeEvent(EventType.NextQuestion);
    }

    /// <summary>
    /// Invoke finds the method by its name string, so renaming ShowNextQuestion silently breaks
    /// every delayed advance.
    /// </summary>
    public void WaitOnCorrectAnsClick(float waitTime)
    {
        Invoke("ShowNextQuestion", waitTime);
    }
}
