/*
 * Reads one row from the disabled counterpart of the tender media order device table. The
 * TendMedID, OrdDvcIndex, HierStrucID and row ID columns are each fetched from the BinaryDataSet
 * at access time. Column positions come from Tender_Media_Ordr_Dvc_Disabled, so they can differ
 * from those of TENDER_MEDIA_ORDR_DVC even though the property set is identical.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_ORDR_DVC_DISABLED
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedOrdDvcDisID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc_Disabled.TendMedOrdDvcDisID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Ordr_Dvc_Disabled.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc_Disabled.TendMedID); }
        }

        public int OrdDvcIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Ordr_Dvc_Disabled.OrdDvcIndex); }
        }

        public TENDER_MEDIA_ORDR_DVC_DISABLED(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
