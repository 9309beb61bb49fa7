/*
 * Presents one row of a BinaryDataSet as a KDS theme, reading columns 0 to 4 by fixed ordinal on
 * each property access and keeping no copy of the values.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class KDS_THEME
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 KdsThemeID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// Returned as a string exactly as stored. Any bit or mask interpretation is left to
        /// callers.
        /// </summary>
        public string RvcGroupMask
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        /// <summary>
        /// No column is read during construction.
        /// </summary>
        public KDS_THEME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
