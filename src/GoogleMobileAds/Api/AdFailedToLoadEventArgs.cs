using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An EventArgs type that returns a message.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the failure reason reported when an ad fails to load.
        /// </summary>
        public string Message { get; set; }
    }
}
