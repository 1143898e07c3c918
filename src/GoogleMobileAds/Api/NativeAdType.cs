namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A custom native ad with its template defined remotely on AdMob.
        /// </summary>
        CustomTemplate
    }
}
