/*
 * Gives read access to one row pairing a TendMedID with a sub menu level index, plus the row ID
 * and HierStrucID. The data set is read on every property access using Tender_Media_Sub_Menu_Level
 * column positions. The shape mirrors TENDER_MEDIA_MAIN_MENU_LEVEL.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_SUB_MENU_LEVEL
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedSubMenuLvlID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Sub_Menu_Level.TendMedSubMenuLvlID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Sub_Menu_Level.HierStrucID); }
        }

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Sub_Menu_Level.TendMedID); }
        }

        public int MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Sub_Menu_Level.MenuLvlIndex); }
        }

        public TENDER_MEDIA_SUB_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
