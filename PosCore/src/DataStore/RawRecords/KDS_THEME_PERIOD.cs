using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_THEME_PERIOD table.
	/// </summary>
	internal class KDS_THEME_PERIOD
	{
		/// <summary>
		/// Holds no column data of its own; values come from the dataset on each access.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Column positions 0 to 5 must match the KDS_THEME_PERIOD layout.
		/// </summary>
		public long KdsThemePeriodID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
		public long EffectivityID { get { return m_bds.GetInt64(m_row, 4); } }
		public long KdsThemeID { get { return m_bds.GetInt64(m_row, 5); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_THEME_PERIOD(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
