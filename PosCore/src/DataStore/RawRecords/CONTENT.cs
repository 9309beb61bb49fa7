/*
 * Exposes five columns of one CONTENT row from a BinaryDataSet, each read by position when
 * accessed. Positions 2 and 3 have no property, so after Name at 1 the getters read 4, 5 and 6.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CONTENT
    {
        public long ContentID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        /// <summary>
        /// Name is a string column here, where records such as CM_ITEM expose a 64-bit NameID
        /// instead.
        /// </summary>
        public string Name
        {
            get { return m_bds.GetString(m_row, 1); }
        }
        public long ContentDataID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        public long DescriptionID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CONTENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
