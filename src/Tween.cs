/*
 * Moves or spins its object at a constant speed around or along one axis every frame until a 2D
 * trigger stops it. Touching a boundary fails the level. Touching a line succeeds only for the
 * answer object, which raises OnObjectReached; any other object fails the level.
 */
using System;
using UnityEngine;

public class Tween : MonoBehaviour
{
    [SerializeField]
    private bool m_AnsObject;
    [SerializeField]
    private TweenType m_TweenType;
    [SerializeField]
    private TweenDirection m_TweenDirection;
    [SerializeField]
    private float m_TweenSpeed;
    private bool m_CanTween;
    /// <summary>
    /// Static event, so every listener hears any answer object arriving.
    /// </summary>
    public static event Action OnObjectReached;

    private void OnEnable()
    {
        // Enabling the object again restarts motion after a trigger has stopped it.
        m_CanTween = true;
    }

    private void Update()
    {
        if (m_CanTween)
        {
            UpdateTween();
        }
    }

    private void UpdateTween()
    {
        switch (m_TweenType)
        {
            case TweenType.Position:
                switch (m_TweenDirection)
                {
                    case TweenDirection.X:
                        // Translate moves in local space and is scaled by frame time, so the speed
                        // is in units per second. Speed 2 at 60 fps moves about 0.033 units per
                        // frame.
                        transform.Translate(Vector3.right * m_TweenSpeed * Time.deltaTime);
                        break;

                    case TweenDirection.Y:
                        transform.Translate(Vector3.up * m_TweenSpeed * Time.deltaTime);
                        break;

                    case TweenDirection.Z:
                        transform.Translate(Vector3.forward * m_TweenSpeed * Time.deltaTime);
                        break;
                }
                break;

            case TweenType.Rotation:
                switch (m_TweenDirection)
                {
                    case TweenDirection.X:
                        // Rotate takes degrees, so the speed here is in degrees per second.
                        transform.Rotate(Vector3.right * m_TweenSpeed * Time.deltaTime);
                        break;

                    case TweenDirection.Y:
                        transform.Rotate(Vector3.up * m_TweenSpeed * Time.deltaTime);
                        break;

                    case TweenDirection.Z:
                        transform.Rotate(Vector3.forward * m_TweenSpeed * Time.deltaTime);
                        break;
                }
                break;

            case TweenType.Scale:
                // Scale is accepted but does nothing.
                break;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        if (collider2D.tag.Equals(Tag.BOUNDARY))
        {
            m_CanTween = false;
            GameManager.Instance.InvokeEvent(EventType.LevelFail);
        }
        else if (collider2D.tag.Equals(Tag.LINE))
        {
            // Motion stops on either tag before the outcome is reported, so one object reports
            // only once.
            m_CanTween = false;
            if (m_AnsObject)
            {
                OnObjectReached?.Invoke();
            }
            else
            {
                GameManager.Instance.InvokeEvent(EventType.LevelFail);
            }
        }
    }
}
