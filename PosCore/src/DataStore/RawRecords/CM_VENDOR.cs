/*
 * Copies one vendor row of a BinaryDataSet by fixed position: CmVendorID at 0, ObjectNumber at 1,
 * Description and VendorNum at 2 and 3, HierStructID at 4 and LocalInvoiceNum at 5. The store's
 * column order must match these positions.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	public class CM_VENDOR
	{
		public long CmVendorID {get; protected set;}
		public int ObjectNumber {get; protected set;}
		public string Description {get; protected set;}
		public string VendorNum {get; protected set;}
		public int HierStructID {get; protected set;}
		public string LocalInvoiceNum {get; protected set;}

		public CM_VENDOR()
		{
		}

		public CM_VENDOR(BinaryDataSet bds, int row)
		{
			CmVendorID     = bds.GetInt64(row, 0);
			ObjectNumber   = bds.GetInt32(row, 1);
			Description    = bds.GetString(row, 2);
			VendorNum      = bds.GetString(row, 3);
			HierStructID   = bds.GetInt32(row, 4);
			LocalInvoiceNum = bds.GetString(row, 5);
		}
	}
}
