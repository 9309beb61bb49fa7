/*
 * Presents one row of a BinaryDataSet as locale separator settings, reading columns 0 to 5 by
 * fixed ordinal on each property access without caching.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class LOCALE_INFORMATION
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int LocaleInfoID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// NameID comes before ObjectNumber in this record's column order, the reverse of records
        /// such as MACRO. The ordinals here must not be copied between records.
        /// </summary>
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        /// <summary>
        /// Both separators are returned as strings with no length check.
        /// </summary>
        public string DecimalSeparator
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        public string ThousandsSeparator
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// Stores the dataset and row only.
        /// </summary>
        public LOCALE_INFORMATION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
