/*
 * Typed read-only view of one BinaryDataSet row, columns 0 to 3, each fetched from the set on
 * every read.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class POSTING_PARAMETER
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PostParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// OptionBits comes back as the raw string, and no bit is decoded in this class.
        /// </summary>
        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
        
        public Int32 AutoSvcChgGuests
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// Stores the arguments unchecked.
        /// </summary>
        public POSTING_PARAMETER(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
