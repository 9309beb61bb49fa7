namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// ETaxTypes
    /// 
    /// Description:
    /// Enumeration type for TaxType
    /// </summary>
    public enum ETaxType
    {
        /// <summary>
        /// NONE is 0, so a default ETaxType means no tax. The members after it are numbered
        /// implicitly, so their order fixes their values.
        /// </summary>
        NONE = 0,
        BPOINT,
        FLAT,
        VAT,
        SURCHARGE
    }
}
