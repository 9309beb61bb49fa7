using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
	/// <summary>
	/// Reads from a row of the LANGUAGE_PROPERTY table.
	/// </summary>
	internal class LANGUAGE_PROPERTY
	{
		/// <summary>
		/// Stores only the dataset reference and row.
		/// </summary>
		BinaryDataSet m_bds;
		int m_row;


		#region Accessors

		/// <summary>
		/// Unlike most tables, LangID is column 1 and HierStrucID is column 2.
		/// </summary>
		public int LangPropertyID { get { return m_bds.GetInt32(m_row, 0); } }
		public int LangID { get { return m_bds.GetInt32(m_row, 1); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
		public int LangIndex { get { return m_bds.GetInt32(m_row, 3); } }
		public bool Is2ndPrintLang { get { return m_bds.GetBoolean(m_row, 4); } }

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="bds">binary dataset containing the records</param>
		/// <param name="row">row index within the table</param>
		public LANGUAGE_PROPERTY(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}
}
