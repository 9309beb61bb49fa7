/*
 * Reads columns 0 to 3 of one BinaryDataSet row through typed properties. ObjectNumber is an int,
 * while HierStrucID and NameID are long.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TAX_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int TaxClassID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ObjectNumber => m_bds.GetInt32(m_row, 2);
        public long NameID => m_bds.GetInt64(m_row, 3);

        public TAX_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
