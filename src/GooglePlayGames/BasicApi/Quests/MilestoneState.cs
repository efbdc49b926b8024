namespace GooglePlayGames.BasicApi.Quests {
    /** The interaction a user may have with a quest milestone.
 */
    public enum MilestoneState {
        /** A quest for which a user has not started on the milestone.
     */
        NotStarted = 1,
        /** A quest for which a user has not completed the milestone.
     */
        NotCompleted = 2,
        /** A quest for which a user has completed but not claimed the milestone reward.
     */
        CompletedNotClaimed = 3,
        /** A quest for which a user has completed and claimed.
     */
        Claimed = 4
    }
}
