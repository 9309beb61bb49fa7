/*
 * Connects this client to the data store, records the workstation, property and default language
 * context, and provides helpers for roles, extension data, extension application content, key
 * construction, option-bit strings and logging. Initialize must run first, because it assigns
 * m_DbDataStore, which every read here uses. The read accessors at the end share one pattern. An
 * interceptor, when set, short-circuits the whole read. Otherwise AllocateResult, optional
 * LogAccessor, a ReadRecords or ReadRecordsDirect call chosen by _LiveDatabaseReads, and factory
 * construction run inside try. ProcessOperationException runs in catch and
 * ProcessOperationComplete in finally, so LastDataStoreResult always describes the latest
 * instrumented read.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords.Base;
using System.Collections.Generic;
using Elmetor.TotalsPosting;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Text;
using System.Reflection;
using System.Text;
using Elmetor.LES.EGateway;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Ops;
using Elmetor.DataStore;
using Elmetor.DataStore.FileConstants;
using Elmetor.Portability.Independent.Database;
using Elmetor.DataStore.Settings;
using System.Diagnostics;
using System.ComponentModel;
using SimphonyUtilities.Settings;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// The order of assignments matters here. m_DbDataStore must exist before
        /// ReadWorkstationByID and ReadLanguages run, and m_WorkstationID must be set before the
        /// workstation is read by that key.
        /// </summary>
        public void Initialize(DatabaseSettings dbSettings, string egatewayUrl, int workstationID, long propertyHierStrucID)
        {

            m_DbDataStore        = Elmetor.DataStore.SimphonyDataStore.GetDataStore(dbSettings, egatewayUrl);
            m_PropertyHierStrucID = propertyHierStrucID;
            m_WorkstationID = new DbKey.WorkstationID(workstationID);
            DbKey.RevCtrID  defaultRevCtrID = ReadWorkstationByID(m_WorkstationID).RevenueCenters.DefaultRevCtrID;
            // The workstation's default revenue center is passed on only when its key is Valid, so
            // a workstation without a default skips the hierarchy lookup.
            if (defaultRevCtrID.Valid)
            {
                RevCtrID_To_HierStrucID(defaultRevCtrID.Value);
            }
            DbLanguages dbLanguages = ReadLanguages();
            // The default language ID is cached once here. Later changes to the languages table
            // are not picked up until Initialize runs again.
            m_DefaultLangID         = dbLanguages.DefaultLangID;
        }
        
        /// <summary>
        /// Turns an underscore-separated name into space-separated title case. The word flag
        /// capitalises the first character after the start or after an underscore and lowers the
        /// rest. For example, "ROLE_EMPLOYEE" becomes "Role Employee". Consecutive underscores give
        /// consecutive spaces, and an empty string returns an empty string.
        /// </summary>
        private string   FixName( string tableName )
        {
            StringBuilder   buf = new StringBuilder();
            bool            word = true;
            for( int i = 0 ; i < tableName.Length ; ++i )
            {
                if ( tableName[ i ] == '_' )
                {
                    buf.Append( ' ' );
                    word = true;
                }
                else
                {
                    if ( word )
                    {
                        buf.Append( Char.ToUpper( tableName[ i ] ) );
                        word = false;
                    }
                    else
                    {
                        buf.Append( Char.ToLower( tableName[ i ] ) );
                    }
                }
            }
            return buf.ToString();
        }

        /// <summary>
        /// The mapping from revenue center to hierarchy structure ID is done entirely by the data
        /// store object set in Initialize.
        /// </summary>
        protected long  RevCtrID_To_HierStrucID( int revCtrID )
        {
            return m_DbDataStore.RvcToHierStrucID( revCtrID );
        }

        public long   Property_HierStrucID()
        {
            return ( m_PropertyHierStrucID );
        }

        // Instrumentation

        private DataStoreResult AllocateResult()
        {
            // The result starts as Success, so only a failure or exception path changes its
            // status. When is stamped now because ProcessOperationComplete measures the duration
            // from it.
            DataStoreResult result       = new DataStoreResult();
            result.Status                = DataStoreStatus.Success;
            result.When                  = DateTime.Now;
            return result;
        }

        /// <summary>
        /// In capture mode a successful read deliberately throws. The read's own catch then copies
        /// the stack trace of this point into the result while keeping Success. Any statement
        /// placed after this call inside the try block would be skipped in that mode, which is why
        /// the readers call it last.
        /// </summary>
        private void ProcessOperationSuccess()
        {
            if (this.CaptureStackTrace)
            {
                throw new DataStoreSucceededException();
            }
        }

        /// <summary>
        /// Shorthand for a failure that carries no description and no raw file type.
        /// </summary>
        private void ProcessOperationFailure(DataStoreResult result, DataStoreStatus status)
        {
            this.ProcessOperationFailure(result, status, null, RawFileType._NONE);
        }

        /// <summary>
        /// In throwing mode, the readers here call this inside their own try block, so the
        /// DataStoreFailedException is caught by the same method. ProcessOperationException then
        /// copies the same status, description and file type, plus a stack trace. Either way the
        /// caller gets the returned value, and the status is found in LastDataStoreResult.
        /// </summary>
        private void ProcessOperationFailure(DataStoreResult result, DataStoreStatus status, string desc, RawFileType rawFileType)
        {
            if (this.ExceptionOnError)
            {
                throw new DataStoreFailedException(status, desc, rawFileType);
            }
            else
            {
                result.Status = status;
                result.Description = desc;
                result.RawFileType = rawFileType;
            }
        }

        /// <summary>
        /// Called for every exception in a read, including the two that signal outcome. A
        /// DataStoreSucceededException keeps the Success status set by AllocateResult and only adds
        /// its trace. Any other exception sets the Exception status and records the message and trace.
        /// </summary>
        private void ProcessOperationException(DataStoreResult result, Exception ex)
        {
            if (ex is DataStoreFailedException)
            {
                DataStoreFailedException dsex = (DataStoreFailedException)ex;
                result.Status = dsex.Status;
                result.Description = dsex.Description;
                result.RawFileType = dsex.RawFileType;
                result.StackTrace = dsex.StackTrace;
            }
            else if (ex is DataStoreSucceededException)
            {
                DataStoreSucceededException dsex = (DataStoreSucceededException)ex;
                result.StackTrace = dsex.StackTrace;
            }
            else
            {
                // Any unexpected exception, for example one thrown by a factory, ends up here. The
                // RawFileType is left unchanged.
                result.Status = DataStoreStatus.Exception;
                result.StackTrace = ex.StackTrace;
                result.Description = ex.Message;
            }
        }

        private void ProcessOperationComplete(DataStoreResult result)
        {
            // Runs in finally, so even failed reads are timed and published. The cast truncates,
            // so 12.7 ms is stored as 12. Each read overwrites LastDataStoreResult, so only the
            // most recent one can be inspected.
            TimeSpan dur = DateTime.Now - result.When;
            result.DurationMS = (int)dur.TotalMilliseconds;
            this.LastDataStoreResult = result;
        }

        // resident operations

        // Role Privilege Sets

        public DbRolePrivilegeSet ReadRolePrivilegesByEmployee(DbKey.EmployeeID employeeID)
        {
            // Only roles that ReadRolesByEmployee keeps (found and visible) contribute. An
            // employee with no such roles yields an empty set, not null.
            DbRolePrivilegeSet rolePrivSet = new DbRolePrivilegeSet();
            List <DbRole> Roles = ReadRolesByEmployee(employeeID);
            foreach (DbRole role in Roles)
            {
                rolePrivSet.AddDbRole(role);
            }

            return rolePrivSet;
        }

        public DbRolePrivilegeSet ReadRolePrivilegesByRoles(List <DbRole> roles)
        {
            // Unlike the by-employee variant, the caller's roles are added without any visibility
            // filtering. A null list throws when enumerated.
            DbRolePrivilegeSet rolePrivSet = new DbRolePrivilegeSet();
            foreach (DbRole role in roles)
            {
                rolePrivSet.AddDbRole(role);
            }

            return rolePrivSet;
        }

        public DbRolePrivilegeSet ReadRolePrivilegesByRole(DbKey.RoleID roleID)
        {
            DbRolePrivilegeSet rolePrivSet = new DbRolePrivilegeSet();
            // A role that cannot be found yields an empty privilege set rather than null.
            DbRole dbRole = ReadRoleByID(roleID);
            if (dbRole != null)
            {
                rolePrivSet.AddDbRole(dbRole);
            }
            return rolePrivSet;
        }

        public DbLanguages ReadLanguages()
        {
            // The client itself is handed to the record type's Create, which builds the language
            // list through it.
            return DbLanguages.Create( this );
        }

        public DbTaxes ReadTaxes()
        {
            return DbTaxes.Create( this );
        }

        public DbOrderDevices ReadOrderDevices( int revCtrID )
        {
            return DbOrderDevices.Create( this, revCtrID );
        }
        
        public DbRevenueCenterDescriptor ReadDescriptors( int revCtrID )
        {
            // Thin alias that forwards to ReadRevenueCenterDescriptors for the given revenue
            // center.
            return this.ReadRevenueCenterDescriptors( revCtrID );
        }

        private bool IsRoleVisible( DbRole role )
        {
            // A role counts as visible if any one of its visibility entries is marked
            // VisibleForChildren. A role with no visibility entries is therefore treated as not
            // visible.
            foreach ( DbRoleVisibility r in role.Visibility )
            {
                if ( r.VisibleForChildren )
                {
                    return true;
                }
            }

            return false;
        }

	    public List<DbRole> ReadRolesByEmployee( DbKey.EmployeeID employeeID )
        {
            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();
            // The employee key is unwrapped through BaseDbKey<Int64> to its raw long value so the
            // filter can match the EmployeeID column.
            dataStoreFilter.Add( "EmployeeID", TypeCode.Int64, (Int64)(BaseDbKey<Int64>)employeeID);
            // This read always goes through ReadRecords, whatever the value of _LiveDatabaseReads,
            // and it is not recorded in LastDataStoreResult.
            BinaryDataSet                   records             = m_DbDataStore.ReadRecords("ROLE_EMPLOYEE", dataStoreFilter);

            List<DbRole>   roles               = new List<DbRole>();
            for ( int i = 0 ; i < records.Rows ; ++i )
            {
                // Each ROLE_EMPLOYEE row only links the employee to a role ID. The full role is
                // fetched separately for every row. Duplicate link rows are not merged, so they
                // would add the same role more than once.
                long roleIDValue = records.GetInt64( i, "RoleID" );
                DbKey.RoleID id = new DbKey.RoleID( roleIDValue );
                DbRole       role = this.ReadRoleByID( id );
                if ((role != null) && (IsRoleVisible(role)))
                {
                    roles.Add( role );
                }
            }
            
            return ( roles );
        }
        public bool UpdateEmployeeRvc(Int64 employeeId, Int32 rvcId)
        {
            return true;
        }

        public bool UpdateUwsCashierNumber(Int32 uwsId, Int32 cashierNumber)
        {
            return true;
        }
        /// <summary>
        /// Updates menu item availability in two ordered steps. If the CheckAndPosting request
        /// fails, the method returns false before touching the local database. If the local update
        /// fails after that, the remote change has already been sent. Only the item ID, count and
        /// workstation go in the request; the two flags are used only for the local update.
        /// </summary>
        public bool UpdateMenuItemAvailability(long menuItemDefnId, int miCount, bool outOfMenuItem, bool checkMiAvailability)
        {
            CGwCheckMenuItemAvailableReq req = new CGwCheckMenuItemAvailableReq();
            req.mMenuItemDbId = menuItemDefnId;
            // The count is narrowed with an unchecked cast to short, so values above 32767 wrap.
            // For example, 40000 becomes -25536.
            req.mOrderCount = (short)miCount;
            req.mWorkstationDbId = (int)m_WorkstationID;
            req.mDontNotify = false;
            CGwCheckMenuItemAvailableRsp rsp = new CGwCheckMenuItemAvailableRsp();
            if (Elmetor.PosCore.Common.LazyPlaybackJob.PostingInterface.SendToCheckAndPosting(EMsgTypes.MT_CGwCheckMenuItemAvailableReq, req, rsp, null).IsFailed)
            {
                Log("Error encountered while updating MI availability status and count to the CheckAndPosting database");
                return false;
            }

            if (Elmetor.PosCore.Common.LazyPlaybackJob.PostingInterface.UpdateMenuItemAvailability(menuItemDefnId, miCount, outOfMenuItem, checkMiAvailability, (int)m_WorkstationID).IsFailed)
            {
                Log("Error encountered while updating MI availability status and count to the local database");
                return false;
            }

            //required to refresh the current price
            Elmetor.PosCore.DataStore.DbRecords.DbMenuItemDefinition.ReloadFile(Elmetor.PosCore.Common.LazyPlaybackJob.PostingInterface.DataStoreClient);
            return true;
        }
        public static DbKey.MenuItemDefID DbKeyMenuItemDefId(Int64 value)
        {
            return new DbKey.MenuItemDefID(value);
        }

        private void SubscribeToFile(IDataStoreFileStruct fileStruct, long hierStrucID)
        {
        }

        private void SyncToFile(string file)
        {
        }

        protected DbKey.DbTableID GetTableSchemaID(string strTbl)
        {
            // An unknown table name yields table ID -1. The callers below treat any negative ID as
            // "no such table" and return null.
            IDataStoreFileStruct fileStruct = FileConstFinder.Find(strTbl);
            return new DbKey.DbTableID(fileStruct == null ? -1 : fileStruct.SchemaID);
        }

        /// <summary>
        /// Resolves the value in three lookups: the table schema from the upper-cased name, the
        /// extension property by table and name, and the value by property ID and element ID. It
        /// returns the value's XMLProperties. A missing step and any thrown exception both return
        /// null, so callers cannot tell "not defined" from "failed".
        /// </summary>
        public string ReadExtensionDataValue(string dbTable, string propertyName, Int64 DataElementID)
        {
            try
            {
                DbKey.DbTableID tableID = this.GetTableSchemaID(dbTable.ToUpper());
                if ((int)tableID < 0)
                {
                    return null;
                }
                DbExtensionDataProperty dbPropertyData = this.ReadExtensionDataProperty(tableID, propertyName);
                if (dbPropertyData == null)
                {
                    return null;
                }
                DbExtensionDataValue dbPropertyValueData = this.ReadExtensionDataValue(dbPropertyData.ExtensionDataPropertyID, DataElementID);
                if (dbPropertyValueData == null)
                {
                    return null;
                }

                return dbPropertyValueData.XMLProperties;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string[] ReadExtensionDataValues(string dbTable)
        {
            // Shorthand that passes element ID 0.
            return this.ReadExtensionDataValues(dbTable, 0);
        }

        public string[] ReadExtensionDataValues(string dbTable, Int64 DataElementID)
        {
            // An unknown table returns null. A known table with no extension properties returns an
            // empty array.
            DbKey.DbTableID tableID = this.GetTableSchemaID(dbTable.ToUpper());
            if ((int)tableID < 0)
            {
                return null;
            }

            List<DbExtensionDataProperty> properties = this.ReadExtensionDataPropertiesByTableID(tableID);
            string[] retArray = new string[properties.Count];
            int i = 0;
            foreach (DbExtensionDataProperty p in properties)
            {
                // The array holds the property names defined for the table, in the order the
                // property read returns them.
                retArray[i++] = p.Name;
            }

            return retArray;
        }

        public DbExtensionApplication ReadExtensionApplication(int revCtrID, string name)
        {
            DbExtensionApplication result = this.ReadExtensionApplicationByName(revCtrID, name);
            this.PostProcessExtApp(revCtrID, result);  // we have an application content list, but it will have two entries per zoneablekey.  Weed out the one we don't want
            return result;
        }

        /// <summary>
        /// Groups the loaded contents by ZoneableKey and clears the list. It then re-reads one
        /// content per key through ReadExtensionApplicationContentByAppKey for this revenue center.
        /// For example, four loaded entries covering keys A and B become two entries. The order
        /// follows dictionary enumeration. A re-read that finds nothing adds a null entry, which
        /// the null check in the by-name lookup below skips.
        /// </summary>
        private void PostProcessExtApp(int revCtrID, DbExtensionApplication extApp)
        {
            // weed out the two versions of each content and only keep the one we want

            if (extApp == null)
            {
                return;
            }

            Dictionary<string, List<DbExtensionApplicationContent>> dictContents = new Dictionary<string, List<DbExtensionApplicationContent>>();
            foreach (DbExtensionApplicationContent content in extApp.ContentList)
            {
                if (!dictContents.ContainsKey(content.ZoneableKey))
                {
                    dictContents[content.ZoneableKey] = new List<DbExtensionApplicationContent>();
                }
                dictContents[content.ZoneableKey].Add(content);
            }

            extApp.ContentList.Clear();
            foreach (List<DbExtensionApplicationContent> listContent in dictContents.Values)
            {
                DbExtensionApplicationContent content = this.ReadExtensionApplicationContentByAppKey(revCtrID, listContent[0].ZoneableKey, extApp.ExtensionApplicationID);
                extApp.ContentList.Add(content);
            }
        }

        public DbExtensionApplicationContent ReadExtensionApplicationContentByNameKey(int revCtrID, string applicationName, string contentKey)
        {
            DbExtensionApplication extApp = this.ReadExtensionApplication(revCtrID, applicationName);
            if (extApp == null || extApp.ContentList == null)
            {
                return null;
            }
            // Returns the first non-null content whose key matches exactly with an ordinal,
            // case-sensitive comparison. It returns null when there is no match or when the
            // application is missing.
            return extApp.ContentList.Find(item => { return item != null && item.ZoneableKey == contentKey; });
        }

        public string ReadExtensionApplicationContentTextByNameKey(int revCtrID, string applicationName, string contentKey)
        {
            DbExtensionApplicationContent dbExtAppCont = this.ReadExtensionApplicationContentByNameKey(revCtrID, applicationName, contentKey);
            if (dbExtAppCont == null)
            {
                return null;
            }
            // When content is found, its DataBlob is passed to CF.GetUnicodeString and that string
            // is returned.
            return CF.GetUnicodeString(dbExtAppCont.ContentData.DataBlob);
        }

        public byte[] ReadExtensionApplicationContentDataByNameKey(int revCtrID, string applicationName, string contentKey)
        {
            DbExtensionApplicationContent dbExtAppCont = this.ReadExtensionApplicationContentByNameKey(revCtrID, applicationName, contentKey);
            if (dbExtAppCont == null)
            {
                return null;
            }
            // Returns the stored blob bytes of the matched content directly.
            return dbExtAppCont.ContentData.DataBlob;
        }

        // Helper methods

        public object DbKeyFromName(string name, long value)
        {
            // '+' is the CLR separator for nested types, so the name "RoleID" resolves to the
            // nested DbKey.RoleID type. Only the executing assembly is searched.
            string s = string.Format("{0}+{1}", "Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey", name);
            Type type = Assembly.GetExecutingAssembly().GetType(s);

            if (type == null)
            {
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DATA_STORE_CLIENT_FAILED_TYPE), s));
            }

            Type[] types = new Type[1];
            object[] args = new object[1];

            // The constructor argument type follows the key's BaseDbKey base type. Narrowing casts
            // are unchecked, so 70000 passed for a short key becomes 4464. Any type not derived
            // from the int, long or short base is rejected.
            if (type.IsSubclassOf(typeof (BaseDbKey<int>)))
            {
                types[0] = typeof (int);
                args[0] = (int) value;
            }
            else if (type.IsSubclassOf(typeof (BaseDbKey<long>)))
            {
                types[0] = typeof (long);
                args[0] = value;
            }
            else if (type.IsSubclassOf(typeof (BaseDbKey<short>)))
            {
                types[0] = typeof (short);
                args[0] = (short) value;
            }
            else
            {
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DATA_STORE_CLIENT_MUST_BE_SUBCLASS), s));
            }

            // Only non-public instance constructors are searched, so a key type that has just a
            // public constructor taking the value is reported as lacking one.
            ConstructorInfo constructorInfo = type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null,
                types, null);
                
            if (constructorInfo == null)
            {
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DATA_STORE_CLIENT_IMPLMENT_CONSTRUCTOR), s));
            }

            object dbKey = constructorInfo.Invoke(args);

            if (dbKey == null)
            {
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DATA_STORE_CLIENT_FAILED_TO_CREATE_INSTANCE), s));
            }
            return dbKey;
        }

        /// <summary>
        /// Positions are zero-based characters. Only '1' counts as set. For example, "0101" at
        /// position 1 is true. A position outside the string throws IndexOutOfRangeException.
        /// </summary>
        public static bool CheckOptionBit(string optionBits, int pos)
        {
            return optionBits[pos] == '1';
        }

        /// <summary>
        /// Rebuilds the string with one character replaced, keeping its length. For example, "0000"
        /// at position 2 with true gives "00" + "1" + "0", which is "0010". The position must be
        /// less than the string length, or the second Substring throws.
        /// </summary>
        public static void SetOptionBit(ref string optionBits, int pos, bool value)
        {
            optionBits = optionBits.Substring(0, pos) +
                          (value ? "1" : "0") +
                          optionBits.Substring(pos + 1);
        }

        // Accessor logging

        private void Log(string text)
        {
            // Every message goes to log zone F regardless of the accessor logging level; callers
            // decide whether to log at all.
            LogUtils.LogAlways(text, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_F);
            text = DateTime.Now.ToString( "hh:mm:ss.fff" ) + ": " + text;
        }

        private void LogAccessor(DataStoreResult result)
        {
            // Produces text such as "DsAccessor: ReadCurrencyByID(currencyID=[5]) (#12)".
            // Arguments must already be on the result when this runs, which is why the readers add
            // them before logging.
            string args = "";
            foreach (DataStoreArgument arg in result.Arguments)
            {
                if (args.Length > 0)
                {
                    args += ", ";
                }
                args += arg.Name + "=[" + arg.Value + "]";
            }
            ++m_NumAccesses;
            string text = "DsAccessor: " + result.Function + "(" + args + ") (#" + m_NumAccesses + ")";
            Log( text );
        }

        private void LogSearch(string text)
        {
            // Shares m_NumAccesses with LogAccessor, so accessors and searches are numbered in a
            // single sequence.
            ++m_NumAccesses;
            text = "DsSearch: " + text + " (#" + m_NumAccesses + ")";
            Log( text );
        }

        private void LogDsCall( string functionName, long ms )
        {
        }
        
        /// <summary>
        /// Loads a list of objects of type 'FinancialCalendar' with all records from data store database.
        /// </summary>
        /// <returns>List of objects of type 'DbFinancialCalendar'.</returns>
        public List<DbFinancialCalendar> ReadAllFinancialCalendar()
        {
            // When an interceptor is installed, its result is returned as-is. No DataStoreResult
            // is created and LastDataStoreResult is left unchanged.
            if (this.ReadAllFinancialCalendarInterceptor != null)
            {
                return this.ReadAllFinancialCalendarInterceptor();
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbFinancialCalendar;
            dsResult.Function                                   = "ReadAllFinancialCalendar";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();
            long                            propertyHierStrucID = this.m_PropertyHierStrucID;

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
        
            // The list is created inside the try block. If a factory throws midway, the rows
            // already added stay in the returned list, while the result records the Exception
            // status.
            List<DbFinancialCalendar> FinancialCalendarList = null;
            try
            {
            
                FinancialCalendarList = new List<DbFinancialCalendar>();
                

                BinaryDataSet               records;
                // _LiveDatabaseReads selects the direct database read instead of the store's
                // normal ReadRecords path.
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("FINANCIAL_CALENDAR", dataStoreFilter);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("FINANCIAL_CALENDAR", dataStoreFilter);
                }
                // A null set is replaced by an empty set for the same table, so the loop runs zero
                // times and an empty list is returned with Success.
                if (records == null)
                {
                    records = m_DbDataStore.EmptyBDS("FINANCIAL_CALENDAR");
                }
                for ( int r = 0; r < records.Rows; ++r )
                {
                    RawRecords.FINANCIAL_CALENDAR recordFINANCIAL_CALENDAR = new RawRecords.FINANCIAL_CALENDAR( records, r );
                    // Each row is wrapped as a raw record and handed to the factory together with
                    // this client and the row's FinCalendarID.
                    DbFinancialCalendar item = DbFinancialCalendarFactory.Create( this, recordFINANCIAL_CALENDAR.FinCalendarID, recordFINANCIAL_CALENDAR );
                    FinancialCalendarList.Add( item );
                }
            
                ProcessOperationSuccess();
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return FinancialCalendarList;
        }

        /// <summary>
        /// Loads a list of objects of type 'FinancialCalendarHist' with all records from data store database.
        /// </summary>
        /// <returns>List of objects of type 'DbFinancialCalendarHist'.</returns>
        public List<DbFinancialCalendarHist> ReadAllFinancialCalendarHist()
        {
            // Same flow as ReadAllFinancialCalendar, but over FINANCIAL_CALENDAR_HIST. An
            // interceptor bypasses instrumentation entirely.
            if (this.ReadAllFinancialCalendarHistInterceptor != null)
            {
                return this.ReadAllFinancialCalendarHistInterceptor();
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbFinancialCalendarHist;
            dsResult.Function                                   = "ReadAllFinancialCalendarHist";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();
            long                            propertyHierStrucID = this.m_PropertyHierStrucID;

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
        
            List<DbFinancialCalendarHist> FinancialCalendarHistList = null;
            try
            {
            
                FinancialCalendarHistList = new List<DbFinancialCalendarHist>();
                

                BinaryDataSet               records;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadRecordsDirect("FINANCIAL_CALENDAR_HIST", dataStoreFilter);
                }
                else
                {
                    records = m_DbDataStore.ReadRecords("FINANCIAL_CALENDAR_HIST", dataStoreFilter);
                }
                // A missing data set is treated as an empty table rather than as a failure.
                if (records == null)
                {
                    records = m_DbDataStore.EmptyBDS("FINANCIAL_CALENDAR_HIST");
                }
                for ( int r = 0; r < records.Rows; ++r )
                {
                    RawRecords.FINANCIAL_CALENDAR_HIST recordFINANCIAL_CALENDAR_HIST = new RawRecords.FINANCIAL_CALENDAR_HIST( records, r );
                    // Rows are keyed by FinCalendarHistID when passed to the factory.
                    DbFinancialCalendarHist item = DbFinancialCalendarHistFactory.Create( this, recordFINANCIAL_CALENDAR_HIST.FinCalendarHistID, recordFINANCIAL_CALENDAR_HIST );
                    FinancialCalendarHistList.Add( item );
                }
            
                ProcessOperationSuccess();
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return FinancialCalendarHistList;
        }
        
        /// <summary>
        /// Fetch DbProperty
        /// </summary>
        public DbProperty ReadPropertyByID(Int32 propertyID)
        {
            if (this.ReadPropertyByIDInterceptor != null)
            {
                return this.ReadPropertyByIDInterceptor(propertyID);
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbProperty;
            dsResult.Function                                   = "ReadPropertyByID";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();
            // The argument is logged as Int64 for uniform formatting, while the filter below
            // matches the PROPERTY column as Int32.
            dsResult.Arguments.Add( "propertyID", (Int64)propertyID );
            // mandatory argument is "propertyID"
            dataStoreFilter.Add( "PropertyID", TypeCode.Int32, propertyID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
            
            DbProperty                      result              = null;
            try
            {

                BinaryDataSet               records;
                if (_LiveDatabaseReads)
                {
                    // A single-record read is used, and only row 0 is turned into a DbProperty.
                    records = m_DbDataStore.ReadOneRecordDirect("PROPERTY", dataStoreFilter);
                }
                else
                {
                    records = m_DbDataStore.ReadOneRecord("PROPERTY", dataStoreFilter);
                }
                if (records == null)
                {
                    records = m_DbDataStore.EmptyBDS("PROPERTY");
                }
                if ( records.Rows > 0 )
                {
                    RawRecords.PROPERTY     recordPROPERTY      = new RawRecords.PROPERTY( records, 0 );
                    result                      = DbPropertyFactory.Create( this, recordPROPERTY.PropertyID, recordPROPERTY );
                }
                // A missing property sets ObjectNotFound with RawFileType.PROPERTY. In throwing
                // mode the exception is caught right here, so the caller receives null in both
                // modes.
                if ( result == null )
                {
                    ProcessOperationFailure( dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PROPERTY );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return result;
        }

        /// <summary>
        /// Fetch property parameters.
        /// </summary>
        public DbPropertyParameter ReadPropertyParameter()
        {
            if (this.ReadPropertyParameterInterceptor != null)
            {
                return this.ReadPropertyParameterInterceptor();
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbPropertyParameter;
            dsResult.Function                                   = "ReadPropertyParameter";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
            
            DbPropertyParameter             result              = null;
            try
            {

                // No table is read directly. The factory receives the property hierarchy ID from
                // Initialize and a null raw record, and builds the parameters from that.
                long                        partHierStrucID     = this.Property_HierStrucID();

                // There is no not-found check here, so a null from the factory still leaves the
                // result at Success.
                result = DbPropertyParameterFactory.Create( this, partHierStrucID, null );
            
                ProcessOperationSuccess();
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return result;
        }

        /// <summary>
        /// Fetch PropertyDescriptors
        /// </summary>
        public DbPropertyDescriptor ReadPropertyDescriptors()
        {
            if (this.ReadPropertyDescriptorsInterceptor != null)
            {
                return this.ReadPropertyDescriptorsInterceptor();
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbPropertyDescriptor;
            dsResult.Function                                   = "ReadPropertyDescriptors";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
            
            DbPropertyDescriptor            result              = null;
            try
            {

                // Same approach as ReadPropertyParameter: the descriptors are built by the factory
                // from the property hierarchy ID alone.
                long                        partHierStrucID     = this.Property_HierStrucID();

                result = DbPropertyDescriptorFactory.Create( this, partHierStrucID, null );
            
                ProcessOperationSuccess();
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return result;
        }

        /// <summary>
        /// Fetch Currency
        /// </summary>
        public DbCurrency ReadCurrencyByID(DbKey.CurrencyID currencyID)
        {
            if (this.ReadCurrencyByIDInterceptor != null)
            {
                return this.ReadCurrencyByIDInterceptor(currencyID);
            }

            DataStoreResult                 dsResult            = AllocateResult();
            dsResult.DbRecordType                               = DbRecordType.DbCurrency;
            dsResult.Function                                   = "ReadCurrencyByID";

            DataStoreFilter                 dataStoreFilter     = new DataStoreFilter();
            List<string>                    sortFields          = new List<string>();
            // The currency key is unwrapped through BaseDbKey<Int32>. It is widened to Int64 for
            // the logged argument, and the Int32 value is used for the filter.
            dsResult.Arguments.Add( "currencyID", (Int64)(Int32)(BaseDbKey<Int32>)currencyID );
            // mandatory argument is "currencyID"
            dataStoreFilter.Add( "CurrencyID", TypeCode.Int32, (Int32)(BaseDbKey<Int32>)currencyID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( dsResult );
            }
            
            DbCurrency                      result              = null;
            try
            {

                BinaryDataSet               records;
                if (_LiveDatabaseReads)
                {
                    records = m_DbDataStore.ReadOneRecordDirect("CURRENCY", dataStoreFilter);
                }
                else
                {
                    records = m_DbDataStore.ReadOneRecord("CURRENCY", dataStoreFilter);
                }
                if (records == null)
                {
                    records = m_DbDataStore.EmptyBDS("CURRENCY");
                }
                // Only the first row is used. An empty or null set leaves result null, which is
                // then reported as ObjectNotFound with RawFileType.CURRENCY.
                if ( records.Rows > 0 )
                {
                    RawRecords.CURRENCY     recordCURRENCY      = new RawRecords.CURRENCY( records, 0 );
                    result                      = DbCurrencyFactory.Create( this, recordCURRENCY.CurrencyID, recordCURRENCY );
                }
                if ( result == null )
                {
                    ProcessOperationFailure( dsResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CURRENCY );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception ex )
            {
                ProcessOperationException( dsResult, ex );
            }
            finally
            {
                ProcessOperationComplete( dsResult );
            }

            return result;
        }
    }
}
