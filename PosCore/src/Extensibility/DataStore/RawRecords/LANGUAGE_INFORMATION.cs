/*
 * Presents one row of a BinaryDataSet as language settings, covering separator characters,
 * translation file names, display and printing settings, font identifiers and locale values. The
 * class keeps a reference to the shared dataset and a row index. Each property reads one column by
 * fixed ordinal with a typed accessor on every access, so values are never cached and always
 * reflect the current row content.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class LANGUAGE_INFORMATION
    {
        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// Int32, the same width as the LangID columns in LANGUAGE_INFORMATION_TEXT and
        /// LANGUAGE_PROPERTY.
        /// </summary>
        public Int32 LangID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        /// <summary>
        /// DotChar and CommaChar are returned as strings, not chars. Nothing here checks that the
        /// stored value is exactly one character.
        /// </summary>
        public string DotChar
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        public string CommaChar
        {
            get { return m_bds.GetString(m_row, 6); }
        }
        /// <summary>
        /// Returned as the stored string, with no parsing or validation of its content.
        /// </summary>
        public string Digits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        public string TrnFile
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        public string OpsDisplayCfg
        {
            get { return m_bds.GetString(m_row, 9); }
        }
        public string UserDisplayCfg
        {
            get { return m_bds.GetString(m_row, 10); }
        }
        public string PrintingFont
        {
            get { return m_bds.GetString(m_row, 11); }
        }
        /// <summary>
        /// FontSize, LineSpacing and LeftMargin are raw Int32 column values. No unit conversion
        /// happens in this class.
        /// </summary>
        public Int32 FontSize
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }
        public Int32 LineSpacing
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }
        public Int32 LeftMargin
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        public Int32 KeyboardLayout
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }
        public string LocaleString
        {
            get { return m_bds.GetString(m_row, 16); }
        }
        /// <summary>
        /// The four font ID columns are plain Int32 values and are not resolved to font records
        /// here.
        /// </summary>
        public Int32 ImpactFontID1
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }
        public Int32 ImpactFontID2
        {
            get { return m_bds.GetInt32(m_row, 18); }
        }
        public Int32 ThermalFontID1
        {
            get { return m_bds.GetInt32(m_row, 19); }
        }
        public Int32 ThermalFontID2
        {
            get { return m_bds.GetInt32(m_row, 20); }
        }
        public Int32 LocaleID
        {
            get { return m_bds.GetInt32(m_row, 21); }
        }
        public Int32 CompareFlags
        {
            get { return m_bds.GetInt32(m_row, 22); }
        }
        /// <summary>
        /// Ordinals jump from 22 to 25, and no property reads columns 23 or 24. New properties must
        /// use the dataset's real column index, not the next number in sequence.
        /// </summary>
        public string AltTrnFile
        {
            get { return m_bds.GetString(m_row, 25); }
        }
        public string WsReportsLogonName
        {
            get { return m_bds.GetString(m_row, 26); }
        }
        public string WsReportsPassword
        {
            get { return m_bds.GetString(m_row, 27); }
        }
        public string WsReportsLanguage
        {
            get { return m_bds.GetString(m_row, 28); }
        }
        public string LCDCustomerDisplayFont
        {
            // Column 29 is the highest ordinal this view reads.
            get { return m_bds.GetString(m_row, 29); }
        }

        /// <summary>
        /// Performs no validation. A null dataset causes a NullReferenceException on the first
        /// property read.
        /// </summary>
        public LANGUAGE_INFORMATION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
