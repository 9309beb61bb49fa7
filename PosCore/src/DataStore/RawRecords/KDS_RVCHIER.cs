using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the KDS_RVCHIER table.
	/// </summary>
	internal class KDS_RVCHIER
	{
		/// <summary>
		/// Stores only a reference and a row index; reads are lazy.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Columns 0 to 3 map in order to the KDS_RVCHIER row.
		/// </summary>
		public long KdsRvcID { get { return m_bds.GetInt64(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public long KdsControllerID { get { return m_bds.GetInt64(m_row, 2); } }
		public long RvcHierStrucID { get { return m_bds.GetInt64(m_row, 3); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public KDS_RVCHIER(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
