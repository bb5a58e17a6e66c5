/*
 * Declares a player-stats loader that takes a GoogleApiClient and returns a pending
 * Stats_LoadPlayerStatsResultObject. Stats_LoadPlayerStatsResult extends Result with a PlayerStats
 * getter.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;


namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	
	public interface Stats_LoadPlayerStatsResult : Result
	{
		PlayerStats getPlayerStats();
	}
}
