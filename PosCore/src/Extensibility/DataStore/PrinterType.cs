/*
 * Numbers printer roles 1 to 7 and 10 to 14; 8 and 9 have no member, so LocalOrder is 10.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for PrinterType.
    /// </summary>
    public enum PrinterType 
	{
		CustomerReceipt		= 1,
		GuestCheck			= 2,
		MemoCheck			= 3,
		Validation			= 4,
		Endorsement			= 5,
		Voucher				= 6,
		Backup				= 7,
		LocalOrder			= 10,
		Report				= 11,
		TimeChit			= 12,
		TimeCard			= 13,
		BanquetCheck		= 14
	};
}
