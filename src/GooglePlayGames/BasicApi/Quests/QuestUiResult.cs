namespace GooglePlayGames.BasicApi.Quests {
    /** Represents status values related to a status callback to Quests.ShowAllQuestsUI()
 *  Quests.ShowAcceptedQuestsUI(), Quests.ShowQuestUI(...), Quests.ShowMilestoneClaimUI()
 */
    public enum QuestUiResult {
        /** User requests to accept a quest from the Quests UI.
     */
        UserRequestsQuestAcceptance = 0,
        /** User requests to claim a quest milestone from the Quests UI.
     */
        UserRequestsMilestoneClaiming = 1,
        /** A bad input occurred when calling one of the Quests UI methods.
     */
        BadInput = 2,
        /** An internal error occurred.
     */
        InternalError = 3,
        /** User canceled the call or pressed back.
     */
        UserCanceled = 4,
        /** The client certificate of the player is not authorized to use quests.
     */
        NotAuthorized = 5,
        /** The game is using an out of date client, and the player must update their client.
     */
        VersionUpdateRequired = 6,
        /** A response could not received in time.
     */
        Timeout = 7,
        /** Another quest UI has already be shown, only one quest UI can
         * be shown at a time.
     */
        UiBusy = 8
    }
}
