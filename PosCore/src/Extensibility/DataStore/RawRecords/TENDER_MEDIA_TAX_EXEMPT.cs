/*
 * Reads one row from a BinaryDataSet on demand and exposes four of its columns as typed
 * properties.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA_TAX_EXEMPT

	internal class TENDER_MEDIA_TAX_EXEMPT
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TendMedTaxExmptID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int TendMedID { get { return m_bds.GetInt32(m_row, 2); } }
		/// <summary>
		/// The ordinal jumps from 2 to 5: columns 3 and 4 have no property here, and this column is
		/// read as a 16-bit value.
		/// </summary>
		public short TaxIndex { get { return m_bds.GetInt16(m_row, 5); } }

		public TENDER_MEDIA_TAX_EXEMPT(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
