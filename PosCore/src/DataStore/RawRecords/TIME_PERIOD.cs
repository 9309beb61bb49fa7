/*
 * Wraps one time period row: its ID, HierStrucID, ObjectNumber, a PeriodID, a NoOverhead flag and
 * a TrkGrpID. Each is read from the BinaryDataSet by its Time_Period column index whenever its
 * property is accessed.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TIME_PERIOD
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TimePeriodID
        {
            get { return m_bds.GetInt32(m_row, (int)Time_Period.TimePeriodID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Time_Period.HierStrucID); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Time_Period.ObjectNumber); }
        }

        public int PeriodID
        {
            get { return m_bds.GetInt32(m_row, (int)Time_Period.PeriodID); }
        }

        /// <summary>
        /// NoOverhead is read through the boolean accessor. All other columns here except
        /// HierStrucID are 32-bit integers.
        /// </summary>
        public bool NoOverhead
        {
            get { return m_bds.GetBoolean(m_row, (int)Time_Period.NoOverhead); }
        }

        public int TrkGrpID
        {
            get { return m_bds.GetInt32(m_row, (int)Time_Period.TrkGrpID); }
        }

        public TIME_PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
