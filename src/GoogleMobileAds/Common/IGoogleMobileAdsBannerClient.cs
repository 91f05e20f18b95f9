namespace GoogleMobileAds.Common {

    using GoogleMobileAds.Api;

    // The interface wrapping the platform specific implementations to conduct banner view actions.
    internal interface IGoogleMobileAdsBannerClient {

        // Creates a banner view in either Unity or native land.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad to the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view in either Unity or native land.
        void DestroyBannerView();
    }
}
