/*
 * Exposes one row of a BinaryDataSet as typed properties covering columns 0 to 15 in order, each
 * read from the data set with the stored row index when accessed. Column widths differ, so
 * GetByte, GetInt16, GetInt32 and GetInt64 are all used. A property's declared type and its getter
 * must change together.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DTO_ORDER_METHOD_SETTING
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long OrderMethodSettingID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int DTOParamID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public int OrderMethod
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// FutureOrderMinDays and FutureOrderMaxDays are read separately, and nothing here checks
        /// that the minimum is not above the maximum.
        /// </summary>
        public short FutureOrderMinDays
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }

        public short FutureOrderMaxDays
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }

        public int OrderConfirmationType
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        /// <summary>
        /// Both alert times are single bytes from GetByte, so they can only hold values from 0 to
        /// 255.
        /// </summary>
        public byte UnpickedOrderAlertTime
        {
            get { return m_bds.GetByte(m_row, 9); }
        }

        public short DeviceIndex
        {
            get { return m_bds.GetInt16(m_row, 10); }
        }

        public byte UnassignedAlertTime
        {
            get { return m_bds.GetByte(m_row, 11); }
        }

        public short DefaultDeliveryQuoteTime
        {
            get { return m_bds.GetInt16(m_row, 12); }
        }

        public int ServiceChargeObjNum
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }

        /// <summary>
        /// ObjectNumber sits at column 14 here, not at column 2 as in several other records in this
        /// namespace.
        /// </summary>
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        public int ConfirmOrderTenderObjNum
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }

        public DTO_ORDER_METHOD_SETTING(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
