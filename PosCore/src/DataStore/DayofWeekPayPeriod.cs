namespace Elmetor.PosCore.DataStore
{
	/// <summary>
	/// Monday is 1 and Sunday is 7, unlike System.DayOfWeek, where Sunday is 0.
	/// </summary>
	public enum DayofWeekPayPeriod
	{
		Monday = 1,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Sunday
	}
}
