/*
 * Wraps a single row of a BinaryDataSet and turns columns 0 through 9 into typed read-only
 * properties. Every getter passes the stored row index and its own column number, so reads reflect
 * the data set at the moment of access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DINING_TABLE_STATUS_DEF
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DiningTableStatusDefID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        /// <summary>
        /// Read as a plain int; nothing here looks up or checks the matching
        /// DINING_TABLE_STATUS_DEF_SET row.
        /// </summary>
        public int DiningTableStatusDefSetID
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public int StatusDefIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }

        public string ObjectKey
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        public string OverrideImageName
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        public string OverrideColor
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }

        public string OverrideFgndColor
        {
            get { return m_bds.GetString(m_row, 9); }
        }

        /// <summary>
        /// Stores the data set and row without checking either; no column is read until a property
        /// is used.
        /// </summary>
        public DINING_TABLE_STATUS_DEF(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
