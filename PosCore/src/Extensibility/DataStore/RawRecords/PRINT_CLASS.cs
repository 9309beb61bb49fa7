/*
 * Maps one BinaryDataSet row, ordinals 0 to 6, onto typed read-only properties, each fetched from
 * the stored dataset and row when its getter runs.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PRINT_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PRINT_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long PrintClassID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        /// <summary>
        /// Returned as a string; this class does not decode it.
        /// </summary>
        public string OrderDeviceOutput
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        /// <summary>
        /// A 32-bit int, the same type as ROUTING_GROUP.ObjectNumber.
        /// </summary>
        public int RoutingGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
    }
}
