/*
 * Base class for screens. Screens raise the static ToggleScreen and TogglePopUp events, which
 * UIManagerBase listens to, so a screen can show or hide other screens without holding a UIManager
 * reference. It also grants coins after a rewarded video ad.
 */
using System;
using UnityEngine;

namespace Template.Screen
{
    public class ScreenBase : MonoBehaviour
    {
        public static event Action<EventType, bool, float> ToggleScreen;
        public static event Action<PopUpType, bool, float> TogglePopUp;

        protected virtual void OnToggleScreen(EventType screenType, bool toggle, float waitTime = 0f)
        {
            // With no listener, such as when no UIManager is enabled, the request is dropped.
            if (ToggleScreen != null)
            {
                ToggleScreen(screenType, toggle, waitTime);
            }
        }

        protected virtual void OnTogglePopUp(PopUpType popUpType, bool toggle, float waitTime = 0f)
        {
            if (TogglePopUp != null)
            {
                TogglePopUp(popUpType, toggle, waitTime);
            }
        }

        /// <summary>
        /// FreeReward adds 10, DoubleReward 50 and Reward30 30, so 25 coins plus DoubleReward gives
        /// 75. Other ad types add nothing, but the display is still refreshed and the data saved.
        /// </summary>
        protected void OnVideoAdFinished(VideoAdType videoAdType)
        {
            switch (videoAdType)
            {
                case VideoAdType.FreeReward:
                    PlayerManager.Instance.playerData.coins += 10;
                    break;

                case VideoAdType.DoubleReward:
                    PlayerManager.Instance.playerData.coins += 50;
                    break;

                case VideoAdType.Reward30:
                    PlayerManager.Instance.playerData.coins += 30;
                    break;
            }
            UpdateReward();
            PlayerManager.Instance.SaveData();
        }

        /// <summary>
        /// Empty hook that screens override to redraw their coin display.
        /// </summary>
        protected virtual void UpdateReward()
        {
        }
    }

}
