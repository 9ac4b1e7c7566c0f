/*
 * Waits toggleTime seconds after each enable, then hides disableObject and shows enableObject.
 * Either object may be left unassigned.
 */
using System.Collections;
using UnityEngine;

public class ToggleObjectOnEnable : MonoBehaviour
{
    [SerializeField]
    private float toggleTime;
    [SerializeField]
    private GameObject disableObject;
    [SerializeField]
    private GameObject enableObject;

    private void OnEnable()
    {
        // Deactivating the GameObject stops the coroutine, so the swap is skipped if it is hidden
        // early. Enabling it again restarts the timer.
        StartCoroutine(ToggleObject());
    }

    private IEnumerator ToggleObject()
    {
        yield return new WaitForSeconds(toggleTime);

        if (disableObject != null)
        {
            disableObject.SetActive(false);
        }

        if (enableObject != null)
        {
            enableObject.SetActive(true);
        }
    }
}
