namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// OPSText ids for .Net localization files (Resource.resx).
    /// </summary>
    public enum EOpsTextIds
    {
        /// <summary>
        /// Content for page title. Content member: Product text.
        /// </summary>
        PRODUCT_TEXT = 0,
    }
}
