using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_TOOLBAR_STYLE table.
	/// </summary>
	internal class KDS_TOOLBAR_STYLE
	{
		/// <summary>
		/// Reads are lazy; the dataset must stay valid for as long as this record is used.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Column positions 0 to 7 follow the KDS_TOOLBAR_STYLE row order.
		/// </summary>
		public long KdsToolbarStyleID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
		public int ToolBarBackgroundColor { get { return m_bds.GetInt32(m_row, 4); } }
		public int ButtonHeight { get { return m_bds.GetInt32(m_row, 5); } }
		public int ButtonWidth { get { return m_bds.GetInt32(m_row, 6); } }
		public int LangID { get { return m_bds.GetInt32(m_row, 7); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_TOOLBAR_STYLE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
