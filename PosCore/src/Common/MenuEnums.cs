namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// NoSort is 0 and is the default value.
	/// </summary>
	public enum SortType
	{
		NoSort,
		Seat,
		PrintGroup,
		SeatAndPrintGroup,
		PrintGroupAndSeat,
		MajorGroup,
		FamilyGroup
	}
	
    public enum CondimentSortType
    {
        /// <summary>
        /// Starts at 1 so that none of the values coincide with 0 or 1 when they are stored or
        /// compared as booleans.
        /// </summary>
        NoCondimentSort = 1, // 1-Based so no conflicts with false or true.
        AllowedCondimentSort,
        AllCondimentSort
    };
}
