/*
 * Copies one receptacle row of a BinaryDataSet by fixed position, 0 to 6, reading the two limit
 * percentages as single-precision floats at 4 and 5. The empty constructor leaves numbers at 0 and
 * strings null. Protected setters keep the values read-only outside the class and its subclasses.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	public class CM_RECEPTACLE
	{
		public long CmReceptacleID {get; protected set;}
		public int ObjectNumber {get; protected set;}
		public string Name {get; protected set;}
		public string Description {get; protected set;}
		public float DefaultLowLimitPct {get; protected set;}
		public float DefaultHiLimitPct {get; protected set;}
		public int HierStructID {get; protected set;}

		public CM_RECEPTACLE()
		{
		}

		public CM_RECEPTACLE(BinaryDataSet bds, int row)
		{
			CmReceptacleID       = bds.GetInt64(row, 0);
			ObjectNumber         = bds.GetInt32(row, 1);
			Name                 = bds.GetString(row, 2);
			Description          = bds.GetString(row, 3);
			DefaultLowLimitPct   = bds.GetSingle(row, 4);
			DefaultHiLimitPct    = bds.GetSingle(row, 5);
			HierStructID         = bds.GetInt32(row, 6);
		}
	}
}
