#region

using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Protocol defining interface for custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        ///     Product ID.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        ///     Record whether or not the in-app purchase was successfully resolved.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    ///     Protocol for handling custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        ///     Processes a custom in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    ///     Interface defining a default in-app purchase processor.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        ///     Android public key.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        ///     Processes a completed in-app purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        ///     Determines if purchase is valid by checking AndroidPublicKey. Android only.
        /// </summary>
        bool IsValidPurchase(string sku);
    }

    /// <summary>
    ///     Interface defining the result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        ///     Gets the product ID associated with the result.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        ///     Informs AdMob that the purchase has completed successfully so that it may finish the purchase.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    ///     Enumeration for possible ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is member 0, so it is the default(AdPosition) value. Reordering the members changes
        /// the integer each one maps to.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    ///     Enumeration for possible purchase resolution results.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is member 0, so an unset resolution reads as a failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }

    /// <summary>
    ///     Values for gender, possible values:
    ///     UNKNOWN: Gender is unknown. This is the default value.
    ///     MALE: Gender is male.
    ///     FEMALE: Gender is female.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is member 0, which makes it the default value the summary describes.
        /// </summary>
        Unknown,
        Male,
        Female
    }
} namespace GoogleMobileAds.Common
{
    /// <summary>
    ///     Internal interface defining behaviors and events for a banner.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// The interface is internal, so only code in the same assembly can implement or subscribe
        /// through it.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Unlike the other events, this one carries AdFailedToLoadEventArgs, so handlers receive
        /// failure details.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// These five events are the banner lifecycle. The summary comments name only the actions:
        /// create, load, show, hide and destroy.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        ///     Create a GADBannerView object with the specifed ad unit ID, ad size and position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        ///     Load an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     Show an ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        ///     Hide an ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        ///     Destroy a banner view object.
        /// </summary>
        void DestroyBannerView();
    }
}
