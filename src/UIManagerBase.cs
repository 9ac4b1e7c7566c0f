/*
 * Abstract base that listens to ScreenBase's static events while enabled and runs each request as
 * a coroutine, so subclasses only implement the delayed toggles.
 */
using System.Collections;
using Template.Screen;
using UnityEngine;

public abstract class UIManagerBase : MonoBehaviour
{
    protected virtual void OnEnable()
    {
        ScreenBase.ToggleScreen += ToggleScreen;
        ScreenBase.TogglePopUp += TogglePopUp;
    }

    protected virtual void OnDisable()
    {
        // Unsubscribing keeps the static events from calling a disabled or destroyed manager.
        ScreenBase.ToggleScreen -= ToggleScreen;
        ScreenBase.TogglePopUp -= TogglePopUp;
    }

    public void ToggleScreen(EventType screenType, bool toggle, float waitTime)
    {
        // The coroutine belongs to this component, so deactivating the manager's GameObject
        // cancels any pending delayed toggles.
        StartCoroutine(WaitAndToggleScreen(screenType, toggle, waitTime));
    }

    protected abstract IEnumerator WaitAndToggleScreen(EventType screenType, bool toggle, float waitTime);

    public void TogglePopUp(PopUpType popUpType, bool toggle, float waitTime)
    {
        StartCoroutine(WaitAndTogglePopUp(popUpType, toggle, waitTime));
    }

    protected abstract IEnumerator WaitAndTogglePopUp(PopUpType popUpType, bool toggle, float waitTime);
}
