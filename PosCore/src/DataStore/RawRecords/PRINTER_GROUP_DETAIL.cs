/*
 * Exposes one BinaryDataSet row that holds a PrinterGroupID and a PrinterID as read-only
 * properties, each read from the set on access with the stored row.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PRINTER_GROUP_DETAIL
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 PrinterGroupDetailID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// Read as Int64 to match PRINTER_GROUP.PrinterGroupID, while PrinterID below is Int32 to
        /// match PRINTER.PrinterID.
        /// </summary>
        public Int64 PrinterGroupID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 PrinterID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public PRINTER_GROUP_DETAIL(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
