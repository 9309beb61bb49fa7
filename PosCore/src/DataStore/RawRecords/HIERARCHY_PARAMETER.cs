/*
 * Exposes one row of a BinaryDataSet as typed, read-only properties. The object keeps only the
 * data set reference and a row index. Every property getter calls the matching typed getter on the
 * data set with that row and a fixed column index, so nothing is cached and each read goes back to
 * the data set. The column index in each getter is what ties a property to its data. If the row's
 * column layout changes, the affected indices and getter types must change with it, or properties
 * silently read the wrong column.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class HIERARCHY_PARAMETER
    {
        /// <summary>
        /// Column indices are positional and zero-based. For a wrapper built with row 3,
        /// HierParamID calls GetInt32(3, 0) and TableCount calls GetInt32(3, 4).
        /// </summary>
        public int HierParamID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 2); } }
        public string HhtOptionBits { get { return m_bds.GetString(m_row, 3); } }
        public int TableCount { get { return m_bds.GetInt32(m_row, 4); } }
        public int TrkGrpID { get { return m_bds.GetInt32(m_row, 5); } }
        public int OrdTypeID { get { return m_bds.GetInt32(m_row, 6); } }
        public int LdsNluGrp { get { return m_bds.GetInt32(m_row, 7); } }
        public int ServingPeriodID { get { return m_bds.GetInt32(m_row, 8); } }
        public int EncryptionKeyID { get { return m_bds.GetInt32(m_row, 9); } }
        public Int64 AseqEmployeeID { get { return m_bds.GetInt64(m_row, 10); } }
        public Int16 AseqPcPrtIndex { get { return m_bds.GetInt16(m_row, 11); } }
        public String AseqUserName { get { return m_bds.GetString(m_row, 12); } }
        /// <summary>
        /// Returns whatever GetBytes yields for column 13, with no decoding or conversion in this
        /// class.
        /// </summary>
        public Byte[] AseqPassword { get { return m_bds.GetBytes(m_row, 13); } }
        public int MaxIdleTime { get { return m_bds.GetInt32(m_row, 14); } }
        /// <summary>
        /// Columns 15 and 16 have no property, so EncryptionKeySig jumps from MaxIdleTime's column
        /// 14 to column 17.
        /// </summary>
        public Byte[] EncryptionKeySig { get { return m_bds.GetBytes(m_row, 17); } }
        public int SIMServiceID { get { return m_bds.GetInt32(m_row, 18); } }
        public int OCServiceID { get { return m_bds.GetInt32(m_row, 19); } }
        public int DiscountCalcTimeLimit { get { return m_bds.GetInt32(m_row, 20); } }
        public int DiscountAutoSLUGraceLimit { get { return m_bds.GetInt32(m_row, 21); } }
        public int CheckDetailWatermarkID { get { return m_bds.GetInt32(m_row, 22); } }
        public String MyElmetorURL { get { return m_bds.GetString(m_row, 23); } }
        public Int16 DefaultTierScale { get { return m_bds.GetInt16(m_row, 24); } }
        public int NumBCEditsPerChk { get { return m_bds.GetInt32(m_row, 25); } }
        public int NumBCEditsPerDay { get { return m_bds.GetInt32(m_row, 26); } }
        /// <summary>
        /// Read as a single Byte, so the C# type limits the value to 0 through 255.
        /// </summary>
        public Byte NumChkRcptToPrnt { get { return m_bds.GetByte(m_row, 27); } }
        public Int64 DefaultMasterGroupID { get { return m_bds.GetInt64(m_row, 28); } }
        public int MainMenuLvlIndex { get { return m_bds.GetInt32(m_row, 29); } }
        public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 30); } }
        public int BarcodeNluIndex { get { return m_bds.GetInt32(m_row, 31); } }
        public int OrdTypeIndex { get { return m_bds.GetInt32(m_row, 32); } }
        public int DiningTableStatusDefSetNum { get { return m_bds.GetInt32(m_row, 33); } }
        /// <summary>
        /// The extra spacing below is layout only. Each getter still reads one column of m_row, and
        /// the indices continue without gaps from 34 to 53.
        /// </summary>
        public String MyLaborURL                 { get { return m_bds.GetString( m_row, 34); } }
        public String MyLaborUser                { get { return m_bds.GetString( m_row, 35); } }
        public String MyLaborPass                { get { return m_bds.GetString( m_row, 36); } }
        public int MyLaborUpdateInterval        { get { return m_bds.GetInt32(  m_row, 37); } }
        public int MyLaborPlaybackInterval      { get { return m_bds.GetInt32(  m_row, 38); } }
        /// <summary>
        /// These two thresholds are read as Int16, a range of -32768 to 32767, unlike the int
        /// columns around them.
        /// </summary>
        public Int16 InactiveOpenOrderThreshold { get { return m_bds.GetInt16( m_row, 39); } }
        public Int16 PurgeOrderThreshold        { get { return m_bds.GetInt16( m_row, 40); } }
        public string MyLaborURL_ext            { get { return m_bds.GetString( m_row, 41); } }
        public int DepositMenuItemObjNum          { get { return m_bds.GetInt32( m_row, 42);  } }
        public string EmailConfiguration        { get { return m_bds.GetString( m_row, 43); } }
        public string EngageURL                 { get { return m_bds.GetString( m_row, 44); } }
        public string EngageOrgCode                 { get { return m_bds.GetString( m_row, 45); } }
        public int PopupCondOrderPageObjNum       { get { return m_bds.GetInt32( m_row, 46);   } }
        public int PopupCondEditPageObjNum        { get { return m_bds.GetInt32( m_row, 47);   } }
        public Int64 IEMaxBadRecords             { get { return m_bds.GetInt64(m_row, 48); } }
        public Int64 IEDaysBeforePurge           { get { return m_bds.GetInt64(m_row, 49); } }
        public String IEDateFormatString         { get { return m_bds.GetString(m_row, 50); } }
        public String PropertyMyLaborURL { get { return m_bds.GetString(m_row, 51); } }
        /// <summary>
        /// Column 52 is read as raw bytes, while column 36 above is read as a string. The two are
        /// separate columns with separate getters.
        /// </summary>
        public byte [] MyLaborPasEnc             { get { return m_bds.GetBytes( m_row, 52); } }
        /// <summary>
        /// Column 53 is the highest index this record reads.
        /// </summary>
        public byte AutoServingPeriod { get { return m_bds.GetByte( m_row, 53 ); } }

        /// <summary>
        /// Stores the arguments without checking them. A null bds surfaces as a
        /// NullReferenceException on the first property read, not here.
        /// </summary>
        public HIERARCHY_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        /// <summary>
        /// Assigned only in the constructor, so a given instance always reads the same data set and
        /// row.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;
    }
}
