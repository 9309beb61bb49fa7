/*
 * Exposes one row of a BinaryDataSet as read-only typed properties, one fixed column index per
 * property, read again on each access. The record keeps only the data set reference and the row
 * index, so it holds no copy of the values.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DINING_TABLE_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DiningTableClassID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// MinimumCovers and MaximumCovers are read independently, and nothing here checks that the
        /// minimum does not exceed the maximum.
        /// </summary>
        public short MinimumCovers
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        public short MaximumCovers
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }

        public string DefaultImageName
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        public string DefaultColor
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        /// <summary>
        /// Returned as the stored string; nothing here splits it into separate flags.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }

        /// <summary>
        /// Columns 9 and 10 are not read by this class, so this property jumps to column 11.
        /// </summary>
        public string DefaultFgndColor
        {
            get { return m_bds.GetString(m_row, 11); }
        }

        public int DiningTableStatusDefSetNum
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        public DINING_TABLE_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
