/*
 * Lists the kinds of numeric value, from object numbers to barcodes.
 */
namespace Elmetor.PosCore.Common
{
	public enum NumberRange
	{
		ObjectNumber,
		EmployeeID,
		CheckNumber,
		ItemCount,
		ForSplit,
		TableNumber,
		Quantity,
		GuestCount,
		Barcode,
		AssignEmployeeID
	}	
}
