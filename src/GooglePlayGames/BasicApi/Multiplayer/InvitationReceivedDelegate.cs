namespace GooglePlayGames.BasicApi.Multiplayer
{
	/**
     * Delegates receiving invitations
     */
	public delegate void InvitationReceivedDelegate(
		Invitation invitation,
		bool shouldAutoAccept);
}
