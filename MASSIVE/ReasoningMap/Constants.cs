namespace Ixrorio.MASSIVE.ReasoningMap
{
    /// <summary>
    /// Constants of the reasoning maps.
    /// </summary>
    public static class Constants
    {
        /// <summary>The extension of the coupon files of the upload service.</summary>
        public static string BICKR_COUPON_FILE_EXT = ".bkc";
    }
}
