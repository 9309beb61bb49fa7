/*
 * Presents one CM_RECEPTACLE row from a BinaryDataSet as nine typed properties bound to positions
 * 0 to 8. The wrapper reads through to the data set on each access and holds no copy. Two
 * instances over the same data set and row therefore return the same values.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_RECEPTACLE
    {
        public const string TableName = "CM_RECEPTACLE";

        internal static class Column
        {
            public const string CmReceptacleID = "CmReceptacleID";
        }

        public long CmReceptacleID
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
        /// <summary>
        /// CmReceptacleType and Location are single bytes read with GetByte, so they range from 0
        /// to 255. They are handed back without mapping to named values.
        /// </summary>
        public byte CmReceptacleType
        {
            get { return m_bds.GetByte(m_row, 4); }
        }
        public int CmReceptacleTemplateObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public byte Location
        {
            get { return m_bds.GetByte(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        /// <summary>
        /// StartAmount comes from GetDecimal, so it stays a decimal, not a floating-point value.
        /// </summary>
        public decimal StartAmount
        {
            get { return m_bds.GetDecimal(m_row, 8); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_RECEPTACLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
