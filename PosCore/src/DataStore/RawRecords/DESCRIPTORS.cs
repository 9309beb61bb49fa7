/*
 * Presents one BinaryDataSet row as typed properties. Each property reads its column by fixed
 * ordinal whenever it is accessed.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DESCRIPTORS
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DescriptorID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int DescType { get { return m_bds.GetInt32(m_row,2); } }
        public int LineNumber { get { return m_bds.GetInt32(m_row,3); } }
        public long StringNumberID { get { return m_bds.GetInt64(m_row,4); } }
        /// <summary>
        /// OptionBits is read as a string from ordinal 7, and columns 5 and 6 have no property.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row,7); } }

        public DESCRIPTORS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
