namespace GooglePlayGames.BasicApi.Quests {
    /** The interaction a user may have with a quest.
 */
    public enum QuestState {
        /** A quest that will be come available in the future.
     */
        Upcoming = 1,
        /** A quest which the user has not accepted and is currently available
     *  for the user to accept and begin.
     */
        Open = 2,
        /** A quest which the user has accepted and started.
     */
        Accepted = 3,
        /** A quest which the user has completed.
     */
        Completed = 4,
        /** A quest which is no longer available to be accepted.
     *  A user may still have been able to have accepted
     *  and completed the quest before expiration.
     */
        Expired = 5,
        /** A quest which was accepted by the user but not completed
     *  before the expiration date and is no longer available.
     */
        Failed = 6
    }
}
