/*
 * Read-only typed wrapper for one BinaryDataSet row with columns 0 to 4, each read from the set on
 * access with the stored row index.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PRINTER_GROUP
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        /// <summary>
        /// The group ID is Int64, whereas PRINTER's own ID is Int32. PRINTER_GROUP_DETAIL keeps the
        /// same split for its two keys.
        /// </summary>
        public Int64 PrinterGroupID
        {
            get { return m_bds.GetInt64(m_row, 0); }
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

        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        public PRINTER_GROUP(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
