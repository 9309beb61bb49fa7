/*
 * Exposes one BinaryDataSet row as typed read-only properties over columns 0 to 6, each fetched
 * from the set on access with the stored row.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PROPERTY
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PropertyID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Boolean TestProperty
        {
            get { return m_bds.GetBoolean(m_row, 1); }
        }

        /// <summary>
        /// Raw bytes from GetBytes, with no conversion to a Guid done here.
        /// </summary>
        public Byte[] PropertyGuid
        {
            get { return m_bds.GetBytes(m_row, 2); }
        }

        /// <summary>
        /// An index value as stored. No time-zone lookup happens in this class.
        /// </summary>
        public Int32 TZIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public String PropertyComment
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        public Int32 LocaleInfoID
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int32 SimphonyPlatform
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        /// <summary>
        /// Stores both arguments without checks.
        /// </summary>
        public PROPERTY(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
