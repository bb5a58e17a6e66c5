/*
 * Callback that receives a turn-based match and a flag saying whether it should launch
 * automatically.
 */
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public delegate void MatchDelegate(
        GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch match,
        bool shouldAutoLaunch);
}
