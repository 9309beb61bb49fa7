/*
 * A typed, read-only accessor for one COMBO_GROUP row of a BinaryDataSet, with seven properties at
 * positions 0 to 6. Each value is read from the data set on access.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_GROUP
    {
        public int ComboGroupID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        /// <summary>
        /// SluIndex and HhtSluIndex are two separate 32-bit columns, at positions 5 and 6, returned
        /// as stored.
        /// </summary>
        public int SluIndex
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int HhtSluIndex
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// No check of bds or row happens here.
        /// </summary>
        public COMBO_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
