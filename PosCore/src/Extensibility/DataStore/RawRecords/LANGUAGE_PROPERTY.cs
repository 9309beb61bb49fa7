/*
 * Presents one row of a BinaryDataSet as a language property link, reading columns 0 to 4 by fixed
 * ordinal on every property access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class LANGUAGE_PROPERTY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int LangPropertyID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public int LangID
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        /// <summary>
        /// HierStrucID sits at ordinal 2 here, after LangID, not at ordinal 1 as in most sibling
        /// records. Copying a getter from another record would read the wrong column.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int LangIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public bool Is2ndPrintLang
        {
            get { return m_bds.GetBoolean(m_row, 4); }
        }

        /// <summary>
        /// No validation is done here.
        /// </summary>
        public LANGUAGE_PROPERTY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
