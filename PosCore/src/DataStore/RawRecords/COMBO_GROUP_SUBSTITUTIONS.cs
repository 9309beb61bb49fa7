/*
 * A read-only view of one COMBO_GROUP_SUBSTITUTIONS row of a BinaryDataSet, with four properties
 * at positions 0 to 3, each read on demand.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_GROUP_SUBSTITUTIONS
    {
        public long ComboGroupSubstitutionId
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        /// <summary>
        /// ComboGroup and AlternateComboGroup are 32-bit values, returned as stored.
        /// </summary>
        public int ComboGroup
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        public int AlternateComboGroup
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// HierStrucID comes last here, at position 3, whereas most of these record classes read it
        /// at position 1.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO_GROUP_SUBSTITUTIONS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
