/*
 * Wraps one CM_VENDOR row of a BinaryDataSet in seven typed properties, columns 0 to 6. Each value
 * is read from the data set at access time.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_VENDOR
    {
        public long CmVendorID
        {
            get { return m_bds.GetInt64(m_row, 0); }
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
        public int CmAccObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        /// <summary>
        /// ReferenceCode and OptionBits are the two string columns, at positions 6 and 4. Both are
        /// returned exactly as GetString yields them.
        /// </summary>
        public string ReferenceCode
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// Keeps the data set and the row index without checking either.
        /// </summary>
        public CM_VENDOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
