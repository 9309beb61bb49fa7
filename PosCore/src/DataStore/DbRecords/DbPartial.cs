/*
 * Supporting data classes for check details. DefaultCondimentData is a list of condiment set
 * entries that decides whether a condiment detail is still at its configured default.
 * MenuItemInstanceData, ServiceChargeInfo and TenderInfo each gather one detail's values together
 * with the definitions read through DataStoreClient. This gives callers the menu item class, tax
 * class, service charge or tender media records in one object. A lookup that finds nothing leaves
 * the related field at its default. The exception is ServiceChargeInfo, which substitutes empty
 * definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.BLL;
using Elmetor.PosCore.Bll;
using Elmetor.PosCore.Bll.Strings;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common.Primitives;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.ItemSelection;
using Elmetor.PosCore.Logging;
using Elmetor.PosCore.SharedCheck;
using Elmetor.PosCore.Tax;
using Elmetor.Utility;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Pairs a seat number with a service charge total allocated to that seat.
    /// </summary>
    public class SrvChgAllocation
    {
        public int Seat;
        private decimal total;

        public decimal Total 
        { 
            get
            { 
                return total; 
            }
            set 
            {
                total = value;
            }
        }
    }
    public class DefaultCondimentData : List<DbCondimentSetCondiment>
    {
        /// <summary>
        /// Holds per-entry relative counts set through OverrideRelativeCount. Entries act as
        /// dictionary keys, so they are matched by DbCondimentSetCondiment equality.
        /// </summary>
        public Dictionary<DbCondimentSetCondiment, decimal> RelativeCountOverride = new Dictionary<DbCondimentSetCondiment, decimal>();

        /// <summary>
        /// Hides List.Contains with a lookup by menu item detail, matched through
        /// FindDefaultCondimentEntry.
        /// </summary>
        public new bool Contains(DbMenuItemDetail dbMiDetail)
        {
            return FindDefaultCondimentEntry(dbMiDetail) != null;
        }

        /// <summary>
        /// Removes only the first matching entry and does nothing when no entry matches.
        /// </summary>
        public new void Remove(DbMenuItemDetail dbMiDetail)
        {
            DbCondimentSetCondiment csc = FindDefaultCondimentEntry(dbMiDetail);
            if (csc != null)
            {
                Remove(csc);
            }
        }

        /// <summary>
        /// Checks, in this order: whether a default entry exists, a zero parent count, the parent
        /// type, a standard prefix, enhanced prefix support, a fractional count, and finally the
        /// count against the default.
        /// </summary>
        public bool AtDefaultSetting(DbMenuItemDetail dbCondimentDetail, bool isCondimentEntryAssumesParentCount)
        {
            DbCondimentSetCondiment csc = FindDefaultCondimentEntry(dbCondimentDetail);
            // A condiment with no default entry counts as being at its default.
            if (csc == null)
            {
                return true;
            }

            // A parent count of 0 returns false, which also keeps the division below from dividing
            // by zero.
            if (dbCondimentDetail.Parent.SalesCount == 0)
            {
                return false;
            }

            var parentMis = dbCondimentDetail.Parent as DbMenuItemDetail;
            if (parentMis == null)
            {
                return false;
            }

            if (dbCondimentDetail.PrefixedBy.StandardPrefix())
            {
                return false;
            }

            // With enhanced prefix support, any condiment without a standard prefix counts as
            // default, and its count is not compared.
            if (parentMis.EnhancedPrefixSupport)
            {
                return true;
            }

            // A fractional count, where SalesCount differs from DecimalSalesCount, is never at
            // default.
            if (dbCondimentDetail.SalesCount != dbCondimentDetail.DecimalSalesCount)
            {
                return false;
            }

            if (isCondimentEntryAssumesParentCount)
            {
                // The count is compared per parent. A condiment count of 4 on a parent count of 2
                // gives 2, which matches a DefaultCount of 2. Both counts are whole numbers, so
                // the division truncates.
                if ((dbCondimentDetail.SalesCount / dbCondimentDetail.Parent.SalesCount) != csc.DefaultCount)
                {
                    return false;
                }
            }
            else
            {
                // Otherwise the condiment's own count must equal DefaultCount, for example 2
                // against 2.
                if (dbCondimentDetail.SalesCount != csc.DefaultCount)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Returns the first entry for the same menu item master whose DefLevel is 0 or equals the
        /// detail's MiDefSeq. DefLevel 0 matches every definition sequence.
        /// </summary>
        public DbCondimentSetCondiment FindDefaultCondimentEntry(DbMenuItemDetail dbMiDetail)
        {
            foreach (var condimentSetCondiment in this)
            {
                var def = (condimentSetCondiment.DefLevel == 0);

                if (!def)
                {
                    def = (condimentSetCondiment.DefLevel == dbMiDetail.MiDefSeq);
                }

                if (def && condimentSetCondiment.MenuItemMasterObjNum == dbMiDetail.MiObjNum)
                {
                    return condimentSetCondiment;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces any earlier value for the entry, so only the last override is kept.
        /// </summary>
        public void OverrideRelativeCount(DbCondimentSetCondiment csc, decimal relativeCount)
        {
            if (RelativeCountOverride.ContainsKey(csc))
            {
                RelativeCountOverride.Remove(csc);
            }

            RelativeCountOverride[csc] = relativeCount;
        }

        public void RemoveAllButPlain()
        {
            // Matching entries are collected first and removed in a second pass. Afterwards only
            // entries with PersistOnPlain set remain.
            var blackList = this.Where(item => !item.PersistOnPlain).ToList();
            RemoveAll(x => blackList.Contains(x));
        }
    }

    /// <summary>
    /// This data is logically an extension to a DbMenuItemDetail.
    /// </summary>
    public class MenuItemInstanceData
    {
        public DbMenuItemDefinition MiDefinition;
        public DbMenuItemClass MiClass;
        public DbTaxClass MiTaxClass;
        public DbMenuItemPrice MiPrice;
        public DbBarcode BarcodeDef;
        public DbComboGroupMenuItem ComboMenuItem;
        public int ComboMainOrSubLevel;
        public decimal ComboMealSidePrepCost;
        public DbKey.DscntItmzrID DiscItmzrID;
        public DbKey.SvcChgItmzrID SvcChgItmzrID;
        public short SvcChgItmzrIndex;
        public short DiscItmzrIndex;
        public short SlsItmzrIndex;
        public short NluIndex;
        public long NluNumber;
        public DbKey.MajGrpID MajGrpID;
        public DbKey.FamGrpID FamGrpID;
        public int? OverrideSeat;
        public bool SalesCountTrueCount;
        public decimal ItemWeight;
        public decimal TareWeight;
        public decimal WeighedItemsUnitPrice;
        public string Reference = String.Empty;
        public int RefillDetailId;
        public short MainLevelIndex;
        public short SubLevelIndex;

        public bool Void;
        public bool Return;
        public int VoidDetailLink;

        public DateTime AutofireTime;
        public DateTime OrderDeviceSentTime;

        public int RevCtrID;

        public CustomLevelStateList CustomLevels;

        public MenuItemInstanceData()
        {
        }

        public int Count // This gets set with the "adjusted" salescount
        {
            get;
            set;
        }

        public decimal Total
        {
            get;
            set;
        }

        public int Numerator
        {
            get; set;
        }

        public int Denominator
        {
            get; set;
        }

        public decimal UnitTotal
        {
            get;
            set;
        }

        public int ServiceChargeGrpNum
        {
            get; set;
        }

        private DbMenuItemMaster _MiMaster;

        /// <summary>
        /// Read-only. It is set only through SetMenuItemMaster or the detail constructor, and both
        /// also fill the family and major group ids.
        /// </summary>
        public DbMenuItemMaster MiMaster
        {
            get
            {
                return _MiMaster;
            }
        }

        /// <summary>
        /// Accessor for master object so we can grab family/major group at the
        /// same time...
        /// </summary>
        public void SetMenuItemMaster(DbMenuItemMaster value, DataStoreClient ds)
        {
            // Passing null leaves FamGrpID and MajGrpID at their previous values.
            _MiMaster = value;
            if (_MiMaster != null)
            {
                // A group that is not found leaves its id unchanged.
                DbFamilyGroup f = ds.ReadFamilyGroupByNum(MiMaster.FamGrpObjNum);
                if (f != null) FamGrpID = f.FamGrpID;

                DbMajorGroup m = ds.ReadMajorGroupByNum(MiMaster.MajGrpObjNum);
                if (m != null) MajGrpID = m.MajGrpID;
            }
        }

        /// <summary>
        /// If we have a print class defined on the MenuItemDef us that otherwise go to class.
        /// </summary>
        public DbPrintClass GetPrintClass(DataStoreClient ds, int rvcID)
        {
            // Needs MiDefinition. When the definition has no print class number, it falls back to
            // MiClass, which must then be non-null.
            if (MiDefinition.PrintClassObjNum != 0)
            {
                return MiDefinition.GetPrintClass(ds, rvcID);
            }
            return MiClass.GetPrintClass(ds, rvcID);
        }

        /// <summary>
        /// Resolves the item's definition, price, class, master, groups and tax class for one
        /// revenue center. Each lookup depends on the one before it. Without a definition there is
        /// no class or master. Without a master there are no group ids. Without a class there is no
        /// tax class or itemizer data.
        /// </summary>
        public MenuItemInstanceData(DbMenuItemDetail miDtl, DbPropertyDescriptor descriptor, DataStoreClient ds, int revCtrID)
        {
            MiDefinition = ds.ReadMenuItemDefinitionByID(revCtrID, miDtl.MenuItemDefID);

            MiPrice = ds.ReadMenuItemPriceByID(revCtrID, miDtl.MenuItemPriceID);

            MainLevelIndex = miDtl.MainMenuLvlIndex;
            SubLevelIndex = miDtl.SubMenuLvlIndex;
            ItemWeight = miDtl.ItemWeight;
            TareWeight = miDtl.TareWeight;
            WeighedItemsUnitPrice = miDtl.WeighedItemsUnitPrice;

            Count = miDtl.SalesCount;
            Total = miDtl.Total;
            BarcodeDef = null;
            Denominator = miDtl.Denominator;

            NluIndex = miDtl.NluIndex;
            NluNumber = miDtl.NluNumber;

            RevCtrID = revCtrID;
            RefillDetailId = miDtl.RefillDetailId;
            AutofireTime = miDtl.AutoFireTime;
            OrderDeviceSentTime = miDtl.OrderDeviceSentTime;

            if (MiDefinition != null)
            {
                MiClass = ds.ReadMenuItemClassByNum(revCtrID, MiDefinition.MenuItemClassObjNum);
                _MiMaster = ds.ReadMenuItemMasterByID(MiDefinition.MenuItemMasterID);

                if (_MiMaster != null)
                {
                    DbFamilyGroup f = ds.ReadFamilyGroupByNum(_MiMaster.FamGrpObjNum);
                    if (f != null) FamGrpID = f.FamGrpID;

                    DbMajorGroup m = ds.ReadMajorGroupByNum(_MiMaster.MajGrpObjNum);
                    if (m != null) MajGrpID = m.MajGrpID;

                }
            }

            if (MiClass != null)
            {
                MiTaxClass = ds.ReadTaxClassByNum(MiClass.TaxClassObjNum);

                // The class's itemizer indexes are turned into ids through the property
                // descriptor's itemizer tables.
                DiscItmzrID = descriptor.DiscountItemizers.IndexToId((short)MiClass.DscntItmzrIndex);
                SvcChgItmzrID = descriptor.ServiceChargeItemizers.IndexToId((short)MiClass.SvcChgItmzrIndex);

                SlsItmzrIndex = MiClass.SlsItmzrIndex;
            }
        }

        internal void SetVoidAndReturnFlags(DbMenuItemDetail parentMiDtl)
        {
            // A null parent leaves both flags unchanged.
            if (parentMiDtl != null)
            {
                Void = parentMiDtl.Void;
                Return = parentMiDtl.Return;
            }
        }
    }

    public class ServiceChargeInfo
    {
        public DbServiceCharge Def;
        public DbKey.VoidReasonID VoidReason;
        public long VoidReasonIndex;
        public int VoidDetailLink;
        public DbKey.EmployeeID VoidAuthEmplId;
        public DbKey.TillDetailID TillId;
        public decimal Percent;
        public decimal Total;
        public DbTenderMedia TipsPaidTendMediaDef { get; set; }
        public int Count;
        public bool Void;
        public DbTaxClass TaxClass;
        public string Reference = String.Empty;
        public int TillSessionID;
        public int DrawerNumber;
        public int ChangeDrawerNumber;

        public ServiceChargeInfo()
        {
        }

        /// <summary>
        /// Takes the count, percent, till and totals from the detail and reads its service charge
        /// definition by id.
        /// </summary>
        public ServiceChargeInfo(DbServiceChargeDetail svcDtl, DataStoreClient ds)
        {
            Count = svcDtl.SalesCount;
            Percent = svcDtl.Percentage;
            TillId = svcDtl.TillDetailID;
            Total = svcDtl.Total;
            TillSessionID = svcDtl.TillSessionID;
            Initialize(ds.ReadServiceChargeByID(svcDtl.SvcChgID), ds);
        }

        /// <summary>
        /// Def and TaxClass are never null after this, because a missing definition or tax class is
        /// replaced by an empty one.
        /// </summary>
        public void Initialize(DbServiceCharge def, DataStoreClient ds)
        {
            Def = def;
            TaxClass = def != null ? ds.ReadTaxClassByNum(def.TaxClassObjNum) : null;

            // The tips-paid tender media is read only for a found definition with a nonzero
            // number. Otherwise TipsPaidTendMediaDef keeps its previous value.
            if (def != null && def.TipsPaidTendMedNumber != 0)
            {
                TipsPaidTendMediaDef = ds.ReadTenderMediaByNum(def.TipsPaidTendMedNumber);
            }

            if (Def == null)
                Def = new DbServiceCharge();

            if (TaxClass == null)
                TaxClass = new DbTaxClass();
        }

        public void SetVoidAuthEmplId(DbKey.EmployeeID authEmplId)
        {
            // A zero id is ignored, so any id already set is kept.
            if ((long)authEmplId != 0)
            {
                VoidAuthEmplId = authEmplId;
            }
        }
    }

    public class TenderInfo
    {

        public DbTenderMedia TmedDef { get; set; }
        public DbKey.CurrencyID CurrencyId { get; set; }
        public DbKey.TillDetailID TillId { get; set; }
        public DbKey.EmployeeID MealEmployeeID { get; set; }
        public DbKey.EmployeeID AuthorizingEmployeeId { get; set; }
        public long MealEmployeeObjectNumber { get; set; }
        public int Count { get; set; }
        public decimal Total { get; set; }
        public string Reference = String.Empty;
        public int VoidDetailLink { get; set; }
        public int TillSessionID { get; set; }
        public int ChargeTipSvcChgNum { get; set; }
        public decimal? ChargeTipPercentage { get; set; }
        public decimal ChangeDue { get; set; }
        public decimal ChgTipTotal { get; set; }
        public bool RestrictLastItemVoid { get; set; }
        public bool Debit { get; set; }
        public bool privilegeAuthorizion { get; set; }
        public bool PromptForMissingPlaceholders { get; set; }
        public object PaymentData { get; set; }
        public DbServiceCharge ChargeTipServiceDef { get; private set; }
        public int ObjectNumber { get; set; }
        internal decimal OriginallyTenderedAmount { get; set; }
        public decimal CurrencyAmount;
        public int ReasonID;
        public int DrawerNumber;
        public int ChangeDrawerNumber;
        public DbKey.CmItemID CmItemId { get; set; }
        public DbKey.CmItemID CashCmItemId { get; set; }
        public bool IsCashBalancingClass { get; set; }

        /// <summary>
        /// this is the ctor that creates Tender information to pass to the BPO
        /// to create a Db Tender detail
        /// </summary>
        public TenderInfo()
        {
            // The key fields start as default-constructed ids, and prompting for missing
            // placeholders starts enabled.
            this.TmedDef = null;
            this.CurrencyId = new DbKey.CurrencyID();
            this.TillId = new DbKey.TillDetailID();
            MealEmployeeID = new DbKey.EmployeeID();
            AuthorizingEmployeeId = new DbKey.EmployeeID();  // "0" indicates check.Employee was authorizing employee
            MealEmployeeObjectNumber = 0;
            PromptForMissingPlaceholders = true;
            CmItemId = new DbKey.CmItemID();
            CashCmItemId = new DbKey.CmItemID();
        }

        /// <summary>
        /// this is the ctor that creates Tender information from a Db tender detail
        /// </summary>
        /// <param name="dtl">DbTenderMediaDetail</param>
        /// <param name="ds">DataStoreClient</param>
        public TenderInfo(DbTenderMediaDetail dtl, DataStoreClient ds)
        {
            // Copies the detail's amounts and ids, then reads the tender media by id.
            this.Count = dtl.SalesCount;
            this.Total = dtl.Total;
            this.CurrencyId = dtl.CurrencyID;
            this.TillId = dtl.TillDetailID;
            this.ChgTipTotal = dtl.ChargeTip;
            this.CurrencyAmount = dtl.CurrencyAmount;
            this.TillSessionID = dtl.TillSessionID;
            this.ChargeTipSvcChgNum = dtl.ChargeTipSvcChgNum;
            this.TmedDef = ds.ReadTenderMediaByID(new DbKey.TendMedID(dtl.TendMedID));
            // ObjectNumber is 0 when the tender media is not found.
            this.ObjectNumber = this.TmedDef != null ? this.TmedDef.ObjectNumber : 0;

            // The charged-tip service charge is read only when the detail has a charged tip and
            // its tender media was found. It uses that media's ChargedTipNumber.
            if (dtl.ChargeTip != 0.0m && TmedDef != null)
            {
                this.SetChargeTipServiceDef(this.TmedDef.ChargedTipNumber, ds);
            }
        }

        /// <summary>
        /// Set cmItem ID
        /// </summary>
        /// <param name="cmItemId"></param>
        public void SetCmItemId(DbKey.CmItemID cmItemId)
        {
            CmItemId = cmItemId;
        }

        public void SetCashCmItemId(DbKey.CmItemID cashCmItemId)
        {
            CashCmItemId = cashCmItemId;
        }

        public void SetCurrencyId(int value)
        {
            CurrencyId = new DbKey.CurrencyID(value);
        }

        /// <summary>
        /// get the service charge definition setup for tips that are charged
        /// during Tender/Media entry.  This is a DbTenderMedia and Tip amounts 
        /// that are captured with this Tender/Media get charged against this def
        /// </summary>
        /// <param name="svcChgNumber">int, object number of service charge def</param>
        /// <param name="ds">DataStoreClient</param>
        public void SetChargeTipServiceDef(int svcChgNumber, DataStoreClient ds)
        {
            // A number with no definition leaves ChargeTipServiceDef null. A found definition gets
            // its TipsPaidTenderMedia set here, or set to null when its number is 0.
            this.ChargeTipServiceDef = ds.ReadServiceChargeByNum(svcChgNumber);
            if (this.ChargeTipServiceDef != null)
            {
                if (this.ChargeTipServiceDef.TipsPaidTendMedNumber != 0)
                {
                    this.ChargeTipServiceDef.TipsPaidTenderMedia = ds.ReadTenderMediaByNum(this.ChargeTipServiceDef.TipsPaidTendMedNumber);
                }
                else
                {
                    this.ChargeTipServiceDef.TipsPaidTenderMedia = null;
                }
            }
        }
    }
}
