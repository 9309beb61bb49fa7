/*
 * Presents one row of a BinaryDataSet as a KDS linked order device record, reading four columns by
 * fixed ordinal on each property access without caching.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class KDS_LINKED_ORDER_DEVICES
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 KdsLinkedOrderDeviceId
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// Int64, the same width as KDS_ORDER_DEVICE_PARAMETERS.KdsOrderDeviceParamsID at column 0
        /// of that record.
        /// </summary>
        public Int64 KdsOrderDeviceParamsID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        /// <summary>
        /// Unlike the three Int64 columns before it, this column is read as Int32.
        /// </summary>
        public int OrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public KDS_LINKED_ORDER_DEVICES(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
