/*
 * Question where the player stretches a line with the mouse. Enabling restores the enabled
 * objects' positions and the line's scale and collider size, then listens for
 * Tween.OnObjectReached, which advances after one second. Disabling stops listening. Update grows
 * the line only when m_IsLineDraw is set.
 */
using UnityEngine;

public class QuestionDrawLine : QuestionBase
{
    Vector3 m_LastPos;
    Vector3 m_Delta;

    [SerializeField]
    private bool m_IsLineDraw;
    [SerializeField]
    private Transform m_LineTrans;
    [SerializeField]
    private float m_LineSizeFactor;

    BoxCollider2D m_BoxCollider2D;

    protected Vector3[] m_InitPosObjects;

    /// <summary>
    /// Stores the start positions of enableObjects, not of drag pieces, and caches the line's
    /// collider.
    /// </summary>
    void Awake()
    {
        m_InitPosObjects = new Vector3[enableObjects.Length];
        for (int index = 0; index < m_InitPosObjects.Length; index++)
            m_InitPosObjects[index] = enableObjects[index].transform.localPosition;

        m_BoxCollider2D = m_LineTrans.GetComponent<BoxCollider2D>();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        for (int index = 0; index < enableObjects.Length; index++)
            enableObjects[index].transform.localPosition = m_InitPosObjects[index];

        m_LineTrans.localScale = Vector3.one;
        m_BoxCollider2D.size = Vector2.one;
        // Subscribing here and removing the handler in OnDisable limits the response to the
        // question that is currently shown.
        Tween.OnObjectReached += OnObjectReached;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        Tween.OnObjectReached -= OnObjectReached;
    }

    void Update()
    {
        if (m_IsLineDraw)
        {
            // Mouse pressed
            if (Input.GetMouseButtonDown(0))
            {
                // Each press restarts the line at the pointer with unit scale and a visible line
                // object.
                m_LastPos = Input.mousePosition;
                m_LineTrans.position = m_LastPos;
                m_LineTrans.localScale = Vector3.one;
                m_BoxCollider2D.size = Vector2.one;
                m_LineTrans.gameObject.SetActive(true);

            }
            // Track mouse
            else if (Input.GetMouseButton(0))
            {
                // The pointer movement is scaled to five units per full screen. Dragging 200
                // pixels up on a 1000-pixel-high screen gives y = 1.
                m_Delta = Input.mousePosition - m_LastPos;
                m_Delta.x = m_Delta.x * 5f / Screen.width;
                m_Delta.y = m_Delta.y * 5f / Screen.height;

                // Only the line's current y scale is checked. With factor 3, a delta of 1.2 sets
                // scale 3.6, and later movement is ignored until the next press resets the scale
                // to 1.
                if (m_LineTrans.localScale.y >= -m_LineSizeFactor && m_LineTrans.localScale.y <= m_LineSizeFactor)
                {
                    m_LineTrans.localScale = new Vector3(m_LineTrans.localScale.x, m_Delta.y * m_LineSizeFactor, m_LineTrans.localScale.z);
                    // The scale already stretches the collider with the line, so its own y-size
                    // stays one unit.
                    m_BoxCollider2D.size = new Vector2(m_BoxCollider2D.size.x, 1f);
                }
            }
        }
    }

    private void OnObjectReached()
    {
        WaitOnCorrectAnsClick(1f);
    }
}
