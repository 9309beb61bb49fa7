/*
 * Reads one BinaryDataSet row as five typed properties on columns 0 to 4, using the C# aliases
 * int, long and short for the values from the Int32, Int64 and Int16 getters.
 */
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MULTIMEDIA
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int MediaID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// MediaType is a raw short with no mapping to named values here.
        /// </summary>
        public short MediaType
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        public MULTIMEDIA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row; 
        }
    }
}
