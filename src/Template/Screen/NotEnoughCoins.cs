namespace Template.Screen
{
    /// <summary>
    /// This Script is used to show NotEnoughCoins screen
    /// </summary>
    public class NotEnoughCoins : ScreenBase
    {
        /// <summary>
        /// Closes the NotEnoughCoins popup that a failed coin check opens.
        /// </summary>
        public void OnOkButtonClick()
        {
            OnTogglePopUp(PopUpType.NotEnoughCoins, false);
        }
    }
}
