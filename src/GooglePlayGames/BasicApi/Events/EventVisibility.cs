namespace GooglePlayGames.BasicApi.Events
{
    #pragma warning disable 1591
    /// <summary> Visibility of internal event entities. </summary>
    public enum EventVisibility
    {
        /// <summary> An event should remain hidden until explicitly revealed. </summary>
        Hidden = 1,

        /// <summary> An event should be revealed to the player. </summary>
        Revealed = 2
    }
}
