namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents information about a custom in-app purchase for ad mediation. Designed for use
    /// by <see cref="NativeCustomTemplateAd"></see>.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID of the item in inventory that represents this in-app purchase in
        /// ad mediation waterfall.
        /// </summary>
        /// <value>The product ID of this custom in-app purchase.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of whether the user completed payment for this in-app purchase
        /// or not.
        /// </summary>
        /// <param name="resolution">The resolution of the download.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
