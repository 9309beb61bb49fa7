/*
 * Presents a single row from a BinaryDataSet as six typed properties, all read when accessed.
 * OptionBits stays a string, and HierStrucID and OperatorID are the two 64-bit columns.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TMS_PARAMETER

	internal class TMS_PARAMETER
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TmsParamID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int InterfaceID { get { return m_bds.GetInt32(m_row, 2); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
		public long OperatorID { get { return m_bds.GetInt64(m_row, 4); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 5); } }

		public TMS_PARAMETER(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
