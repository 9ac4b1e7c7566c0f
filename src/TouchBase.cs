/*
 * Gives the touch components empty virtual handlers to override. The event system calls click,
 * down, and drag here through the implemented interfaces. OnPointerUp is a plain virtual method
 * and is reached only through direct calls.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchBase : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IDragHandler
{
    public virtual void OnPointerClick(PointerEventData pointerData)
    {

    }

    public virtual void OnPointerDown(PointerEventData pointerData)
    {

    }

    public virtual void OnPointerUp(PointerEventData pointerData)
    {

    }

    public virtual void OnDrag(PointerEventData pointerData)
    {

    }

}
