/*
 * Wraps one COMPONENT row of a BinaryDataSet as eight typed properties, each read by position
 * whenever accessed. Positions 7 and 8 have no property, so DisplayName reads position 9.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMPONENT
    {
        public long ComponentID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// ObjectNumber is 64-bit here, read with GetInt64, while most record classes in this set
        /// read it as a 32-bit int.
        /// </summary>
        public long ObjectNumber
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int PrepTime
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        public int PrintClassObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        /// <summary>
        /// DisplayName is a 64-bit number, not a string.
        /// </summary>
        public long DisplayName
        {
            get { return m_bds.GetInt64(m_row, 9); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMPONENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
