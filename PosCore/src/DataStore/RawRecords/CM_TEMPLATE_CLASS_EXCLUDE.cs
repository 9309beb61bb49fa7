/*
 * A read-only view of one CM_TEMPLATE_CLASS_EXCLUDE row in a BinaryDataSet, columns 0 to 4, each
 * fetched by position when read. It declares neither TableName nor a Column class, so this type
 * does not supply the table name.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_TEMPLATE_CLASS_EXCLUDE
    {
        public long CmTemplateClassExclusionID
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
        /// <summary>
        /// CmReceptacleTemplateID is 64-bit, the same type as the key of CM_RECEPTACLE_TEMPLATE.
        /// </summary>
        public long CmReceptacleTemplateID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int CmItemObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_TEMPLATE_CLASS_EXCLUDE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
