namespace ChartboostSDK
{
    /// <summary>
    /// UriInvalid is 0, so it is also the value of an unset CBClickError.
    /// </summary>
    public enum CBClickError
    {
        /// <summary>
        /// Members take implicit values 0 to 3 in declaration order, and any integer conversion
        /// depends on that order.
        /// </summary>
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal,
    }
}
namespace ChartboostSDK
{
    /// <summary>
    /// Values start at 1, so default(CBLevelType) is 0, which matches no named member.
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// Achievement is awarded for reaching the highest level yet reached.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,

        /// <summary>
        /// Achievement is awarded for reaching a new geographical region.
        /// For example, arriving at a new city or world.
        /// </summary>
        CURRENT_AREA = 2,

        /// <summary>
        /// Achievement is awarded for reaching a new character level.
        /// </summary>
        CHARACTER_LEVEL = 3,

        /// <summary>
        /// Achievement is awarded for progress through a linear progression
        /// that is neither levels nor character level.
        /// For example, discovering a new city, or mastering a new skill.
        /// </summary>
        OTHER_SEQUENTIAL = 4,

        /// <summary>
        /// Achievement is awarded for a new level in a non-linear progression.
        /// For example, winning a match in a PVP arena.
        /// </summary>
        OTHER_NONSEQUENTIAL = 5
    }
}
namespace ChartboostSDK
{
    /// <summary>
    /// CBStatusBar Behaviors
    /// </summary>
    public enum CBStatusBarBehavior
    {/// <summary>
        /// Status Bar displays current status and is not hidden.
        /// </summary>
        Ignore,
        
        /// <summary>
        /// Status Bar is hidden unless user taps it.
        /// </summary>
        /// <remarks>
        /// Use this mode if your app has primary navigation in the status bar.
        /// </remarks>
        RespectButtons,

