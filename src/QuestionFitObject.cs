/*
 * Drag question where the player picks a numbered piece and drops it on the destination with the
 * same ID. A match snaps the piece into place and locks it. A mismatch fails the question. Once
 * m_MaxObj pieces are placed, the next question follows after one second.
 */
using UnityEngine;

public class QuestionFitObject : QuestionDragBase
{
    [SerializeField]
    private Transform[] m_Destination;

    private int m_CurrentObj;
    public int m_ObjCount = 0;

    [SerializeField]
    private int m_MaxObj;

    #region Unity Callback Methods

    protected override void OnEnable()
    {
        base.OnEnable();
        DragObject.OnReached += OnObjectReached;
        m_ObjCount = 0;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        DragObject.OnReached -= OnObjectReached;
    }

    #endregion

    #region CallBack Methods
    /// <summary>
    /// Sequence numbers are 1-based. A piece that is already placed cannot be selected again.
    /// </summary>
    public override void OnSequenceClick(int sequence)
    {
        base.OnSequenceClick(sequence);
        if (m_DragObjects[sequence - 1].canDrag)
            m_CurrentObj = sequence;
    }

    /// <summary>
    /// Piece numbers and destination IDs share the same 1-based indexing. ID 2 moves
    /// m_DragObjects[1] onto m_Destination[1]. While m_CurrentObj is still 0, any destination with
    /// a nonzero ID counts as wrong.
    /// </summary>
    private void OnObjectReached(int destinationId)
    {
        if (m_CurrentObj == destinationId)
        {
            m_DragObjects[m_CurrentObj-1].transform.position = m_Destination[m_CurrentObj-1].position;
            m_DragObjects[m_CurrentObj-1].canDrag = false;
            m_ObjCount++;
            
            if (m_ObjCount == m_MaxObj)
                WaitOnCorrectAnsClick(1f);
        }
        else
        {
            OnWrongAnsClick();
        }
    }
#endregion
}
