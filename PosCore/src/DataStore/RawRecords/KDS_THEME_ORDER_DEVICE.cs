/*
 * Reads one row of the KDS theme order device table from a BinaryDataSet. Each property fetches
 * its column by fixed ordinal and row index on every access rather than holding a copy.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_THEME_ORDER_DEVICE table.
	/// </summary>
	internal class KDS_THEME_ORDER_DEVICE
	{
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		public long KdsThemeOrderDeviceID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public long KdsThemeID { get { return m_bds.GetInt64(m_row, 2); } }
		/// <summary>
		/// Index and type columns here are 16-bit and read with GetInt16, while the id columns mix
		/// 32-bit and 64-bit reads. A property's type must follow the stored column type.
		/// </summary>
		public short OrdDvcIndex { get { return m_bds.GetInt16(m_row, 3); } }
		public int RedirectOrderDeviceID { get { return m_bds.GetInt32(m_row, 4); } }
		public long KdsOrderDeviceParamsID { get { return m_bds.GetInt64(m_row, 5); } }
		public short OrdDvcType { get { return m_bds.GetInt16(m_row, 6); } }
		public short PrimaryType { get { return m_bds.GetInt16(m_row, 7); } }
		public long PrimaryID { get { return m_bds.GetInt64(m_row, 8); } }
		public short BackupType { get { return m_bds.GetInt16(m_row, 9); } }
		public long BackupID { get { return m_bds.GetInt64(m_row, 10); } }
		public short DOMType { get { return m_bds.GetInt16(m_row, 11); } }
		public int DistributionGroupID { get { return m_bds.GetInt32(m_row, 12); } }
		/// <summary>
		/// SecondaryBackupID sits at column 13, after DistributionGroupID, rather than beside the
		/// other backup columns. Ordinals follow table position, not logical grouping.
		/// </summary>
		public long SecondaryBackupID { get { return m_bds.GetInt64(m_row, 13); } }
		public int CondimentSortType { get { return m_bds.GetInt32(m_row, 14); } }


		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_THEME_ORDER_DEVICE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
