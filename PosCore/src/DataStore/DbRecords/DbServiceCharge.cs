/*
 * Builds and holds the in-memory form of one service charge definition. Create copies a raw
 * SERVICE_CHARGE row field by field and throws DataStoreFailedException when source is of another
 * type. It then fills the order devices, main and sub menu levels and itemizers from their own
 * tables, keyed by the svcChgID argument. Read-only properties expose stored fields under other
 * names, and the boolean flags each test one bit of OptionBits. Unlike the discount record, there
 * is no post-copy step and no effectivity lookup.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Data;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbServiceCharge : DbRecordBase, IDbServiceCharge
    {
        public DbKey.SvcChgID SvcChgID;

        public DbKey.HierStrucID HierStrucID;

        /// <summary>
        /// A 30-bit default that Create replaces with a Bits built from the raw record; the flag
        /// properties read it.
        /// </summary>
        public Bits OptionBits = new Bits(30);

        public int ObjectNumber;

        /// <summary>
        /// Filled in place by Create from the raw NameID, and exposed both by GetName and by
        /// SvcChgName.
        /// </summary>
        public DbStringEntry Name;

        /// <summary>
        /// Print options as stored; PrintOptionBits merges them with OrderDevices on each read.
        /// </summary>
        public Bits DatabasePrintOptionBits;

        public int Nlu;

        /// <summary>
        /// The main and sub menu-level sets and SvcItemizers are filled in place by Create from
        /// their own tables.
        /// </summary>
        public MenuLevels MainLevels;

        public bool TransDfltMain;

        public int MainMenuLvlIndex;

        public MenuLevels SubLevels;

        public bool TransDfltSub;

        public int SubMenuLvlIndex;

        public decimal Percentage;

        public decimal Amount;

        /// <summary>
        /// The tips-paid settings are copied from the raw row; Create does not resolve this tender
        /// media number into TipsPaidTenderMedia.
        /// </summary>
        public int TipsPaidTendMedNumber;

        public decimal PercentTipsPaid;

        public int PrivilegeGrp;

        public int IconNumber;

        /// <summary>
        /// Copied unchanged from the raw row and exposed as HighAmtLockout.
        /// </summary>
        public decimal Halo;

        public int TaxClassObjNum;

        public int SluIndex;

        public int HhtSluIndex;

        public int ChangeSetObjNum;

        public ServiceChargeItemizers SvcItemizers;

        /// <summary>
        /// Copied from the raw row, but Create loads no effectivity data for it.
        /// </summary>
        public DbKey.EffectivityID EffectivityID;

        public int RptGrpObjNum;

        /// <summary>
        /// Created here so Create can call Initialize on it directly.
        /// </summary>
        public OrderDevices OrderDevices = new OrderDevices();

        /// <summary>
        /// Computed on each read from DatabasePrintOptionBits and the order devices, so it tracks
        /// changes to either.
        /// </summary>
        public string PrintOptionBits
        {
            get
            {
                return SetPrintOptionBits.Set(DatabasePrintOptionBits, OrderDevices);
            }
        }

        /// <summary>
        /// ObjectNum, Percent, SvcChgAmount, PrivGrp, HighAmtLockout and SvcChgName are read-only
        /// aliases that return ObjectNumber, Percentage, Amount, PrivilegeGrp, Halo and Name
        /// unchanged.
        /// </summary>
        public int ObjectNum
        {
            get
            {
                return this.ObjectNumber;
            }
        }

        public decimal Percent
        {
            get
            {
                return this.Percentage;
            }
        }

        public decimal SvcChgAmount
        {
            get
            {
                return this.Amount;
            }
        }

        public int PrivGrp
        {
            get
            {
                return this.PrivilegeGrp;
            }
        }

        public decimal HighAmtLockout
        {
            get
            {
                return this.Halo;
            }
        }

        public DbStringEntry SvcChgName
        {
            get
            {
                return this.Name;
            }
        }

        /// <summary>
        /// Not assigned in Create; it stays null until it is set from outside this record.
        /// </summary>
        public DbTenderMedia TipsPaidTenderMedia
        {
            get;
            set;
        }

        /// <summary>
        /// Each flag tests one bit of OptionBits at the position given by SERVICE_CHARGE.OptionBit;
        /// AffectsCashManagement reads the AffectsCashMngmnt bit.
        /// </summary>
        public bool Open { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.Open); } }
        public bool Amt { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.Amt); } }
        public bool ChgTip { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.ChgTip); } }
        public bool AddToTipSvc { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.AddToTipSvc); } }
        public bool RefReqd { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.RefReqd); } }
        public bool ValdReqd { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.ValdReqd); } }
        public bool CrdtCardPosting { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.CrdtCardPosting); } }
        public bool TaiwanPaidOut { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.TaiwanPaidOut); } } 
        public bool ResetItmzr { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.ResetItmzr); } }
        public bool PostToCovers { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.PostToCovers); } }
        public bool NoAddGrossRcpt { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.NoAddGrossRcpt); } }
        public bool ItemShareable { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.ItemShareable); } }
        public bool CashTips { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.CashTips); } }
        public bool StoredValue { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.StoredValue); } }
        public bool MaskAcctNum { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.MaskAcctNum); } }
        public bool EncryptRef { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.EncryptRef); } }
        public bool UseFloor { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.UseFloor); } }
        public bool GiftCert { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.GiftCert); } }
        public bool Truncate { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.Truncate); } }
        public bool CanadianDebit { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.CanadianDebit); } }
        public bool PosttoTill { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.PosttoTill); } }
        public bool NonRevenueAddToChecksBegunPaidCount { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.NonRevenueAddToChecksBegunPaidCount); } }
        public bool RentalDeposit { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.RentalDeposit); } }
        public bool BanquetTip { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.BanquetTip); } }
        public bool BanquetFee { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.BanquetFee); } }
        public bool AffectsCashManagement { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.AffectsCashMngmnt); } }
        public bool AllowProrate { get { return OptionBits.CheckBit((int)SERVICE_CHARGE.OptionBit.AllowProrate); } }

        /// <summary>
        /// Returns true when args, once upper-cased, names one of the five tables Create reads, so
        /// "service_charge" matches. The itemizer table's name is SERVICE_CHG_ITMZR_SERVICE_CHG.
        /// args must not be null.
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
        #region DbRecordBase members
        /// <summary>
        /// Return the object number associated with this record.
        /// </summary>
        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        /// <summary>
        /// Does this record support an object number?
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }
        /// <summary>
        /// Return the name associated with this record.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Does this record support a name?
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Builds a service charge from source, which must be a raw SERVICE_CHARGE record;
        /// otherwise a DataStoreFailedException with PartNotFound is thrown before any lookup.
        /// Child rows are fetched by the svcChgID argument, which is expected to match the raw
        /// record's SvcChgID, and are handed to objects that fill themselves with this record as
        /// owner.
        /// </summary>
        internal static DbServiceCharge Create(DataStoreClient ds, int svcChgID, object source)
        {
            DbServiceCharge dbServiceCharge = new DbServiceCharge();
            SERVICE_CHARGE rawServiceCharge;
            if (source is SERVICE_CHARGE)
            {
                rawServiceCharge = (SERVICE_CHARGE)source;
                dbServiceCharge.SvcChgID = new DbKey.SvcChgID(rawServiceCharge.SvcChgID);
                dbServiceCharge.HierStrucID = new DbKey.HierStrucID(rawServiceCharge.HierStrucID);
                dbServiceCharge.ObjectNumber = rawServiceCharge.ObjectNumber;
                dbServiceCharge.Name.Initialize(ds, rawServiceCharge.NameID);
                // The option and print bits are wrapped in new Bits built from the raw values,
                // replacing the field defaults.
                dbServiceCharge.OptionBits = new Bits(rawServiceCharge.OptionBits);
                dbServiceCharge.DatabasePrintOptionBits = new Bits(rawServiceCharge.PrintOptionBits);
                dbServiceCharge.Nlu = rawServiceCharge.Nlu;
                dbServiceCharge.TransDfltMain = rawServiceCharge.TransDfltMain;
                dbServiceCharge.MainMenuLvlIndex = rawServiceCharge.MainMenuLvlIndex;
                dbServiceCharge.TransDfltSub = rawServiceCharge.TransDfltSub;
                dbServiceCharge.SubMenuLvlIndex = rawServiceCharge.SubMenuLvlIndex;
                dbServiceCharge.Percentage = rawServiceCharge.Percentage;
                dbServiceCharge.Amount = rawServiceCharge.Amount;
                dbServiceCharge.TipsPaidTendMedNumber = rawServiceCharge.TipsPaidTendMedNumber;
                dbServiceCharge.PercentTipsPaid = rawServiceCharge.PercentTipsPaid;
                dbServiceCharge.PrivilegeGrp = rawServiceCharge.PrivilegeGrp;
                dbServiceCharge.IconNumber = rawServiceCharge.IconNumber;
                dbServiceCharge.Halo = rawServiceCharge.Halo;
                dbServiceCharge.TaxClassObjNum = rawServiceCharge.TaxClassObjNum;
                dbServiceCharge.SluIndex = rawServiceCharge.SluIndex;
                dbServiceCharge.HhtSluIndex = rawServiceCharge.HhtSluIndex;
                dbServiceCharge.ChangeSetObjNum = rawServiceCharge.ChangeSetObjNum;
                dbServiceCharge.EffectivityID = new DbKey.EffectivityID(rawServiceCharge.EffectivityID);
                dbServiceCharge.RptGrpObjNum = rawServiceCharge.RptGrpObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SERVICE_CHARGE", RawFileType.SERVICE_CHARGE);
            }

            // Order devices, main levels, sub levels and itemizers are loaded in that order, each
            // from its own table.
            List<SERVICE_CHARGE_ORDER_DEVICE> svc_order_device = ds.Find_SERVICE_CHARGE_ORDER_DEVICE_List_By_SvcChgID(svcChgID);
            dbServiceCharge.OrderDevices.Initialize(ds, dbServiceCharge, svc_order_device);

            List<SERVICE_CHARGE_MAIN_MENU_LEVEL> svc_main_menu_level = ds.Find_SERVICE_CHARGE_MAIN_MENU_LEVEL_List_By_SvcChgID(svcChgID);
            dbServiceCharge.MainLevels.Initialize(ds, dbServiceCharge, svc_main_menu_level);

            List<SERVICE_CHARGE_SUB_MENU_LEVEL> svc_sub_menu_level = ds.Find_SERVICE_CHARGE_SUB_MENU_LEVEL_List_By_SvcChgID(svcChgID);
            dbServiceCharge.SubLevels.Initialize(ds, dbServiceCharge, svc_sub_menu_level);

            List<SERVICE_CHG_ITMZR_SERVICE_CHG> svc_itemizers = ds.Find_SERVICE_CHG_ITMZR_SERVICE_CHG_List_By_SvcChgID(svcChgID);
            dbServiceCharge.SvcItemizers.Initialize(ds, dbServiceCharge, svc_itemizers);

            return dbServiceCharge;
        }
    }
}
