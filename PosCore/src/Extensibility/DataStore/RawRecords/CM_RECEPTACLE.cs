/*
 * Wraps one row of a BinaryDataSet as a read-only receptacle record, reading columns 0 to 8 each
 * time a getter is called.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_RECEPTACLE
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmReceptacleID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        /// <summary>
        /// CmReceptacleType and Location are raw bytes from columns 4 and 6, returned with no
        /// mapping to named values.
        /// </summary>
        public System.Byte CmReceptacleType { get { return m_bds.GetByte(m_row, 4); }}
        public System.Int32 CmReceptacleTemplateObjNum { get { return m_bds.GetInt32(m_row, 5); }}
        public System.Byte Location { get { return m_bds.GetByte(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}
        public System.Decimal StartAmount { get { return m_bds.GetDecimal(m_row, 8); }}

        public CM_RECEPTACLE(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
