using System;

namespace GooglePlayGames.BasicApi.Quests {

    /** The definition of a quest, containing the server reference and game specific
     * information about it.  Should only be used by the implementation of platform
     * specific code and called from the {@link Quests} class.
     */
    public interface IQuest {

        /** An id for the quest which can refer to the quest on the server side.
         */
        string Id { get; }
        /** The quest name for use in user facing UI.
         */
        string Name { get; }
        /** An URL for the banner image for the quest.  Image suggested to be 16:9 aspect ratio.
         */
        String BannerUrl { get; }
        /** An URL for the icon for the quest.  Image suggested to be square aspect ratio.
         */
        String IconUrl { get; }
        /** A detailed description of the quest for use in user facing UI.
         */
        string Description { get; }
        /** Quests may have a time period when they are available to be accepted.
         */
        DateTime StartTime { get; }
        /** Quests may have a time period when they are available to be accepted.
         */
        DateTime ExpirationTime { get; }
        /** System time of when a user accepted a quest.  Returns null when state is
         *  State.OPEN
         */
        DateTime? AcceptedTime { get; }
        /** Quests contain milestones that can be claimed for rewards as the user
         *  performs the quest.  A milestone shows progress and the user's ability
         *  to claim a reward.
         */
        [Obsolete("Quests are being removed in 2018.")]
        IQuestMilestone Milestone { get; }
        /** State provides the user with their interaction with the quest (accepted,
         *  open, completed, failed, etc).
         */
        QuestState State { get; }
    }
}
