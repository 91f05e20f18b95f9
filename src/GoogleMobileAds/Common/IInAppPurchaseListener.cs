namespace GoogleMobileAds.Common {

    using GoogleMobileAds.Api;

    // The interface wrapping the platform specific implementations for GoogleMobileAdsClient.
    internal interface IInAppPurchaseListener {

        // The client calls this function to notify the other when a purchase has been processed by
        // the 3rd party billing library.
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        // The client calls this to check the 3rd party billing library to determine whether or not
        // a purchase is valid or not.
        bool FireIsValidPurchase(string sku);
    }
}
