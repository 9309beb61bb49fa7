/*
 * Copies one CM_PAR_LEVEL row of a BinaryDataSet into properties by fixed column position, 0 to 3.
 * The parameterless constructor leaves all of them at their defaults.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	public class CM_PAR_LEVEL
	{
		public long CmParLevelID {get; protected set;}
		public int ObjectNumber {get; protected set;}
		public string Description {get; protected set;}
		public int HierStructID {get; protected set;}

		public CM_PAR_LEVEL()
		{
		}

		public CM_PAR_LEVEL(BinaryDataSet bds, int row)
		{
			CmParLevelID      = bds.GetInt64(row, 0);
			ObjectNumber      = bds.GetInt32(row, 1);
			Description       = bds.GetString(row, 2);
			HierStructID      = bds.GetInt32(row, 3);
		}
	}
}
