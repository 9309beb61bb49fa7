/*
 * Holds the workstation's cached configuration and the employee and cashier context of the current
 * transaction. Definitions are read from a DataStoreClient in two layers: system, property and
 * workstation records first, then revenue-center records. The RVC layer is cleared when no valid
 * RVC ID is given; InitializeDefinitions starts with an empty RVC ID, and RefreshDefinitions
 * reloads both layers. Shift information for the check and transaction employee and cashier is
 * fetched through PostingInterface. That happens on a thread-pool thread when a transaction
 * starts, or synchronously from Validate when an ID changed or the transaction began outside the
 * current business day. A private lock marks a fetch in progress, and the shift properties wait up
 * to five seconds on it before reading the cached array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common.Classes;
using SimphonyUtilities.CPCCultureServices.Utilities;

namespace Elmetor.PosCore.Transaction
{
    public class TransactionState
    {
        /// <summary>
        /// Replaced with a new empty session by Clear(true).
        /// </summary>
        public EmployeeSession EmployeeSession = new EmployeeSession();

        /// <summary>
        /// This flag indicates that the system was started in training mode.
        /// </summary>
        public bool TrainingModeActive = false;

        /// <summary>
        /// Compared by Validate against incoming check records, and copied into each shift request
        /// by GetData and GetShiftInfo.
        /// </summary>
        public long CheckEmployeeID = 0;
        public int CheckCashierID = 0;

        /// <summary>
        /// Revenue-center lookups keyed by object number, rebuilt by ReadRvcLevelTableInformation.
        /// When the data store returns duplicate keys, the first record is kept.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningTable> TableDefs = new Dictionary<int, DbDiningTable>();        
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningTableClass> TableDefClasses = new Dictionary<int, DbDiningTableClass>();
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningTableStatusDefSet> DiningTableStatusDefSets = new Dictionary<int, DbDiningTableStatusDefSet>();
        public Dictionary<long, Elmetor.PosCore.DataStore.DbRecords.DbTMSSection> SectionDefs = new Dictionary<long, DbTMSSection>();
        /// <summary>
        /// Filled by the system-level read, not per RVC.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse> DiningCourseDefs = new Dictionary<int, DbDiningCourse>();
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbGMSTablePreferenceAttribute> TablePreferenceAttributes = new Dictionary<int, DbGMSTablePreferenceAttribute>();
        /// <summary>
        /// Rebuilt by ReadOrderMethods, and cleared when an invalid RVC ID is read.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbOrderMethod> OrderMethods = new Dictionary<int, DbOrderMethod>();

        /// <summary>
        /// Set only when a valid RVC is read, from the status set number in its General settings.
        /// </summary>
        public DbDiningTableStatusDefSet DefaultDiningTableStatusDefSet = null;

        /// <summary>
        /// Indexed by ShiftInfo.ShiftInfoTypeEnum and replaced as a whole by GetShiftInfo. It is
        /// null until the first fetch returns a result.
        /// </summary>
        private ShiftInfo[] _shiftInfo = null;
        /// <summary>
        /// Held for the whole of a background shift fetch. WaitForInfo and OnEnteredTransaction
        /// probe it to tell whether a fetch is in progress.
        /// </summary>
        private readonly object _getShiftInfoLock = new object();

        /// <summary>
        /// Supplies both the shift data and the data store client used by Validate's business-date
        /// check. It must be set before a shift fetch runs.
        /// </summary>
        public Common.PostingInterface PostingInterface = null;

        // Per-workstation definitions - don't change unless workstation changes
        private Elmetor.PosCore.DataStore.DbRecords.DbWorkstation _uwsDef = null;

        #region Private members initialized when the Property is read

        private DbProperty m_PropertyDef = null;
        private DbPropertyParameter m_PropertyParm = null;
        private DbPropertyDescriptor m_PropertyDesc = null;
        private DbTaxParameters m_TaxParm = null;
        private DbLanguages m_Languages = null;
        private DbCurrencyParameters m_CurrencyParm = null;

        #endregion

        #region Private members initialized when the Revenue Center is read

        private DbRevenueCenterParameter m_RvcParm = null;
        private DbRvcConfiguration m_RvcConfig = null;
        private DbRevenueCenterDescriptor m_RvcDesc = null;
        private MenuLevelData m_RvcMenuLevels = null;

        private DbServiceCharge m_AutoSvcDef = null;
        private DbTaxClass m_AutoSvcTaxDef = null;

        #endregion

        #region Private members associated with the current Transaction

        private System.Globalization.CultureInfo m_CultureInfo = null;
        /// <summary>
        /// Refreshed from EmployeeSession by GetData, so Validate compares against the values used
        /// by the last shift request.
        /// </summary>
        private long TransEmployeeID = 0;
        private int TransCashierID = 0;
        /// <summary>
        /// Stamped on transaction entry; Validate tests it against the current business-day window.
        /// </summary>
        private DateTime m_TransBegunTime = DateTime.MinValue;


        #endregion

        #region Public Members

        public int BaseCurrencyDP
        {
            // Requires CurrencyParm, which is null until system definitions are read.
            get { return CurrencyParm.BaseCurrency.ScaleFactor; }
        }

        public Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID WorkstationId
        {
            get { return UwsDef.WorkstationID; }
        }

        public Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID RvcId
        {
            get
            {
                // Requires a loaded RVC configuration; GetRvcIdSafe is the variant with fallbacks.
                return RvcConfig.RevCtrID;
            }
        }

        /// <summary>
        /// Requires EmployeeSession.Employee to be set.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbKey.EmployeeID EmployeeId
        {
            get
            {
                return EmployeeSession.Employee.EmployeeID;
            }
        }

        public CultureInfo TransCultureInfo
        {
            get
            {
                return m_CultureInfo;
            }
            set
            {
                m_CultureInfo = value;
            }
        }

        public int EmployeeLanguageId
        {
            get
            {
                // Returns 0 when no employee is on the session, instead of throwing.
                if (EmployeeSession != null && EmployeeSession.Employee != null)
                {
                    return (int)EmployeeSession.Employee.LangID;
                }

                return 0;
            }
        }

        public Elmetor.TotalsPosting.TeamMemberData LookupTeamByObjectNumberAtCAPPerRvc(int objectNumber)
        {
            // Returns null when posting or RVC parameters are missing; otherwise the RVC's
            // hierarchy ID scopes the lookup.
            if (this.PostingInterface == null || this.RvcParm == null)
                return null;

            return this.PostingInterface.LookupTeamByObjectNumberAtCAPPerRvc((long)this.RvcParm.HierStrucID, objectNumber);
        }

        public ShiftInfo CheckEmployeeShiftInfo
        {
            get
            {
                // Waits for any in-progress fetch, then reads whatever is cached, which may be
                // from an earlier fetch or null.
                WaitForInfo();
                if (_shiftInfo != null)
                    return _shiftInfo[(int)ShiftInfo.ShiftInfoTypeEnum.CheckEmployee];
                return null;
            }
        }

        public ShiftInfo TransEmployeeShiftInfo
        {
            get
            {
                WaitForInfo();
                if (_shiftInfo != null)
                    return _shiftInfo[(int)ShiftInfo.ShiftInfoTypeEnum.TransEmployee];
                return null;
            }
        }

        public ShiftInfo CheckCashierShiftInfo
        {
            get
            {
                WaitForInfo();
                if (_shiftInfo != null)
                    return _shiftInfo[(int)ShiftInfo.ShiftInfoTypeEnum.CheckCashier];
                return null;
            }
        }

        /// <summary>
        /// Same wait-then-read pattern as the other shift properties; each picks its slot by enum
        /// value.
        /// </summary>
        public ShiftInfo TransCashierShiftInfo
        {
            get
            {
                WaitForInfo();
                if (_shiftInfo != null)
                    return _shiftInfo[(int)ShiftInfo.ShiftInfoTypeEnum.TransCashier];
                return null;
            }
        }

        /// <summary>
        /// Compares the members of the specified Employee and Cashier records against the
        /// set of Transaction Employee and Cashier IDs that are cached in this object.  If
        /// an ID is different then the set of cached Definitions for the previous Employee
        /// and/or Cashier are discarded and a new set is read and cached.
        /// </summary>
        /// <param name="chkEmp">The Check Employee to update</param>
        /// <param name="transEmp">The Transaction Employee to update</param>
        /// <param name="chkCashier">The Check Cashier to update</param>
        /// <param name="transCashier">The Transaction Cashier to update</param>
        public void Validate(DbEmployee chkEmp, DbEmployee transEmp, DbCashier chkCashier, DbCashier transCashier)
        {
            // IDs are checked in order, and the first difference stops further checks. Null
            // records are skipped, so passing all nulls leaves only the business-date test able to
            // trigger a refresh.
            bool updateInfo = false;

            if (chkEmp != null)
            {
                if ((long)chkEmp.EmployeeInstanceID != CheckEmployeeID)
                {
                    updateInfo = true;
                }
            }

            if (!updateInfo && transEmp != null)
            {
                if ((long)transEmp.EmployeeInstanceID != TransEmployeeID)
                {
                    updateInfo = true;
                }
            }

            if (!updateInfo && chkCashier != null)
            {
                if ((int)chkCashier.CashierID != CheckCashierID)
                {
                    updateInfo = true;
                }
            }

            if (!updateInfo && transCashier != null)
            {
                if ((int)transCashier.CashierID != TransCashierID)
                {
                    updateInfo = true;
                }
            }

            // check if shift spans business date
            if (!updateInfo && m_RvcParm != null && m_PropertyDef != null && PostingInterface != null && m_RvcParm.General != null)
            {
                // The business-date test runs only when NoIncEmpShift or NoIncCshrShift is false.
                if (m_RvcParm.General.NoIncEmpShift == false || m_RvcParm.General.NoIncCshrShift == false)
                {
                    DataStoreClient dsc = this.PostingInterface.DataStoreClient;
                    if (dsc != null)
                    {
                        FinancialCalendarData fcd = new FinancialCalendarData(dsc);
                        fcd.InitHierStrucIDs((long)m_RvcParm.HierStrucID, dsc.Property_HierStrucID(), m_PropertyDef.TZIndex);
                        Elmetor.EGatewayHandlerCommon.BusinessDateTimes businessDateTimes = fcd.GetBusinessDateTime(DateTime.MinValue);

                        if (businessDateTimes != null)
                        {
                            // The window is half-open, with start inclusive and end exclusive. For
                            // example, with a window running from 06:00 to 06:00 the next day, a
                            // transaction begun at 05:30 that day forces a refresh.
                            updateInfo = m_TransBegunTime < businessDateTimes.LocalStartTime || m_TransBegunTime >= businessDateTimes.LocalEndTime;
                        }
                    }
                }
            }

            if (updateInfo == true)
            {
                // The refresh runs synchronously on the caller's thread, without the 500 ms delay
                // used by the thread-pool path.
                long[] data = GetData();

                GetShiftInfo(data);
            }
        }

        /// <summary>
        /// Added to prevent calls into TransactionState from blocking if a shift changes.
        /// </summary>
        private void WaitForInfo()
        {
            // attempt to aquire the lock, if we cannot in 5 seconds, continue.
            if (Monitor.TryEnter(_getShiftInfoLock, 5000))
            {
                // The lock is released at once; acquiring it only shows that no fetch holds it. If
                // the wait times out, the caller proceeds and reads the cached, possibly older,
                // array.
                Monitor.Exit(_getShiftInfoLock);
            }
        }

        internal void OnEnteredTransaction()
        {
            // Stamped on every entry, even when shift tracking is off, because Validate's
            // business-date test uses it.
            m_TransBegunTime = DateTime.Now;
            if (this.RvcParm != null && this.RvcParm.Confirm != null &&
                this.RvcParm.Confirm.EnableShiftTracking)
            {
                // Fire thread to get shift info if we are not already waiting for shift info (to prevent infinite swarming on slow networks).
                if (Monitor.TryEnter(_getShiftInfoLock))
                {
                    // Released before queuing so that the worker can take the lock itself.
                    Monitor.Exit(_getShiftInfoLock);

                    // The request is built on the calling thread, so the transaction IDs reflect
                    // the session at transaction entry.
                    long[] data = GetData();
                    ThreadPool.QueueUserWorkItem(new WaitCallback(GetShiftInfo), data); 
                }
            }
        }

        private long[] GetData()
        {
            // One slot per ShiftInfoTypeEnum value below Max. Slots that are not assigned stay 0.
            long[] data = new long[(int)ShiftInfo.ShiftInfoTypeEnum.Max];

            data[(int)ShiftInfo.ShiftInfoTypeEnum.CheckEmployee] = CheckEmployeeID;
            data[(int)ShiftInfo.ShiftInfoTypeEnum.CheckCashier] = CheckCashierID;
            // Also updates TransEmployeeID and TransCashierID, which Validate compares against
            // later. With no employee on the session, the transaction slots stay 0 and the cached
            // IDs keep their old values.
            if (EmployeeSession != null && EmployeeSession.Employee != null)
            {
                TransEmployeeID = (long)EmployeeSession.Employee.EmployeeInstanceID;
                TransCashierID = (int)EmployeeSession.CashierId;
                data[(int)ShiftInfo.ShiftInfoTypeEnum.TransEmployee] = TransEmployeeID;
                data[(int)ShiftInfo.ShiftInfoTypeEnum.TransCashier] = TransCashierID;
            }
            // Uses RvcId, so a loaded RVC configuration is required.
            data[(int)ShiftInfo.ShiftInfoTypeEnum.RVC] = (int)RvcId;
            data[(int)ShiftInfo.ShiftInfoTypeEnum.Pos] = 0;
            return data;
        }

        internal void OnLeftTransaction()
        {
            // Currently, nothing
        }

        /// <summary>
        /// Since this becomes the method that is called by ThreadPool.QueueUserItem, we need to make sure we only allow one thread at a time
        /// in here.
        /// </summary>
        /// <param name="o"></param>
        private void GetShiftInfo(Object o)
        {
            // Serialises background fetches, and holding it is what WaitForInfo waits on.
            lock (_getShiftInfoLock)
            {
                long[] data = o as long[];
                // Anything that is not a long array with at least Max slots is ignored.
                if (data != null && data.Length >= (int)ShiftInfo.ShiftInfoTypeEnum.Max)
                {
                    // under load when there are retails, the service charge information will be stuck behind retail information
                    // this delay should allow normal posting to be fast.
                    System.Threading.Thread.Sleep(500);

                    GetShiftInfo(data);
                }
                else
                {
                    // if data is invalid, release the lock and return
                    return;
                }
            }
        }

        private void GetShiftInfo(long[] data)
        {
            // Check IDs are reread at fetch time, so a change made after the request was built is
            // still picked up. Transaction IDs come from the request.
            data[(int)ShiftInfo.ShiftInfoTypeEnum.CheckEmployee] = CheckEmployeeID;
            data[(int)ShiftInfo.ShiftInfoTypeEnum.CheckCashier] = CheckCashierID;

            // The first attempt passes false as the last argument. The two flags are the negations
            // of NoIncEmpShift and NoIncCshrShift.
            _shiftInfo = PostingInterface.SyncShiftInfo(data, (long)RvcParm.HierStrucID,
                                     RvcParm.General.NoIncEmpShift == false,
                                     RvcParm.General.NoIncCshrShift == false,
                                    false);
            // If couldn't get remote data, try local data
            if (_shiftInfo == null)
            {
                // A null result triggers a second call with true as the last argument, which the
                // log message calls local data. That result may also be null, and the message is
                // logged after every retry.
                _shiftInfo = PostingInterface.SyncShiftInfo(data, (long)RvcParm.HierStrucID,
                                        RvcParm.General.NoIncEmpShift == false,
                                        RvcParm.General.NoIncCshrShift == false,
                                       true);

                CoreLogging.LogAlways("Could not obtain shift information from CAPS. Using local shift data."); 
            }
        }

        #endregion

        #region Public properties

        public DbWorkstation UwsDef
        {
            get { return _uwsDef; }
            // Assigns only when the reference differs.
            private set
            {
                if (!object.ReferenceEquals(_uwsDef, value))
                {
                    _uwsDef = value;
                }
            }
        }

        /// <summary>
        /// These properties expose the cached records as read. Each is null until its read runs, or
        /// if the data store returned null.
        /// </summary>
        public DbProperty PropertyDef
        {
            get { return m_PropertyDef; }
        }

        public DbPropertyParameter PropertyParm
        {
            get { return m_PropertyParm; }
        }

        public DbPropertyDescriptor PropertyDesc
        {
            get { return m_PropertyDesc; }
        }

        public DbTaxParameters TaxParm
        {
            get { return m_TaxParm; }
        }

        public DbLanguages Languages
        {
            get { return m_Languages; }
        }

        public DbCurrencyParameters CurrencyParm
        {
            get { return m_CurrencyParm; }
        }

        /// <summary>
        /// Also replaced directly by Set, and cleared when an invalid RVC ID is read.
        /// </summary>
        public DbRevenueCenterParameter RvcParm
        {
            get { return m_RvcParm; }
        }

        public DbRvcConfiguration RvcConfig
        {
            get { return m_RvcConfig; }
        }

        public DbRevenueCenterDescriptor RvcDesc
        {
            get { return m_RvcDesc; }
        }

        public MenuLevelData RvcMenuLevels
        {
            get { return m_RvcMenuLevels; }
        }

        public DbServiceCharge AutoSvcDef
        {
            get { return m_AutoSvcDef; }
        }

        public DbTaxClass AutoSvcTaxDef
        {
            get { return m_AutoSvcTaxDef; }
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Returns the RvcID of the current Revenue Center if one is loaded, otherwise the
        /// default Revenue Center of this Workstation, otherwise an empty RvcID.
        /// </summary>
        /// <returns>Returns the definition of the RVC of this Workstation</returns>
        public Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID GetRvcIdSafe()
        {
            // Fallback order: the loaded RVC, then the workstation's default RVC, then an empty
            // ID.
            if (RvcConfig != null)
                return RvcId;
            if (UwsDef != null)
                return UwsDef.DefaultRevCtrID;
            return new DbKey.RevCtrID();
        }

        /// <summary>
        /// Reads all definitions.  Definitions read include the following:
        ///  Per-system
        ///  Per-Property
        ///  Per-Workstation
        ///  Per-Revenue Center
        /// This method is designed to be called during POS startup.
        /// </summary>
        public void InitializeDefinitions(DataStoreClient dataStore, DbKey.WorkstationID workstationId)
        {
            // An empty RVC ID clears the RVC-level definitions until a refresh with a real RVC.
            ReadSystemLevelDefinitions(dataStore, workstationId);
            ReadRvcLevelDefinitions(dataStore, new DbKey.RevCtrID());
        }

        /// <summary>
        /// Reads all definitions.  Definitions read include the following:
        ///  Per-system
        ///  Per-Property
        ///  Per-Workstation
        ///  Per-Revenue Center
        /// This method is designed to be called during maintenance operations when a complete refresh
        /// is required.
        /// </summary>
        public void RefreshDefinitions(DataStoreClient dataStore, DbKey.WorkstationID workstationID, DbKey.RevCtrID rvcId)
        {
            // Same order as InitializeDefinitions but with a caller-chosen RVC ID; an invalid ID
            // clears the RVC layer.
            ReadSystemLevelDefinitions(dataStore, workstationID);
            ReadRvcLevelDefinitions(dataStore, rvcId);
        }

        /// <summary>
        /// Reads all definitions that are "global".  This can be thought of as System-Level information
        /// that gets associated with this Workstation.  Definitions may be logically grouped as follows:
        ///  Per-system - e.g., Languages
        ///  All-Property - e.g., Property Parameters
        ///  Per-Workstation - Only workstation-specific values are read
        /// </summary>
        /// <param name="dataStore">The DataStore access module</param>
        /// <param name="workstationId">The Workstation identifier</param>
        private void ReadSystemLevelDefinitions(DataStoreClient dataStore, DbKey.WorkstationID workstationId)
        {
            // Each read replaces its field even with null; nothing is merged with earlier values.
            UwsDef = dataStore.ReadWorkstationByID(workstationId);

            m_PropertyParm = dataStore.ReadPropertyParameter();
            m_PropertyDesc = dataStore.ReadPropertyDescriptors();
            m_TaxParm = dataStore.ReadTaxParameter();
            m_Languages = dataStore.ReadLanguages();
            m_CurrencyParm = dataStore.ReadCurrencyParameter();

            // PropertyDef is read only when the parameters name a hierarchy unit; otherwise the
            // previous value stays.
            if (m_PropertyParm != null && m_PropertyParm.HierUnit != null)
            {
                m_PropertyDef = dataStore.ReadPropertyByID((int)m_PropertyParm.HierUnit.PropertyID);
            }

            // Courses are rebuilt here for the whole system, unlike tables, which are read per
            // RVC. Duplicate object numbers keep the first record.
            DiningCourseDefs.Clear();
            foreach (DbDiningCourse defCourse in dataStore.ReadAllDiningCourses())
            {
                if (!DiningCourseDefs.ContainsKey(defCourse.ObjectNumber))
                {
                    DiningCourseDefs.Add(defCourse.ObjectNumber, defCourse);
                }
            }
        }

        /// <summary>
        /// Reads all definitions that are Revenue Center-specific.
        /// </summary>
        /// <param name="dataStore">The DataStore access module</param>
        /// <param name="rvcId">The Revenue Center Identifier</param>
        private void ReadRvcLevelDefinitions(DataStoreClient dataStore, DbKey.RevCtrID rvcId)
        {
            // Cleared first, so a service charge without a tax class leaves it null rather than
            // keeping the previous RVC's value.
            m_AutoSvcTaxDef = null;

            // An invalid ID clears the RVC records and order methods, but leaves the table, class,
            // status-set, section and preference dictionaries as they were.
            if (!rvcId.Valid)
            {
                m_RvcParm = null;
                m_RvcDesc = null;
                m_RvcConfig = null;
                m_RvcMenuLevels = null;

                m_AutoSvcDef = null;

                OrderMethods.Clear();
                
                return;
            }

            m_RvcParm = dataStore.ReadRevenueCenterParameter((int)rvcId);

            m_RvcDesc = dataStore.ReadRevenueCenterDescriptors((int)rvcId);
            m_RvcConfig = dataStore.ReadRvcConfigurationByID(rvcId);
            m_RvcMenuLevels = dataStore.ReadMenuLevelData((int)rvcId);

            // The auto service charge comes from the RVC's charge and tender settings. Its tender
            // media and tax class are loaded only when their numbers are non-zero.
            m_AutoSvcDef = dataStore.ReadServiceChargeByNum(m_RvcParm.ChargeTender.AutoSvcObjNum);

            if (m_AutoSvcDef != null)
            {
                if (m_AutoSvcDef.TipsPaidTendMedNumber != 0)
                {
                    m_AutoSvcDef.TipsPaidTenderMedia = dataStore.ReadTenderMediaByNum(m_AutoSvcDef.TipsPaidTendMedNumber);
                }

                if (m_AutoSvcDef.TaxClassObjNum != 0)
                {
                    m_AutoSvcTaxDef = dataStore.ReadTaxClassByNum(m_AutoSvcDef.TaxClassObjNum);
                }
            }

            if (m_RvcParm != null && m_RvcParm.CmParameter.EnableCashManagement == true)
            {
                // With cash management on, the shared playback job's interval is changed; it is
                // not reset when cash management is off.
                LazyPlaybackJob.Instance.SetPlaybackInterval(1000);
            }

            // Tables and order methods are read after m_RvcParm is set, because the default status
            // set number comes from its General settings.
            ReadRvcLevelTableInformation(dataStore, rvcId);
            ReadOrderMethods (dataStore, rvcId);
        }

        private void ReadRvcLevelTableInformation(DataStoreClient dataStore, DbKey.RevCtrID rvcId)
        {
            TableDefs.Clear();
            foreach (DbDiningTable defTable in dataStore.ReadAllDiningTables((int)rvcId))
            {
                if (!TableDefs.ContainsKey(defTable.ObjectNumber))
                {
                    TableDefs.Add(defTable.ObjectNumber, defTable);
                }
            }

            TableDefClasses.Clear();
            foreach (DbDiningTableClass defTableClasses in dataStore.ReadAllDiningTableClasses((int)rvcId))
            {
                if (!TableDefClasses.ContainsKey(defTableClasses.ObjectNumber))
                {
                    TableDefClasses.Add(defTableClasses.ObjectNumber, defTableClasses);
                }
            }

            DiningTableStatusDefSets.Clear();
            foreach (DbDiningTableStatusDefSet defSets in dataStore.ReadAllDiningTableStatusDefSets((int)rvcId))
            {
                if (!DiningTableStatusDefSets.ContainsKey(defSets.ObjectNumber))
                {
                    DiningTableStatusDefSets.Add(defSets.ObjectNumber, defSets);
                }
            }

            DefaultDiningTableStatusDefSet = dataStore.ReadDiningTableStatusDefSetByNum((int)rvcId, m_RvcParm.General.DiningTableStatusDefSetNum);

            SectionDefs.Clear();
            foreach (DbTMSSection defSection in dataStore.ReadAllTMSSections((int)rvcId))
            {
                // Sections are keyed by SectionID instead of object number.
                if (!SectionDefs.ContainsKey((long)defSection.SectionID))
                {
                    SectionDefs.Add((long)defSection.SectionID, defSection);
                }
            }

            TablePreferenceAttributes.Clear();
            foreach (DbGMSTablePreferenceAttribute attribute in dataStore.ReadAllGMSTablePreferenceAttributes((int)rvcId))
            {
                if (!TablePreferenceAttributes.ContainsKey(attribute.ObjectNumber))
                {
                    TablePreferenceAttributes.Add(attribute.ObjectNumber, attribute);
                }
            }
        }

        private void ReadOrderMethods(DataStoreClient dataStore, DbKey.RevCtrID rvcId)
        {
            // Same rebuild rule as the other lookups: clear first, then keep the first record per
            // object number.
            OrderMethods.Clear();

            foreach (DbOrderMethod om in dataStore.ReadAllOrderMethods((int)rvcId))
            {
                if (!OrderMethods.ContainsKey(om.ObjectNumber))
                {
                    OrderMethods.Add(om.ObjectNumber, om);
                }
            }
        }

        /// <summary>
        /// Clears all Definitions.
        /// </summary>
        /// <param name="clearEmployeeSession">True if the Employee Session should also be cleared.</param>
        public void Clear(bool clearEmployeeSession)
        {
            // Only the training flag, and optionally the session, are reset. Cached definitions,
            // shift info and IDs stay.
            TrainingModeActive = false;

            if (clearEmployeeSession)
            {
                EmployeeSession = new EmployeeSession();
            }
        }
        #endregion

        #region internal methods

        internal void Set(DbRevenueCenterParameter rvcParm)
        {
            // Replaces only the RVC parameters; the other RVC records are not reread.
            m_RvcParm = rvcParm;
        }

        #endregion

    }
}
