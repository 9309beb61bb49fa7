/*
 * Reads one BinaryDataSet row, ordinals 0 to 6, through typed getters that each query the dataset
 * on access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PROPERTY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PROPERTY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PropertyID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public bool TestProperty
        {
            get { return m_bds.GetBoolean(m_row, 1); }
        }
        /// <summary>
        /// Returns the byte array from GetBytes; this getter does not convert it to a Guid.
        /// </summary>
        public byte[] PropertyGuid
        {
            get { return m_bds.GetBytes(m_row, 2); }
        }
        /// <summary>
        /// Only an integer index; this class does no time-zone lookup with it.
        /// </summary>
        public int TZIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public string PropertyComment
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        public int LocaleInfoID
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int SimphonyPlatform
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
    }
}
