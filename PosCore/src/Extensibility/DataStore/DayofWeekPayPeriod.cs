namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for DayofWeekPayPeriod.
    /// </summary>
    public enum DayofWeekPayPeriod
    {
		/// <summary>
		/// Monday is 1 and Sunday is 7, so a stored 0 matches no day.
		/// </summary>
		Monday		= 1,
		Tuesday		= 2,
		Wednesday	= 3,
		Thursday	= 4,
		Friday		= 5,
		Saturday	= 6,
		Sunday		= 7
	};
}
