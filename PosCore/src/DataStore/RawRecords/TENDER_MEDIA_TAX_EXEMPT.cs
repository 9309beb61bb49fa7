/*
 * Exposes one row tying a TendMedID to a TaxIndex, with its own ID and HierStrucID. Each value is
 * fetched from the BinaryDataSet at call time by its Tender_Media_Tax_Exempt column index.
 * TaxIndex is 16-bit, as in TAX_CLASS_TAX.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_TAX_EXEMPT
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedTaxExmptID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Tax_Exempt.TendMedTaxExmptID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Tax_Exempt.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Tax_Exempt.TendMedID); }
        }

        public short TaxIndex
        {
            get { return m_bds.GetInt16(m_row, (int)Tender_Media_Tax_Exempt.TaxIndex); }
        }

        public TENDER_MEDIA_TAX_EXEMPT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
