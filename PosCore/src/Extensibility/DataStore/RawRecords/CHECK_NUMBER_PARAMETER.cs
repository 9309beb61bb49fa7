/*
 * Exposes one BinaryDataSet row as five typed properties. Each is read from the dataset at access
 * time, using the row index and an ordinal from Columns.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHECK_NUMBER_PARAMETER
    {
        /// <summary>
        /// The ordinals run 0 to 4 with no gaps.
        /// </summary>
        private enum Columns
        {
            ChkNumParamID = 0,
            HierStrucID = 1,
            MinCheck = 2,
            MaxCheck = 3,
            NextCheck = 4
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int ChkNumParamID { get { return m_bds.GetInt32(m_row, (int)Columns.ChkNumParamID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        /// <summary>
        /// MinCheck, MaxCheck and NextCheck are returned exactly as stored. This class neither
        /// checks that NextCheck lies between MinCheck and MaxCheck nor advances NextCheck, since
        /// every property is read-only.
        /// </summary>
        public int MinCheck { get { return m_bds.GetInt32(m_row, (int)Columns.MinCheck); } }
        public int MaxCheck { get { return m_bds.GetInt32(m_row, (int)Columns.MaxCheck); } }
        public int NextCheck { get { return m_bds.GetInt32(m_row, (int)Columns.NextCheck); } }

        public CHECK_NUMBER_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
