/*
 * Exposes four contiguous columns of one BinaryDataSet row as read-only typed properties.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PRINTER_GROUP_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PRINTER_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long PrinterGroupDetailID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// PrinterGroupID is a long, like PRINTER_GROUP.PrinterGroupID, and PrinterID is an int,
        /// like PRINTER.PrinterID, so their values compare without conversion.
        /// </summary>
        public long PrinterGroupID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int PrinterID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
    }
}
