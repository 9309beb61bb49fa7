/*
 * Exposes four columns of one CONDIMENT_SET row from a BinaryDataSet, read by position on every
 * access. Positions 1, 2 and 4 have no property, so the indices used are 0, 3, 5 and 6.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CONDIMENT_SET
    {
        public long CondimentSetID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public long HierStrucID
        {
            // HierStrucID is at position 5 here, not 1.
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CONDIMENT_SET(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
