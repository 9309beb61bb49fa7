/*
 * Presents one row of a BinaryDataSet as a language text entry, reading columns 0 to 8 by fixed
 * ordinal with typed accessors on every property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class LANGUAGE_INFORMATION_TEXT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int32 LanguageInformationTextID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public Int32 LangID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public string TextType
        {
            get { return m_bds.GetString(m_row, 3); }
        }
        /// <summary>
        /// The file content comes back as a byte array from GetBytes. This class does no decoding
        /// or conversion to text.
        /// </summary>
        public byte[] TextFile
        {
            get { return m_bds.GetBytes(m_row, 4); }
        }
        public string Description
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        /// <summary>
        /// Read with GetBoolean, the only boolean column in this record.
        /// </summary>
        public bool IsTranslation
        {
            get { return m_bds.GetBoolean(m_row, 6); }
        }
        public Int32 Version
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        /// <summary>
        /// Converted to DateTime by the dataset accessor, not here.
        /// </summary>
        public DateTime LastUpdatedDateTime
        {
            get { return m_bds.GetDateTime(m_row, 8); }
        }

        /// <summary>
        /// Stores references only; no column is read here.
        /// </summary>
        public LANGUAGE_INFORMATION_TEXT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
