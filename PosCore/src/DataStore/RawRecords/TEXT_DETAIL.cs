/*
 * Reads one text detail row of a check: the row ID, CheckDetailID, the text itself and a LangID.
 * Each value comes from the BinaryDataSet on every access via the Text_Detail column indexes.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TEXT_DETAIL
    {
        BinaryDataSet m_bds;
        int m_row;

        public long TextDtlID
        {
            get { return m_bds.GetInt64(m_row, (int)Text_Detail.TextDtlID); }
        }

        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, (int)Text_Detail.CheckDetailID); }
        }
        /// <summary>
        /// Text is returned exactly as the data set's string accessor yields it.
        /// </summary>
        public string Text
        {
            get { return m_bds.GetString(m_row, (int)Text_Detail.Text); }
        }
        public int LangID
        {
            get { return m_bds.GetInt32(m_row, (int)Text_Detail.LangID); }
        }

        public TEXT_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
