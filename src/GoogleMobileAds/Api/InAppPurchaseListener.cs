namespace GoogleMobileAds.Api {

    /// <summary>
    /// Passed to OnInAppPurchaseFinished for successful and failed purchases alike.
    /// </summary>
    public interface IInAppPurchaseResult {

        // Indicates to Unity client code that the 3rd party billing library has finished its
        // processing.
        void FinishPurchase();

        // Helper to get SKU if possible
        string ProductId { get; }
    }

    public interface IInAppPurchaseHandler {

        // Raised when a purchase has occurred (successful or not)
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Reports whether the given SKU counts as a valid purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
