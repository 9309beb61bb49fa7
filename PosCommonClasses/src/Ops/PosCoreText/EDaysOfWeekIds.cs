namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the DaysOfWeek PosCore Text section.
    /// </summary>
    public enum EDaysOfWeekIds
    {
        /// <summary>
        /// Sunday is zero through Saturday six, the same order and values as System.DayOfWeek, so a
        /// cast between the two keeps the day.
        /// </summary>
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }
}
