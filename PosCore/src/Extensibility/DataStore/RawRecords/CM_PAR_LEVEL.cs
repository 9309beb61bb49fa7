/*
 * Wraps one row of a BinaryDataSet as a read-only par level record, reading columns 0 to 4 each
 * time a getter is called.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_PAR_LEVEL
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmParLevelID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 2); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int32 CmItemObjNum { get { return m_bds.GetInt32(m_row, 4); }}

        public CM_PAR_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
