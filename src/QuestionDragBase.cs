/*
 * Question base for draggable pieces. It remembers where each piece starts and puts every piece
 * back, draggable again, each time the question is shown.
 */
using UnityEngine;

public class QuestionDragBase : QuestionBase {

    [SerializeField]
    protected DragObject[] m_DragObjects;
    protected Vector3[] m_InitPosObjects;

    /// <summary>
    /// Awake runs before the first OnEnable, so the saved positions are the scene's original
    /// layout.
    /// </summary>
    protected virtual void Awake()
    {
        // Parallel to m_DragObjects: entry i is the local position of piece i.
        m_InitPosObjects = new Vector3[m_DragObjects.Length];
        for (int index = 0; index < m_InitPosObjects.Length; index++)
            m_InitPosObjects[index] = m_DragObjects[index].transform.localPosition;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        for (int index = 0; index < m_DragObjects.Length; index++)
        {
            m_DragObjects[index].transform.localPosition = m_InitPosObjects[index];
            m_DragObjects[index].canDrag = true;
        }
    }
}
