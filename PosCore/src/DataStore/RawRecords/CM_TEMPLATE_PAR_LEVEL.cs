/*
 * Exposes one CM_TEMPLATE_PAR_LEVEL row of a BinaryDataSet as five properties at positions 0 to 4,
 * read on demand. No TableName or Column constants are declared.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_TEMPLATE_PAR_LEVEL
    {
        public long CmTemplatePARLevelID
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
        public long CmReceptacleTemplateID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// CmParLevelObjNum is a 32-bit value, the type of CM_PAR_LEVEL.ObjectNumber, not the
        /// 64-bit CmParLevelID.
        /// </summary>
        public int CmParLevelObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_TEMPLATE_PAR_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
