namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The resolution type of in app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// The purchase failed physical resolution.
        /// It's possible that the purchase did not go through successfully.
        /// That is, Google Play did not record the purchase or the user has not paid
        /// for the purchase.
        Failure,

        /// The purchase was resolved as a success.
        /// That is, Google Play's inventory reflects the purchase or the purchaser has paid for the purchase.
        Success,

        /// The purchase was canceled.
        /// Either the user cancelled the purchase, try downloading the app via mediation.
        Cancelled,

        /// The purchase was invalid. 
        /// The downloaded app is not available on Google Play.
        InvalidProduct
    }
}
