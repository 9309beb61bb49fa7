/*
 * Presents one tender media configuration row as read-only typed properties over a BinaryDataSet
 * row. The constructor fixes the data set and row. Every getter then reads its column afresh
 * through the accessor matching its type, with the Tender_Media enum cast to int giving the column
 * position. Identifier, option-string, boolean, decimal and 16-bit columns are mixed, so adding a
 * column means picking the accessor that matches its stored width.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// The class holds only a data set reference and a row index. Many instances can share one data
    /// set, each pointing at a different row.
    /// </summary>
    class TENDER_MEDIA
    {
        /// <summary>
        /// m_bds and m_row are assigned only in the constructor and never changed by this class, so
        /// an instance stays bound to one row for its lifetime.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;

        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.TendMedID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media.HierStrucID); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.ObjectNumber); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media.NameID); }
        }

        /// <summary>
        /// TendMedType uses the 16-bit accessor, unlike the 32-bit TendMedID and ObjectNumber and
        /// the 64-bit NameID.
        /// </summary>
        public short TendMedType
        {
            get { return m_bds.GetInt16(m_row, (int)Tender_Media.TendMedType); }
        }

        /// <summary>
        /// Preamble is returned as the raw string stored in the column. TENDER_MEDIA_PREAMBLE holds
        /// separate start and end preamble strings for a TendMedID.
        /// </summary>
        public string Preamble
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media.Preamble); }
        }

        /// <summary>
        /// OptionBits and PrintOptionBits come back as unparsed strings. Reading individual flag
        /// positions is left to callers.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media.OptionBits); }
        }

        public string PrintOptionBits
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media.PrintOptionBits); }
        }

        public int Nlu
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.Nlu); }
        }

        /// <summary>
        /// TransDfltMain and TransDfltSub go through the boolean accessor, while the neighbouring
        /// menu level indexes are 32-bit integers read separately.
        /// </summary>
        public bool TransDfltMain
        {
            get { return m_bds.GetBoolean(m_row, (int)Tender_Media.TransDfltMain); }
        }

        public int MainMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.MainMenuLvlIndex); }
        }

        public bool TransDfltSub
        {
            get { return m_bds.GetBoolean(m_row, (int)Tender_Media.TransDfltSub); }
        }

        public int SubMenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.SubMenuLvlIndex); }
        }

        public int ChargedTipSvcChgNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.ChargedTipSvcChgNumber); }
        }

        public int Halo
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.Halo); }
        }

        public int PrivilegeGrp
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.PrivilegeGrp); }
        }

        public int InterfaceIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.InterfaceIndex); }
        }

        /// <summary>
        /// The amount columns from EstimatedTip through AltVoucherTrailerLimit are read as decimal,
        /// so the wrapper adds no binary floating-point rounding to them.
        /// </summary>
        public decimal EstimatedTip
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.EstimatedTip); }
        }

        public decimal SecondaryFloorPcnt
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.SecondaryFloorPcnt); }
        }

        public decimal BaseFloor
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.BaseFloor); }
        }

        public decimal SecondaryFloor
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.SecondaryFloor); }
        }

        public decimal InitialAuth
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.InitialAuth); }
        }

        /// <summary>
        /// DefaultTipPcnt is a 16-bit integer while SecondaryFloorPcnt is a decimal. Callers cannot
        /// assume the two share a type or a scale.
        /// </summary>
        public short DefaultTipPcnt
        {
            get { return m_bds.GetInt16(m_row, (int)Tender_Media.DefaultTipPcnt); }
        }

        public int IconNumber
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.IconNumber); }
        }

        public decimal QuickServiceLimit
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.QuickServiceLimit); }
        }

        public decimal OfflineEstimatedTip
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.OfflineEstimatedTip); }
        }

        public decimal MaxUnauthAmount
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.MaxUnauthAmount); }
        }

        public decimal OfflineLimit
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.OfflineLimit); }
        }

        public decimal AltVoucherTrailerLimit
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media.AltVoucherTrailerLimit); }
        }

        /// <summary>
        /// TrServicesServNameID is read as 32-bit, whereas NameID above is 64-bit.
        /// </summary>
        public int TrServicesServNameID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.TrServicesServNameID); }
        }

        public int RptGrpObjNum
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.RptGrpObjNum); }
        }

        public int SluIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.SluIndex); }
        }

        public int HhtSluIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.HhtSluIndex); }
        }

        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.ChangeSetObjNum); }
        }

        /// <summary>
        /// ExtensionApplicationKey is returned as a string, with no parsing in this wrapper.
        /// </summary>
        public string ExtensionApplicationKey
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media.ExtensionApplicationKey); }
        }

        public int SRMPayType
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media.SRMPayType); }
        }

	    /// <summary>
	    /// InsignificantDigits uses the 16-bit accessor like TendMedType and DefaultTipPcnt.
	    /// </summary>
	    public short InsignificantDigits
	    {
            get { return m_bds.GetInt16(m_row, (int)Tender_Media.InsignificantDigits); }
	    }

        /// <summary>
        /// No argument validation is done. Errors from a bad row or data set surface only on the
        /// first property read.
        /// </summary>
        public TENDER_MEDIA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
