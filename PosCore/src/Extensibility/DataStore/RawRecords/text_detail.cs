/*
 * Exposes one text row of a BinaryDataSet: two 64-bit IDs, a text string and a 32-bit language ID,
 * each read from the set whenever its property is used.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TEXT_DETAIL

	internal class TEXT_DETAIL
	{
		private BinaryDataSet m_bds;
		private int m_row;

		public long TextDtlID { get { return m_bds.GetInt64(m_row, 0); } }
		public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
		public string Text { get { return m_bds.GetString(m_row, 2); } }
		public int LangID { get { return m_bds.GetInt32(m_row, 3); } }
		
		public TEXT_DETAIL(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
