/*
 * Holds a service charge row made of amounts and percentages, menu and tip settings, 30 option
 * bits, and four composed detail groups for order devices, main and sub menu levels and itemizers.
 * ReferencesFile answers for the service charge table and the four detail tables that match those
 * groups. The record reports an object number and a name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbServiceCharge

    public class DbServiceCharge : DbRecordBase
    {
        public int ObjectNumber;

        /// <summary>
        /// Has no initializer, unlike OptionBits, so it stays null until assigned and needs a null
        /// check before use.
        /// </summary>
        public Bits DatabasePrintOptionBits;

        public int Nlu;
        /// <summary>
        /// TransDfltMain with MainMenuLvlIndex and TransDfltSub with SubMenuLvlIndex form main and
        /// sub pairs, alongside the MainLevels and SubLevels groups below.
        /// </summary>
        public bool TransDfltMain;
        public int MainMenuLvlIndex;
        public bool TransDfltSub;
        public int SubMenuLvlIndex;
        /// <summary>
        /// Percentage, Amount, PercentTipsPaid and Halo are decimal, so they carry no binary
        /// floating-point rounding.
        /// </summary>
        public decimal Percentage;
        public decimal Amount;
        public int TipsPaidTendMedNumber;
        public decimal PercentTipsPaid;
        public int PrivilegeGrp;
        public int IconNumber;
        public decimal Halo;
        public int TaxClassObjNum;
        public int SluIndex;
        public int HhtSluIndex;
        public int ChangeSetObjNum;
        public int RptGrpObjNum;

        #region Composed Database Record Fields

        public DbKey.SvcChgID SvcChgID = new DbKey.SvcChgID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Thirty bits; the accessors below read positions 1 through 23, 26 through 28 and 30, and
        /// the remaining positions have no named accessor.
        /// </summary>
        public Bits OptionBits = new Bits(30);
        public DbKey.EffectivityID EffectivityID = new DbKey.EffectivityID();
        /// <summary>
        /// OrderDevices, MainLevels, SubLevels and SvcItemizers each start as a new instance rather
        /// than null.
        /// </summary>
        public OrderDevices OrderDevices = new OrderDevices();

        public MenuLevels MainLevels = new MenuLevels();
        public MenuLevels SubLevels = new MenuLevels();

        public ServiceChargeItemizers SvcItemizers = new ServiceChargeItemizers();

        #endregion Composed Database Record Fields

        #region Bit access

        public bool Open => OptionBits.CheckBit(1);
        public bool Amt => OptionBits.CheckBit(2);
        public bool ChgTip => OptionBits.CheckBit(3);
        public bool AddToTipSvc => OptionBits.CheckBit(4);
        public bool RefReqd => OptionBits.CheckBit(5);
        public bool ValdReqd => OptionBits.CheckBit(6);
        public bool CrdtCardPosting => OptionBits.CheckBit(7);
        public bool TaiwanPaidOut => OptionBits.CheckBit(8);
        public bool ResetItmzr => OptionBits.CheckBit(9);
        public bool PostToCovers => OptionBits.CheckBit(10);
        public bool NoAddGrossRcpt => OptionBits.CheckBit(11);
        public bool ItemShareable => OptionBits.CheckBit(12);
        public bool CashTips => OptionBits.CheckBit(13);
        public bool StoredValue => OptionBits.CheckBit(14);
        public bool MaskAcctNum => OptionBits.CheckBit(15);
        public bool EncryptRef => OptionBits.CheckBit(16);
        public bool UseFloor => OptionBits.CheckBit(17);
        public bool GiftCert => OptionBits.CheckBit(18);
        public bool Truncate => OptionBits.CheckBit(19);
        public bool CanadianDebit => OptionBits.CheckBit(20);
        public bool PosttoTill => OptionBits.CheckBit(21);
        public bool NonRevenueAddToChecksBegunPaidCount => OptionBits.CheckBit(22);
        public bool RentalDeposit => OptionBits.CheckBit(23);
        public bool BanquetTip => OptionBits.CheckBit(26);
        public bool BanquetFee => OptionBits.CheckBit(27);
        public bool AffectsCashManagement => OptionBits.CheckBit(28);
        public bool AllowProrate => OptionBits.CheckBit(30);

        #endregion Bit access

        /// <summary>
        /// Example: "service_charge_main_menu_level" upper-cases to a match and returns true; the
        /// itemizer table is matched only under the exact name SERVICE_CHG_ITMZR_SERVICE_CHG.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_CHARGE") return true;
            if (args.ToUpper() == "SERVICE_CHARGE_ORDER_DEVICE") return true;
            if (args.ToUpper() == "SERVICE_CHARGE_MAIN_MENU_LEVEL") return true;
            if (args.ToUpper() == "SERVICE_CHARGE_SUB_MENU_LEVEL") return true;
            if (args.ToUpper() == "SERVICE_CHG_ITMZR_SERVICE_CHG") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion DbServiceCharge
}
