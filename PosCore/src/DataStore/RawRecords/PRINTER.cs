/*
 * Maps one BinaryDataSet row to read-only properties covering columns 0 through 11 in order. The
 * object holds only the set and row index, and each getter calls the set's typed reader, so a
 * value is read afresh each time.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PRINTER
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PrinterID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// ConnectionString and ConfigurationString are returned verbatim from the row. Nothing
        /// here parses them or opens a connection.
        /// </summary>
        public String ConnectionString
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        
        public String ConfigurationString
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        
        public Int32 ServiceID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        
        /// <summary>
        /// Read with GetInt16, like TrailingLinefeeds below. The accessor used must match the
        /// column's stored type.
        /// </summary>
        public Int16 LineFeedsPerFormFeed
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }
        
        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        
        public String LocalOptionBits
        {
            get { return m_bds.GetString(m_row, 9); }
        }
        
        public Int64 KdsClientID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }
        
        public Int16 TrailingLinefeeds
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }
        
        /// <summary>
        /// Stores both arguments without validation.
        /// </summary>
        public PRINTER(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
