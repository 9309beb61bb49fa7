/*
 * Wraps one tender media preamble row keyed by TendMedID, returning start and end preamble
 * strings, a length and an AutoOnly flag from the BinaryDataSet. Every getter reads its column by
 * its Tender_Media_Preamble index on each call.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_PREAMBLE
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TenderMediaPreambleID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Preamble.TenderMediaPreambleID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Preamble.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Preamble.TendMedID); }
        }

        /// <summary>
        /// StartPreamble and EndPreamble are raw strings.
        /// </summary>
        public string StartPreamble
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Preamble.StartPreamble); }
        }

        public string EndPreamble
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Preamble.EndPreamble); }
        }

        /// <summary>
        /// PreambleLength is a separate 32-bit column, and this wrapper does not compare it with
        /// either string's length.
        /// </summary>
        public int PreambleLength
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Preamble.PreambleLength); }
        }

        /// <summary>
        /// AutoOnly goes through the boolean accessor of the data set.
        /// </summary>
        public bool AutoOnly
        {
            get { return m_bds.GetBoolean(m_row, (int)Tender_Media_Preamble.AutoOnly); }
        }

        public TENDER_MEDIA_PREAMBLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
