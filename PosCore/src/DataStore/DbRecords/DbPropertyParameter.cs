/*
 * Builds one property-level configuration record from many raw tables that share a hierarchy
 * structure id. Create first reads the HIERARCHY_STRUCTURE row to learn the unit and parent ids,
 * then reads the HIERARCHY_UNIT row, then each per-structure parameter table, and copies the
 * fields into sub-objects that already exist on the record. After that it passes the help-screen,
 * serial-number and order-type rows to their list objects. A lookup that returns null is skipped,
 * so that section keeps its default values, and the record is returned in either case.
 * ReferencesFile lists the raw table names this record is built from.
 */
using System.Collections.Generic;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{

    /// <summary>
    /// Gathers a property's general, credit, posting, report, timeclock, workstation and Taiwan GUI
    /// settings, plus its unit, help screens, serial numbers and order types, into one object keyed
    /// by HierStrucID.
    /// </summary>
    public class DbPropertyParameter : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbPropertyParameter"/> class.
        /// </summary>
        public DbPropertyParameter()
        {
        }

        //! <summary>
        //! This method tells whether or not the line passed in
        //! references the declared file.
        //! </summary>
        //!
        //! <param name="args">
        //! The arguments.
        //! </param>
        //!
        //! <returns>
        //! True if it succeeds, false if it fails.
        //! </returns>
        public static bool ReferencesFile(string args)
        {
            // Each comparison upper-cases args first, so "hierarchy_unit" and "HIERARCHY_UNIT"
            // both match; a null args throws NullReferenceException at the first ToUpper call.
            if (args.ToUpper() == "HIERARCHY_STRUCTURE")
                return true;
            if (args.ToUpper() == "HIERARCHY_UNIT")
                return true;
            else if (args.ToUpper() == "HIERARCHY_UNIT")
                return true;
            else if (args.ToUpper() == "HIERARCHY_PARAMETER")
                return true;
            else if (args.ToUpper() == "CREDIT_PARAMETER")
                return true;
            else if (args.ToUpper() == "POSTING_PARAMETER")
                return true;
            else if (args.ToUpper() == "REPORT_PARAMETER")
                return true;
            else if (args.ToUpper() == "TIMECLOCK_PARAMETER")
                return true;
            else if (args.ToUpper() == "WORKSTATION_PARAMETER")
                return true;
            else if (args.ToUpper() == "TAIWAN_GUI")
                return true;
            else if (args.ToUpper() == "DEFAULT_HELP_SCREEN")
                return true;
            else if (args.ToUpper() == "SERIAL_NUMBER")
                return true;
            else if (args.ToUpper() == "ORDER_TYPE")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Property Hierarchy Structure ID
        */
        public DbKey.HierStrucID HierStrucID;
        /**
         * Hierarchy Unit ID
        */
        public DbKey.HierUnitID HierUnitID;
        /// <summary>
        /// These sub-objects are created with the instance, and Create writes into them in place
        /// instead of replacing them, so a caller can read any section even when its raw row was
        /// missing; its fields then hold their defaults.
        /// </summary>
        public DbHierarchyUnit HierUnit = new DbHierarchyUnit();
        public DbPropertyHierarchyParameter General = new DbPropertyHierarchyParameter();
        public DbPropertyCreditParameter Credit = new DbPropertyCreditParameter();
        public DbPropertyPostingParameter Posting = new DbPropertyPostingParameter();
        public DbPropertyReportingParameter Report = new DbPropertyReportingParameter();
        public DbPropertyTimeclockParameter Timeclock = new DbPropertyTimeclockParameter();
        public DbPropertyWorkstationParameter Workstation = new DbPropertyWorkstationParameter();

        public DbPropertyTaiwanGui TaiwanGui = new DbPropertyTaiwanGui();
        public DefaultHelpScreen DefaultHelpScreen = new DefaultHelpScreen();
        public SerialNumberList SerialNumbers = new SerialNumberList();
        public PropertyOrderTypes OrderTypes = new PropertyOrderTypes();
        /**
         * Parent Hierarchy Structure ID
        */
        public DbKey.HierStrucID ParentHierStrucID;
        /**
         * Object Number of Current Property - this database is recreated whenever any of these
         values is changed
        */
        public int ObjectNumber;
        /**
         * Name - set by pointer referencing Unit_ID
        */
        public DbStringEntry Name;

        /// <summary>
        /// The id is used as a hierarchy structure id for the structure lookup and for most
        /// parameter lookups; the resulting record combines every table that ReferencesFile names.
        /// </summary>
        internal static DbPropertyParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyParameter record = new DbPropertyParameter();
            HIERARCHY_STRUCTURE raw;
            // This lookup supplies HierUnitID, which the unit lookups below depend on, and
            // HierStrucID, which keys the credit and report lookups; if it returns null those keys
            // stay at their default values.
            raw = ds.Find_HIERARCHY_STRUCTURE_By_HierStrucID(id);
            if (raw != null)
            {
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.HierUnitID = new DbKey.HierUnitID(raw.HierUnitID);
                record.ParentHierStrucID = new DbKey.HierStrucID(raw.ParentHierStrucID);
            }

            HIERARCHY_UNIT raw2;
            // The unit id comes from the structure row just read, so this step has to follow it;
            // ObjectNumber and Name on the record itself come from this unit row.
            raw2 = ds.Find_HIERARCHY_UNIT_By_HierUnitID((int)record.HierUnitID);
            if (raw2 != null)
            {
                record.ObjectNumber = raw2.ObjectNumber;
                record.Name.Initialize(ds, raw2.NameID);
            }

            // Just read up HierUnit
            HIERARCHY_UNIT hierUnit = ds.Find_HIERARCHY_UNIT_By_HierUnitID((int)record.HierUnitID);
            // The same unit id is looked up again, and the row is copied into the HierUnit
            // sub-object, so HierUnit.ObjectNumber and HierUnit.Name hold the same values as
            // record.ObjectNumber and record.Name when both lookups succeed.
            if (hierUnit != null)
            {
                record.HierUnit.HierUnitID = new DbKey.HierUnitID(hierUnit.HierUnitID);
                record.HierUnit.ObjectNumber = hierUnit.ObjectNumber;
                record.HierUnit.Name.Initialize(ds, hierUnit.NameID);
                record.HierUnit.RevCtrID = new DbKey.RevCtrID(hierUnit.RevCtrID);
                record.HierUnit.PropertyID = new DbKey.PropertyID(hierUnit.PropertyID);
            }
            // General parameters are keyed directly by id, not by the HierStrucID read from the
            // structure row.
            HIERARCHY_PARAMETER h = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID(id);
            if (h != null)
            {
                record.General.HierParamID = new DbKey.HierParamID(h.HierParamID);
                record.General.HierStrucID = new DbKey.HierStrucID(h.HierStrucID);
                // The raw option value is wrapped in Bits, so individual flags can be tested later
                // with CheckBit by bit number, as the timeclock parameter class does.
                record.General.OptionBits = new Bits(h.OptionBits);
                record.General.TableCount = h.TableCount;
                record.General.TrkGrpID = new DbKey.TrkGrpID(h.TrkGrpID);
                record.General.OrdTypeID = new DbKey.OrdTypeID(h.OrdTypeID);
                record.General.LdsNluGrp = h.LdsNluGrp;
                record.General.ServingPeriodID = new DbKey.ServingPeriodID(h.ServingPeriodID);
                record.General.EncryptionKeyID = h.EncryptionKeyID;
                record.General.AseqEmployeeID = new DbKey.EmployeeID(h.AseqEmployeeID);
                record.General.AseqPcPrtIndex = h.AseqPcPrtIndex;
                record.General.AseqUserName = h.AseqUserName;
                record.General.AseqPassword = h.AseqPassword;
                record.General.MaxIdleTime = h.MaxIdleTime;
                record.General.EncryptionKeySig = h.EncryptionKeySig;
                record.General.SIMServiceID = new DbKey.ServiceID(h.SIMServiceID);
                record.General.OCServiceID = new DbKey.ServiceID(h.OCServiceID);
                record.General.DiscountCalcTimeLimit = h.DiscountCalcTimeLimit;
                record.General.DiscountAutoSLUGraceLimit = h.DiscountAutoSLUGraceLimit;
                record.General.CheckDetailWatermarkID = new DbKey.MediaID(h.CheckDetailWatermarkID);
                record.General.MyElmetorURL = h.MyElmetorURL;
                record.General.DefaultTierScale = h.DefaultTierScale;
                record.General.NumBCEditsPerChk = h.NumBCEditsPerChk;
                record.General.NumBCEditsPerDay = h.NumBCEditsPerDay;
                record.General.NumChkRcptToPrnt = h.NumChkRcptToPrnt;
                record.General.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(h.DefaultMasterGroupID);
                record.General.MainMenuLvlIndex = h.MainMenuLvlIndex;
                record.General.SubMenuLvlIndex = h.SubMenuLvlIndex;
                record.General.BarcodeNluIndex = h.BarcodeNluIndex;
                record.General.OrdTypeIndex = h.OrdTypeIndex;
                record.General.DiningTableStatusDefSetNum = h.DiningTableStatusDefSetNum;
                record.General.MyLaborURL = h.MyLaborURL;
                record.General.MyLaborUser = h.MyLaborUser;
                record.General.MyLaborPass = h.MyLaborPass;
                record.General.MyLaborUpdateInterval = h.MyLaborUpdateInterval;
                record.General.MyLaborPlaybackInterval = h.MyLaborPlaybackInterval;
                record.General.InactiveOpenOrderThreshold = h.InactiveOpenOrderThreshold;
                record.General.PurgeOrderThreshold = h.PurgeOrderThreshold;
                record.General.MyLaborURL_ext = h.MyLaborURL_ext;
                record.General.DepositMenuItemObjNum = h.DepositMenuItemObjNum;
                record.General.EmailConfiguration = h.EmailConfiguration;
                record.General.EngageURL = h.EngageURL;
                record.General.EngageOrgCode = h.EngageOrgCode;
                record.General.PopupCondOrderPageObjNum = h.PopupCondOrderPageObjNum;
                record.General.PopupCondEditPageObjNum = h.PopupCondEditPageObjNum;
                record.General.IEMaxBadRecords = h.IEMaxBadRecords;
                record.General.IEDaysBeforePurge = h.IEDaysBeforePurge;
                record.General.IEDateFormatString = h.IEDateFormatString;
                record.General.PropertyMyLaborURL = h.PropertyMyLaborURL;
                record.General.MyLaborPasEnc = h.MyLaborPasEnc;
                record.General.AutoServingPeriod = h.AutoServingPeriod;
            }

            // Read Credit Parameter
            CREDIT_PARAMETER credit = ds.Find_CREDIT_PARAMETER_By_HierStrucID((long)record.HierStrucID);
            // Credit is keyed by record.HierStrucID, which equals id only when the structure row
            // was found with a matching HierStrucID; otherwise this lookup uses the default key.
            if (credit != null)
            {
                record.Credit.CredParamID = new DbKey.CredParamID(credit.CredParamID);
                record.Credit.HierStrucID = new DbKey.HierStrucID(credit.HierStrucID);
                record.Credit.OptionBits = new Bits(credit.OptionBits);
                record.Credit.SavedBatches = credit.SavedBatches;
                record.Credit.MerchantConfigID = new DbKey.MerchantConfigID(credit.MerchantConfigID);
                record.Credit.WorkstationID = new DbKey.WorkstationID(credit.WorkstationID);
            }

            // Posting parameters are keyed by id directly, like the general, timeclock,
            // workstation and Taiwan GUI sections.
            POSTING_PARAMETER p = ds.Find_POSTING_PARAMETER_By_HierStrucID(id);
            if (p != null)
            {
                record.Posting.PostParamID = new DbKey.PostParamID(p.PostParamID);
                record.Posting.HierStrucID = new DbKey.HierStrucID(p.HierStrucID);
                record.Posting.OptionBits = new Bits(p.OptionBits);
                record.Posting.AutoSvcChgGuests = p.AutoSvcChgGuests;
            }

            // Like credit, report parameters are keyed by the HierStrucID read from the structure
            // row rather than by id.
            REPORT_PARAMETER r = ds.Find_REPORT_PARAMETER_By_HierStrucID((long)record.HierStrucID);
            if (r != null)
            {
                record.Report.RptParamID = new DbKey.RptParamID(r.RptParamID);
                record.Report.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
                record.Report.OptionBits = new Bits(r.OptionBits);
            }

            // This copies the same fields in the same way as DbPropertyTimeclockParameter.Create,
            // so a field added to that table has to be copied in both places to keep the two views
            // consistent.
            TIMECLOCK_PARAMETER t = ds.Find_TIMECLOCK_PARAMETER_By_HierStrucID(id);
            if (t != null)
            {
                record.Timeclock.TmClkParmID = new DbKey.TmClkParmID(t.TmClkParmID);
                record.Timeclock.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                record.Timeclock.TimeClockEnabled = t.TimeClockEnabled;
                record.Timeclock.OptionBits = new Bits(t.OptionBits);
                record.Timeclock.EarlyIn = t.EarlyIn;
                record.Timeclock.LateIn = t.LateIn;
                record.Timeclock.EarlyOut = t.EarlyOut;
                record.Timeclock.LateOut = t.LateOut;
                record.Timeclock.MinorUnpaidMin = t.MinorUnpaidMin;
                record.Timeclock.MinorUnpaidMax = t.MinorUnpaidMax;
                record.Timeclock.MinorPaidMin = t.MinorPaidMin;
                record.Timeclock.MinorPaidMax = t.MinorPaidMax;
                record.Timeclock.UnpaidMin = t.UnpaidMin;
                record.Timeclock.UnpaidMax = t.UnpaidMax;
                record.Timeclock.PaidMin = t.PaidMin;
                record.Timeclock.PaidMax = t.PaidMax;
                record.Timeclock.StartOfDay = t.StartOfDay;
                record.Timeclock.StartOfWeek = t.StartOfWeek;
                record.Timeclock.LinesPerCard = t.LinesPerCard;
                record.Timeclock.LineFeeds = t.LineFeeds;
            }

            // This repeats the field copy in DbPropertyWorkstationParameter.Create; changing the
            // field set in one place without the other makes the two results differ.
            WORKSTATION_PARAMETER w = ds.Find_WORKSTATION_PARAMETER_By_HierStrucID(id);
            if (w != null)
            {
                record.Workstation.WkstaParamID = new DbKey.WkstaParamID(w.WkstaParamID);
                record.Workstation.HierStrucID = new DbKey.HierStrucID(w.HierStrucID);
                record.Workstation.MaxCheckDetail = w.MaxCheckDetail;
                record.Workstation.LinesPerPage = w.LinesPerPage;
                record.Workstation.KeyboardFile = w.KeyboardFile;
                record.Workstation.DbUpdateFrequency = w.DbUpdateFrequency;
                record.Workstation.AutoOnlineTransLimit = w.AutoOnlineTransLimit;
                record.Workstation.ReplayMode = w.ReplayMode;
                record.Workstation.DBUserName = w.DBUserName;
                record.Workstation.DbPassword = w.DbPassword;
                record.Workstation.OnDemandReplayFrequencyCheck = w.OnDemandReplayFrequencyCheck;
                record.Workstation.StatisticsPeriodicUpdateFreq = w.StatisticsPeriodicUpdateFreq;
                record.Workstation.StatisticsInitialUpdateDelay = w.StatisticsInitialUpdateDelay;
                record.Workstation.SAPassword = w.SAPassword;
            }

            // This repeats the copy in DbPropertyTaiwanGui.Create, keyed by the same id.
            TAIWAN_GUI tw = ds.Find_TAIWAN_GUI_By_HierStrucID(id);
            if (tw != null)
            {
                record.TaiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID(tw.TaiwanGuiID);
                record.TaiwanGui.HierStrucID = new DbKey.HierStrucID(tw.HierStrucID);
                record.TaiwanGui.Prefix = tw.Prefix;
                record.TaiwanGui.Threshold = tw.Threshold;
            }

            // Just read up Default Help Screen List
            List<DEFAULT_HELP_SCREEN> dhsList = ds.Find_DEFAULT_HELP_SCREEN_List_By_HierStrucID(id);
            // The help-screen list receives the record under construction along with the raw rows;
            // by this point the structure, unit and parameter sections are already filled, so
            // anything it reads from the record is set.
            record.DefaultHelpScreen.Initialize(ds, record, dhsList);

            // Read SERIAL_NUMBER records
            List<SERIAL_NUMBER> snList = ds.Find_SERIAL_NUMBER_List_By_HierStrucID(id);
            // Unlike the help-screen and order-type lists, the serial-number list receives only
            // the data store and its rows, not the parent record.
            record.SerialNumbers.Initialize(ds, snList);

            // Read Order Types
            List<ORDER_TYPE> oList = ds.Find_ORDER_TYPE_List_By_HierStrucID(id);
            // Order types also receive the record under construction; this is the last section
            // filled before the record is returned.
            record.OrderTypes.Initialize(ds, record, oList);

            // The record is returned even when every lookup found nothing; Create raises no error
            // for a missing structure row, and the caller gets an object whose sections hold their
            // defaults.
            return record;
        }

    }
}
