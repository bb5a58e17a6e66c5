namespace GooglePlayGames
{
    /// <summary>
    /// Callback shape for reporting a progress value for an id; the caller is answered with a bool.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
