using System;

namespace GooglePlayGames.BasicApi.Quests {

    /** Quest status types that the Quest game client supports, typically used
 *  with QuestsClient.Fetch() as a filter.
 */
    [Flags]
    public enum QuestFetchFlags {
        /** A quest that will become available in the future  
     */
        Upcoming = 1,
        /** A quest that is available to be accepted.
     *  To accept a quest call Accept and pass in the quest id.
     */
        Open = 2,
        /** A quest that has been accepted by the player.  The user
     *  should only see this type of quest when it was provided
     *  via ACCEPTED_TIME callback or Fetch is called with this
     *  QuestsState.
     */
        Accepted = 4,
        /** A quest that has been completed by the player.  The user
     *  should only see this type of quest when it was provided
     *  via MISSED_DEADLINE callback or Fetch is called with this
     *  QuestsState.
     */
        Completed = 8,
        /** A quest that has been completed by the player with a non-claimed
     *  milestone.  See GetCurrentMilestone method on the Quest object.
     */
        CompletedNotClaimed = 16,
        /** A quest that has passed the expiration time.  This quest
     *  will soon disappear.
     */
        Expired = 32,
        /** A quest that will expired soon.
     */
        EndingSoon = 64,
        /** A quest that the player attempted to finish but failed.
     *  The user should only see this type of quest when
     *  MISSED_DEADLINE callback is called.
     */
        Failed = 128,
        /** Typically used with QuestsClient.Fetch() to return all quests for the Quests.
     */
        All = -1
    }
}
