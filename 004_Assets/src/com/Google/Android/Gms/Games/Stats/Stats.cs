/*
 * Player-stats interfaces: a result that exposes PlayerStats, and a loader that returns a
 * PendingResult for a GoogleApiClient and a bool flag.
 */
namespace Com.Google.Android.Gms.Games.Stats {
    using Com.Google.Android.Gms.Common.Api;

	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}

	public interface Stats
	{
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
