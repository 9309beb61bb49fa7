/*
 * Declares the callback shapes and ordering choices for check detail: a change notification with
 * no arguments, a per-item format override that returns a flag, an internal sort order, and the
 * decoration kinds.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
	public delegate void CheckDetailChangedHandler();
    public delegate bool CheckDetailFormatOverride(CheckDetailItem item, SortedDetailBase sortedItem);

    internal enum CheckDetailSortType
    {
        ItemEntry = 0,
        Seat,
        Course,
        MajorGroup,
        FamilyGroup,
        LastItemEntry
    }	
	
	/// <summary>
    /// Specifies the types of check detail decorations presently available.
    /// </summary>
    public enum DecorationType
    {
        None = 0,
        Seat,
        Course,
        FireTime,
        MajorGroup,
        FamilyGroup,
        SeatFiltering
    }
}