        /// <summary>
        /// Status Bar hides the status bar and respects the user's preference.
        /// </summary>
        Respect
    }

}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies whether banner ads appear at the top or bottom of the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions ads at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions ads at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions ads at the top left of the screen. Runtime-only.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions ads at the top right of the screen. Runtime-only.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions ads at the bottom left of the screen. Runtime-only.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions ads at the bottom right of the screen. Runtime-only.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Positions ads at x = 0.5 * (screen width - ad width) and
        /// y = 0.5 * (screen height - ad height). X and y are offset from either
        /// the top or bottom of the screen depending on the orientation.  Runtime-only.
        /// </summary>
        Center
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies publisher gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Option for unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an in-app purchase that can be initiated by the ad network via a
    /// custom event. This interface provides developers an apportunity to override
    /// the default in-app purchase processing, and should not be confused with the
    /// IDefaultInAppPurchaseProcessor interface. For example, if a developer would like
    /// to approve a purchase from the server before its processed within the application
    /// (look up a SKU on a remote server before unlocking content), they could do that here.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        /// <remarks>
        /// Tells the network whether or not the purchase activity has completed successfully.
        ///
        /// Recording the resolution alerts the ad network that the in-app purchase attempt
        /// has completed, successfully or unsuccessfully. If the purchase was successful
        /// (PurchaseResolutionType.Success) the network will link the in-app product to the
        /// impression that spawned it and take appropriate action.
        ///
        /// NOTE: THIS METHOD IS IMPLEMENTED ON THE NATIVE C++ AND ALSO CALLS INTO THE GOOGLE
        /// PLAY STORE/ITUNES STORE, IS BLOCKING AND MUST BE RUN OFF THE MAIN THREAD OR IT WILL
        /// BLOCK THE UI.
        /// </remarks>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an object that is capable of processing in app purchases initiated
    /// by ads served by a custom event.
    /// </summary>
    /// <remarks>
    /// Only one ICustomInAppPurchaseProcessor can be defined per application.
    /// This mechanism differs from the standard InAppPurchaseProcessor in that it allows
    /// the developer to set a custom handler, rather then use the system default purchase
    /// handler. For example, if a developer would like to approve a purchase from the
    /// server before its processed within the application (look up a SKU on a remote server
    /// before unlocking content), they could do that here.
    /// </remarks>
    /// <seealso cref="IDefaultInAppPurchaseProcessor"/>
    /// <seealso cref="GoogleMobileAds.Api.MobileAds"/>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an in app purchase is initiated by an ad served from a custom
        /// event.
        /// </summary>
        /// <remarks>
        /// Developers should override the processing of this purchase, and complete the
        /// transaction (change in state for UX elements, unlock content, etc) when the
        /// this method is called.
        /// Developers MUST call RecordPurchaseResolution on the passed in InAppPurchase
        /// with the result of the purchase (success, cancelled, etc) to alert the ad
        /// server that the process has completed successfully or not.
        /// If not called, the calling adapter will not know that the transaction is complete > 3 mins,
        /// and will display an error message indicating a timeout.
        /// This feature allows for a seamless user experience which allows the user
        /// to leave the application without feeling or seeing lost purchase without their
        /// unlocked content. In-app purchases from ads are linked by the ad
        /// SDK to clicks the advertisement.
        /// The publisher takes responsibility for determining if the user returns to the app, and
        /// grants them the content they purchased.
        /// The InAppPurchase should be completed as soon as possible.
        /// No transaction records need be stored by the publisher, the ad SDK will record the resolution
        /// and link the product ID to the ad view.
        /// </remarks>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an object that is capable of processing in app purchases initiated
    /// by ads.
    /// </summary>
    /// <remarks>
    /// Only one InAppPurchaseProcessor can be defined per application, and is optional.
    /// This interface provides default processing of in-app purchases, and is not
    /// intended to provide a duplicate method for custom processing. For that purpose, the
    /// interface ICustomInAppPurchaseProcessor should be used.
    /// </remarks>
    /// <seealso cref="ICustomInAppPurchaseProcessor"/>
    /// <seealso cref="GoogleMobileAds.Api.MobileAds"/>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a purchase generated by an ad impression, called when user clicks on "buy".
        /// </summary>
        /// <remarks>
        /// Only fires on valid transactions that have been verified from the SDK that are for valid SKU.
        ///
        /// This delegate fires only after the IsValidPurchase delegate has been called and
        /// returns true for this sku. There is a 3 minute timeout unless the IInAppPurchaseResult.FinishPurchase
        /// is called, which indicates the purchase has completed.
        /// If the developer does not call this API in the 3 minute time period, the UX provided by
        /// the network DSP can display a message explaining that a problem has occurred.
        ///
        /// Please note that no receipts are generated, as this is a webview based SDK. However, recording
        /// resolution of transaction still results in an event on these networks.
        /// </remarks>
        /// <param name="result">An IIAPResult , contains the ProductID that was successful.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Allows the developer to cancel a pending purchase, and provides a mechanism
        /// for decision making on item availability.
        /// </summary>
        /// <returns>If this method returns false, the purchase is canceled. User is returned to
        /// ad view, or a UX that indicates service is down, etc. If it returns true, the purchase will proceed.</returns>
        /// <param name="sku">Product ID specified by the developer.</param>
        /// <remarks>
        /// This allows the developer to have the last word on purchase, as the SDK
        /// can never guarantee 100% accuracy on purchases. A purchase is considered valid
        /// by the SDK if the item attempted to be purchased is in the list provided by the user as
        /// possible in-app purchases and the data payload sent to the SDK is valid.
        /// If the developer would like to make further decisions, such as if they actually have the item
        /// available or if it was listed by mistake, they can cancel a purchase.
        /// </remarks>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key, used to verify the bundle with the IDSP.
        /// </summary>
        /// <remarks>
        /// Necessary for the normal operation of the Android SDK, this key is viewable from the
        /// developer portal for the Google Play Store in the Services & APIs section and is
        /// required for all application using in-app purchases.
        /// Consult the Google Play Store documentation for more information.
        /// </remarks>
        /// <value>The android in-app purchase public key.</value>
        string AndroidPublicKey { get; }
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A result from an in app purchase initiated by a user on a banner.
    /// </summary>
    /// <remarks>
    /// At the time a user has commited to purchasing this item, this object will be
    /// sent to a IDefaultInAppPurchaseProcessor, if a developer has defined one
    /// with MobileAds.SetInAppPurchaseProcessor. To complete the transaction, it is
    /// the developer's responsibility to call FinishPurchase on this object to alert the
    /// AdView that the purchase has completed. If this is not called, the in-app purchase
    /// will verify with the ad server that the purchase has been completed and handle either
    /// a success or failure, and display appropriate messages to the user.
    /// </remarks>
    /// <seealso cref="GoogleMobileAds.Api.IDefaultInAppPurchaseProcessor"/>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <remarks>
        /// This is a developer-defined identifier that allows them to unlock content
        /// and display relevant UI.
        /// </remarks>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Alert the host that the purchase has been finished.
        /// </summary>
        /// <remarks>
        /// Used to signal to the host that the purchase has completed successfully.
        /// The transaction is observed by the SDK and then represented by the banner in the user experience.
        /// </remarks>
        void FinishPurchase();
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enumeration of native ad types.
    /// </summary>
    public enum NativeAdType
    {
        // Note that currently there are definitions in Java and ObjC of NativeAdType, and they are separate
        // so that each native platform can have native enums. A conversion of one type to another is performed prior to sending over
        // the extern.

        /// <summary>
        /// Native custom template type ad.
        /// </summary>
        CustomTemplate
    };
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the resolution of the user's purchase experience.
    /// </summary>
    /// <remarks>
    /// Used to alert the networks that the purchase has been completed
    /// (whether or not the purchase was a success or failure).
    /// This allows for prompt accounting with the network.
    /// </remarks>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// A purchase that has failed, special attention should be given to these, as
        /// it can be related to developers not correctly calling
        /// ICustomInAppPurchase.RecordResolution over SKProduct
        /// handlers to deal with error conditions.
        /// </summary>
        Failure,

        /// <summary>
        /// A purchase that has completed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// A purchase that has been cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// A purchase that has failed due to an invalid product. Special attention should be given
        /// to these, as they can highlight inconsistencies between the product IDs defined
        /// in the app and in the developer console for the associated network.
        /// </summary>
        InvalidProduct,
    }
}
