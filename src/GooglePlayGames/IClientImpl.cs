/*
 * Declares the platform hooks the client builds on. It creates a platform configuration from the
 * client settings and creates a token client. It also fetches player stats through a native API
 * client pointer and sets where popups appear.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Events;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.BasicApi.Nearby;
    using GooglePlayGames.BasicApi.Quests;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine;

    #pragma warning disable 1591

    /// <summary>
    /// Defines the contract between the various implementations of the native API.
    /// </summary>
    internal interface IClientImpl
    {
	    
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// The stats arrive through the callback together with a status code, not as a return
        /// value.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
    }
}
