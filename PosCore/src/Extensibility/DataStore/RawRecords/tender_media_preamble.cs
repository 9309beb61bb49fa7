/*
 * Gives a per-access view of a single row in a BinaryDataSet: seven columns, 0 to 6, each read
 * with its own typed getter.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA_PREAMBLE

	internal class TENDER_MEDIA_PREAMBLE
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public int TenderMediaPreambleID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int TendMedID { get { return m_bds.GetInt32(m_row, 2); } }
		/// <summary>
		/// The start and end values are plain strings, and PreambleLength at column 5 is read
		/// separately; nothing here checks it against either string.
		/// </summary>
		public string StartPreamble { get { return m_bds.GetString(m_row, 3); } }
		public string EndPreamble { get { return m_bds.GetString(m_row, 4); } }
		public int PreambleLength { get { return m_bds.GetInt32(m_row, 5); } }
		public bool AutoOnly { get { return m_bds.GetBoolean(m_row, 6); } }

		public TENDER_MEDIA_PREAMBLE(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
