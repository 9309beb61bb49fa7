/*
 * Reads one BinaryDataSet row with many columns, exposed as typed properties. Each getter passes
 * the stored row and a fixed column index to the data set's typed reader, so every access re-reads
 * the data set. Columns 23 and 24 are not mapped. Declaration order does not follow column order
 * everywhere, because only the index inside each getter decides which column a property reads.
 * Values come back exactly as stored, so enumerations, font sizes and string lists are not
 * interpreted here.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_CLIENT
    {
        public long   KdsClientID             { get { return m_bds.GetInt64( m_row,  0); } }
        public long   HierStrucID             { get { return m_bds.GetInt64( m_row,  1); } }
        public long   DeviceID                { get { return m_bds.GetInt64( m_row,  2); } }
        public long   KdsControllerID         { get { return m_bds.GetInt64( m_row,  3); } }
        /// <summary>
        /// Read as 64-bit, like the other ID columns 0 through 3 above it.
        /// </summary>
        public long   KdsLayoutStyleID         { get { return m_bds.GetInt64( m_row,  4); } }
        public int     LangID                  { get { return m_bds.GetInt32(  m_row,  5); } }
        public int     PlatformType            { get { return m_bds.GetInt32(  m_row,  6); } }
        public int     LicenseSeqNumber        { get { return m_bds.GetInt32(  m_row,  7); } }
        public string  OptionBits              { get { return m_bds.GetString( m_row,  8); } }
        public int     SelectionTimeOut        { get { return m_bds.GetInt32(  m_row,  9); } }
        public int     DisplayType             { get { return m_bds.GetInt32(  m_row, 10); } }
        public int     NumberOfChitColumns     { get { return m_bds.GetInt32(  m_row, 11); } }
        public int     NumberOfTableColumns    { get { return m_bds.GetInt32(  m_row, 12); } }
        public int     NumberOfRows            { get { return m_bds.GetInt32(  m_row, 13); } }
        public int     NumberOfPanels          { get { return m_bds.GetInt32(  m_row, 14); } }
        public int     ToolbarPositionType     { get { return m_bds.GetInt32(  m_row, 15); } }
        /// <summary>
        /// These Int16 properties must stay on GetInt16, and the neighbouring int properties on
        /// GetInt32. The getter type has to match the column's stored type.
        /// </summary>
        public Int16   PanelLayoutType         { get { return m_bds.GetInt16(  m_row, 16); } }
        public int     SOSTableDetailTimeOut   { get { return m_bds.GetInt32(  m_row, 17); } }
        public Int16   ProdItemLocationType    { get { return m_bds.GetInt16(  m_row, 18); } }
        public int     ProdItemColumns         { get { return m_bds.GetInt32(  m_row, 19); } }
        public Int16   SerpentineModeType      { get { return m_bds.GetInt16(  m_row, 20); } }
        public int     OrderTypeFontSize       { get { return m_bds.GetInt32(  m_row, 21); } }
        public int     MenuItemFontSize        { get { return m_bds.GetInt32(  m_row, 22); } }
        /// <summary>
        /// HostAddress reads column 25 after a jump from column 22, skipping 23 and 24.
        /// </summary>
        public string  HostAddress             { get { return m_bds.GetString( m_row, 25); } }
        public int     ObjectNumber            { get { return m_bds.GetInt32(  m_row, 26); } }
        public long    NameID                  { get { return m_bds.GetInt64(  m_row, 27); } }
        public int     KdsToolbarStyleObjNum   { get { return m_bds.GetInt32(  m_row, 28); } }
        public int     KdsBumpbarStyleObjNum   { get { return m_bds.GetInt32(  m_row, 29); } }
        public Int16   CardID                  { get { return m_bds.GetInt16(  m_row, 30); } }
        public Int16   VideoID                 { get { return m_bds.GetInt16( m_row, 31 ); } }
        public int     SosZoneFontSize         { get { return m_bds.GetInt32(  m_row, 32); } }
        public int     SortMethod              { get { return m_bds.GetInt32(  m_row, 33); } }
        /// <summary>
        /// The minimum and maximum are read from separate columns, 34 and 35. This class does not
        /// check that min is at most max.
        /// </summary>
        public int     MinTableState           { get { return m_bds.GetInt32(  m_row, 34); } }
        public int     MaxTableState           { get { return m_bds.GetInt32(  m_row, 35); } }
        /// <summary>
        /// Six type/width pairs sit in columns 36 to 47. Pair n has its type at column 34 + 2n and
        /// its width at 35 + 2n. For pair 4, that is type at 42 and width at 43, which matches the
        /// getters.
        /// </summary>
        public int     RecallListCol1Type      { get { return m_bds.GetInt32(  m_row, 36); } }
        public int     RecallListCol1Width     { get { return m_bds.GetInt32(  m_row, 37); } }
        public int     RecallListCol2Type      { get { return m_bds.GetInt32(  m_row, 38); } }
        public int     RecallListCol2Width     { get { return m_bds.GetInt32(  m_row, 39); } }
        public int     RecallListCol3Type      { get { return m_bds.GetInt32(  m_row, 40); } }
        public int     RecallListCol3Width     { get { return m_bds.GetInt32(  m_row, 41); } }
        public int     RecallListCol4Type      { get { return m_bds.GetInt32(  m_row, 42); } }
        public int     RecallListCol4Width     { get { return m_bds.GetInt32(  m_row, 43); } }
        public int     RecallListCol5Type      { get { return m_bds.GetInt32(  m_row, 44); } }
        public int     RecallListCol5Width     { get { return m_bds.GetInt32(  m_row, 45); } }
        public int     RecallListCol6Type      { get { return m_bds.GetInt32(  m_row, 46); } }
        public int     RecallListCol6Width     { get { return m_bds.GetInt32(  m_row, 47); } }
        public int     OrientationType         { get { return m_bds.GetInt32(  m_row, 48); } }
        /// <summary>
        /// Auto-bump values are read as 64-bit from columns 49 and 50.
        /// </summary>
        public long AutoBumpTime               { get { return m_bds.GetInt64( m_row, 49 ); } }
        public long AutoBumpCheckCount         { get { return m_bds.GetInt64( m_row, 50 ); } }
        /// <summary>
        /// Declared before TableDetailToolbar but reads column 52, while TableDetailToolbar reads
        /// 51. Only the index in the getter matters.
        /// </summary>
        public long SecRecAuthKeyId            { get { return m_bds.GetInt64( m_row, 52 ); } }
        public int TableDetailToolbar          { get { return m_bds.GetInt32( m_row, 51 ); } }
        public int ComboItemFontSize           { get { return m_bds.GetInt32( m_row, 53 ); } }
        /// <summary>
        /// Width, height and the two offsets are read as plain ints from columns 54 to 57, with no
        /// unit conversion.
        /// </summary>
        public int    KdsWidth                 { get { return m_bds.GetInt32( m_row, 54 ); } }
        public int KdsHeight                   { get { return m_bds.GetInt32( m_row, 55 ); } }
        public int KdsFromTop                  { get { return m_bds.GetInt32( m_row, 56 ); } }
        public int KdsFromLeft                 { get { return m_bds.GetInt32( m_row, 57 ); } }
        /// <summary>
        /// The three panel properties return raw strings from columns 58 to 60. Any splitting or
        /// parsing is left to the caller.
        /// </summary>
        public string PanelProportions         { get { return m_bds.GetString( m_row, 58 ); } }
        public string PanelChitColumns         { get { return m_bds.GetString( m_row, 59 ); } }
        public string PanelChitRows            { get { return m_bds.GetString( m_row, 60 ); } }
        /// <summary>
        /// Keeps the data set and row. Nothing is read or checked until a property is accessed.
        /// </summary>
        public KDS_CLIENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        /// <summary>
        /// Assigned only in the constructor, so every property of an instance reads the same row.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;
    }
}
