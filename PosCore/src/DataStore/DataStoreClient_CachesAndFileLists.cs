/*
 * Declares the state that DataStoreClient keeps rather than its behaviour. It holds two events,
 * one that reports a reloaded file and one that reports a business-object cache refresh, plus an
 * enum of cache record kinds. It also holds several arrays that wrap table names in
 * SubscriptionEntry objects with two boolean flags each, one array of bare table names, and the
 * dictionaries, lists and lock objects that hold cached database records. The only method is an
 * empty constructor, so field initializers set up every field here when an instance is created.
 * All of these fields are instance fields, so each DataStoreClient gets its own arrays, caches and
 * locks, and every cache and list starts empty.
 */
using System;
using System.Collections.Generic;
using Elmetor.Configuration;
using Elmetor.DataStore;
using Elmetor.DatabaseModule;
using Elmetor.Deployment.System;
using Elmetor.FileMgr;

using Elmetor.DataStore.Exceptions;
using SimphonyUtilities.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.Extensions;
using Elmetor.PosCore.DataStore.Files;
using Elmetor.SysDbMgr;
using Elmetor.DbLib;
using Elmetor.DbLib.SqlProvider;
using Elmetor.DbLib.SqlProvider.Select;

using SimphonyUtilities.Simphony;
using Elmetor.Common;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.Utilities;
using Elmetor.DataStoreStd.DbRecords;
using Elmetor.DataStoreStd.DbRecords.DbView;
using PosCommonClasses;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Follows the usual sender-plus-arguments shape of .NET event handlers, with the event data
    /// carried in SubscribeFileEventArgs. OnReloadFile below is declared with this type, so any
    /// handler attached to it must take exactly these two parameters.
    /// </summary>
    public delegate void DataStoreClientFileChangedHandler(object sender, SubscribeFileEventArgs e);
    /// <summary>
    /// Unlike the handler above, this takes no sender and a single List&lt;Type&gt;. A multicast
    /// invocation passes the same list reference to every handler, so an element one handler adds
    /// or removes is seen by the handlers that run after it and by the code that raised the event.
    /// </summary>
    public delegate void DataStoreClientFileCacheUpdated(List<Type> FilesToReload);

    public partial class DataStoreClient
    {
        /// <summary>
        /// Initializing the event with an empty anonymous method means its invocation list is not
        /// null when the instance is created, so it can be raised without a null check. Handlers
        /// added with += are combined after this no-op and run in the order they were added.
        /// </summary>
        public event DataStoreClientFileChangedHandler OnReloadFile = delegate {};
        /// <summary>
        /// Same empty-delegate start as OnReloadFile, so raising it before anyone subscribes simply
        /// runs the no-op. Handlers get the list described on DataStoreClientFileCacheUpdated.
        /// </summary>
        public event DataStoreClientFileCacheUpdated AfterBusinessObjectCacheUpdate = delegate { };

        /// <summary>
        /// Values are implicit and start at zero, so SluLookup is 0 and MenuItemPricingLevel is 12.
        /// Inserting or reordering members renumbers every member after the change, which matters
        /// wherever a value is stored, compared or cast as a number. This enum is a separate type
        /// from CacheRecordType, which is what keys the record caches declared further down.
        /// </summary>
        public enum CacheRecordKind
        {
            /// <summary>
            /// Value 0. It is a different member from ScreenLookup (10), so a switch on one value
            /// does not match the other.
            /// </summary>
            SluLookup,
            /// <summary>
            /// Value 1. It is a different member from the singular MenuItemDefinition (6), and the
            /// two compare unequal.
            /// </summary>
            MenuItemDefinitions,
            MenuItemPrice,
            MiClasses,
            /// <summary>
            /// Value 4. It is a separate member from RequiredCondiment (11), so code that tests for
            /// one does not catch the other.
            /// </summary>
            ReqCond,
            ScalePrice,
            /// <summary>
            /// Value 6. It is distinct from MenuItemDefinitions (1).
            /// </summary>
            MenuItemDefinition,
            GlobalCache,
            MajorGroup,
            MiScale,
            /// <summary>
            /// Value 10. It is distinct from SluLookup (0).
            /// </summary>
            ScreenLookup,
            /// <summary>
            /// Value 11. It is distinct from ReqCond (4).
            /// </summary>
            RequiredCondiment, 
			/// <summary>
			/// Value 12, the highest. A member appended after it would take 13 and leave every
			/// existing value unchanged, unlike an insertion higher up.
			/// </summary>
			MenuItemPricingLevel
        }
        
		/// <summary>
		/// Each SubscriptionEntry pairs a table name with two boolean flags whose meaning lives in
		/// SubscriptionEntry. The flags belong to the entry in this list, not to the table.
		/// DINING_COURSE and KDS_THEME are (true, true) here but (true, false) in
		/// m_PropertyFileListInner, and ORDER_TYPE is (true, false) here but (true, true) there.
		/// Editing an entry in one list therefore leaves the other lists unchanged. In this list
		/// the first flag is false only for HIERARCHY_UNIT, REVENUE_CENTER, CONTENT_TYPE, HIERARCHY
		/// and DISTRIBUTION_GRP_ORDER_DEVICES.
		/// </summary>
		private DataStoreClient.SubscriptionEntry[] m_KdsPropertyFileListInner = new DataStoreClient.SubscriptionEntry[] {
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_STRUCTURE", true, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_UNIT", false, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("LANGUAGE_INFORMATION", true, true)),
                (new DataStoreClient.SubscriptionEntry("LANGUAGE_PROPERTY", true, true)),
                (new DataStoreClient.SubscriptionEntry("REVENUE_CENTER_GROUP", true, true)),
                (new DataStoreClient.SubscriptionEntry("REVENUE_CENTER_GROUP_RVC", true, true)),
                (new DataStoreClient.SubscriptionEntry("SERVICE", true, true)),
                (new DataStoreClient.SubscriptionEntry("SERVICE_HOST", true, true)),
                (new DataStoreClient.SubscriptionEntry("PRINTER", true, true)),
                (new DataStoreClient.SubscriptionEntry("REVENUE_CENTER", false, true)),
                (new DataStoreClient.SubscriptionEntry("CONTENT_DATA", true, true)),
                (new DataStoreClient.SubscriptionEntry("CONTENT_TYPE", false, true)),
                (new DataStoreClient.SubscriptionEntry("CONTENT_GROUP_DATA", true, false)),
                (new DataStoreClient.SubscriptionEntry("CONTENT_GROUP", true, false)),
                (new DataStoreClient.SubscriptionEntry("KDS_RVCHIER", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_CLIENT", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_CONTROLLER", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_CLIENT_PRODUCTION_ITEM", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_LAYOUT_ELEMENT", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_LAYOUT_STYLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_BUMPBAR_BUTTON", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_BUMPBAR_STYLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_HIGHLIGHT_SCHEME", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_THEME", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_THEME_KDS_CLIENT", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_TOOLBAR_BUTTON", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_TOOLBAR_STYLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY", false, true)),
                (new DataStoreClient.SubscriptionEntry("WORKSTATION_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("DINING_COURSE", true, true)),
                (new DataStoreClient.SubscriptionEntry("DISTRIBUTION_GRP_ORDER_DEVICES", false, true)),
                (new DataStoreClient.SubscriptionEntry("USER_EXPERIENCE_ASSIGNMENT", true, false)),
                (new DataStoreClient.SubscriptionEntry("ORDER_TYPE", true, false))};
        /// <summary>
        /// Every entry in this list has its first flag true. Only STRING_TABLE and CONTENT have the
        /// second flag false, matching their entries in m_RvcFileListInner. Other tables differ
        /// between the two lists: KDS_THEME_PERIOD and DISTRIBUTION_GROUP are (true, true) here but
        /// (true, false) in m_RvcFileListInner, so the same table can carry different flags
        /// depending on which list reads it.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_KdsRvcFileListInner = new DataStoreClient.SubscriptionEntry[]{
                (new DataStoreClient.SubscriptionEntry("DINING_TABLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("ORDER_TYPE_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("ORDER_DEVICE", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_ORDER_DEVICE_PARAMETERS", true, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("POSTING_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("FORMAT_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_STRUCTURE", true, true)),
                (new DataStoreClient.SubscriptionEntry("STRING_TABLE", true, false)),
                (new DataStoreClient.SubscriptionEntry("CONTENT", true, false)),
                (new DataStoreClient.SubscriptionEntry("CONTENT_DATA", true, true)),
                (new DataStoreClient.SubscriptionEntry("CHANGE_SET", true, true)),
                (new DataStoreClient.SubscriptionEntry("CHANGE_SET_TIMETABLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("PRODUCTION_ITEM", true, true)),
                (new DataStoreClient.SubscriptionEntry("MENU_ITEM_PRODUCTION_ITEM", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_THEME_PERIOD", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_THEME_ORDER_DEVICE", true, true)),
                (new DataStoreClient.SubscriptionEntry("DISTRIBUTION_GROUP", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_LINKED_ORDER_DEVICES", true, true))};
        /// <summary>
        /// The second flag is true on every entry in this list. The first flag is false on
        /// HIERARCHY_UNIT, ORGANIZATION and PROPERTY. HIERARCHY_UNIT and PROPERTY carry the same
        /// (false, true) pair in m_PropertyFileListInner too. This is the only subscription list
        /// here that includes neither HIERARCHY_STRUCTURE nor HIERARCHY_PARAMETER; each of the
        /// other five lists includes both.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_DCALEnterpriseFileListInner = new DataStoreClient.SubscriptionEntry[] {
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_UNIT", false, true)),
                (new DataStoreClient.SubscriptionEntry("LANGUAGE_INFORMATION", true, true)),
                (new DataStoreClient.SubscriptionEntry("CAL_FILES", true, true)),
                (new DataStoreClient.SubscriptionEntry("CAL_PACKAGES", true, true)),
                (new DataStoreClient.SubscriptionEntry("CAL_SERVICE_TYPES", true, true)),
                (new DataStoreClient.SubscriptionEntry("CAL_PACKAGES_DEPLOYMENT", true, true)),
                (new DataStoreClient.SubscriptionEntry("ORGANIZATION", false, true)),
                (new DataStoreClient.SubscriptionEntry("PROPERTY", false, true))
            };

        /// <summary>
        /// Every entry here has both flags true, so nothing in this list exercises the false
        /// branches of SubscriptionEntry. STRING_TABLE is (true, true) here, while
        /// m_KdsRvcFileListInner and m_RvcFileListInner give it (true, false). That is another case
        /// where the flags depend on the list and not on the table name.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_DCALPropertyFileListInner = new DataStoreClient.SubscriptionEntry[] {
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_STRUCTURE", true, true)),
                (new DataStoreClient.SubscriptionEntry("HIERARCHY_PARAMETER", true, true)),
                (new DataStoreClient.SubscriptionEntry("STRING_TABLE", true, true)),
                (new DataStoreClient.SubscriptionEntry("LANGUAGE_PROPERTY", true, true)),
                (new DataStoreClient.SubscriptionEntry("SERVICE", true, true)),
                (new DataStoreClient.SubscriptionEntry("SERVICE_HOST", true, true)),
                (new DataStoreClient.SubscriptionEntry("KDS_CLIENT", true, true)),
                (new DataStoreClient.SubscriptionEntry("DCAL_SERVICE", true, true)),
                (new DataStoreClient.SubscriptionEntry("DCAL_SERVICE_PROPERTY", true, true)),
                (new DataStoreClient.SubscriptionEntry("DCAL_SYNC_TIMES", true, true)),
                (new DataStoreClient.SubscriptionEntry("WORKSTATION", true, true)),
                (new DataStoreClient.SubscriptionEntry("WORKSTATION_PARAMETER", true, true))
            };

        /// <summary>
        /// This is a separate lock object from _cacheLock. Holding one does not exclude code that
        /// locks the other, so which lock guards which fields is decided wholly by the code that
        /// takes them. Code that takes both in different orders on different threads can deadlock.
        /// </summary>
        private object _StateLock = new object();

        /// <summary>
        /// First of three parallel indexes over cached records. The outer key picks the
        /// CacheRecordType, and the inner dictionary maps a long database ID to the record. Both
        /// levels start empty. The Dictionary indexer throws KeyNotFoundException for a missing key
        /// at either level, so a lookup has to test the outer key before reaching the inner map. A
        /// plain Dictionary supports concurrent reads but not a write running alongside other
        /// access, which is where the lock objects in this class come in.
        /// </summary>
        private Dictionary<CacheRecordType, Dictionary<long, DbRecordBase>> _dbIDCache = new Dictionary<CacheRecordType, Dictionary<long, DbRecordBase>>();
        /// <summary>
        /// Same shape as _dbIDCache, but the inner key is an int object number rather than a long
        /// ID, so the two cannot share inner dictionaries. Keys are unique per record type. If two
        /// records of one type had the same object number, assigning through the indexer would keep
        /// the last one written and Add would throw ArgumentException.
        /// </summary>
        private Dictionary<CacheRecordType, Dictionary<int, DbRecordBase>> _dbObjectNumCache = new Dictionary<CacheRecordType, Dictionary<int, DbRecordBase>>();
        /// <summary>
        /// Third index, keyed by string within each CacheRecordType. No comparer is passed, so keys
        /// use the default ordinal, case-sensitive string equality: "ABC" and "abc" are separate
        /// entries. A null key would throw ArgumentNullException.
        /// </summary>
        private Dictionary<CacheRecordType, Dictionary<string, DbRecordBase>> _dbKeyCache = new Dictionary<CacheRecordType, Dictionary<string, DbRecordBase>>();
        /// <summary>
        /// A List of CacheRecordType values kept next to the three dictionaries. Being a List,
        /// Contains scans it element by element and it can hold the same value more than once,
        /// unlike the dictionary keys above.
        /// </summary>
        private List<CacheRecordType> _completeCacheList = new List<CacheRecordType>();

        /* Specialized key caches.
         * We are using inner dictionaries as they are quicker
         * to search than data sets and use less memory. 
         */

        /// <summary>
        /// Master Menu Item definition ID Db Row ID Key Cache. 
        /// </summary>
        private Dictionary<string, List<DbMenuItemDefinition>> _MasterDefsCache = new Dictionary<string, List<DbMenuItemDefinition>>();

        /// <summary>
        /// Master Menu Item definition ID to Db Row ID Key Cache. 
        /// </summary>
        private Dictionary<string, List<DbMenuItemPrice>> _DefsPriceCache = new Dictionary<string, List<DbMenuItemPrice>>();

        /// <summary>
        /// SLU Key Cache.
        /// </summary>
        private Dictionary<string, List<DbScreenLookup>> _SluCache = new Dictionary<string, List<DbScreenLookup>>();

        /// <summary>
        /// Required Condiment by Menu Item Class Id Key Cache.
        /// </summary>
        private Dictionary<string, List<DbRequiredCondiment>> _ReqCondByMiClassCache = new Dictionary<string, List<DbRequiredCondiment>>();

        /// <summary>
        /// Master Menu Item ID object Number Key Cache.
        /// </summary>
        private Dictionary<long, int> _MasterIDToObjNum = new Dictionary<long, int>();
        /// <summary>
        /// Starts empty. As a plain list with no key, it can only be searched by scanning, and it
        /// can hold duplicate records, unlike the keyed caches above.
        /// </summary>
        private List<DbFinancialCalendarHist> _finCalendarHistOfflineCache = new List<DbFinancialCalendarHist>();
        /// <summary>
        /// Starts empty and keeps insertion order. Its elements are DbKey.RevCtrID values, the same
        /// nested type that the using static directive for DbKey also brings into scope.
        /// </summary>
        private List<DbRecords.DbKey.RevCtrID> mRvcIdList = new List<DbRecords.DbKey.RevCtrID>();
        /// <summary>
        /// Second lock object, independent of _StateLock. Locking this one does nothing to
        /// serialize code that locks _StateLock, and the reverse is also true.
        /// </summary>
        private object _cacheLock = new object();
        /// <summary>
        /// DateTime.MinValue is earlier than any other DateTime. Until this field is assigned, any
        /// real timestamp compared against it is greater, so a check such as "newer than last
        /// update" is true the first time it runs.
        /// </summary>
        private DateTime _lastDbStringUpdate = DateTime.MinValue;
        /// <summary>
        /// The registry value is read once, by the field initializer, when the instance is
        /// constructed, and it defaults to false if the setting is absent. Later changes to the
        /// registry are not reflected in this field unless code assigns it again.
        /// </summary>
        private bool _LiveDatabaseReads = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.ENABLE_LIVE_DB_READS, false);
        /// <summary>
        /// A public, writable field, so code outside the class can replace it directly. It starts
        /// as String.Empty rather than null, which keeps string members such as Length callable
        /// before any assignment.
        /// </summary>
        public string _enterpriseOptionBits = String.Empty;
        /// <summary>
        /// Table names held as bare strings, without the two flags that the SubscriptionEntry lists
        /// carry. Several names also occur in subscription lists, such as
        /// USER_EXPERIENCE_ASSIGNMENT, WS_HEU_ALG_CONFIG, CM_CASH_COUNT_THRESHOLD and
        /// MENU_ITEM_COMPONENT. A table can therefore sit in this list and in a subscription list
        /// at once, and renaming or dropping a table means checking both places.
        /// </summary>
        private string[] m_SyncFileList = new string[]
        {
            "DB_SCHEMA",
            "CHECKS",
            "CHECK_DETAIL",
            "CHECK_DETAIL_ORDER_DEVICE",
            "CHECK_DETAIL_TAX",
            "DISCOUNT_ALLOC_DETAIL",
            "DSCNT_ITMZR_DSCNT_DTL",
            "GUEST_INFORMATION_DETAIL",
            "MENU_ITEM_DTL_MENU_LEVEL",
            "PMS_TOTAL_DETAIL",
            "SECURE_DETAIL",
            "TEAM_DETAIL",
            "TEXT_DETAIL",
            "MENU_ITEM_DETAIL",
            "DISCOUNT_DETAIL",
            "SERVICE_CHARGE_DETAIL",
            "TENDER_MEDIA_DETAIL",
            "TOTALS",
            "TOTALS_COMPACT",
            "TOTALS_COMPACT_PROCESSED",
            "POS_JOURNAL_LOG",
            "MREQUESTS",
            "MREQUEST_DATA",
            "MREQUEST_RESPONSE",
            "WORKSTATION_NOTIFICATION",
            "KEY_DB_INFO",
            "GLOBAL_PARAMETER",
            "EVENT_SCHEDULE_INSTANCE",
            "MREQUESTS_BAK",
            "MREQUESTS_BAK_SEND",
            "DINING_TABLE_STATUS",
            "CM_TILL_SESSION",
            "FCR_CUSTOMER_DATA",
            "FCR_INVOICE_CONTROL",
            "FCR_INVOICE_DATA",
            "FCR_TTL_DATA",
            "GMS_SECTION_LAYOUT_TBL",
            "GMS_SECTION_LAYOUT",
            "DINING_TABLE_STATES",
            "GMS_TBL_REQUEST_DETAIL",
            "DEPOSIT_INFO_DETAIL",
            "GMS_WAIT_QUOTE_TIME",
            "DINING_COURSE_ALERTS",
            "GMS_TBL_PREF_REQUEST",
            "SHIFT_STATUS",
            "TEAM_DEF",
            "TEAM_MEMBER_DEF",
            "CM_RECEPTACLE_DETAIL",
            "CM_TRANSACTION_DETAIL",
            "CM_COUNT_DETAIL",
            "CM_COUNT_DETAIL_ITEMS",
            "CM_COUNT_DETAIL_CLASSES",
            "CM_EMPLOYEE_TILL_ASSIGNMENT",
            "FINANCIAL_CALENDAR_HIST_OFF",
            "DATA_DIST_REVS",
            "DATA_DIST_LOCAL_REVS",
            "CM_CASH_COUNT_THRESHOLD",
            "CM_CASH_COUNT_THRSHLD_CLS",
            "CM_CHANGE_ORDER",
            "CM_CHANGE_ORDER_ITEMS",
            "KDS_DETAIL",
            "KDS_DETAIL_SUBORDER",
            "KDS_ORDER_DISTRIBUTION_STATE",
            "MENU_ITEM_COMPONENT",
            "COMPONENT_CONDIMENT",
            "USER_EXPERIENCE_ASSIGNMENT",
            "MENUITMCONDIMNTPRPTME",
            "CM_TEMPLATE_CLASS",
            "CM_TEMPLATE_PAR_LEVEL",
            "CM_TEMPLATE_CLASS_EXCLUDE",
            "CM_ITEM_BEHAVIOR",
            "WS_HEU_ALG_CONFIG",
            "STATUS_EVENT"
        };
        /// <summary>
        /// The longest subscription list. It is an instance field, so every DataStoreClient
        /// allocates its own copy of the array and its entries. Among all lists declared here, only
        /// TIME_ZONE and ROLE_PRIVILEGE have both flags false, and both are in this list. The first
        /// flag is also false for HIERARCHY_UNIT, PROPERTY, STORED_VALUE_CARD_DESCRIPTOR,
        /// REVENUE_CENTER, CONTENT_TYPE and HIERARCHY. Several tables are shared with
        /// m_RvcFileListInner under different flags: CM_CASH_PULL_THRESHOLD is (true, false) here
        /// and (true, true) there, and MENU_ITEM_COMPONENT is the same.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_PropertyFileListInner = new DataStoreClient.SubscriptionEntry[]
            {
                new DataStoreClient.SubscriptionEntry("HIERARCHY_STRUCTURE", true, true),
                new DataStoreClient.SubscriptionEntry("HIERARCHY_UNIT", false, true),
                new DataStoreClient.SubscriptionEntry("SERIAL_NUMBER", true, true),
                new DataStoreClient.SubscriptionEntry("HIERARCHY_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("CREDIT_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("POSTING_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("REPORT_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("TIMECLOCK_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("TAIWAN_GUI", true, true),
                new DataStoreClient.SubscriptionEntry("PROPERTY", false, true),
                new DataStoreClient.SubscriptionEntry("LOCALE_INFORMATION", true, true),
                new DataStoreClient.SubscriptionEntry("DEFAULT_HELP_SCREEN", true, true),
                new DataStoreClient.SubscriptionEntry("ORDER_TYPE", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_ITEMIZER", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_ITEMIZER", true, true),
                new DataStoreClient.SubscriptionEntry("CURRENCY", true, true),
                new DataStoreClient.SubscriptionEntry("CURRENCY_INSTANCE", true, true),
                new DataStoreClient.SubscriptionEntry("CURRENCY_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("CURRENCY_CONVERSION", true, true),
                new DataStoreClient.SubscriptionEntry("LANGUAGE_INFORMATION", true, true),
                new DataStoreClient.SubscriptionEntry("LANGUAGE_INFORMATION_TEXT", true, true),
                new DataStoreClient.SubscriptionEntry("LANGUAGE_PROPERTY", true, true),
                new DataStoreClient.SubscriptionEntry("TAX", true, true),
                new DataStoreClient.SubscriptionEntry("TAX_BREAKPOINT", true, true),
                new DataStoreClient.SubscriptionEntry("CANADIAN_GST", true, true),
                new DataStoreClient.SubscriptionEntry("CANADIAN_PST", true, true),
                new DataStoreClient.SubscriptionEntry("TAX_PARAMETER", true, true),
                new DataStoreClient.SubscriptionEntry("TAX_CLASS", true, true),
                new DataStoreClient.SubscriptionEntry("TAX_CLASS_TAX", true, true),
                new DataStoreClient.SubscriptionEntry("MAJOR_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("FAMILY_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("NETVUPOINT_CONFIG", true, true),
                new DataStoreClient.SubscriptionEntry("REPORT_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("REVENUE_CENTER_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("REVENUE_CENTER_GROUP_RVC", true, true),
                new DataStoreClient.SubscriptionEntry("JOB_CODE", true, true),
                new DataStoreClient.SubscriptionEntry("HELP_SCREEN", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_REV_CTR_TOUCHSCRN", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_PRINTER", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_DEVICE", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_ROUTING_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION", true, true),
                new DataStoreClient.SubscriptionEntry("WORKSTATION_ORDER_DEVICE", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_HOST", true, true),
                new DataStoreClient.SubscriptionEntry("WS_HEU_ALG_CONFIG", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_ORDR_DVC", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_ORDR_DVC_DISABLED", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_MAIN_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_SUB_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_TAX_EXEMPT", true, true),
                new DataStoreClient.SubscriptionEntry("TENDER_MEDIA_PREAMBLE", true, true),
                new DataStoreClient.SubscriptionEntry("EFFECTIVITY", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_TRIGGER_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_AWARD_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_ORDER_DEVICE", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_MAIN_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_SUB_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("DISCOUNT_ITEMIZER_DISCOUNT", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_ORDER_DEVICE", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_MAIN_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_SUB_MENU_LEVEL", true, true),
                new DataStoreClient.SubscriptionEntry("SERVICE_CHG_ITMZR_SERVICE_CHG", true, true),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_GROUP_DETAIL", true, false),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_GROUP", true, false),
                new DataStoreClient.SubscriptionEntry("MULTIMEDIA", true, false),
                new DataStoreClient.SubscriptionEntry("MULTIMEDIA_DATA", true, false),
                new DataStoreClient.SubscriptionEntry("PRINTER", true, true),
                new DataStoreClient.SubscriptionEntry("PRINTER_GROUP", true, true),
                new DataStoreClient.SubscriptionEntry("PRINTER_GROUP_DETAIL", true, true),
                new DataStoreClient.SubscriptionEntry("INTERFACE", true, true),
                new DataStoreClient.SubscriptionEntry("INTERFACE_LINK", true, true),
                new DataStoreClient.SubscriptionEntry("CREDIT_DRIVER_INSTANCE", true, true),
                new DataStoreClient.SubscriptionEntry("BARCODE_FORMAT", true, true),
                new DataStoreClient.SubscriptionEntry("BARCODE_FORMAT_SET", true, true),
                new DataStoreClient.SubscriptionEntry("EMPLOYEE_CLASS", true, false),
                new DataStoreClient.SubscriptionEntry("EMPLOYEE_CLASS_TOUCHSCREEN", true, false),
                new DataStoreClient.SubscriptionEntry("EMPLOYEE_CLASS_OPERATOR", true, false),
                new DataStoreClient.SubscriptionEntry("EMPLOYEE", true, false),
                new DataStoreClient.SubscriptionEntry("EMPLOYEE_INSTANCE", true, false),
                new DataStoreClient.SubscriptionEntry("PAY_RATE", true, false),
                new DataStoreClient.SubscriptionEntry("TIMECARD", true, false),
                new DataStoreClient.SubscriptionEntry("ROLE_PRIVILEGE", false, false),
                new DataStoreClient.SubscriptionEntry("ROLE_VISIBILITY", true, false),
                new DataStoreClient.SubscriptionEntry("ROLE_EMPLOYEE", true, false),
                new DataStoreClient.SubscriptionEntry("COMBO_GROUP_SUBSTITUTIONS", true, true),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_MASTER_GROUP", true, false),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_MASTER", true, false),
                new DataStoreClient.SubscriptionEntry("STORED_VALUE_CARD_DESCRIPTOR", false, true),
                new DataStoreClient.SubscriptionEntry("REVENUE_CENTER", false, true),
                new DataStoreClient.SubscriptionEntry("NUMBER_LOOKUP", true, true),
                new DataStoreClient.SubscriptionEntry("SALES_ITEMIZER", true, true),
                new DataStoreClient.SubscriptionEntry("CONTENT_TYPE", false, true),
                new DataStoreClient.SubscriptionEntry("CONTENT_GROUP_DATA", true, false),
                new DataStoreClient.SubscriptionEntry("CONTENT_DATA", true, false),
                new DataStoreClient.SubscriptionEntry("CONTENT_GROUP", true, false),
                new DataStoreClient.SubscriptionEntry("USER_EXPERIENCE_ASSIGNMENT", true, true),
                new DataStoreClient.SubscriptionEntry("EVENT_SCHEDULE", true, true),
                new DataStoreClient.SubscriptionEntry("EXTENSION_APPLICATION_CONTENT", true, false),
                new DataStoreClient.SubscriptionEntry("VOID_REASON", true, true),
                new DataStoreClient.SubscriptionEntry("EXTENSION_DATA_PROPERTY", true, true),
                new DataStoreClient.SubscriptionEntry("GMS_REASON", true, true),
                new DataStoreClient.SubscriptionEntry("EXTENSION_DATA_VALUE", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_RVCHIER", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_CLIENT", true, true),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_PRODUCTION_ITEM", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_CLIENT_PRODUCTION_ITEM", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_CONTROLLER", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_LAYOUT_ELEMENT", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_LAYOUT_STYLE", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_BUMPBAR_BUTTON", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_BUMPBAR_STYLE", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_HIGHLIGHT_SCHEME", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_TOOLBAR_BUTTON", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_TOOLBAR_STYLE", true, true),
                new DataStoreClient.SubscriptionEntry("TIME_ZONE", false, false),
                new DataStoreClient.SubscriptionEntry("DINING_COURSE", true, false),
                new DataStoreClient.SubscriptionEntry("KDS_THEME", true, false),
                new DataStoreClient.SubscriptionEntry("KDS_THEME_KDS_CLIENT", true, true),
                new DataStoreClient.SubscriptionEntry("KDS_THEME_WS_ORDER_DEVICE", true, true),
                new DataStoreClient.SubscriptionEntry("LOYALTY_CONFIG", true, true),
                new DataStoreClient.SubscriptionEntry("STORED_VALUE_CONFIG", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_TYPE", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_SUB_TYPE", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_AREA", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_DEF_DTL", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_DEF", true, true),
                new DataStoreClient.SubscriptionEntry("GROUP_EVENT_STATUS", true, true),
                new DataStoreClient.SubscriptionEntry("RECIPE_NAME", true, true),
                new DataStoreClient.SubscriptionEntry("HIERARCHY", false, true),
                new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_GROUP", true, false),
                new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_GROUP_DETAIL", true, false),
                new DataStoreClient.SubscriptionEntry("CM_CASH_COUNT_THRESHOLD", true, false),
                new DataStoreClient.SubscriptionEntry("CM_CASH_COUNT_THRSHLD_CLS", true, false),
                new DataStoreClient.SubscriptionEntry("CM_CASH_PULL_THRESHOLD", true, false),
                new DataStoreClient.SubscriptionEntry("CM_CASH_PULL_THRESHOLD_LEVEL", true, false),
                new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_PAGE", true, false),
                new DataStoreClient.SubscriptionEntry("CM_PARAMETER", true, false),
                new DataStoreClient.SubscriptionEntry("GMS_SUGGESTION_FACTOR", true, false),
                new DataStoreClient.SubscriptionEntry("MENU_ITEM_COMPONENT", true, false),
                new DataStoreClient.SubscriptionEntry("COMPONENT_CONDIMENT", true, false)
            };

        /// <summary>
        /// The first flag is true on every entry in this list. The second flag is false on a set of
        /// entries that includes MENU_ITEM_CLASS, the COMBO tables, REQUIRED_CONDIMENT,
        /// MENU_ITEM_DEFINITION, MENU_ITEM_PRICE, BARCODE, STRING_TABLE and CONTENT.
        /// COMBO_GROUP_SUBSTITUTIONS is (true, false) here but (true, true) in
        /// m_PropertyFileListInner. Tables such as SERVICE, SERVICE_HOST, EFFECTIVITY and
        /// ROLE_VISIBILITY appear in both lists, so a change to one table may need matching edits
        /// in each list that names it.
        /// </summary>
        private DataStoreClient.SubscriptionEntry[] m_RvcFileListInner = new DataStoreClient.SubscriptionEntry[]
                {
                    new DataStoreClient.SubscriptionEntry("FINANCIAL_CALENDAR", true, true),
                    new DataStoreClient.SubscriptionEntry("FINANCIAL_CALENDAR_HIST", true, true),
                    new DataStoreClient.SubscriptionEntry("DTO_ORDER_METHOD_SETTING", true, true),
                    new DataStoreClient.SubscriptionEntry("PERIOD_INSTANCE", true, true),
                    new DataStoreClient.SubscriptionEntry("SERVICE", true, true),
                    new DataStoreClient.SubscriptionEntry("SERVICE_HOST", true, true),
                    new DataStoreClient.SubscriptionEntry("EMPLOYEE_CLASS_OPERATOR", true, false),
                    new DataStoreClient.SubscriptionEntry("OPERATOR", true, false),
                    new DataStoreClient.SubscriptionEntry("OPERATOR_TOUCHSCREEN", true, false),
                    new DataStoreClient.SubscriptionEntry("ROLE", true, false),
                    new DataStoreClient.SubscriptionEntry("ROLE_VISIBILITY", true, false),
                    new DataStoreClient.SubscriptionEntry("CASHIER", true, true),
                    new DataStoreClient.SubscriptionEntry("TIME_PERIOD", true, true),
                    new DataStoreClient.SubscriptionEntry("PERIOD", true, true),
                    new DataStoreClient.SubscriptionEntry("SERVING_PERIOD", true, true),
                    new DataStoreClient.SubscriptionEntry("SERVING_PERIOD_TOUCHSCREEN", true, true),
                    new DataStoreClient.SubscriptionEntry("ROUTING_GROUP", true, true),
                    new DataStoreClient.SubscriptionEntry("DINING_TABLE", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_TBL_PREF_ASSIGN", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_TBL_MERGEABLE_ASSIGN", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_SECTION", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_SECTION_TEMPLATE", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_SECTION_TEMPLATE_TBL", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_TBL_PREF_CAT_DEF", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_TBL_PREF_ATTR_DEF", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_SERVICE_ALERT", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_CHECK_ALERT", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_RESERVATION_PERIOD", true, true),
                    new DataStoreClient.SubscriptionEntry("EFFECTIVITY", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_ACCEPTANCE_LIMIT", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_OCCUPANCY_LIMIT", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_SEATING_LIMIT", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_TARGET_TURN_TIME", true, true),
                    new DataStoreClient.SubscriptionEntry("DINING_TABLE_CLASS", true, true),
                    new DataStoreClient.SubscriptionEntry("DINING_TABLE_STATUS_DEF", true, true),
                    new DataStoreClient.SubscriptionEntry("DINING_TABLE_STATUS_DEF_SET", true, true),
                    new DataStoreClient.SubscriptionEntry("MACRO", true, true),
                    new DataStoreClient.SubscriptionEntry("MACRO_STEP", true, true),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_CLASS", true, false),
                    new DataStoreClient.SubscriptionEntry("PRINT_CLASS", true, false),
                    new DataStoreClient.SubscriptionEntry("DISTRIBUTION_GROUP", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_GROUP", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_GROUP_SUBSTITUTIONS", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_SIDE", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_GROUP_DETAIL", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_GROUP_DETAIL_PRICE", true, false),
                    new DataStoreClient.SubscriptionEntry("COMBO_GROUP_PRICE", true, false),
                    new DataStoreClient.SubscriptionEntry("REQUIRED_CONDIMENT", true, false),
                    new DataStoreClient.SubscriptionEntry("MENU_LEVEL_ENTRY", true, true),
                    new DataStoreClient.SubscriptionEntry("MENU_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("CONDIMENT_SET_CONDIMENT", true, true),
                    new DataStoreClient.SubscriptionEntry("CONDIMENT_SET", true, true),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_MENU_LEVEL_ENTRY", true, false),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_DEFAULT_CONDIMENT", true, false),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_DEFINITION", true, false),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_PRICE", true, false),
                    new DataStoreClient.SubscriptionEntry("BARCODE", true, false),
                    new DataStoreClient.SubscriptionEntry("STORED_VALUE_CARD", true, true),
                    new DataStoreClient.SubscriptionEntry("ORDER_TYPE_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("ORDER_DEVICE", true, true),
                    new DataStoreClient.SubscriptionEntry("KDS_ORDER_DEVICE_PARAMETERS", true, true),
                    new DataStoreClient.SubscriptionEntry("KDS_LINKED_ORDER_DEVICES", true, true),
                    new DataStoreClient.SubscriptionEntry("SCREEN_LOOKUP", true, true),
                    new DataStoreClient.SubscriptionEntry("HIERARCHY_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("CHARGE_TENDER_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("POSTING_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("FORMAT_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("AUTOFIRE_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("CONFIRM_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("TAX_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("CREDIT_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("TMS_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("CHECK_NUMBER_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("TAIWAN_GUI", true, true),
                    new DataStoreClient.SubscriptionEntry("DTO_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("CHANGE_SET_TIMETABLE", true, true),
                    new DataStoreClient.SubscriptionEntry("CHANGE_SET", true, true),
                    new DataStoreClient.SubscriptionEntry("DTO_QUOTING_RULE", true, true),
                    new DataStoreClient.SubscriptionEntry("QUOTING_RULE_LINK", true, true),
                    new DataStoreClient.SubscriptionEntry("HIERARCHY_STRUCTURE", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_PARAMETER", true, true),
                    new DataStoreClient.SubscriptionEntry("AUTO_MENU_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("ADD_TRANSFER_REVENUE_CENTER", true, true),
                    new DataStoreClient.SubscriptionEntry("INTERFACE_LINK", true, true),
                    new DataStoreClient.SubscriptionEntry("SERIAL_NUMBER", true, true),
                    new DataStoreClient.SubscriptionEntry("MAIN_MENU_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("SUB_MENU_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("NUMBER_LOOKUP", true, true),
                    new DataStoreClient.SubscriptionEntry("SALES_ITEMIZER", true, true),
                    new DataStoreClient.SubscriptionEntry("DESCRIPTORS", true, true),
                    new DataStoreClient.SubscriptionEntry("STRING_TABLE", true, false),
                    new DataStoreClient.SubscriptionEntry("CUSTOM_REPORT", true, true),
                    new DataStoreClient.SubscriptionEntry("CONTENT_DATA", true, true),
                    new DataStoreClient.SubscriptionEntry("CONTENT", true, false),
                    new DataStoreClient.SubscriptionEntry("ALPHANUMERIC_KEYBOARD", true, true),
                    new DataStoreClient.SubscriptionEntry("PAGE_TEMPLATE", true, true),
                    new DataStoreClient.SubscriptionEntry("PAGE", true, false),
                    new DataStoreClient.SubscriptionEntry("PAGE_CONTENT_AREA", true, true),
                    new DataStoreClient.SubscriptionEntry("PAGE_ASSIGNMENT", true, true),
                    new DataStoreClient.SubscriptionEntry("PAGE_ASSIGNMENT_CONDITION", true, true),
                    new DataStoreClient.SubscriptionEntry("SYSTEM_TEMPLATE", true, true),
                    new DataStoreClient.SubscriptionEntry("APPLICATION_TEXT", true, false),
                    new DataStoreClient.SubscriptionEntry("USER_EXPERIENCE_ASSIGNMENT", true, true),
                    new DataStoreClient.SubscriptionEntry("EXTENSION_APPLICATION", true, false),
                    new DataStoreClient.SubscriptionEntry("EXTENSION_APPLICATION_CONTENT", true, false),
                    new DataStoreClient.SubscriptionEntry("PRODUCTION_ITEM", true, true),
                    new DataStoreClient.SubscriptionEntry("ASSEMBLY_CONFIG", true, false),
                    new DataStoreClient.SubscriptionEntry("KDS_THEME_PERIOD", true, false),
                    new DataStoreClient.SubscriptionEntry("ACTIVE_KDS_THEME", true, false),
                    new DataStoreClient.SubscriptionEntry("KDS_THEME_ORDER_DEVICE", true, true),
                    new DataStoreClient.SubscriptionEntry("KDS_THEME_ORDER_TYPE", true, true),
                    new DataStoreClient.SubscriptionEntry("GMS_WAIT_QUOTE_TIME", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_ITEM", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_ITEM_BEHAVIOR", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_ITEM_POS_ITEMS", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_CASH_PULL_THRESHOLD", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_CASH_PULL_THRESHOLD_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_RECEPTACLE_TEMPLATE", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_TEMPLATE_CLASS", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_TEMPLATE_PAR_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_TEMPLATE_CLASS_EXCLUDE", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_VENDOR", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_ACCOUNT", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_PAR_LEVEL", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_PAR_LEVEL_ITEM", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_RECEPTACLE", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_ITEM_UNITS", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_PAGE", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_GROUP", true, true),
                    new DataStoreClient.SubscriptionEntry("CM_COUNTSHEET_GROUP_DETAIL", true, false),
                    new DataStoreClient.SubscriptionEntry("CM_CASH_COUNT_THRESHOLD", true, false),
                    new DataStoreClient.SubscriptionEntry("CM_CASH_COUNT_THRSHLD_CLS", true, false),
                    new DataStoreClient.SubscriptionEntry("GMS_SUGGESTION_FACTOR", true, true),
                    new DataStoreClient.SubscriptionEntry("CLEAR_TOTALS", true, false),
                    new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_GROUP_DETAIL", true, false),
                    new DataStoreClient.SubscriptionEntry("SERVICE_CHARGE_GROUP", true, false),
                    new DataStoreClient.SubscriptionEntry("COMPONENT_CONDIMENT", true, true),
                    new DataStoreClient.SubscriptionEntry("COMPONENT", true, true),
                    new DataStoreClient.SubscriptionEntry("MENU_ITEM_COMPONENT", true, true),
                    new DataStoreClient.SubscriptionEntry("EXTENSION_DATA_VALUE", true, false)
                };

        /// <summary>
        /// Empty body: every field, including the registry read for _LiveDatabaseReads and the
        /// allocation of each list and cache, is set by its initializer, and initializers run
        /// before this body. Adding work here is therefore safe to rely on already-built caches and
        /// lists, all of which are still empty at this point.
        /// </summary>
        public DataStoreClient()
        {
        }
    }
}
