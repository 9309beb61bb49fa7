/*
 * Exposes one BinaryDataSet row as typed properties that read the dataset on every access, using
 * the row index given to the constructor.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CASHIER
    {
        /// <summary>
        /// After TrkGrpID at 4 the ordinals jump to 8, so ShiftNumber reads column 8 and columns 5
        /// to 7 are not read.
        /// </summary>
        private enum Columns
        {
            CashierID = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            NameID = 3,
            TrkGrpID = 4,
            ShiftNumber = 8
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int CashierID { get { return m_bds.GetInt32(m_row, (int)Columns.CashierID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        /// <summary>
        /// NameID is read as Int64, while the remaining ID and number columns are read as 32-bit
        /// ints.
        /// </summary>
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }
        public int TrkGrpID { get { return m_bds.GetInt32(m_row, (int)Columns.TrkGrpID); } }
        public int ShiftNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ShiftNumber); } }

        public CASHIER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
