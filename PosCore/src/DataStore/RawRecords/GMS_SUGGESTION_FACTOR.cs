/*
 * Exposes one BinaryDataSet row as get-only properties. SuggestionFactor, Rank and Weight are
 * 32-bit columns 2 to 4, each read for the stored row whenever the property is accessed, with
 * nothing cached here.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SUGGESTION_FACTOR
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GMSSuggestionFactorID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int SuggestionFactor { get { return m_bds.GetInt32(m_row, 2); } }
        public int Rank { get { return m_bds.GetInt32(m_row, 3); } }
        public int Weight { get { return m_bds.GetInt32(m_row, 4); } }

        public GMS_SUGGESTION_FACTOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
