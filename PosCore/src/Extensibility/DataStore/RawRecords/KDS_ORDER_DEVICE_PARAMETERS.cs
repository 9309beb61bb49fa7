/*
 * Presents one row of a BinaryDataSet as KDS order device parameter fields. Each property reads
 * one column by fixed ordinal, using an accessor whose width matches that column. Values are
 * fetched on every access and nothing is cached or converted beyond the accessor's own typing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class KDS_ORDER_DEVICE_PARAMETERS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 KdsOrderDeviceParamsID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// Returned as the stored string, with no parsing in this class.
        /// </summary>
        public string KdsOrderDeviceOptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
        public int SendToPanel
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int BeepOnNewOrder
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public int Course1FirstAlertTimeout
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int Course1SecondAlertTimeout
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int OtherCourse1stAlertTimeout
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        public int OtherCourse2ndAlertTimeout
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        /// <summary>
        /// The runner chit printer IDs are read as Int64, while PrimaryPrinterID and
        /// BackupPrinterID are read as Int32. Each accessor must match its own column's width.
        /// </summary>
        public Int64 PrimaryRunnerChitPrinterID
        {
            get { return m_bds.GetInt64(m_row, 9); }
        }
        public Int64 BackupRunnerChitPrinterID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }
        /// <summary>
        /// Ordinals skip from 10 to 13, and no property reads columns 11 or 12. New properties must
        /// use the dataset's actual column index.
        /// </summary>
        public int PrimaryPrinterID
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }
        public int BackupPrinterID
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        /// <summary>
        /// The three sort rule columns are read with GetInt16, so values are limited to the Int16
        /// range.
        /// </summary>
        public Int16 AddSortRule
        {
            get { return m_bds.GetInt16(m_row, 15); }
        }
        public Int16 ModifySortRule
        {
            get { return m_bds.GetInt16(m_row, 16); }
        }
        public Int16 VoidSortRule
        {
            get { return m_bds.GetInt16(m_row, 17); }
        }
        /// <summary>
        /// The three highlight object numbers are plain Int32 columns. This class does not resolve
        /// them to any other record.
        /// </summary>
        public int AddHighlightObjNum
        {
            get { return m_bds.GetInt32(m_row, 18); }
        }
        public int ModifyHighlightObjNum
        {
            get { return m_bds.GetInt32(m_row, 19); }
        }
        public int VoidHighlightObjNum
        {
            get { return m_bds.GetInt32(m_row, 20); }
        }
        public int NewOrderTimeout
        {
            get { return m_bds.GetInt32(m_row, 21); }
        }
        public int BeepOnPrioritizeOrder
        {
            get { return m_bds.GetInt32(m_row, 22); }
        }
        public int BeepOnVIPOrder
        {
            get { return m_bds.GetInt32(m_row, 23); }
        }
        public int BeepOnRushOrder
        {
            get { return m_bds.GetInt32(m_row, 24); }
        }
        /// <summary>
        /// Column 25 is the highest ordinal this view reads.
        /// </summary>
        public int OrderAppearanceDelay
        {
            get { return m_bds.GetInt32(m_row, 25); }
        }

        /// <summary>
        /// Stores references only, with no validation.
        /// </summary>
        public KDS_ORDER_DEVICE_PARAMETERS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
