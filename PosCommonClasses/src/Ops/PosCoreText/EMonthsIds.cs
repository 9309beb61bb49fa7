namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the Months PosCore Text section.
    /// </summary>
    public enum EMonthsIds
    {
        /// <summary>
        /// January is zero, one less than DateTime.Month; a month number must have one subtracted
        /// before casting to this type.
        /// </summary>
        January,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
