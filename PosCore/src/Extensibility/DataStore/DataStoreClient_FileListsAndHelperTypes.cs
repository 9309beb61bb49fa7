/*
 * Holds the fixed lookup data and small helper types that DataStoreClient works with. Two static
 * settings are read from the registry once per application domain, when the class is first
 * initialized, and every client instance shares them. Each client also builds its own copy of a
 * plain name list and two tables of SubscriptionEntry rows, one for property-level files and one
 * for Rvc-level files, each row holding a name and two flags. A call is described by a
 * DataStoreArgumentList of name/value pairs, and its outcome by a DataStoreResult whose properties
 * read its Status. Two exception types carry a failure status or mark success. The TRACE symbol
 * defined here applies only to this source file, not to the other parts of the partial class.
 */
#define TRACE

#region

using System;
using System.Collections.Generic;
using DataStoreWrapper;
using DataStoreWrapper.Accessor;
using DataStoreWrapper.RawFileLoader;
using DataStoreWrapper.Utility;
using SimphonyDataStore;
using SimphonyUtilities.Common;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        #region Class Variables /////////////////////////////

        /// <summary>
        /// Static, so RegistryUtils reads it once, with 0 passed as the second argument, when
        /// DataStoreClient is first initialized, and every instance shares it. A later change to
        /// the registry value is not seen until the type is loaded again in a new process.
        /// </summary>
        private static int m_AccessorLoggingLevel = RegistryUtils.GetPosClientIntValue(RegistryKeyConstants.LOG_DATASTORE_CLIENT, 0);

        /// <summary>
        /// Plain names with no flags, unlike the two SubscriptionEntry tables. It is an instance
        /// field, so each DataStoreClient builds its own array. It is not readonly, so its elements
        /// can be replaced at run time. The lists overlap: WS_HEU_ALG_CONFIG is also in the
        /// property table, and CM_ITEM_BEHAVIOR and CM_TEMPLATE_CLASS are also in the Rvc table. An
        /// edit to a shared name should be checked against every list that holds it.
        /// </summary>
        private string[] m_SyncFileList = {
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
                                            "KDS_DETAIL",
                                            "KDS_DETAIL_SUBORDER",
                                            "KDS_ORDER_DISTRIBUTION_STATE",
                                            "MENU_ITEM_COMPONENT",
                                            "COMPONENT_CONDIMENT",
                                            "USER_EXPERIENCE_ASSIGNMENT",
                                            "MENUITMCONDIMNTPRPTME",
                                            "CM_RECEPTACLE_DETAIL",
                                            "CM_TRANSACTION_DETAIL",
                                            "CM_COUNT_DETAIL",
                                            "CM_COUNT_DETAIL_ITEMS",
                                            "CM_COUNT_DETAIL_CLASSES",
                                            "CM_EMPLOYEE_TILL_ASSIGNMENT",
										    "CM_CASH_COUNT_THRESHOLD",
										    "CM_CASH_COUNT_THRSHLD_CLS",
											"CM_CHANGE_ORDER",
											"CM_CHANGE_ORDER_ITEMS",
											"CM_TEMPLATE_CLASS",
											"CM_TEMPLATE_PAR_LEVEL",
											"CM_TEMPLATE_CLASS_EXCLUDE",                                            
                                            "CM_ITEM_BEHAVIOR",
                                            "WS_HEU_ALG_CONFIG",
                                            "STATUS_EVENT"
                                            };

        /// <summary>
        /// One row of a subscription table: a file name plus two independent flags. Rows in
        /// m_PropertyFileListInner and m_RvcFileListInner are positional constructor calls, so the
        /// second and third arguments map to HasHierStrucID and Aggregate in that order. Swapping
        /// them in a new row still compiles but changes the row's meaning. The class is private to
        /// DataStoreClient, and its fields are public and mutable.
        /// </summary>
        private class SubscriptionEntry
        {
            /// <summary>
            /// Stored exactly as written in the table, in upper case with underscores, e.g.
            /// "MENU_ITEM_PRICE". Nothing here trims it or changes its case, so a lookup by name
            /// has to use the same spelling.
            /// </summary>
            public string FileName;

            /// <summary>
            /// Every row in the Rvc table sets this to true. Only the property table has false
            /// rows: HIERARCHY_UNIT, PROPERTY, ROLE_PRIVILEGE, STORED_VALUE_CARD_DESCRIPTOR,
            /// REVENUE_CENTER, CONTENT_TYPE, TIME_ZONE and HIERARCHY. It is independent of
            /// Aggregate: ROLE_PRIVILEGE and TIME_ZONE are false on both flags, while
            /// HIERARCHY_UNIT is false here but true for Aggregate.
            /// </summary>
            public bool HasHierStrucID;

            /// <summary>
            /// Set per table, not per name, so a lookup must use the table for the level being
            /// handled. For example, COMBO_GROUP_SUBSTITUTIONS, EFFECTIVITY and
            /// EXTENSION_DATA_VALUE are true in the property table but false in the Rvc table.
            /// MENU_ITEM_COMPONENT, COMPONENT_CONDIMENT, USER_EXPERIENCE_ASSIGNMENT, CONTENT_DATA
            /// and CM_CASH_PULL_THRESHOLD are the reverse. CM_PARAMETER is false in both tables,
            /// and SERVICE is true in both.
            /// </summary>
            public bool Aggregate;

            /// <summary>
            /// Copies its arguments positionally: n goes to FileName, h to HasHierStrucID and a to
            /// Aggregate. The name is not checked, so null or an empty string is stored as given.
            /// </summary>
            public SubscriptionEntry(string n, bool h, bool a)
            {
                FileName = n;
                HasHierStrucID = h;
                Aggregate = a;
            }
        }

        // Selection process wants to aggregate small files from the property/host into some broad set
        // of files to avoid having to repeatedly load the context with all that file/table info.  The
        // same process has to be used in Selection, Sync with Host, and Load into Host.  This table
        // includes the info needed to make that aggregation.
        private SubscriptionEntry[] m_PropertyFileListInner ={
													new SubscriptionEntry(	"HIERARCHY_STRUCTURE",				true,	true),
													new SubscriptionEntry(	"HIERARCHY_UNIT",					false,	true),
													new SubscriptionEntry(	"SERIAL_NUMBER",					true,	true),
													new SubscriptionEntry(	"HIERARCHY_PARAMETER",				true,	true),
													new SubscriptionEntry(	"CREDIT_PARAMETER",					true,	true),
													new SubscriptionEntry(	"POSTING_PARAMETER",				true,	true),
													new SubscriptionEntry(	"REPORT_PARAMETER",					true,	true),
													new SubscriptionEntry(	"TIMECLOCK_PARAMETER",				true,	true),
													new SubscriptionEntry(	"WORKSTATION_PARAMETER",			true,	true),
													new SubscriptionEntry(	"TAIWAN_GUI",						true,	true),
													new SubscriptionEntry(	"PROPERTY",							false,	true),
													new SubscriptionEntry(	"LOCALE_INFORMATION",				true,	true),
													new SubscriptionEntry(	"DEFAULT_HELP_SCREEN",				true,	true),
                                                    new SubscriptionEntry(  "ORDER_TYPE",                       true,   true),
                                                    new SubscriptionEntry(  "DISCOUNT_ITEMIZER",                true,   true),
                                                    new SubscriptionEntry(  "SERVICE_CHARGE_ITEMIZER",          true,   true),
													new SubscriptionEntry(	"CURRENCY",							true,	true),
													new SubscriptionEntry(	"CURRENCY_INSTANCE",				true,	true),
													new SubscriptionEntry(	"CURRENCY_PARAMETER",				true,	true),
													new SubscriptionEntry(	"CURRENCY_CONVERSION",				true,	true),
                                                    new SubscriptionEntry(  "LANGUAGE_INFORMATION",             true,   true),
                                                    new SubscriptionEntry(  "LANGUAGE_INFORMATION_TEXT",        true,   true),
                                                    new SubscriptionEntry(  "LANGUAGE_PROPERTY",                true,   true),
													new SubscriptionEntry(	"TAX",								true,	true),
													new SubscriptionEntry(	"TAX_BREAKPOINT",					true,	true),
													new SubscriptionEntry(	"CANADIAN_GST",						true,	true),
													new SubscriptionEntry(	"CANADIAN_PST",						true,	true),
													new SubscriptionEntry(	"TAX_PARAMETER",					true,	true),
													new SubscriptionEntry(	"TAX_CLASS",						true,	true),
													new SubscriptionEntry(	"TAX_CLASS_TAX",					true,	true),
													new SubscriptionEntry(	"MAJOR_GROUP",						true,	true),
													new SubscriptionEntry(	"FAMILY_GROUP",						true,	true),
                                                    new SubscriptionEntry(  "NETVUPOINT_CONFIG",                true,   true),
													new SubscriptionEntry(	"REPORT_GROUP",						true,	true),
													new SubscriptionEntry(	"REVENUE_CENTER_GROUP",				true,	true),
													new SubscriptionEntry(	"REVENUE_CENTER_GROUP_RVC",			true,	true),
													new SubscriptionEntry(	"JOB_CODE",							true,	true),
													new SubscriptionEntry(	"HELP_SCREEN",						true,	true),
                                                    new SubscriptionEntry(  "WORKSTATION_REV_CTR_TOUCHSCRN",    true,   true),
													new SubscriptionEntry(	"WORKSTATION_PRINTER",				true,	true),
													new SubscriptionEntry(	"WORKSTATION_DEVICE",				true,	true),
													new SubscriptionEntry(	"WORKSTATION_ROUTING_GROUP",		true,	true),
													new SubscriptionEntry(	"WORKSTATION",						true,	true),
													new SubscriptionEntry(	"WORKSTATION_ORDER_DEVICE",			true,	true),
                                                    new SubscriptionEntry(  "SERVICE",                          true,   true),
													new SubscriptionEntry(	"SERVICE_HOST",						true,	true),
													new SubscriptionEntry(	"WS_HEU_ALG_CONFIG",				true,	true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA",                     true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_ORDR_DVC",            true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_ORDR_DVC_DISABLED",   true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_MAIN_MENU_LEVEL",    true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_SUB_MENU_LEVEL",      true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_TAX_EXEMPT",          true,   true),
                                                    new SubscriptionEntry(  "TENDER_MEDIA_PREAMBLE",            true,   true),
                                                    new SubscriptionEntry(  "EFFECTIVITY",                      true,   true),
                                                    new SubscriptionEntry(  "DISCOUNT_TRIGGER_GROUP",           true,   true),
                                                    new SubscriptionEntry(  "DISCOUNT_AWARD_GROUP",             true,   true),
													new SubscriptionEntry(	"DISCOUNT",							true,	true),
													new SubscriptionEntry(	"DISCOUNT_ORDER_DEVICE",				true,	true),
                                                    new SubscriptionEntry(  "DISCOUNT_MAIN_MENU_LEVEL",       true,   true),
                                                    new SubscriptionEntry(  "DISCOUNT_SUB_MENU_LEVEL",        true,   true),
													new SubscriptionEntry(	"DISCOUNT_ITEMIZER_DISCOUNT",		true,	true),
                                                    new SubscriptionEntry(  "SERVICE_CHARGE",                   true,   true),
                                                    new SubscriptionEntry(  "SERVICE_CHARGE_ORDER_DEVICE",      true,   true),
                                                    new SubscriptionEntry(  "SERVICE_CHARGE_MAIN_MENU_LEVEL",   true,   true),
                                                    new SubscriptionEntry(  "SERVICE_CHARGE_SUB_MENU_LEVEL",    true,   true),
													new SubscriptionEntry(	"SERVICE_CHG_ITMZR_SERVICE_CHG",	true,	true),

													new SubscriptionEntry(	"MENU_ITEM_GROUP_DETAIL",			true,	false),
													new SubscriptionEntry(	"MENU_ITEM_GROUP",					true,	false),
													new SubscriptionEntry(	"MULTIMEDIA",						true,	false),
													new SubscriptionEntry(	"MULTIMEDIA_DATA",					true,	false),
													new SubscriptionEntry(	"PRINTER",							true,	true),
													new SubscriptionEntry(	"PRINTER_GROUP",					true,	true),
													new SubscriptionEntry(	"PRINTER_GROUP_DETAIL",				true,	true),
													new SubscriptionEntry(	"INTERFACE",						true,	true),
													new SubscriptionEntry(	"INTERFACE_LINK",					true,	true),
													new SubscriptionEntry(	"CREDIT_DRIVER_INSTANCE",			true,	true),
													new SubscriptionEntry(	"BARCODE_FORMAT",					true,	true),
                                                    new SubscriptionEntry(  "BARCODE_FORMAT_SET",               true,   true),
                                                    new SubscriptionEntry(  "EMPLOYEE_CLASS",                   true,   false),
                                                    new SubscriptionEntry(  "EMPLOYEE_CLASS_TOUCHSCREEN",       true,   false),
                                                    new SubscriptionEntry(  "EMPLOYEE_CLASS_OPERATOR",          true,   false),
													new SubscriptionEntry(	"EMPLOYEE",							true,	false),
													new SubscriptionEntry(	"EMPLOYEE_INSTANCE",				true,	false),
                                                    new SubscriptionEntry(  "PAY_RATE",                         true,   false),
                                                    new SubscriptionEntry(  "TIMECARD",                         true,   false),
                                                    new SubscriptionEntry(  "ROLE_PRIVILEGE",                   false,  false),
                                                    new SubscriptionEntry(  "ROLE_VISIBILITY",                  true,   false),
                                                    new SubscriptionEntry(  "ROLE_EMPLOYEE",                    true,   false),
                                                    new SubscriptionEntry(  "ROLE",                             true,   false),
                                                    new SubscriptionEntry(  "COMBO_GROUP_SUBSTITUTIONS",        true,   true),
                                                    new SubscriptionEntry(  "MENU_ITEM_MASTER_GROUP",           true,   false),
                                                    new SubscriptionEntry(  "MENU_ITEM_MASTER",                 true,   false),
                                                    new SubscriptionEntry(  "STORED_VALUE_CARD_DESCRIPTOR",     false,  true),
                                                    new SubscriptionEntry(  "REVENUE_CENTER",                   false,  true),
                                                    new SubscriptionEntry(  "NUMBER_LOOKUP",                    true,   true),
                                                    new SubscriptionEntry(  "SALES_ITEMIZER",                   true,   true),
                                                    new SubscriptionEntry(  "CONTENT_TYPE",                     false,  true),
													new SubscriptionEntry(	"CONTENT_GROUP_DATA",				true,	false),
													new SubscriptionEntry(	"CONTENT_DATA",						true,	false),
													new SubscriptionEntry(	"CONTENT_GROUP",					true,	false),
                                                    new SubscriptionEntry(  "EVENT_SCHEDULE",                   true,   true),
                                                    new SubscriptionEntry(  "EXTENSION_APPLICATION_CONTENT",    true,   false),
                                                    new SubscriptionEntry(  "VOID_REASON",                      true,   true),
                                                    new SubscriptionEntry(  "EXTENSION_DATA_PROPERTY",          true,   true),
                                                    new SubscriptionEntry(  "EXTENSION_DATA_VALUE",             true,   true),
                                                    new SubscriptionEntry(  "TIME_ZONE",                        false,  false),
                                                    new SubscriptionEntry(  "DINING_COURSE",                    true,   false),
                                                    new SubscriptionEntry(  "KDS_THEME",                        true,   false),
                                                    new SubscriptionEntry(  "GROUP_EVENT_TYPE",                 true,   true),
                                                    new SubscriptionEntry(  "GROUP_EVENT_SUB_TYPE",             true,   true),
                                                    new SubscriptionEntry(  "GROUP_EVENT_AREA",                 true,   true),
                                                    new SubscriptionEntry(  "GROUP_EVENT_DEF_DTL",              true,   true),
                                                    new SubscriptionEntry(  "GROUP_EVENT_DEF",                  true,   true),
                                                    new SubscriptionEntry(  "GROUP_EVENT_STATUS",               true,   true),
                                                    new SubscriptionEntry(  "RECIPE_NAME",                      true,   true),
                                                    new SubscriptionEntry(  "HIERARCHY",                        false,  true),
                                                    new SubscriptionEntry(  "GMS_REASON",                       true,   true),
                                                    new SubscriptionEntry(  "MENU_ITEM_COMPONENT",              true,   false),
                                                    new SubscriptionEntry(  "COMPONENT_CONDIMENT",              true,   false),
                                                    new SubscriptionEntry(  "USER_EXPERIENCE_ASSIGNMENT",       true,   false),
                                                    new SubscriptionEntry(  "CM_COUNTSHEET_GROUP",              true,   false),
                                                    new SubscriptionEntry(  "CM_COUNTSHEET_GROUP_DETAIL",       true,   false),
                                                    new SubscriptionEntry(  "CM_CASH_COUNT_THRESHOLD",          true,   false),
                                                    new SubscriptionEntry(  "CM_CASH_COUNT_THRSHLD_CLS",        true,   false),
                                                    new SubscriptionEntry(  "CM_CASH_PULL_THRESHOLD",           true,   false),
                                                    new SubscriptionEntry(  "CM_CASH_PULL_THRESHOLD_LEVEL",     true,   false),
                                                    new SubscriptionEntry(  "CM_COUNTSHEET_PAGE",               true,   false),
                                                    new SubscriptionEntry(  "CM_PARAMETER",                     true,   false)
													};

        // Selection process wants to aggregate small files from the rvc into some broad set
        // of files to avoid having to repeatedly load the context with all that file/table info.  The
        // same process has to be used in Selection, Sync with Host, and Load into Host.  This table
        // includes the info needed to make that aggregation.
        private SubscriptionEntry[] m_RvcFileListInner ={
														new SubscriptionEntry(	"FINANCIAL_CALENDAR",					true,	true ),
														new SubscriptionEntry(	"FINANCIAL_CALENDAR_HIST",				true,	true ),
														new SubscriptionEntry(	"DTO_ORDER_METHOD_SETTING",				true,	true ),
														new SubscriptionEntry(	"PERIOD_INSTANCE",						true,	true ),
														new SubscriptionEntry(	"SERVICE",								true,	true ),
														new SubscriptionEntry(	"SERVICE_HOST",							true,	true ),
                                                        new SubscriptionEntry(  "EMPLOYEE_CLASS_OPERATOR",              true,   false),
                                                        new SubscriptionEntry(  "OPERATOR",                             true,   false),
                                                        new SubscriptionEntry(  "OPERATOR_TOUCHSCREEN",                 true,   false),
														new SubscriptionEntry(	"CASHIER",								true,	true ),
                                                        new SubscriptionEntry(  "TIME_PERIOD",                          true,   true),
														new SubscriptionEntry(	"PERIOD",								true,	true ),
                                                        new SubscriptionEntry(  "SERVING_PERIOD",                       true,   true),
                                                        new SubscriptionEntry(  "SERVING_PERIOD_TOUCHSCREEN",           true,   true),
														new SubscriptionEntry(	"ROUTING_GROUP",						true,	true ),
														new SubscriptionEntry(	"DINING_TABLE",							true,	true ),
														new SubscriptionEntry(	"DINING_TABLE_CLASS",					true,	true ),
														new SubscriptionEntry(	"DINING_TABLE_STATUS_DEF",				true,	true ),
														new SubscriptionEntry(	"DINING_TABLE_STATUS_DEF_SET",			true,	true ),
														new SubscriptionEntry(	"MACRO",								true,	true ),
														new SubscriptionEntry(	"MACRO_STEP",							true,	true ),
                                                        new SubscriptionEntry(  "MENU_ITEM_CLASS",                      true,   false),
														new SubscriptionEntry(	"PRINT_CLASS",							true,	false ),
														new SubscriptionEntry(	"COMBO",								true,	false ),
														new SubscriptionEntry(	"COMBO_GROUP",							true,	false ),
                                                        new SubscriptionEntry(  "COMBO_GROUP_SUBSTITUTIONS",            true,   false),
														new SubscriptionEntry(	"COMBO_SIDE",							true,	false ),
														new SubscriptionEntry(	"COMBO_GROUP_DETAIL",					true,	false ),
														new SubscriptionEntry(	"COMBO_GROUP_DETAIL_PRICE",				true,	false ),
														new SubscriptionEntry(	"COMBO_GROUP_PRICE",					true,	false ),
														new SubscriptionEntry(	"REQUIRED_CONDIMENT",					true,	false ),
                                                        new SubscriptionEntry(  "MENU_LEVEL_ENTRY",                     true,   true),
                                                        new SubscriptionEntry(  "MENU_LEVEL",                           true,   true),
                                                        new SubscriptionEntry(  "CONDIMENT_SET_CONDIMENT",              true,   true),
                                                        new SubscriptionEntry(  "CONDIMENT_SET",                        true,   true),
                                                        new SubscriptionEntry(  "MENU_ITEM_MENU_LEVEL_ENTRY",           true,   false),
                                                        new SubscriptionEntry(  "MENU_ITEM_DEFAULT_CONDIMENT",          true,   false),
														new SubscriptionEntry(	"MENU_ITEM_DEFINITION",					true,   false ),
                                                        new SubscriptionEntry(  "MENU_ITEM_PRICE",                      true,   false),
                                                        new SubscriptionEntry(  "BARCODE",                              true,   false),
														new SubscriptionEntry(	"STORED_VALUE_CARD",					true,	true ),
                                                        new SubscriptionEntry(  "ORDER_TYPE_PARAMETER",                 true,   true),
                                                        new SubscriptionEntry(  "ORDER_DEVICE",                         true,   true),
														new SubscriptionEntry(	"KDS_ORDER_DEVICE_PARAMETERS",			true,	true ),
														new SubscriptionEntry(	"KDS_LINKED_ORDER_DEVICES",				true,	true ),
														new SubscriptionEntry(	"SCREEN_LOOKUP",						true,	true ),
														new SubscriptionEntry(	"HIERARCHY_PARAMETER",					true,	true ),
														new SubscriptionEntry(	"CHARGE_TENDER_PARAMETER",				true,	true ),
														new SubscriptionEntry(	"POSTING_PARAMETER",					true,	true ),
														new SubscriptionEntry(	"FORMAT_PARAMETER",						true,	true ),
														new SubscriptionEntry(	"AUTOFIRE_PARAMETER",					true,	true ),
														new SubscriptionEntry(	"CONFIRM_PARAMETER",					true,	true ),
														new SubscriptionEntry(	"TAX_PARAMETER",						true,	true ),
														new SubscriptionEntry(	"CREDIT_PARAMETER",						true,	true ),
														new SubscriptionEntry(	"TMS_PARAMETER",						true,	true ),
														new SubscriptionEntry(	"CHECK_NUMBER_PARAMETER",				true,	true ),
														new SubscriptionEntry(	"TAIWAN_GUI",							true,	true ),
														new SubscriptionEntry(	"DTO_PARAMETER",						true,	true ),
														new SubscriptionEntry(	"CHANGE_SET_TIMETABLE",					true,	true ),
														new SubscriptionEntry(	"CHANGE_SET",							true,	true ),
														new SubscriptionEntry(	"DTO_QUOTING_RULE",						true,	true ),
														new SubscriptionEntry(	"QUOTING_RULE_LINK",					true,	true ),
														new SubscriptionEntry(	"HIERARCHY_STRUCTURE",					true,	true ),
														new SubscriptionEntry(	"AUTO_MENU_LEVEL",						true,	true ),
														new SubscriptionEntry(	"ADD_TRANSFER_REVENUE_CENTER",			true,	true ),
														new SubscriptionEntry(	"INTERFACE_LINK",						true,	true ),
														new SubscriptionEntry(	"SERIAL_NUMBER",						true,	true ),
                                                        new SubscriptionEntry(  "MAIN_MENU_LEVEL",                      true,   true),
                                                        new SubscriptionEntry(  "SUB_MENU_LEVEL",                       true,   true),
                                                        new SubscriptionEntry(  "NUMBER_LOOKUP",                        true,   true),
                                                        new SubscriptionEntry(  "SALES_ITEMIZER",                       true,   true),
                                                        new SubscriptionEntry(  "DESCRIPTORS",                          true,   true),
                                                        new SubscriptionEntry(  "STRING_TABLE",                         true,   false),
                                                        new SubscriptionEntry(  "CUSTOM_REPORT",                        true,   true),
														new SubscriptionEntry(	"CONTENT_DATA",							true,	true ),
                                                        new SubscriptionEntry(  "CONTENT",                              true,   false),
                                                        new SubscriptionEntry(  "ALPHANUMERIC_KEYBOARD",                true,   true),
                                                        new SubscriptionEntry(  "PAGE_TEMPLATE",                        true,   true),
                                                        new SubscriptionEntry(  "PAGE",                                 true,   false),
                                                        new SubscriptionEntry(  "PAGE_CONTENT_AREA",                    true,   true),
                                                        new SubscriptionEntry(  "PAGE_ASSIGNMENT",                      true,   true),
                                                        new SubscriptionEntry(  "SYSTEM_TEMPLATE",                      true,   true),
                                                        new SubscriptionEntry(  "USER_EXPERIENCE_ASSIGNMENT",           true,   true),
                                                        new SubscriptionEntry(  "APPLICATION_TEXT",                     true,   false),
                                                        new SubscriptionEntry(  "EXTENSION_APPLICATION",                true,   false),
                                                        new SubscriptionEntry(  "EXTENSION_APPLICATION_CONTENT",        true,   false),
                                                        new SubscriptionEntry(  "ASSEMBLY_CONFIG",                      true,   false),
                                                        new SubscriptionEntry(  "KDS_THEME_PERIOD",                     true,   false),
                                                        new SubscriptionEntry(  "EFFECTIVITY",                          true,   false),
                                                        new SubscriptionEntry(  "ACTIVE_KDS_THEME",                     true,   false),
                                                        new SubscriptionEntry(  "SERVICE_CHARGE_GROUP_DETAIL",          true,   false),
                                                        new SubscriptionEntry(  "SERVICE_CHARGE_GROUP",                 true,   false),
                                                        new SubscriptionEntry(  "COMPONENT_CONDIMENT",                  true,   true),
                                                        new SubscriptionEntry(  "COMPONENT",                            true,   true),
                                                        new SubscriptionEntry(  "MENU_ITEM_COMPONENT",                  true,   true),
                                                        new SubscriptionEntry(  "CM_ITEM",                              true,   true),
                                                        new SubscriptionEntry(  "CM_ITEM_BEHAVIOR",                     true,   true),
                                                        new SubscriptionEntry(  "CM_ITEM_POS_ITEMS",                    true,   true),
                                                        new SubscriptionEntry(  "CM_CASH_PULL_THRESHOLD",               true,   true),
                                                        new SubscriptionEntry(  "CM_CASH_PULL_THRESHOLD_LEVEL",         true,   true),
                                                        new SubscriptionEntry(  "CM_RECEPTACLE_TEMPLATE",               true,   true),
                                                        new SubscriptionEntry(  "CM_TEMPLATE_CLASS",                    true,   true),
														new SubscriptionEntry(	"CM_TEMPLATE_PAR_LEVEL",				true,	true ),
														new SubscriptionEntry(	"CM_TEMPLATE_CLASS_EXCLUDE",			true,	true ),
                                                        new SubscriptionEntry(  "CM_VENDOR",                            true,   true),
                                                        new SubscriptionEntry(  "CM_ACCOUNT",                           true,   true),
                                                        new SubscriptionEntry(  "CM_PAR_LEVEL",                         true,   true),
                                                        new SubscriptionEntry(  "CM_PAR_LEVEL_ITEM",                    true,   true),
                                                        new SubscriptionEntry(  "CM_RECEPTACLE",                        true,   true),
                                                        new SubscriptionEntry(  "CM_ITEM_UNITS",                        true,   true),
                                                        new SubscriptionEntry(  "CM_PARAMETER",                         true,   false),
                                                        new SubscriptionEntry(  "CM_COUNTSHEET",                       true,   true),
                                                        new SubscriptionEntry(  "CM_COUNTSHEET_PAGE",                   true,   true),
                                                        new SubscriptionEntry(  "CM_COUNTSHEET_GROUP",                  true,   true),
                                                        new SubscriptionEntry(  "CM_COUNTSHEET_GROUP_DETAIL",           true,   false),
                                                        new SubscriptionEntry(  "CM_CASH_COUNT_THRESHOLD",              true,   false),
                                                        new SubscriptionEntry(  "CM_CASH_COUNT_THRSHLD_CLS",            true,   false),
                                                        new SubscriptionEntry(  "EXTENSION_DATA_VALUE",                 true,   false)
												};
        #endregion

        /// <summary>
        /// Static like m_AccessorLoggingLevel. RegistryUtils reads it once, with false passed as
        /// the second argument, and every DataStoreClient shares it for the life of the process. It
        /// sits outside the Class Variables region but is still a member of DataStoreClient.
        /// </summary>
        private static bool _LiveDatabaseReads = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.ENABLE_LIVE_DB_READS, false);
    }

    /// <summary>
    /// A List of DataStoreArgument with two Add overloads that build each element from a name and a
    /// value. The inherited Add(DataStoreArgument) is still available. Elements keep insertion
    /// order and duplicates are not merged: adding "id" twice leaves two entries, and any reader of
    /// the list sees both.
    /// </summary>
    public class DataStoreArgumentList : List<DataStoreArgument>
    {
        /// <summary>
        /// Name and val are stored unchanged, with no trimming or null check, so a null name or
        /// value ends up in the list as null.
        /// </summary>
        public void Add(string name, string val)
        {
            DataStoreArgument arg;
            // This pattern needs DataStoreArgument to be a struct: default(...) of a class is
            // null, and setting Name on the next line would throw. Members other than Name and
            // Value keep their default values.
            arg = default(DataStoreArgument);
            arg.Name = name;
            arg.Value = val;
            // Calls List<T>.Add directly, appending at the end. The list is never sorted or
            // searched for an existing name.
            base.Add(arg);
        }
        /// <summary>
        /// Converts with long.ToString(), which uses the current culture's number format with no
        /// group separators, then forwards to the string overload. For example, 1234567 becomes
        /// "1234567", and -42 becomes "-42" under a culture whose negative sign is "-".
        /// </summary>
        public void Add(string name, long val)
        {
            Add(name, val.ToString());
        }
    }

    /// <summary>
    /// Describes one data store call: what ran (Function, DbRecordType, RawFileType, Arguments),
    /// how it ended (Status, Exception, StackTrace, Description) and when and for how long (When,
    /// DurationMS). All fields are public and are filled by whoever builds the result. Only
    /// Arguments is given a value at construction.
    /// </summary>
    public class DataStoreResult
    {
        /// <summary>
        /// The three properties below read this field. If it is never assigned it holds the enum's
        /// zero value, and Succeeded counts that as success only if the zero value is Success.
        /// </summary>
        public DataStoreStatus Status;
        public string          Function;
        public DbRecordType    DbRecordType;
		public RawFileType	   RawFileType;
        /// <summary>
        /// Exception and StackTrace are separate fields, so a stack trace string can be kept even
        /// when the Exception reference is null, and the reverse.
        /// </summary>
        public Exception       Exception;
        public string          StackTrace;
        public string          Description;
        /// <summary>
        /// Left unset, this is DateTime.MinValue. Nothing in this class records a time itself.
        /// </summary>
        public DateTime        When;
        /// <summary>
        /// Defaults to 0 when not set. It is an int, so it cannot hold more than int.MaxValue.
        /// </summary>
        public int             DurationMS;

        /// <summary>
        /// A new list is created with each result, so Arguments is non-null unless a caller
        /// replaces it. Callers can append with the name/value Add overloads without a null check.
        /// </summary>
        public DataStoreArgumentList Arguments = new DataStoreArgumentList();

        /// <summary>
        /// True only for DataStoreStatus.Success. Every other status, including ObjectNotFound,
        /// gives false.
        /// </summary>
        public bool Succeeded
        {
            get { return (this.Status == DataStoreStatus.Success); }
        }

        /// <summary>
        /// Plain negation of Succeeded, with no status cases of its own. A result whose Status is
        /// ObjectNotFound therefore has Failed and IsObjectNotFound both true.
        /// </summary>
        public bool Failed
        {
            get { return (!Succeeded); }
        }

        /// <summary>
        /// A narrower test than Failed, since it matches exactly one status. A caller that treats a
        /// missing object as a normal outcome has to test this before acting on Failed, because
        /// Failed is also true here.
        /// </summary>
        public bool IsObjectNotFound
        {
            get { return (Status == DataStoreStatus.ObjectNotFound);}
        }
    }

    /// <summary>
    /// Carries a DataStoreStatus, an optional Description and the RawFileType involved. It has no
    /// access modifier, so it is internal to its assembly. Neither constructor passes a message to
    /// Exception, so Message is the base class's default text and Description can be read only
    /// through the field.
    /// </summary>
    class DataStoreFailedException : Exception
    {
        public DataStoreStatus  Status;
        public string           Description;
		public RawFileType		RawFileType;

        /// <summary>
        /// Sets only Status. Description stays null and RawFileType keeps its default value, so a
        /// catch block reading those fields must allow for both.
        /// </summary>
        public DataStoreFailedException(DataStoreStatus status)
        {
            this.Status = status;
        }
        /// <summary>
        /// Fills all three fields. desc goes only into Description, not into Exception.Message.
        /// </summary>
        public DataStoreFailedException(DataStoreStatus status, string desc, RawFileType rawFileType)
        {
            Status = status;
            Description = desc;
            this.RawFileType = rawFileType;
        }
    }

    /// <summary>
    /// Derives from Exception and adds no fields, constructors or message. A catch block learns
    /// only that this type was thrown. Like DataStoreFailedException, it is internal to its
    /// assembly.
    /// </summary>
    class DataStoreSucceededException : Exception
    {
    }
}
