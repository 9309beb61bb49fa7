/*
 * Presents one row of a BinaryDataSet as a macro header, reading columns 0 to 4 by fixed ordinal
 * on each property access without caching.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class MACRO
    {
        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// Int32, the same width as MACRO_STEP.MacroID, so the two values compare directly.
        /// </summary>
        public int MacroID
        {
            get { return m_bds.GetInt32(m_row, 0); }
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
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        /// <summary>
        /// No column is read until a property is accessed.
        /// </summary>
        public MACRO(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
