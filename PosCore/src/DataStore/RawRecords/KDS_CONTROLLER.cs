/*
 * Wraps one BinaryDataSet row and exposes its columns as typed properties. Each getter re-reads
 * the data set at the stored row and a fixed column index. Columns 23 and 24 are not mapped, and
 * the index resumes at 25 with ObjectNumber. Color, file name and count values are returned as
 * stored, with no conversion or validation in this class.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_CONTROLLER
    {
        public Int64  KdsControllerID          { get { return m_bds.GetInt64(m_row, 0); } }
        public Int64  HierStrucID              { get { return m_bds.GetInt64(m_row, 1); } }
        public Int64  DeviceID                 { get { return m_bds.GetInt64(m_row, 2); } }
        public string OptionBits               { get { return m_bds.GetString(m_row, 3); } }
        public int    PrepSuborderWait         { get { return m_bds.GetInt32(m_row, 4); } }
        /// <summary>
        /// Both count types are read as Int16 from columns 5 and 6, and returned uninterpreted.
        /// </summary>
        public Int16  ProductionCountIncType   { get { return m_bds.GetInt16(m_row, 5); } }
        public Int16  ProductionCountDecType   { get { return m_bds.GetInt16(m_row, 6); } }
        public Int16  ExpoRecallAction         { get { return m_bds.GetInt16(m_row, 7); } }
        public int    NumberOfZones            { get { return m_bds.GetInt32(m_row, 8); } }
        public int    MaxItemsPerZone          { get { return m_bds.GetInt32(m_row, 9); } }
        /// <summary>
        /// Three file name strings are read from columns 10 to 12. A separate trio,
        /// ExternalPostFile1 to 3, comes from columns 38 to 40.
        /// </summary>
        public string PostFileName1            { get { return m_bds.GetString(m_row, 10); } }
        public string PostFileName2            { get { return m_bds.GetString(m_row, 11); } }
        public string PostFileName3            { get { return m_bds.GetString(m_row, 12); } }
        /// <summary>
        /// Every color property is returned as a raw int. This class does not convert it to any
        /// color structure.
        /// </summary>
        public int    ItemStatusFiredColor     { get { return m_bds.GetInt32(m_row, 13); } }
        public int    ItemStatusBumpedColor    { get { return m_bds.GetInt32(m_row, 14); } }
        public int    ItemStatusSentColor      { get { return m_bds.GetInt32(m_row, 15); } }
        public int    LayoutAlert1Color        { get { return m_bds.GetInt32(m_row, 16); } }
        public int    LayoutAlert2Color        { get { return m_bds.GetInt32(m_row, 17); } }
        public int    LayoutBackgroundColor    { get { return m_bds.GetInt32(m_row, 18); } }
        public int    LayoutOrderSelectionColor{ get { return m_bds.GetInt32(m_row, 19); } }
        public int    LayoutOrderBackgroundColor{get { return m_bds.GetInt32(m_row, 20); } }
        public int    LayoutVoidItemColor      { get { return m_bds.GetInt32(m_row, 21); } }
        public int    LayoutCourse1ItemColor   { get { return m_bds.GetInt32(m_row, 22); } }
        /// <summary>
        /// Jumps from column 22 to 25, leaving columns 23 and 24 unmapped.
        /// </summary>
        public int    ObjectNumber             { get { return m_bds.GetInt32(m_row, 25); } }
        public Int64  NameID                   { get { return m_bds.GetInt64(m_row, 26);  } }
        public int    DbUpdateFrequency        { get { return m_bds.GetInt32(m_row, 27);  } }
        public int    ServiceID                { get { return m_bds.GetInt32(m_row, 28);  } }
        /// <summary>
        /// Reads column 29. It is declared apart from the other item status colors at columns 13 to
        /// 15.
        /// </summary>
        public int    ItemStatusStartedColor   { get { return m_bds.GetInt32(m_row, 29);  } }
        public int    ItemSelectColor          { get { return m_bds.GetInt32(m_row, 30); } }
        public int    ItemMarkColor            { get { return m_bds.GetInt32(m_row, 31); } }
        public int    ItemRecallColor          { get { return m_bds.GetInt32(m_row, 32); } }
        public int    ItemRecallableColor      { get { return m_bds.GetInt32(m_row, 33); } }
        /// <summary>
        /// Read as 64-bit from columns 34 and 35, matching the auto-bump getters in the client and
        /// bumpbar style records.
        /// </summary>
        public long   AutoBumpTime             { get { return m_bds.GetInt64(m_row, 34); } }
        public long   AutoBumpCheckCount       { get { return m_bds.GetInt64(m_row, 35); } }
        public int    BackupServiceID          { get { return m_bds.GetInt32(m_row, 36);  } }
        /// <summary>
        /// The only boolean here, read through GetBoolean from column 37.
        /// </summary>
        public bool   BackupIsActive           { get { return m_bds.GetBoolean(m_row, 37);  } }
        public string ExternalPostFile1        { get { return m_bds.GetString(m_row, 38); } }
        public string ExternalPostFile2        { get { return m_bds.GetString(m_row, 39); } }
        public string ExternalPostFile3        { get { return m_bds.GetString(m_row, 40); } }
        /// <summary>
        /// Column 41 is the last column read, returned as a string without format checks.
        /// </summary>
        public string LangISOCode              { get { return m_bds.GetString(m_row, 41); } }

        /// <summary>
        /// Stores the data set and row index. Reads happen lazily through the properties.
        /// </summary>
        public KDS_CONTROLLER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
