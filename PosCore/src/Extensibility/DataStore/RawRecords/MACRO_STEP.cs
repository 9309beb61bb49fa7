/*
 * Presents one row of a BinaryDataSet as a single macro step, reading each column by fixed ordinal
 * on every property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class MACRO_STEP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int MacroStepID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int MacroID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// Returned as stored. Sorting steps by this number is left to callers.
        /// </summary>
        public int StepNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int KeyType
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public int KeyNumber
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        /// <summary>
        /// Ordinals jump from 5 to 8, and no property reads columns 6 or 7. New properties must use
        /// the dataset's actual column positions.
        /// </summary>
        public int MainLevelIndex
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int SubLevelIndex
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        /// <summary>
        /// Stores references without validation.
        /// </summary>
        public MACRO_STEP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
