using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// Defines the error codes that can be fired by Chartboost <see cref="CBManager.didFailToLoadInterstitialEvent"/>.
    /// </summary>
    public enum CBImpressionError
    {
        /// <summary>
        /// An internal Chartboost error.
        /// </summary>
        Internal = 0,

        /// <summary>
        /// Indicates an issue with the connectivity of the device preventing Chartboost from functioning properly.
        /// </summary>
        InternetUnavailable,

        /// <summary>
        /// The SDK is making too many web requests.
        /// </summary>
        TooManyConnections,

        /// <summary>
        ///  The orientation is wrong in the app's settings.
        /// </summary>
        WrongOrientation,

        /// <summary>
        /// Interstitials are disabeld on the first session based on the SDK's <see cref="Chartboost.DisableInterstitialsOnFirstSession"/>.
        /// </summary>
        FirstSessionInterstitialsDisabled,

        /// <summary>
        /// Ad failed to display due to some network failure.
        /// </summary>
        NetworkFailure,

        /// <summary>
        /// The SDK had trouble finding an advertisement.
        /// </summary>
        NoAdFound,

        /// <summary>
        /// An impression is already on Chartboost.
        /// </summary>
        ImpressionAlreadyVisible = 8,

        /// <summary>
        /// No associated activties.
        /// </summary>
        NoHostActivity,

        /// <summary>
        /// User cancelled.
        /// </summary>
        UserCancellation,
    }
}
