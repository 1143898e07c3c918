/*
 * Internal interface grouping native-client operations. It fetches player stats through a callback
 * that carries a status code, builds a platform configuration from client settings, positions
 * popups and creates a token client.
 */
using System;

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native.PInvoke;

    /// <summary>
    /// Pass through interface for the PlayGamesClientFactory that has the same
    /// method signatures, but is versioned to support native client implementations.
    /// This is an internal interface, and should not be used by game code.
    /// </summary>
    internal interface IClientImpl
    {
        void GetPlayerStats(System.IntPtr apiClientPtr,
            Action<BasicApi.CommonStatusCodes, BasicApi.PlayerStats> callback);

        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);

        TokenClient CreateTokenClient(bool reset);
    }

    /// <summary>
    /// Shape of an achievement progress report: an ID, progress as a double, and a callback taking
    /// a bool.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
