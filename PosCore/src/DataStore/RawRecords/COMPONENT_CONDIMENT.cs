/*
 * Gives read-only access to one COMPONENT_CONDIMENT row of a BinaryDataSet through six properties
 * at positions 0 to 5, fetched on demand.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMPONENT_CONDIMENT
    {
        public long ComponentCondimentID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// ComponentObjNum is 64-bit, the same type as COMPONENT.ObjectNumber.
        /// </summary>
        public long ComponentObjNum
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int MenuItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        /// <summary>
        /// MenuItemDefSeqNum and MenuItemDefID are separate columns, at positions 4 and 5, returned
        /// unchanged.
        /// </summary>
        public int MenuItemDefSeqNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public long MenuItemDefID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMPONENT_CONDIMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
