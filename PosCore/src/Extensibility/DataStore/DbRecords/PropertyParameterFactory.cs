/*
 * Builds the Db* domain objects for property-level settings, calendars, itemizers and currencies
 * from raw records read through a DataStoreClient. Most factories here follow one of two patterns.
 * Parameter factories look up a single raw row by hierarchy structure id and, when none exists,
 * return the object as constructed without raising an error. Keyed factories take a raw record
 * passed in as source when its runtime type matches, otherwise query by primary id, and throw
 * DataStoreFailedException with PartNotFound when nothing is found. DbPropertyParameterFactory
 * chains several lookups, reading the hierarchy structure first because its ids key every later
 * query.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Maps the credit parameter row of a hierarchy structure onto a DbPropertyCreditParameter;
    /// DbPropertyParameterFactory copies the same fields into its Credit section, so a new column
    /// has to be mapped in both places to stay consistent.
    /// </summary>
    class DbPropertyCreditParameterFactory
    {
        /// <summary>
        /// The id is a hierarchy structure id, not a credit parameter id. When no row exists, the
        /// caller gets the freshly constructed object with its fields untouched rather than null or
        /// an exception.
        /// </summary>
        internal static DbPropertyCreditParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyCreditParameter parameter = new DbPropertyCreditParameter(  );

            // The lookup runs on every call; the raw record is always fetched here rather than
            // taken from the caller.
            CREDIT_PARAMETER rawRecord = ds.Find_CREDIT_PARAMETER_By_HierStrucID( id );
            if ( rawRecord != null )
            {
                // Each key column is wrapped in the DbKey type named for that key kind, while
                // plain values such as SavedBatches are copied unchanged.
                parameter.CredParamID = new DbKey.CredParamID( rawRecord.CredParamID );
                parameter.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                // The raw option value is passed to a new Bits instance; the other factories here
                // that copy OptionBits wrap it the same way.
                parameter.OptionBits = new Bits( rawRecord.OptionBits );
                parameter.SavedBatches = rawRecord.SavedBatches;
                parameter.MerchantConfigID = new DbKey.MerchantConfigID( rawRecord.MerchantConfigID );
                parameter.WorkstationID = new DbKey.WorkstationID( rawRecord.WorkstationID );
            }

            return parameter;
        }
    }


    /// <summary>
    /// Maps the posting parameter row of a hierarchy structure onto a DbPropertyPostingParameter,
    /// with the same field set that DbPropertyParameterFactory copies into its Posting section.
    /// </summary>
    class DbPropertyPostingParameterFactory
    {
        /// <summary>
        /// Keyed by hierarchy structure id; a missing row yields the object in its constructed
        /// state, with no exception.
        /// </summary>
        internal static DbPropertyPostingParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyPostingParameter parameter = new DbPropertyPostingParameter(  );

            POSTING_PARAMETER rawRecord = ds.Find_POSTING_PARAMETER_By_HierStrucID( id );
            if ( rawRecord != null )
            {
                parameter.PostParamID = new DbKey.PostParamID( rawRecord.PostParamID );
                parameter.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                parameter.OptionBits = new Bits( rawRecord.OptionBits );
                parameter.AutoSvcChgGuests = rawRecord.AutoSvcChgGuests;
                parameter.CarryOverDays = rawRecord.CarryOverDays;
            }

            return parameter;
        }
    }


    /// <summary>
    /// Maps the report parameter row of a hierarchy structure onto a DbPropertyReportingParameter;
    /// only the two keys and the option bits are carried over.
    /// </summary>
    class DbPropertyReportingParameterFactory
    {
        /// <summary>
        /// Keyed by hierarchy structure id; when no row is found, the constructed object is
        /// returned as is.
        /// </summary>
        internal static DbPropertyReportingParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyReportingParameter parameter = new DbPropertyReportingParameter(  );

            REPORT_PARAMETER rawRecord = ds.Find_REPORT_PARAMETER_By_HierStrucID( id );
            if ( rawRecord != null )
            {
                parameter.RptParamID = new DbKey.RptParamID( rawRecord.RptParamID );
                parameter.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                parameter.OptionBits = new Bits( rawRecord.OptionBits );
            }

            return parameter;
        }
    }


    /// <summary>
    /// Maps the time clock parameter row of a hierarchy structure onto a
    /// DbPropertyTimeclockParameter, field for field, with the same set used for the Timeclock
    /// section of DbPropertyParameterFactory.
    /// </summary>
    class DbPropertyTimeclockParameterFactory
    {
        /// <summary>
        /// Keyed by hierarchy structure id; a missing row leaves every time clock field at its
        /// constructed value.
        /// </summary>
        internal static DbPropertyTimeclockParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyTimeclockParameter parameter = new DbPropertyTimeclockParameter(  );

            TIMECLOCK_PARAMETER rawRecord = ds.Find_TIMECLOCK_PARAMETER_By_HierStrucID( id );

            if ( rawRecord != null )
            {
                parameter.TmClkParmID = new DbKey.TmClkParmID( rawRecord.TmClkParmID );
                parameter.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                parameter.TimeClockEnabled = rawRecord.TimeClockEnabled;
                parameter.OptionBits = new Bits( rawRecord.OptionBits );
                // The early and late in and out values and the paid and unpaid minimum and maximum
                // pairs are copied unchanged; no ordering between a minimum and its maximum is
                // checked here.
                parameter.EarlyIn = rawRecord.EarlyIn;
                parameter.LateIn = rawRecord.LateIn;
                parameter.EarlyOut = rawRecord.EarlyOut;
                parameter.LateOut = rawRecord.LateOut;
                parameter.MinorUnpaidMin = rawRecord.MinorUnpaidMin;
                parameter.MinorUnpaidMax = rawRecord.MinorUnpaidMax;
                parameter.MinorPaidMin = rawRecord.MinorPaidMin;
                parameter.MinorPaidMax = rawRecord.MinorPaidMax;
                parameter.UnpaidMin = rawRecord.UnpaidMin;
                parameter.UnpaidMax = rawRecord.UnpaidMax;
                parameter.PaidMin = rawRecord.PaidMin;
                parameter.PaidMax = rawRecord.PaidMax;
                parameter.StartOfDay = rawRecord.StartOfDay;
                parameter.StartOfWeek = rawRecord.StartOfWeek;
                parameter.LinesPerCard = rawRecord.LinesPerCard;
                parameter.LineFeeds = rawRecord.LineFeeds;
            }

            return parameter;
        }
    }


    /// <summary>
    /// Maps the workstation parameter row of a hierarchy structure onto a
    /// DbPropertyWorkstationParameter; the same fields fill the Workstation section of
    /// DbPropertyParameterFactory.
    /// </summary>
    class DbPropertyWorkstationParameterFactory
    {
        /// <summary>
        /// Keyed by hierarchy structure id; when no row exists, the constructed object is returned
        /// without an error.
        /// </summary>
        internal static DbPropertyWorkstationParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyWorkstationParameter parameter = new DbPropertyWorkstationParameter(  );

            WORKSTATION_PARAMETER rawRecord = ds.Find_WORKSTATION_PARAMETER_By_HierStrucID( id );
            if ( rawRecord != null )
            {
                parameter.WkstaParamID = new DbKey.WkstaParamID( rawRecord.WkstaParamID );
                parameter.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                parameter.MaxCheckDetail = rawRecord.MaxCheckDetail;
                parameter.LinesPerPage = rawRecord.LinesPerPage;
                parameter.KeyboardFile = rawRecord.KeyboardFile;
                parameter.DbUpdateFrequency = rawRecord.DbUpdateFrequency;
                parameter.AutoOnlineTransLimit = rawRecord.AutoOnlineTransLimit;
                parameter.ReplayMode = rawRecord.ReplayMode;
                // The stored user name and password columns are copied as plain values, as they
                // come from the raw record.
                parameter.DBUserName = rawRecord.DBUserName;
                parameter.DbPassword = rawRecord.DbPassword;
                parameter.OnDemandReplayFrequencyCheck = rawRecord.OnDemandReplayFrequencyCheck;
                parameter.StatisticsPeriodicUpdateFreq = rawRecord.StatisticsPeriodicUpdateFreq;
                parameter.StatisticsInitialUpdateDelay = rawRecord.StatisticsInitialUpdateDelay;
                parameter.SAPassword = rawRecord.SAPassword;
            }

            return parameter;
        }
    }


    /// <summary>
    /// Maps the TAIWAN_GUI row of a hierarchy structure onto a DbPropertyTaiwanGui, carrying the
    /// two keys plus Prefix and Threshold.
    /// </summary>
    class DbPropertyTaiwanGuiFactory
    {
        /// <summary>
        /// Keyed by hierarchy structure id; a missing row yields the object as constructed.
        /// </summary>
        internal static DbPropertyTaiwanGui Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyTaiwanGui taiwanGui = new DbPropertyTaiwanGui(  );

            TAIWAN_GUI rawRecord = ds.Find_TAIWAN_GUI_By_HierStrucID( id );

            if ( rawRecord != null )
            {
                taiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID( rawRecord.TaiwanGuiID );
                taiwanGui.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
                taiwanGui.Prefix = rawRecord.Prefix;
                taiwanGui.Threshold = rawRecord.Threshold;
            }

            return taiwanGui;
        }
    }


    /// <summary>
    /// Builds one financial calendar entry, either from a raw record already in hand or by its own
    /// id.
    /// </summary>
    class DbFinancialCalendarFactory
    {
        /// <summary>
        /// Unlike the parameter factories above, a missing record is an error here, not an empty
        /// result.
        /// </summary>
        internal static DbFinancialCalendar Create( DataStoreClient ds, int finCalendarID, Object source )
        {
            DbFinancialCalendar record = new DbFinancialCalendar();

            FINANCIAL_CALENDAR rawRecord = null;
            // A FINANCIAL_CALENDAR passed as source is used directly with no lookup, and
            // finCalendarID is not compared with it; a null source or one of any other type makes
            // the test false and falls through to the query by id.
            if ( source is FINANCIAL_CALENDAR )
                rawRecord = (FINANCIAL_CALENDAR)source;
            else if ( ( rawRecord = ds.Find_FINANCIAL_CALENDAR_By_FinCalendarID( finCalendarID ) ) == null )
            {
                // The message names the lookup and the id that failed, for example finCalendarID
                // 42 gives a message ending in "called with 42".
                string errMsg = "'Find_FINANCIAL_CALENDAR_By_FinCalendarID( finCalendarID )' called with " + finCalendarID;
                // PartNotFound, together with the raw file type, tells callers which table had no
                // matching row.
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.FINANCIAL_CALENDAR );
            }

            record.FinCalendarID = new DbKey.FinCalendarID( rawRecord.FinCalendarID );
            record.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
            // The raw entry type is cast straight to FinancialCalendarEntryType; a C# enum cast
            // does not check the value, so an unknown number still produces an enum value.
            record.EntryType = (FinancialCalendarEntryType)rawRecord.EntryType;
            record.EntryValue = rawRecord.EntryValue;
            record.AseqID = new DbKey.AseqID( rawRecord.AseqID );
            // PcAseqID is wrapped in the same AseqID key type as AseqID, so both refer to the same
            // kind of record.
            record.PcAseqID = new DbKey.AseqID( rawRecord.PcAseqID );
            record.aseq_sched_id = new DbKey.aseq_sched_id( rawRecord.aseq_sched_id );

            return record;
        }
    }


    /// <summary>
    /// Builds one financial calendar history entry by the same source-or-lookup rule as
    /// DbFinancialCalendarFactory.
    /// </summary>
    class DbFinancialCalendarHistFactory
    {
        internal static DbFinancialCalendarHist Create( DataStoreClient ds, int finCalendarHistID, Object source )
        {
            DbFinancialCalendarHist record = new DbFinancialCalendarHist();

            FINANCIAL_CALENDAR_HIST rawRecord = null;
            // A FINANCIAL_CALENDAR_HIST given as source is used as is; otherwise the id is looked
            // up, and a miss throws PartNotFound for that table.
            if ( source is FINANCIAL_CALENDAR_HIST )
                rawRecord = (FINANCIAL_CALENDAR_HIST)source;
            else if ( ( rawRecord = ds.Find_FINANCIAL_CALENDAR_HIST_By_FinCalendarHistID( finCalendarHistID ) ) == null )
            {
                string errMsg = "'Find_FINANCIAL_CALENDAR_HIST_By_FinCalendarHistID( finCalendarHistID )' called with " + finCalendarHistID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.FINANCIAL_CALENDAR_HIST );
            }

            record.FinCalendarHistID = new DbKey.FinCalendarHistID( rawRecord.FinCalendarHistID );
            record.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
            record.EndDate = rawRecord.EndDate;
            // As with the calendar entry, the raw entry type is cast to the enum without a range
            // check.
            record.EntryType = (FinancialCalendarEntryType)rawRecord.EntryType;
            record.EntryValue = rawRecord.EntryValue;

            return record;
        }
    }


    /// <summary>
    /// Builds a DbProperty from its PROPERTY row and then fills the nested locale information from
    /// the linked LOCALE_INFORMATION row.
    /// </summary>
    class DbPropertyFactory
    {
        internal static DbProperty Create( DataStoreClient ds, int propertyID, Object source )
        {
            DbProperty record = new DbProperty();

            PROPERTY rawRecord = null;
            // A PROPERTY passed as source skips the lookup; otherwise a missing property id throws
            // PartNotFound for the PROPERTY table.
            if ( source is PROPERTY )
                rawRecord = (PROPERTY)source;
            else if ((rawRecord = ds.Find_PROPERTY_By_PropertyID( propertyID )) == null )
            {
                string errMsg = "'Find_PROPERTY_By_PropertyID( propertyID )' called with " + propertyID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.PROPERTY );
            }

            record.PropertyID = new DbKey.PropertyID(rawRecord.PropertyID);
            record.TestProperty = rawRecord.TestProperty;
            record.TZIndex = rawRecord.TZIndex;
            record.PropertyComment = rawRecord.PropertyComment;
            record.LocaleInfoID = new DbKey.LocaleInfoID(rawRecord.LocaleInfoID );
            record.SimphonyPlatform = rawRecord.SimphonyPlatform;

            // The locale lookup uses the LocaleInfoID key just built from the property row, so it
            // can only run after that assignment.
            LOCALE_INFORMATION rawLocaleInformation = ds.Find_LOCALE_INFORMATION_By_LocaleInfoID( record.LocaleInfoID );
            // A missing locale row is not an error: the property is still returned, with
            // LocaleInfo left as DbProperty constructed it.
            if ( rawLocaleInformation != null )
            {
                // LocaleInfo is written into, not assigned, so the new DbProperty must already
                // hold a LocaleInfo object.
                record.LocaleInfo.LocaleInfoID = new DbKey.LocaleInfoID( rawLocaleInformation.LocaleInfoID );
                record.LocaleInfo.HierStrucID = new DbKey.HierStrucID( rawLocaleInformation.HierStrucID );
                // The name is filled through its own Initialize call with the data store and the
                // raw NameID rather than copied as a value.
                record.LocaleInfo.Name.Initialize( ds, rawLocaleInformation.NameID );
                record.LocaleInfo.ObjectNumber = rawLocaleInformation.ObjectNumber;
                record.LocaleInfo.DecimalSeparator = rawLocaleInformation.DecimalSeparator;
                record.LocaleInfo.ThousandsSeparator = rawLocaleInformation.ThousandsSeparator;
            }

            return record;
        }
    }


    /// <summary>
    /// Assembles the full parameter set of one hierarchy level: structure and unit identity, then
    /// the general, credit, posting, report, time clock, workstation and TAIWAN_GUI sections, then
    /// three lists.
    /// </summary>
    class DbPropertyParameterFactory
    {
        /// <summary>
        /// Absent rows are skipped section by section, so the result can be partly filled and no
        /// section raises an error.
        /// </summary>
        internal static DbPropertyParameter Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyParameter record = new DbPropertyParameter();

            HIERARCHY_STRUCTURE ruRecord;
            // The structure row comes first because its HierUnitID and HierStrucID drive every
            // lookup that follows; if it is missing, those ids keep the values the new record
            // started with.
            if ( ( ruRecord = ds.Find_HIERARCHY_STRUCTURE_By_HierStrucID( id ) ) != null )
            {
                record.HierStrucID = new DbKey.HierStrucID(ruRecord.HierStrucID );
                record.HierUnitID = new DbKey.HierUnitID(ruRecord.HierUnitID );
                // The parent link is wrapped in the same HierStrucID type as the structure's own
                // id.
                record.ParentHierStrucID = new DbKey.HierStrucID(ruRecord.ParentHierStrucID );
            }

            HIERARCHY_UNIT unitRecord;
            // The unit lookup depends on the HierUnitID copied from the structure row above.
            if ( ( unitRecord = ds.Find_HIERARCHY_UNIT_By_HierUnitID( record.HierUnitID ) ) != null )
            {
                record.ObjectNumber = unitRecord.ObjectNumber;
                // The record's top-level name comes from the unit's NameID through Initialize, not
                // from the structure row.
                record.Name.Initialize( ds, unitRecord.NameID );
            }

            // The same unit is fetched again to fill the nested HierUnit object, which also
            // carries RevCtrID and PropertyID.
            HIERARCHY_UNIT hierRecord = ds.Find_HIERARCHY_UNIT_By_HierUnitID( record.HierUnitID );
            if ( hierRecord != null )
            {
                record.HierUnit.HierUnitID = new DbKey.HierUnitID(hierRecord.HierUnitID );
                record.HierUnit.ObjectNumber = hierRecord.ObjectNumber;
                record.HierUnit.Name.Initialize( ds, hierRecord.NameID );
                record.HierUnit.RevCtrID = new DbKey.RevCtrID(hierRecord.RevCtrID );
                record.HierUnit.PropertyID = new DbKey.PropertyID(hierRecord.PropertyID );
            }

            // This and the section lookups below are keyed by record.HierStrucID as copied from
            // the structure row, not by the incoming id.
            HIERARCHY_PARAMETER hierarchyParameter = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID( record.HierStrucID );

            if ( hierarchyParameter != null )
            {
                record.General.HierParamID = new DbKey.HierParamID(hierarchyParameter.HierParamID);
                record.General.HierStrucID = new DbKey.HierStrucID(hierarchyParameter.HierStrucID);
                // Each General field is copied from the raw hierarchy parameter, with key columns
                // wrapped in DbKey types and option bits in Bits.
                record.General.OptionBits = new Bits( hierarchyParameter.OptionBits );
                record.General.TableCount = hierarchyParameter.TableCount;
                record.General.TrkGrpID = new DbKey.TrkGrpID(hierarchyParameter.TrkGrpID);
                record.General.OrdTypeID = new DbKey.OrdTypeID(hierarchyParameter.OrdTypeID);
                record.General.LdsNluGrp = hierarchyParameter.LdsNluGrp;
                record.General.ServingPeriodID = new DbKey.ServingPeriodID(hierarchyParameter.ServingPeriodID);
                // EncryptionKeyID is copied as a plain value, not wrapped in a DbKey type.
                record.General.EncryptionKeyID = hierarchyParameter.EncryptionKeyID;
                // AseqEmployeeID is typed as an EmployeeID key, so it points at an employee
                // record.
                record.General.AseqEmployeeID = new DbKey.EmployeeID(hierarchyParameter.AseqEmployeeID);
                record.General.AseqPcPrtIndex = hierarchyParameter.AseqPcPrtIndex;
                record.General.AseqUserName = hierarchyParameter.AseqUserName;
                record.General.AseqPassword = hierarchyParameter.AseqPassword;
                record.General.MaxIdleTime = hierarchyParameter.MaxIdleTime;
                record.General.EncryptionKeySig = hierarchyParameter.EncryptionKeySig;
                // SIMServiceID and OCServiceID share the ServiceID key type.
                record.General.SIMServiceID = new DbKey.ServiceID(hierarchyParameter.SIMServiceID);
                record.General.OCServiceID = new DbKey.ServiceID(hierarchyParameter.OCServiceID);
                record.General.DiscountCalcTimeLimit = hierarchyParameter.DiscountCalcTimeLimit;
                record.General.DiscountAutoSLUGraceLimit = hierarchyParameter.DiscountAutoSLUGraceLimit;
                // The watermark id is typed as a MediaID key.
                record.General.CheckDetailWatermarkID = new DbKey.MediaID(hierarchyParameter.CheckDetailWatermarkID);
                record.General.MyElmetorURL = hierarchyParameter.MyElmetorURL;
                record.General.DefaultTierScale = hierarchyParameter.DefaultTierScale;
                record.General.NumBCEditsPerChk = hierarchyParameter.NumBCEditsPerChk;
                record.General.NumBCEditsPerDay = hierarchyParameter.NumBCEditsPerDay;
                record.General.NumChkRcptToPrnt = hierarchyParameter.NumChkRcptToPrnt;
                // The default master group is typed as a MenuItemMasterGroupID key.
                record.General.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(hierarchyParameter.DefaultMasterGroupID);
                record.General.MainMenuLvlIndex = hierarchyParameter.MainMenuLvlIndex;
                record.General.SubMenuLvlIndex = hierarchyParameter.SubMenuLvlIndex;
                record.General.BarcodeNluIndex = hierarchyParameter.BarcodeNluIndex;
                record.General.OrdTypeIndex = hierarchyParameter.OrdTypeIndex;
                record.General.DiningTableStatusDefSetNum = hierarchyParameter.DiningTableStatusDefSetNum;

                record.General.MyLaborURL = hierarchyParameter.MyLaborURL;
                record.General.MyLaborUser = hierarchyParameter.MyLaborUser;
                record.General.MyLaborPass = hierarchyParameter.MyLaborPass;
                record.General.MyLaborUpdateInterval = hierarchyParameter.MyLaborUpdateInterval;
                record.General.MyLaborPlaybackInterval = hierarchyParameter.MyLaborPlaybackInterval;

                // CR 42140 - Order Management Changes
                record.General.InactiveOpenOrderThreshold = hierarchyParameter.InactiveOpenOrderThreshold;
                record.General.PurgeOrderThreshold = hierarchyParameter.PurgeOrderThreshold;

                // CR 42888 - Adding missed assignments for these 4 db properties
                record.General.MyLaborURL_ext = hierarchyParameter.MyLaborURL_ext;
                record.General.DepositMenuItemObjNum = hierarchyParameter.DepositMenuItemObjNum;
                record.General.EmailConfiguration = hierarchyParameter.EmailConfiguration;
                record.General.EngageURL = hierarchyParameter.EngageURL;

                // Configurable Pop-up Pages
                record.General.EngageOrgCode = hierarchyParameter.EngageOrgCode;
                record.General.PopupCondOrderPageObjNum = hierarchyParameter.PopupCondOrderPageObjNum;
                record.General.PopupCondEditPageObjNum = hierarchyParameter.PopupCondEditPageObjNum;

                //Import Export
                record.General.IEMaxBadRecords = hierarchyParameter.IEMaxBadRecords;
                record.General.IEDaysBeforePurge = hierarchyParameter.IEDaysBeforePurge;
                record.General.IEDateFormatString = hierarchyParameter.IEDateFormatString;

                record.General.PropertyMyLaborURL = hierarchyParameter.PropertyMyLaborURL;  //CR 214896
                record.General.MyLaborPasEnc = hierarchyParameter.MyLaborPasEnc; //CR 214896
                record.General.AutoServingPeriod = hierarchyParameter.AutoServingPeriod;
            }

            // The credit section uses the same mapping as DbPropertyCreditParameterFactory and is
            // left as constructed when no row exists.
            CREDIT_PARAMETER creditParameter = ds.Find_CREDIT_PARAMETER_By_HierStrucID( record.HierStrucID );
            if ( creditParameter != null )
            {
                record.Credit.CredParamID = new DbKey.CredParamID(creditParameter.CredParamID);
                record.Credit.HierStrucID = new DbKey.HierStrucID(creditParameter.HierStrucID);
                record.Credit.OptionBits = new Bits( creditParameter.OptionBits );
                record.Credit.SavedBatches = creditParameter.SavedBatches;
                record.Credit.MerchantConfigID = new DbKey.MerchantConfigID(creditParameter.MerchantConfigID);
                record.Credit.WorkstationID = new DbKey.WorkstationID(creditParameter.WorkstationID);
            }

            // The posting section mirrors DbPropertyPostingParameterFactory.
            POSTING_PARAMETER postingParameter = ds.Find_POSTING_PARAMETER_By_HierStrucID( record.HierStrucID );
            if ( postingParameter != null )
            {
                record.Posting.PostParamID = new DbKey.PostParamID(postingParameter.PostParamID);
                record.Posting.HierStrucID = new DbKey.HierStrucID(postingParameter.HierStrucID);
                record.Posting.OptionBits = new Bits( postingParameter.OptionBits );
                record.Posting.AutoSvcChgGuests = postingParameter.AutoSvcChgGuests;
                record.Posting.CarryOverDays = postingParameter.CarryOverDays;
            }

            // The report section mirrors DbPropertyReportingParameterFactory and copies only keys
            // and option bits.
            REPORT_PARAMETER reportParameter = ds.Find_REPORT_PARAMETER_By_HierStrucID( record.HierStrucID );
            if ( reportParameter != null )
            {
                record.Report.RptParamID = new DbKey.RptParamID(reportParameter.RptParamID);
                record.Report.HierStrucID = new DbKey.HierStrucID(reportParameter.HierStrucID);
                record.Report.OptionBits = new Bits( reportParameter.OptionBits );
            }

            // The time clock section mirrors DbPropertyTimeclockParameterFactory, field for field.
            TIMECLOCK_PARAMETER timeclockParameter = ds.Find_TIMECLOCK_PARAMETER_By_HierStrucID( record.HierStrucID );
            if ( timeclockParameter != null )
            {
                record.Timeclock.TmClkParmID = new DbKey.TmClkParmID(timeclockParameter.TmClkParmID);
                record.Timeclock.HierStrucID = new DbKey.HierStrucID(timeclockParameter.HierStrucID);
                record.Timeclock.TimeClockEnabled = timeclockParameter.TimeClockEnabled;
                record.Timeclock.OptionBits = new Bits( timeclockParameter.OptionBits );
                record.Timeclock.EarlyIn = timeclockParameter.EarlyIn;
                record.Timeclock.LateIn = timeclockParameter.LateIn;
                record.Timeclock.EarlyOut = timeclockParameter.EarlyOut;
                record.Timeclock.LateOut = timeclockParameter.LateOut;
                record.Timeclock.MinorUnpaidMin = timeclockParameter.MinorUnpaidMin;
                record.Timeclock.MinorUnpaidMax = timeclockParameter.MinorUnpaidMax;
                record.Timeclock.MinorPaidMin = timeclockParameter.MinorPaidMin;
                record.Timeclock.MinorPaidMax = timeclockParameter.MinorPaidMax;
                record.Timeclock.UnpaidMin = timeclockParameter.UnpaidMin;
                record.Timeclock.UnpaidMax = timeclockParameter.UnpaidMax;
                record.Timeclock.PaidMin = timeclockParameter.PaidMin;
                record.Timeclock.PaidMax = timeclockParameter.PaidMax;
                record.Timeclock.StartOfDay = timeclockParameter.StartOfDay;
                record.Timeclock.StartOfWeek = timeclockParameter.StartOfWeek;
                record.Timeclock.LinesPerCard = timeclockParameter.LinesPerCard;
                record.Timeclock.LineFeeds = timeclockParameter.LineFeeds;

            }

            // The workstation section mirrors DbPropertyWorkstationParameterFactory.
            WORKSTATION_PARAMETER workstationParameter = ds.Find_WORKSTATION_PARAMETER_By_HierStrucID( record.HierStrucID );
            if ( workstationParameter != null )
            {
                record.Workstation.WkstaParamID = new DbKey.WkstaParamID(workstationParameter.WkstaParamID);
                record.Workstation.HierStrucID = new DbKey.HierStrucID(workstationParameter.HierStrucID);
                record.Workstation.MaxCheckDetail = workstationParameter.MaxCheckDetail;
                record.Workstation.LinesPerPage = workstationParameter.LinesPerPage;
                record.Workstation.KeyboardFile = workstationParameter.KeyboardFile;
                record.Workstation.DbUpdateFrequency = workstationParameter.DbUpdateFrequency;
                record.Workstation.AutoOnlineTransLimit = workstationParameter.AutoOnlineTransLimit;
                record.Workstation.ReplayMode = workstationParameter.ReplayMode;
                record.Workstation.DBUserName = workstationParameter.DBUserName;
                record.Workstation.DbPassword = workstationParameter.DbPassword;
                record.Workstation.OnDemandReplayFrequencyCheck = workstationParameter.OnDemandReplayFrequencyCheck;
                record.Workstation.StatisticsPeriodicUpdateFreq = workstationParameter.StatisticsPeriodicUpdateFreq;
                record.Workstation.StatisticsInitialUpdateDelay = workstationParameter.StatisticsInitialUpdateDelay;
                record.Workstation.SAPassword = workstationParameter.SAPassword;

            }

            // The TAIWAN_GUI section mirrors DbPropertyTaiwanGuiFactory.
            TAIWAN_GUI taiwanGui = ds.Find_TAIWAN_GUI_By_HierStrucID( record.HierStrucID );
            if ( taiwanGui != null )
            {
                record.TaiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID( taiwanGui.TaiwanGuiID );
                record.TaiwanGui.HierStrucID = new DbKey.HierStrucID( taiwanGui.HierStrucID );
                record.TaiwanGui.Prefix = taiwanGui.Prefix;
                record.TaiwanGui.Threshold = taiwanGui.Threshold;
            }

            // The three list lookups use the incoming id rather than record.HierStrucID; help
            // screens and order types are also given the record itself as their parent, while
            // serial numbers are not.
            List<DEFAULT_HELP_SCREEN> defaultHelpScreens = ds.Find_DEFAULT_HELP_SCREEN_List_By_HierStrucID( id );
            record.DefaultHelpScreen.Initialize( ds, record, defaultHelpScreens );

            List<SERIAL_NUMBER> serialNumbers = ds.Find_SERIAL_NUMBER_List_By_HierStrucID( id );
            record.SerialNumbers.Initialize( ds, serialNumbers );

            List<ORDER_TYPE> orderTypes = ds.Find_ORDER_TYPE_List_By_HierStrucID( id );
            record.OrderTypes.Initialize( ds, record, orderTypes );

            return record;
        }
    }


    /// <summary>
    /// Builds a DbDiscountItemizer from a raw DISCOUNT_ITEMIZER passed as source or looked up by
    /// its id.
    /// </summary>
    class DbDiscountItemizerFactory
    {
        internal static DbDiscountItemizer Create( DataStoreClient ds, int dscntItmzrID, Object source )
        {
            DbDiscountItemizer record = new DbDiscountItemizer();

            DISCOUNT_ITEMIZER rawRecord = null;
            // A matching source is used without a lookup; otherwise a missing id throws
            // PartNotFound for DISCOUNT_ITEMIZER.
            if ( source is DISCOUNT_ITEMIZER )
                rawRecord = (DISCOUNT_ITEMIZER)source;
            else if ( ( rawRecord = ds.Find_DISCOUNT_ITEMIZER_By_DscntItmzrID( dscntItmzrID ) ) == null ) 
            {
                string errMsg = "'Find_DISCOUNT_ITEMIZER_By_DscntItmzrID( dscntItmzrID )' called with " + dscntItmzrID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.DISCOUNT_ITEMIZER );
            }

            record.DscntItmzrID = new DbKey.DscntItmzrID(rawRecord.DscntItmzrID );
            record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID );
            // The index is copied as stored; the name is filled through Initialize from the raw
            // NameID.
            record.DscntItmzrIndex = rawRecord.DscntItmzrIndex;
            record.Name.Initialize( ds, rawRecord.NameID );

            return record;
        }
    }


    /// <summary>
    /// Builds a DbServiceChargeItemizer by the same source-or-lookup rule used for discount
    /// itemizers.
    /// </summary>
    class DbServiceChargeItemizerFactory
    {
        internal static DbServiceChargeItemizer Create( DataStoreClient ds, int svcChgItmzrID, Object source )
        {
            DbServiceChargeItemizer record = new DbServiceChargeItemizer();

            SERVICE_CHARGE_ITEMIZER rawRecord = null;
            // A SERVICE_CHARGE_ITEMIZER source is taken as given; otherwise the id is queried, and
            // a miss throws PartNotFound for that table.
            if ( source is SERVICE_CHARGE_ITEMIZER )
                rawRecord = (SERVICE_CHARGE_ITEMIZER)source;
            else if ( ( rawRecord = ds.Find_SERVICE_CHARGE_ITEMIZER_By_SvcChgItmzrID( svcChgItmzrID ) ) == null ) 
            {
                string errMsg = "'Find_SERVICE_CHARGE_ITEMIZER_By_SvcChgItmzrID( svcChgItmzrID )' called with " + svcChgItmzrID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.SERVICE_CHARGE_ITEMIZER );
            }

            record.SvcChgItmzrID = new DbKey.SvcChgItmzrID(rawRecord.SvcChgItmzrID);
            record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            record.SvcChgItmzrIndex = rawRecord.SvcChgItmzrIndex;
            record.Name.Initialize( ds, rawRecord.NameID );

            return record;
        }
    }


    /// <summary>
    /// Gathers the discount and service charge itemizer lists of one hierarchy structure; no row of
    /// its own is read.
    /// </summary>
    class DbPropertyDescriptorFactory
    {
        internal static DbPropertyDescriptor Create( DataStoreClient ds, long id, Object source )
        {
            DbPropertyDescriptor record = new DbPropertyDescriptor();

            List<DISCOUNT_ITEMIZER> discountItemizers = ds.Find_DISCOUNT_ITEMIZER_List_By_HierStrucID( id );
            // Each list is handed to its collection's Initialize together with the data store,
            // which turns the raw rows into the collection's contents.
            record.DiscountItemizers.Initialize( ds, discountItemizers );

            List<SERVICE_CHARGE_ITEMIZER> serviceChargeItemizers = ds.Find_SERVICE_CHARGE_ITEMIZER_List_By_HierStrucID( id );
            record.ServiceChargeItemizers.Initialize( ds, serviceChargeItemizers );

            return record;
        }
    }


    /// <summary>
    /// Builds a DbCurrency from a raw CURRENCY passed as source or looked up by currency id,
    /// throwing PartNotFound when neither yields a record.
    /// </summary>
    class DbCurrencyFactory
    {
        internal static DbCurrency Create( DataStoreClient ds, int currencyID, Object source )
        {
            DbCurrency record = new DbCurrency();

            CURRENCY rawRecord = null;
            if ( source is CURRENCY )
                rawRecord = (CURRENCY)source;
            else if ( ( rawRecord = ds.Find_CURRENCY_By_CurrencyID( currencyID ) ) == null )
            {
                string errMsg = "'Find_CURRENCY_By_CurrencyID( currencyID )' called with " + currencyID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.CURRENCY );
            }

            record.CurrencyID = new DbKey.CurrencyID(rawRecord.CurrencyID);
            record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            // Name, Symbol and Abbreviation are each filled through Initialize from their own id
            // columns.
            record.Name.Initialize( ds, rawRecord.NameID );
            record.Symbol.Initialize( ds, rawRecord.SymbolID );
            // ScaleFactor, InsignificantDigits and SmallestAvailableBill are copied unchanged,
            // with no conversion applied here.
            record.ScaleFactor = rawRecord.ScaleFactor;
            record.OptionBits = new Bits( rawRecord.OptionBits );
            record.ObjectNumber = rawRecord.ObjectNumber;
            record.InsignificantDigits = rawRecord.InsignificantDigits;
            record.SmallestAvailableBill = rawRecord.SmallestAvailableBill;
            record.Abbreviation.Initialize( ds, rawRecord.AbbreviationID );

            return record;
        }
    }


    /// <summary>
    /// Builds a DbCurrencyInstance from a raw CURRENCY_INSTANCE passed as source or looked up by
    /// instance id, throwing PartNotFound on a miss.
    /// </summary>
    class DbCurrencyInstanceFactory
    {
        internal static DbCurrencyInstance Create( DataStoreClient ds, int currInstID, Object source )
        {
            DbCurrencyInstance record = new DbCurrencyInstance();

            CURRENCY_INSTANCE rawRecord = null;
            if ( source is CURRENCY_INSTANCE )
                rawRecord = (CURRENCY_INSTANCE)source;
            else if ( ( rawRecord = ds.Find_CURRENCY_INSTANCE_By_CurrInstID( currInstID ) ) == null )
            {
                string errMsg = "'Find_CURRENCY_INSTANCE_By_CurrInstID( currInstID )' called with " + currInstID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errMsg, RawFileType.CURRENCY_INSTANCE );
            }

            record.CurrInstID = new DbKey.CurrInstID(rawRecord.CurrInstID );
            record.CurrInstIndex = rawRecord.CurrInstIndex;
            record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID );
            record.OptionBits = new Bits( rawRecord.OptionBits );
            // Only the currency key is stored; the matching DbCurrency is not built here, so
            // callers resolve it separately through DbCurrencyFactory.
            record.CurrencyID = new DbKey.CurrencyID(rawRecord.CurrencyID );

            return record;
        }
    }
}
