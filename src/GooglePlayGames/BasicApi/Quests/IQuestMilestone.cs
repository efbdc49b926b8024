using System;

namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Marked Obsolete, and IQuest.Milestone carries the same attribute. CurrentCount and
    /// TargetCount are unsigned 64-bit values, so they are never negative.
    /// </summary>
    [Obsolete("Quests are being removed in 2018.")]
    public interface IQuestMilestone {

        /** An id for the quest milestone which can refer to the quest milestone on the server side.
         */
        string Id { get; }
        /// <summary>
        /// ID of the event associated with this score.
        /// </summary>
        string EventId { get; }
        /** An id of the quest which tied to this quest milestone.
         */
        string QuestId { get; }
        /** The overall number of times an event or action performed to
     *  count towards a quest milestone in its current state.
     */
        UInt64 CurrentCount { get; }
        /** The number of times an event or action must be performed to
     *  count toward the quest milestone.
     */
        UInt64 TargetCount { get; }
        /** After claiming the milestone, the game client can use this
     *  data for custom processing of the quest reward.
     */
        byte[] CompletionRewardData { get; }
        /** State provides the user with their interaction with the quest (not started,
     *  not completed, completed but not claimed, claimed).
     */
        MilestoneState State { get; }
    }
}
