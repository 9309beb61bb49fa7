/*
 * Reads one BinaryDataSet row through typed getters, each passing the stored row and a fixed
 * ordinal to the dataset whenever it runs.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REQUIRED_CONDIMENT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REQUIRED_CONDIMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int ReqdCndmntID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int MenuItemClassID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// Ordinals jump from 2 to 5, so columns 3 and 4 are not exposed.
        /// </summary>
        public int SluIndex
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        /// <summary>
        /// Two thresholds, each paired with a level, sit at ordinals 6 to 9 as 16-bit values; this
        /// class returns them as stored.
        /// </summary>
        public short Threshold1
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }
        public short Threshold1Level
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }
        public short Threshold2
        {
            get { return m_bds.GetInt16(m_row, 8); }
        }
        public short Threshold2Level
        {
            get { return m_bds.GetInt16(m_row, 9); }
        }
        public bool Passthrough
        {
            // Passthrough at ordinal 10 is the only Boolean column in this class.
            get { return m_bds.GetBoolean(m_row, 10); }
        }
        public short MinimumValue
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }
        public short MaximumValue
        {
            get { return m_bds.GetInt16(m_row, 12); }
        }
    }
}
