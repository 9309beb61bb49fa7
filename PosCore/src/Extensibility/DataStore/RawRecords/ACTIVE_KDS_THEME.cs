/*
 * Presents one row of a BinaryDataSet as read-only typed properties. The constructor fixes which
 * dataset and row are meant, and each getter turns its Columns member into an ordinal and fetches
 * that cell only when it is read. Nothing is stored in the object but the dataset reference and
 * the row index.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ACTIVE_KDS_THEME
    {
        /// <summary>
        /// These values are column ordinals inside the row, not flags; for row 5, KdsThemePeriodID
        /// casts to 3 and so reads GetInt64(5, 3).
        /// </summary>
        private enum Columns
        {
            ActiveKdsThemeID = 0,
            HierStrucID = 1,
            KdsThemeID = 2,
            KdsThemePeriodID = 3,
            LastChangeTime = 4
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 ActiveKdsThemeID { get { return m_bds.GetInt64(m_row, (int)Columns.ActiveKdsThemeID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public Int64 KdsThemeID { get { return m_bds.GetInt64(m_row, (int)Columns.KdsThemeID); } }
        public Int64 KdsThemePeriodID { get { return m_bds.GetInt64(m_row, (int)Columns.KdsThemePeriodID); } }
        /// <summary>
        /// LastChangeTime is the only member read through GetDateTime; the other four go through
        /// GetInt64.
        /// </summary>
        public DateTime LastChangeTime { get { return m_bds.GetDateTime(m_row, (int)Columns.LastChangeTime); } }

        /// <summary>
        /// Neither argument is checked here. A null bds fails with a NullReferenceException on the
        /// first property read, not at construction.
        /// </summary>
        public ACTIVE_KDS_THEME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
