namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary> Represents the state of a quest (see <see cref="IQuest.State"/>). </summary>
    public enum QuestState
    {
        /// <summary>
        /// The Quest is not currently open for acceptance.
        /// </summary>
        Upcoming = 1,

        /// <summary>
        /// The quest is open for acceptance.
        /// </summary>
        Open = 2,

        /// <summary>
        /// The Player has accepted this quest.
        /// </summary>
        Accepted = 3,

        /// <summary>
        /// The player has completed this quest. It's possible
        /// that one or more of the quest's milestones have not been claimed.
        /// </summary>
        Completed = 4,

        /// <summary>
        /// The Quest is past its start or end time.
        /// </summary>
        Expired = 5,

        /// <summary>
        /// The Player failed to complete this quest before it expired.
        /// </summary>
        Failed = 6
    }

    /// <summary> Represents the state of a quest milestone.</summary>
    public enum MilestoneState
    {
        /// <summary>
        /// The player has not started this milestone.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// The player has not yet completed this milestone.
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// The player has completed this milestone but has not yet claimed it.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// The player has completed and claimed this milestone.
        /// </summary>
        Claimed = 4
    }

    /// <summary> Status for an attempted quest acceptance. </summary>
    public enum QuestAcceptStatus
    {
        /// <summary> Operation completed successfully. </summary>
        Success = 0,

        /// <summary> The questId passed in was corrupt or otherwise not valid </summary>
        BadInput = 1,

        /// <summary> An internal error prevented the requested quest to be accepted. </summary>
        InternalError = 2,

        /// <summary> The local player did not have access to the specified Quest. </summary>
        NotAuthorized = 3,

        /// <summary> Operation timed out before it could be completed. </summary>
        Timeout = 4,
        
        /// <summary> The quest attempting to be accepted is no longer available. </summary>
        QuestNoLongerAvailable = 5,
        
        /// <summary> The quest attempting to be accepted has not started yet. </summary>
        QuestNotStarted = 6

    }

    /// <summary> Status for an attempted claim of one or more quest milestones. </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary> Operation completed successfully. </summary>
        Success = 0,

        /// <summary> The milestoneId passed in was corrupt or otherwise not valid </summary>
        BadInput = 1,

        /// <summary> An internal error prevented the requested milestone from being claimed. </summary>
        InternalError = 2,

        /// <summary> The local player did not have access to the specified milestone. </summary>
        NotAuthorized = 3,

        /// <summary> Operation timed out before it could be completed. </summary>
        Timeout = 4,

        /// <summary> The player has already claimed the milestone. </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary> A problem occurred while updating the tokenized instances associated with the rewards in this milestone. </summary>
        MilestoneClaimFailed = 6
    }
}
