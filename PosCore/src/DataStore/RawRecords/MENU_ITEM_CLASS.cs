/*
 * Exposes one menu item class row from a BinaryDataSet as 38 typed read-only properties. Each
 * property passes the stored row and a fixed column ordinal to the dataset's typed getter on every
 * read, so no value is cached in the record. Option bits and condiment sets arrive as raw strings,
 * and object-number references arrive as integers. Interpreting them is left to callers.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the MENU_ITEM_CLASS table.
    /// </summary>
    internal class MENU_ITEM_CLASS
    {
        /// <summary>
        /// Both fields are set once by the constructor and never reassigned.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public int MenuItemClassID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        /// <summary>
        /// TransDfltMain and TransDfltSub are boolean columns read with GetBoolean.
        /// </summary>
        public bool TransDfltMain { get { return m_bds.GetBoolean(m_row, 5); } }
        public bool TransDfltSub { get { return m_bds.GetBoolean(m_row, 6); } }
        public string PrintOptionBits { get { return m_bds.GetString(m_row, 7); } }
        public short PrintGroup { get { return m_bds.GetInt16(m_row, 8); } }
        public short PrivilegeGroup { get { return m_bds.GetInt16(m_row, 9); } }
        public int DscntItmzrIndex { get { return m_bds.GetInt32(m_row, 10); } }
        public int SvcChgItmzrIndex { get { return m_bds.GetInt32(m_row, 11); } }
        public int Halo { get { return m_bds.GetInt32(m_row, 12); } }
        /// <summary>
        /// Ordinals jump from 12 to 17 here. Each property must stay tied to its table column
        /// position.
        /// </summary>
        public short CondimentOrderingType { get { return m_bds.GetInt16(m_row, 17); } }
        public int TaxClassObjNum { get { return m_bds.GetInt32(m_row, 18); } }
        public short SlsItmzrIndex { get { return m_bds.GetInt16(m_row, 19); } }
        public short MainMenuLvlIndex { get { return m_bds.GetInt16(m_row, 20); } }
        public short SubMenuLvlIndex { get { return m_bds.GetInt16(m_row, 21); } }
        public int DefaultMasterGroupObjNum { get { return m_bds.GetInt32(m_row, 22); } }
        public short CountEntryType { get { return m_bds.GetInt16(m_row, 23); } }
        public short CountDisplayType { get { return m_bds.GetInt16(m_row, 24); } }
        public short PricingCalculation { get { return m_bds.GetInt16(m_row, 25); } }
        /// <summary>
        /// The three condiment sets are returned as stored strings with no parsing.
        /// </summary>
        public string MemberOfCondiments { get { return m_bds.GetString(m_row, 26); } }
        public string RequiredCondiments { get { return m_bds.GetString(m_row, 27); } }
        public string AllowedCondiments { get { return m_bds.GetString(m_row, 28); } }
        public int RoutingGroupObjNum { get { return m_bds.GetInt32(m_row, 29); } }
        public int KdsCourseNum { get { return m_bds.GetInt32(m_row, 30); } }
        public int PrintClassObjNum { get { return m_bds.GetInt32(m_row, 31); } }
        public int NextPage { get { return m_bds.GetInt32(m_row, 32); } }
        /// <summary>
        /// NextPanel is read as a string, while NextPage is a 32-bit integer.
        /// </summary>
        public string NextPanel { get { return m_bds.GetString(m_row, 33); } }
        public short CondimentPrefixType { get { return m_bds.GetInt16(m_row, 34); } }
        public int DefaultOrderTypeIndex { get { return m_bds.GetInt32(m_row, 35); } }
        public int KdsHighlightSchemeObjNum { get { return m_bds.GetInt32(m_row, 36); } }
        public int MaxRefillCount { get { return m_bds.GetInt32(m_row, 37); } }
        /// <summary>
        /// RefillDescriptorID is the only 64-bit column after NameID and is read with GetInt64.
        /// </summary>
        public long RefillDescriptorID { get { return m_bds.GetInt64(m_row, 38); } }
        public int PopupCondOrderPageObjNum { get { return m_bds.GetInt32(m_row, 39); } }
        public int PopupCondEditPageObjNum { get { return m_bds.GetInt32(m_row, 40); } }
        /// <summary>
        /// ServiceChargeGroupObjNum, at ordinal 41, is the highest column this class reads.
        /// </summary>
        public int ServiceChargeGroupObjNum { get { return m_bds.GetInt32(m_row, 41); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public MENU_ITEM_CLASS(BinaryDataSet bds, int row)
        {
            // The constructor only stores the dataset and row; neither is checked here.
            m_bds = bds;
            m_row = row;
        }
    }
}
