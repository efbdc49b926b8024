namespace GooglePlayGames.BasicApi.Quests {
    /** Represents status values related to a status callback to Quests.Accept
 */
    public enum QuestAcceptStatus {
        /** Successfully returned from accepting a quest.
     *  {@link GooglePlayGames.BasicApi.Quests.IQuest}
     *  will return a valid object in this case.
     */
        Success = 0,
        /** The input to the accept call was not valid.  An example is quest id
     *  not found.
     */
        BadInput = 1,
        /** An internal error occurred.
     */
        InternalError = 2,
        /** User not authorized to accept the quest.
     */
        NotAuthorized = 3,
        /** The request timed out.
     */
        Timeout = 4,
        /** The quest is no longer available for acceptance.
     */
        QuestNoLongerAvailable = 5,
        /** The quest has not started yet.
         */
        QuestNotStarted = 6
    }
}
