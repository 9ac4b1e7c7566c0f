/*
 * While dragged, dragPos holds the press position's distance from the screen origin minus the
 * current position's distance.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SliceObject : TouchBase
{
    [HideInInspector]
    public float dragPos;
    public bool canDrag = true;

    public override void OnDrag(PointerEventData pointerData)
    {
        dragPos = pointerData.pressPosition.magnitude - pointerData.position.magnitude;
    }
}
