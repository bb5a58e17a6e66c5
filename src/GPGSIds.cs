/// <summary>
/// Mapping of GUI friendly names to resource ids.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// A name with a _2, _3 or _4 suffix is a separate entry from its base name, with its own id
    /// string.
    /// </summary>
    public const string achievement_50_2 = "ACHIEVEMENT_50_2_ID";

    public const string achievement_50_3 = "ACHIEVEMENT_50_3_ID";

    /// <summary>
    /// The leaderboards are leaderboard, leaderboard_2, leaderboard_3 and leaderboard_4; there is
    /// no leaderboard_1.
    /// </summary>
    public const string leaderboard_2 = "LEADERBOARD_2_ID";

    public const string achievement_100 = "ACHIEVEMENT_100_ID";

    public const string leaderboard_4 = "LEADERBOARD_4_ID";

    public const string achievement_20_2 = "ACHIEVEMENT_20_2_ID";

    public const string achievement_10 = "ACHIEVEMENT_10_ID";

    public const string achievement_50 = "ACHIEVEMENT_50_ID";

    public const string achievement_60_2 = "ACHIEVEMENT_60_2_ID";

    /// <summary>
    /// Entries are not declared in numeric order, so find one by its name rather than by its
    /// position.
    /// </summary>
    public const string achievement_10000 = "ACHIEVEMENT_10000_ID";

    public const string leaderboard = "LEADERBOARD_ID";

    public const string achievement_1000 = "ACHIEVEMENT_1000_ID";

    public const string achievement_30_2 = "ACHIEVEMENT_30_2_ID";

    public const string achievement_1000_2 = "ACHIEVEMENT_1000_2_ID";

    public const string achievement_20 = "ACHIEVEMENT_20_ID";

    public const string achievement_30 = "ACHIEVEMENT_30_ID";

    public const string achievement_60 = "ACHIEVEMENT_60_ID";

    /// <summary>
    /// The unsuffixed achievement is its own entry, distinct from every numbered one.
    /// </summary>
    public const string achievement = "ACHIEVEMENT_ID";

    public const string leaderboard_3 = "LEADERBOARD_3_ID";

    public const string achievement_40_2 = "ACHIEVEMENT_40_2_ID";

    public const string achievement_100_2 = "ACHIEVEMENT_100_2_ID";

    public const string achievement_100_3 = "ACHIEVEMENT_100_3_ID";

    public const string achievement_10_2 = "ACHIEVEMENT_10_2_ID";

    public const string achievement_10_3 = "ACHIEVEMENT_10_3_ID";

    public const string achievement_10_4 = "ACHIEVEMENT_10_4_ID";

    public const string achievement_40 = "ACHIEVEMENT_40_ID";

    public const string achievement_100000 = "ACHIEVEMENT_100000_ID";

    public const string achievement_2 = "ACHIEVEMENT_2_ID";

    /// <summary>
    /// Being const, these strings are copied into calling code when it compiles, so changing a
    /// value needs a rebuild of its users.
    /// </summary>
    public const string achievement_3 = "ACHIEVEMENT_3_ID";
}
