/*
 * Exposes one row of a BinaryDataSet as ten typed properties over columns 0 to 9, looking up each
 * value through the set whenever a property is read.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region WORKSTATION_DEVICE

	internal class WORKSTATION_DEVICE
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int WorkstationDeviceID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 2); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 3); } }
		public short DeviceIndex { get { return m_bds.GetInt16(m_row, 4); } }
		public int DeviceType { get { return m_bds.GetInt32(m_row, 5); } }
		public int DeviceSource { get { return m_bds.GetInt32(m_row, 6); } }
		public int DeviceConnection { get { return m_bds.GetInt32(m_row, 7); } }
		/// <summary>
		/// ProgID and Configuration are returned as raw strings; no parsing of the configuration
		/// happens in this class.
		/// </summary>
		public string ProgID { get { return m_bds.GetString(m_row, 8); } }
		public string Configuration { get { return m_bds.GetString(m_row, 9); } }

		public WORKSTATION_DEVICE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
