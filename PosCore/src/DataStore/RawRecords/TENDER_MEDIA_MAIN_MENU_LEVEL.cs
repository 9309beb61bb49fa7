/*
 * Wraps one row that pairs a TendMedID with a MenuLvlIndex, alongside the row's own ID and
 * HierStrucID. Each value is read from the BinaryDataSet whenever its property is accessed. The
 * layout matches TENDER_MEDIA_SUB_MENU_LEVEL and differs only in the enum that supplies column
 * indexes.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_MAIN_MENU_LEVEL
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedMainMenuLvlID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Main_Menu_Level.TendMedMainMenuLvlID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Main_Menu_Level.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Main_Menu_Level.TendMedID); }
        }

        public int MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Main_Menu_Level.MenuLvlIndex); }
        }

        public TENDER_MEDIA_MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
