/*
 * Exposes one row pairing a TendMedID with an OrdDvcIndex, plus its own ID and HierStrucID,
 * through getters that read the BinaryDataSet by Tender_Media_Ordr_Dvc column index on each call.
 * TENDER_MEDIA_ORDR_DVC_DISABLED has the same shape under a different column enum.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_ORDR_DVC
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedOrdDvcID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc.TendMedOrdDvcID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Ordr_Dvc.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc.TendMedID); }
        }

        public int OrdDvcIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc.OrdDvcIndex); }
        }

        public TENDER_MEDIA_ORDR_DVC(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
