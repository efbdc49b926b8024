namespace GooglePlayGames.BasicApi.Quests {
    /** Represents status values related to a status callback to Quests.Claim
 */
    public enum QuestClaimMilestoneStatus {
        /** Successfully returned from claiming a quest milestone reward.
     *  {@link GooglePlayGames.BasicApi.Quests.IQuest}
     *  will return a valid object in this case.
     */
        Success = 0,
        /** The input to the claim call was not valid.  An example is quest milestone id
     *  not found.
     */
        BadInput = 1,
        /** An internal error occurred.
     */
        InternalError = 2,
        /** User not authorized to claim the quest milestone.
     */
        NotAuthorized = 3,
        /** The request timed out.
     */
        Timeout = 4,
        /** The quest milestone has already been claimed and cannot be claimed again.
	 */
        MilestoneAlreadyClaimed = 5,
        /** The quest milestone was not able to be claimed.
     */
        MilestoneClaimFailed = 6
    }
}
