/*
 * A Result that also yields the loaded PlayerStats through getPlayerStats.
 */
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
    {
        GooglePlayGames.BasicApi.PlayerStats getPlayerStats();
    }
}
