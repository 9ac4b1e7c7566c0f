/*
 * Makes an object follow the pointer while it is dragged, and turns its 2D physics contacts into
 * game events. A solid collision with a boundary fails the level. Entering a boundary trigger
 * hides the object and raises OnAnswerFound. Entering a destination trigger reports that
 * destination's ID through OnReached.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class DragObject : TouchBase 
{
    public bool canDrag = true;
    [SerializeField]
    private float offset = 50;

    public static event Action OnAnswerFound;
    public static event Action<int> OnReached;

    public override void OnDrag(PointerEventData pointerData)
    {
        // The position comes straight from the mouse in screen pixels, lifted by offset. With
        // offset 50, the object sits 50 pixels above the pointer.
        if (canDrag)
            transform.position = Input.mousePosition + Vector3.up * offset;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag.Equals(Tag.BOUNDARY))
        {
            GameManager.Instance.InvokeEvent(EventType.LevelFail);
        }
    }

    void OnTriggerEnter2D(Collider2D collider2D)
    {
        // Here the boundary is a trigger, not a solid collider, and counts as success instead of
        // failure.
        if (collider2D.tag.Equals(Tag.BOUNDARY))
        {
            gameObject.SetActive(false);
            if (OnAnswerFound != null)
            {
                OnAnswerFound();
            }
        }
        else if (collider2D.tag.Equals(Tag.DESTINATION))
        {
            Destination destination = collider2D.transform.GetComponent<Destination>();
            if (destination != null && OnReached != null)
            {
                OnReached(destination.ID);
            }
        }
    }
}
