namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        /// <summary>
        /// Reads prefer the local cache, and falls back on the network.
        /// </summary>
        ReadCacheOrNetwork,
        /// <summary>
        /// The network is always consulted, and the cache is updated with any values returned.
        /// </summary>
        ReadNetworkOnly
    }

    public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// Unknown is -1, so default(VideoQualityLevel) is SD (0), not Unknown.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>Undefined recording capability.</summary>
        Unknown = -1,

        /// <summary>Standard Definition: 480p.</summary>
        SD = 0,

        /// <summary>High Definition: 720p.</summary>
        HD = 1,

        /// <summary>Extra-high definition: 1080p.</summary>
        XHD = 2,

        /// <summary>Full-high definition: 1080p.</summary>
        FullHD = 3
    }

    /// <summary>
    /// Unknown is -1, so default(VideoCaptureMode) is File.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>Undefined recording capability.</summary>
        Unknown = -1,

        /// <summary>Capture to a file.</summary>
        File = 0,

        /// <summary>Stream to the YouTube server.</summary>
        Stream = 1
    }

    /// <summary>
    /// No member is 0, so a default value matches no named state.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>Undefined recording capability state.</summary>
        Unknown = -1,

        /// <summary>
        /// Capture is available and the capture overlay UI is visible.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Capturing (either to file or streaming) is in progress.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Captured video was successfully saved to a file.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// Capture is available and the capture overlay UI is not visible.
        /// </summary>
        Dismissed = 4,
    }

    /// <summary>
    /// Numbering starts at 1 here and in the next two enums, so a default value of 0 is no named
    /// member.
    /// </summary>
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2
    }

    public enum LeaderboardCollection
    {
        Public = 1, // PUBLIC
        Social = 2 // SOCIAL
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1, // DAILY
        Weekly = 2, // WEEKLY
        AllTime = 3 // ALL_TIME
    }
    /// <summary>
    /// Values match the hex noted beside them; combining with | gives unnamed values such as TOP |
    /// CENTER_HORIZONTAL = 49.
    /// </summary>
    public enum Gravity
    {
        TOP = 48, // 0x0030
        BOTTOM = 80, // 0x0050
        LEFT = 3, // 0x0003
        RIGHT = 5, // 0x0005
        CENTER_HORIZONTAL = 1, // 0x0001
    }
}
