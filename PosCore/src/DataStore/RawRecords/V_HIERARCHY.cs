/*
 * Reads one row of a hierarchy view from a BinaryDataSet. The row gives the node's HierStrucID,
 * three parent IDs, property and revenue-center identifiers, an object number, a NameID and a
 * HierName string. Every getter fetches its column by V_Hierarchy index at call time and does no
 * walking of the hierarchy itself.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class V_HIERARCHY
    {
        BinaryDataSet m_bds;
        int m_row;

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.HierStrucID); }
        }
        /// <summary>
        /// Parent1, Parent2 and Parent3 are separate 64-bit columns, the same width as HierStrucID.
        /// Any relation between them is not checked here.
        /// </summary>
        public long Parent1
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.Parent1); }
        }
        public long Parent2
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.Parent2); }
        }
        public long Parent3
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.Parent3); }
        }

        /// <summary>
        /// PropHierStrucID is 64-bit while PropertyID is 32-bit, so the two identify the property
        /// in different types.
        /// </summary>
        public long PropHierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.PropHierStrucID); }
        }
        public int PropertyID
        {
            get { return m_bds.GetInt32(m_row, (int)V_Hierarchy.PropertyID); }
        }

        public int RevCtrID
        {
            get { return m_bds.GetInt32(m_row, (int)V_Hierarchy.RevCtrID); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)V_Hierarchy.ObjectNumber); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, (int)V_Hierarchy.NameID); }
        }
        /// <summary>
        /// HierName is already a string column, unlike NameID, which is returned as a number.
        /// </summary>
        public string HierName
        {
            get { return m_bds.GetString(m_row, (int)V_Hierarchy.HierName); }
        }

        public V_HIERARCHY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
