/*
 * Presents one row of a BinaryDataSet as typed, read-only hierarchy parameter fields. The class
 * keeps only a reference to the shared dataset and a row index. Each property fetches its column
 * by a fixed ordinal, using the typed accessor for that column, every time it is read. Nothing is
 * cached, so two reads of the same property can differ if the dataset's row content changes in
 * between.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Acts as a lightweight view rather than a copy of the data. Building many instances over the
    /// same dataset costs only two field assignments each, and every value is fetched from the
    /// dataset when its property is read.
    /// </summary>
    internal class HIERARCHY_PARAMETER
    {
        /// <summary>
        /// This dataset may be shared with other record views. This class only reads from it.
        /// </summary>
        private BinaryDataSet m_bds;
        /// <summary>
        /// Row index passed unchanged to every accessor call. It is not range-checked here, so a
        /// bad index shows up only when a property is first read.
        /// </summary>
        private int m_row;

        /// <summary>
        /// Each getter pairs a column ordinal with a typed accessor, here GetInt32 for column 0.
        /// When adding or changing a property, both the ordinal and the accessor width must match
        /// the dataset's column layout.
        /// </summary>
        public int HierParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        /// <summary>
        /// Read as Int64, the same width as the HierStrucID key at column 0 of HIERARCHY_STRUCTURE.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
        public string HhtOptionBits
        {
            get { return m_bds.GetString(m_row, 3); }
        }
        public int TableCount
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public int TrkGrpID
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int OrdTypeID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int LdsNluGrp
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        public int ServingPeriodID
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int EncryptionKeyID
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        public Int64 AseqEmployeeID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }
        /// <summary>
        /// Read with GetInt16, so this column is narrower than the Int32 columns around it.
        /// Widening the property type would not change what the accessor returns.
        /// </summary>
        public Int16 AseqPcPrtIndex
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }
        public string AseqUserName
        {
            get { return m_bds.GetString(m_row, 12); }
        }
        /// <summary>
        /// Byte-array columns go through GetBytes and are returned exactly as the accessor supplies
        /// them, with no conversion in this class.
        /// </summary>
        public byte[] AseqPassword
        {
            get { return m_bds.GetBytes(m_row, 13); }
        }
        public int MaxIdleTime
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        /// <summary>
        /// Ordinals jump from 14 to 17 here, and no property reads columns 15 or 16. Ordinals
        /// therefore follow the dataset's column positions, not a running count of properties, so a
        /// new property must use the real column index.
        /// </summary>
        public byte[] EncryptionKeySig
        {
            get { return m_bds.GetBytes(m_row, 17); }
        }
        public int SIMServiceID
        {
            get { return m_bds.GetInt32(m_row, 18); }
        }
        public int OCServiceID
        {
            get { return m_bds.GetInt32(m_row, 19); }
        }
        public int DiscountCalcTimeLimit
        {
            get { return m_bds.GetInt32(m_row, 20); }
        }
        public int DiscountAutoSLUGraceLimit
        {
            get { return m_bds.GetInt32(m_row, 21); }
        }
        public int CheckDetailWatermarkID
        {
            get { return m_bds.GetInt32(m_row, 22); }
        }
        public string MyElmetorURL
        {
            get { return m_bds.GetString(m_row, 23); }
        }
        public Int16 DefaultTierScale
        {
            get { return m_bds.GetInt16(m_row, 24); }
        }
        public Int32 NumBCEditsPerChk
        {
            get { return m_bds.GetInt32(m_row, 25); }
        }
        public Int32 NumBCEditsPerDay
        {
            get { return m_bds.GetInt32(m_row, 26); }
        }
        /// <summary>
        /// Read with GetByte, so this column holds a single byte, with a range of 0 to 255.
        /// </summary>
        public Byte NumChkRcptToPrnt
        {
            get { return m_bds.GetByte(m_row, 27); }
        }
        public Int64 DefaultMasterGroupID
        {
            get { return m_bds.GetInt64(m_row, 28); }
        }
        public Int32 MainMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 29); }
        }
        public Int32 SubMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 30); }
        }
        public Int32 BarcodeNluIndex
        {
            get { return m_bds.GetInt32(m_row, 31); }
        }
        public Int32 OrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 32); }
        }
        public Int32 DiningTableStatusDefSetNum
        {
            get { return m_bds.GetInt32(m_row, 33); }
        }
        public string MyLaborURL
        {
            get { return m_bds.GetString(m_row, 34); }
        }
        public string MyLaborUser
        {
            get { return m_bds.GetString(m_row, 35); }
        }
        public string MyLaborPass
        {
            get { return m_bds.GetString(m_row, 36); }
        }
        public Int32 MyLaborUpdateInterval
        {
            get { return m_bds.GetInt32(m_row, 37); }
        }
        public Int32 MyLaborPlaybackInterval
        {
            get { return m_bds.GetInt32(m_row, 38); }
        }
        /// <summary>
        /// This property and PurgeOrderThreshold are declared as C# short. They use the same
        /// GetInt16 accessor as the properties declared Int16.
        /// </summary>
        public short InactiveOpenOrderThreshold
        {
            get { return m_bds.GetInt16(m_row, 39); }
        }
        public short PurgeOrderThreshold
        {
            get { return m_bds.GetInt16(m_row, 40); }
        }
        public string MyLaborURL_ext
        {
            get { return m_bds.GetString(m_row, 41); }
        }
        public Int32 DepositMenuItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 42); }
        }
        public string EmailConfiguration
        {
            get { return m_bds.GetString(m_row, 43); }
        }
        public string EngageURL
        {
            get { return m_bds.GetString(m_row, 44); }
        }
        public string EngageOrgCode
        {
            get { return m_bds.GetString(m_row, 45); }
        }
        public Int32 PopupCondOrderPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 46); }
        }
        public Int32 PopupCondEditPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 47); }
        }
        public Int64 IEMaxBadRecords
        {
            get { return m_bds.GetInt64(m_row, 48); }
        }
        public Int64 IEDaysBeforePurge
        {
            get { return m_bds.GetInt64(m_row, 49); }
        }
        public string IEDateFormatString
        {
            get { return m_bds.GetString(m_row, 50); }
        }
        public string PropertyMyLaborURL
        {
            get { return m_bds.GetString(m_row, 51); }
        }
        public byte[] MyLaborPasEnc
        {
            get { return m_bds.GetBytes(m_row, 52); }
        }
        public byte AutoServingPeriod
        {
            // Column 53 is the highest ordinal this view reads.
            get { return m_bds.GetByte(m_row, 53); }
        }

        /// <summary>
        /// Stores the arguments without validation. A null dataset is not rejected here; it causes
        /// a NullReferenceException on the first property read instead.
        /// </summary>
        public HIERARCHY_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
