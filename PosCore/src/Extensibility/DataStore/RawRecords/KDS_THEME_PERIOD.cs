/*
 * Presents one row of a BinaryDataSet as a KDS theme period, reading columns 0 to 5 by fixed
 * ordinal on every property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class KDS_THEME_PERIOD
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 KdsThemePeriodID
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
        /// Returned as a raw Int64 column value. It is not resolved to any other record here.
        /// </summary>
        public Int64 EffectivityID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        /// <summary>
        /// Int64, the same width as KDS_THEME.KdsThemeID at column 0, so the two can be compared
        /// directly.
        /// </summary>
        public Int64 KdsThemeID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        /// <summary>
        /// Stores the dataset and row without validation.
        /// </summary>
        public KDS_THEME_PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
