/*
 * Copies one account row of a BinaryDataSet by fixed column position: CmAccountID at 0,
 * ObjectNumber at 1, Description and AcctNum at 2 and 3, and HierStructID at 4.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	public class CM_ACCOUNT
	{
		public long CmAccountID {get; protected set;}
		public int ObjectNumber {get; protected set;}
		public string Description {get; protected set;}
		public string AcctNum {get; protected set;}
		public int HierStructID {get; protected set;}

		public CM_ACCOUNT()
		{
		}

		public CM_ACCOUNT(BinaryDataSet bds, int row)
		{
			CmAccountID   = bds.GetInt64(row, 0);
			ObjectNumber  = bds.GetInt32(row, 1);
			Description   = bds.GetString(row, 2);
			AcctNum       = bds.GetString(row, 3);
			HierStructID  = bds.GetInt32(row, 4);
		}
	}
}
