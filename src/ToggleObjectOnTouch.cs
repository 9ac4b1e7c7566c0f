/*
 * On click, plays the click sound, activates enableObjects, then deactivates disableObjects. An
 * object in both lists ends up inactive.
 */
using UnityEngine;

public class ToggleObjectOnTouch : TouchBase
{
    [SerializeField]
    private GameObject[] disableObjects;
    [SerializeField]
    private GameObject[] enableObjects;
    public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData pointerData)
    {
        SoundManager.Instance.PlaySound(SoundType.Click);

        for (int index = 0; index < enableObjects.Length; index++)
        {
            enableObjects[index].SetActive(true);
        }

        for (int index = 0; index < disableObjects.Length; index++)
        {
            disableObjects[index].SetActive(false);
        }
    }
}
