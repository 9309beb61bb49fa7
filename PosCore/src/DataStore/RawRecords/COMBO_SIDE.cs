/*
 * Exposes one COMBO_SIDE row of a BinaryDataSet as six properties at positions 0 to 5, read from
 * the data set at each access.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_SIDE
    {
        public int ComboSideID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// ComboID is 32-bit, matching COMBO.ComboID.
        /// </summary>
        public int ComboID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// SideNumber and SideCount are 16-bit values from GetInt16, so they range from -32768 to
        /// 32767. They are not checked here.
        /// </summary>
        public short SideNumber
        {
            get { return m_bds.GetInt16(m_row, 3); }
        }
        public int ComboGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public short SideCount
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO_SIDE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
