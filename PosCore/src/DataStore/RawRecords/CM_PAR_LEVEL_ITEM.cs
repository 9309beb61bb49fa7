/*
 * Copies one row of a BinaryDataSet into six properties by fixed column position: four 64-bit IDs
 * at 0 to 3, OuantityPar as Int32 at 4 and ActiveStatus as Int16 at 5. Setters are protected, so
 * outside code can only read them.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	public class CM_PAR_LEVEL_ITEM
	{
		public long CmParLeveItemID {get; protected set;}
		public long ParLevelID {get; protected set;}
		public long ReceptID {get; protected set;}
		public long ItemID {get; protected set;}
		public int OuantityPar {get; protected set;}
		public short ActiveStatus {get; protected set;}

		public CM_PAR_LEVEL_ITEM()
		{
		}

		public CM_PAR_LEVEL_ITEM(BinaryDataSet bds, int row)
		{
			CmParLeveItemID      = bds.GetInt64(row, 0);
			ParLevelID           = bds.GetInt64(row, 1);
			ReceptID             = bds.GetInt64(row, 2);
			ItemID               = bds.GetInt64(row, 3);
			OuantityPar          = bds.GetInt32(row, 4);
			ActiveStatus         = bds.GetInt16(row, 5);
		}
	}
}
