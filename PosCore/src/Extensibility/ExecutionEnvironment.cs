/*
 * Hosts one extension application. It runs Python scripts on an IronPython engine it creates on
 * first use, collects SIM scripts and starts a SimEngine from the main one, and loads .NET
 * extension assemblies or factories whose public methods are bound by attribute to events or to
 * named callable functions. Every entry point that runs extension code first points
 * ExecutionContext.CurrentExecutionContext at this environment's context and restores the previous
 * one in a finally block. Each load records a fingerprint of its source (name, kind, and a hash or
 * timestamp) in ComparisonData. Equals compares these fingerprints and CanUnload inspects them.
 * Destroy releases the Python engine, the SIM engine and every loaded assembly application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using IronPython;
using IronPython.Hosting;
using IronPython.Runtime;
using IronPython.Runtime.Operations;
using IronPython.Runtime.Types;
using IronPython.Runtime.Exceptions;
using Elmetor.Ops;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.LES.EGateway;


using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Text;
using SimphonyUtilities;
using SimphonyUtilities.Tracking;
using ApplicationProfiler = SimphonyUtilities.Tracking.ApplicationProfiler;
using SimphonyUtilities.CPCPlatform;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// Instances come from the static Create methods, which attach a new ExecutionContext through
    /// an object initializer; the protected constructor alone leaves mContext null, and most
    /// members read Context.
    /// </summary>
    public class ExecutionEnvironment : SIM.SimLoadContext
    {
        #region Inner Classes
        //----------------
        private class SimScript
        {
            /// <summary>
            /// Source text as passed to LoadSimScript; it may be null, in which case no fingerprint
            /// is recorded but the entry is still kept.
            /// </summary>
            public string Script;
            /// <summary>
            /// Name that GetScriptFile matches against; a main script given no name is stored as
            /// "__Main__".
            /// </summary>
            public string FileName;
            /// <summary>
            /// InitSim starts the SIM engine only if some entry has this flag set, and it uses the
            /// first such entry in load order.
            /// </summary>
            public bool MainScript;
        }

        //----------------
        protected class ExtensionData
        {
            /// <summary>
            /// Together with Name this identifies one entry, so AddComparisonData keeps at most one
            /// fingerprint per name and kind.
            /// </summary>
            public ExtensionType Type;
            /// <summary>
            /// A string hash of the script text, the hash of the assembly full name or factory type
            /// name, or a Python file's last write time in UTC ticks.
            /// </summary>
            public long HashCode;
            public string Name;

            public ExtensionData(string name, ExtensionType type, long hashCode)
            {
                this.Name = name;
                this.Type = type;
                this.HashCode = hashCode;
            }

            /// <summary>
            /// Value equality over name, kind and hash; ExecutionEnvironment.Equals relies on it
            /// through List.Contains, so two separately created entries with equal fields match.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is ExtensionData)
                {
                    ExtensionData data = obj as ExtensionData;
                    return (data.Name == Name && data.Type == Type && data.HashCode == HashCode);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        } 

        //----------------
        public class ExtensibilityAssemblyInfo
        {
            /// <summary>
            /// Application instance created by mAppFactory with this environment's context; it is
            /// null when no factory type was found.
            /// </summary>
            public ExtensibilityAssemblyBase mAppBase;
            /// <summary>
            /// Factory that created mAppBase; Destroy and a factory reload hand mAppBase back to it
            /// for destruction.
            /// </summary>
            public IExtensibilityAssemblyFactory mAppFactory;
            /// <summary>
            /// Maps a method name marked with ExtensibilityMethodAttribute to all its overloads
            /// taking no parameters or one object parameter; ExamineApplication fills it and
            /// ExecuteFunction reads it.
            /// </summary>
            public Dictionary<String, List<MethodInfo>> mFunctionCallableMethods = 
                                        new Dictionary<String, List<MethodInfo> >( );
        }
        //----------------
        // Deregister events only when application is destroyed
        //----------------
        private class AutoRegisteredEvent
        {
            /// <summary>
            /// Delegate bound to the application instance; _LoadFromFactory compares its Target
            /// with an application to find the events that application owns.
            /// </summary>
            public EventMonitorDelegate  EventMonitorDelegate;
            /// <summary>
            /// Key in m_AutoRegisteredEvents; ExamineApplication rejects a second auto-registration
            /// of the same event name anywhere in this environment.
            /// </summary>
            public string                EventName;
            /// <summary>
            /// Kept only so log messages can name the handling method.
            /// </summary>
            public string                MethodName;
        }

        //----------------
        protected enum ExtensionType
        {
            /// <summary>
            /// PythonScriptFile, PythonScript and SimScript are the only kinds for which CanUnload
            /// returns true.
            /// </summary>
            PythonScriptFile = 0,
            PythonScript = 1,
            SimScript = 2,
            /// <summary>
            /// ManagedAssembly comes from raw bytes and ManagedAssemblyFile from a path; both
            /// fingerprint the assembly full name, so a new version changes the hash.
            /// </summary>
            ManagedAssembly = 3,
            ManagedAssemblyFile = 4,
            /// <summary>
            /// Factory fingerprints the factory type's assembly-qualified name.
            /// </summary>
            Factory = 5,
        }

        #endregion
        /// <summary>
        /// Private constructor
        /// </summary>
        protected ExecutionEnvironment()
        {
            // m_SimEngine stays null until InitSim runs with doExecute true, and ContainsSim,
            // TimerPending and ExecuteSimEvent all test for that.
            m_SimEngine = null;
            ComparisonData = new List<ExtensionData>();
        }
        #region Data...
        /// <summary>
        /// Filled by LoadSimScript in call order; InitSim empties it when none of the entries is a
        /// main script.
        /// </summary>
        private List<SimScript> m_SimScripts = new List<SimScript>();
        public DateTime InitializedDateTime = DateTime.Now;
        /// <summary>
        /// Lets the RemoteLogger getter consult configuration only on its first read.
        /// </summary>
        private bool m_CheckedForRemoteLogger = false;
        /// <summary>
        /// Starts as a null-object logger so callers can log before, or without, any configuration.
        /// </summary>
        private RemoteLogger m_RemoteLogger = new NullRemoteLogger();
        /// <summary>
        /// Keyed by the lower-cased name from GetAssemblyFile for assembly loads, and by the
        /// caller's name as given for factory loads.
        /// </summary>
        Dictionary<String, ExtensibilityAssemblyInfo> mLoadedAssemblies = 
            new Dictionary<String, ExtensibilityAssemblyInfo>( );
        /// <summary>
        /// Shared by every application loaded into this environment, keyed by event name.
        /// </summary>
        Dictionary<string, AutoRegisteredEvent>  m_AutoRegisteredEvents 
                                        = new Dictionary<string, AutoRegisteredEvent> ( );
        SimEngine m_SimEngine;
        /// <summary>
        /// Created on the first GetPythonEngine call and reused for all later scripts.
        /// </summary>
        PythonEngine mPythonEngine;
        ExecutionContext mContext;
        /// <summary>
        /// One fingerprint per source name and kind, kept current by AddComparisonData and read by
        /// Equals and CanUnload.
        /// </summary>
        protected List<ExecutionEnvironment.ExtensionData> ComparisonData;
        #endregion
        #region Properties...
        public ExecutionContext Context
        {
            get 
            { 
                return mContext; 
            }
        }
        
        public string LoadErrorText
        {
           get;
           set;
        }
        
        public bool ContainsSim
        {
            get { return m_SimEngine != null; }
        }

        /// <summary>
        /// True only when a SIM engine exists and its global timer list holds at least one entry;
        /// ExecuteSimTimerEvent does nothing otherwise.
        /// </summary>
        public bool TimerPending
        {
            get
            {
                return m_SimEngine != null
                        && m_SimEngine.Global.TimerEntry != null
                        && m_SimEngine.Global.TimerEntry.Count > 0;
            }

        }
        #endregion

        /// <summary>
        /// Creates a new extension application.
        /// PosCore should never call this method directly. Instead it's called from within
        /// the <see cref="ExtensibilityManager"/> when an extension 'application' is created.
        /// </summary>
        /// <param name="strName">The name of the extension application</param>
        /// <param name="objects">The <see cref="Hashtable"/> of objects to make available 
        /// to the extension application till it's destroyed</param>
        public static ExecutionEnvironment Create(string strName, Hashtable objects)
        {
            // Uses interface ID 0.
            return Create(strName, 0, objects);
        }

        public static ExecutionEnvironment Create(string strName, int interfaceID, Hashtable objects)
        {
            // The initializer assigns mContext right after the protected constructor runs, so the
            // returned instance always has a context.
            return new ExecutionEnvironment() { mContext = new ExecutionContext(strName, interfaceID, objects) };
        }

        /// <summary>
        /// Executes the specified file as a Python script
        /// </summary>
        /// <param name="strFile">The full pathname of the python script file</param>
        /// <param name="bDebugSupport">if true, support Python debugging</param>
        public void ExecutePythonScriptFile(object sender, string strFile, bool bDebugSupport, bool doExecute)
        {
            _ExecutePythonScriptFile(sender, strFile, bDebugSupport, doExecute);
        }

        public void ExecutePythonScriptFile(object sender, string strFile, bool bDebugSupport)
        {
            // Same as the four-argument overload with doExecute true.
            _ExecutePythonScriptFile(sender, strFile, bDebugSupport, true);
        }

        public void ExecutePythonScript(object sender, string name, string strScript, bool doExecute)
        {
            _ExecutePythonScript(sender, name, strScript, doExecute);
        }

        public void ExecutePythonScript(object sender, string strScript)
        {
            // The name "Default" is skipped by AddComparisonData, so scripts run through this
            // overload leave no fingerprint and do not affect Equals.
            _ExecutePythonScript(sender, "Default", strScript, true);
        }

        public bool LoadManagedAssembly(byte[] bRawAssembly, string strFileName, bool doExecute)
        {
            return _LoadManagedAssembly(bRawAssembly, strFileName, doExecute);
        }
        /// <summary>
        /// Loads a precompiled .NET assembly file and looks for a class derived from  
        /// <see cref="ExtensibilityAssemblyBase"/>. This file should be a full
        /// path to where the assembly file has been placed, NOT the logical pathname
        /// of the extensibility file.
        /// </summary>
        /// <param name="strFileName">The full pathname of the precompiled assembly file</param>
        /// <returns>true if the file was successfully loaded as an extensibility assembly</returns>
        public bool LoadManagedAssemblyFromFile (string strFileName, bool doExecute)
        {
            return _LoadManagedAssemblyFromFile(strFileName, doExecute);
        }

        public bool LoadManagedAssemblyFromFile(string strFileName)
        {
            // Same as the two-argument overload with doExecute true.
            return _LoadManagedAssemblyFromFile(strFileName, true);
        }

        public void LoadFromFactory(string name, IExtensibilityAssemblyFactory appFactory, bool doExecute)
        {
            _LoadFromFactory(name, appFactory, doExecute);
        }

        public void LoadFromFactory(string name, IExtensibilityAssemblyFactory appFactory)
        {
            // Same as the three-argument overload with doExecute true.
            _LoadFromFactory(name, appFactory, true);
        }
        /// <summary>
        /// Executes the specified function in the specified extensibility .NET assembly file.
        /// As in LoadManagedAssemblyFromFile method, the pathname of the assembly should be
        /// a full path.
        /// </summary>
        /// <param name="strFile">The full pathname of the .NET file that contains the extensibility code</param>
        /// <param name="strFunc">The function call that needs to be executed. This is either
        /// an <see cref="ExtensibilityEventAttribute"/> value, or a <see cref="ExtensibilityMethodAttribute"/> value
        /// defined in the <see cref="ExtensibilityAssemblyBase"/> derived class.</param>
        /// <param name="arg1">A parameter to be passed to the function</param>
        public void ExecuteManagedAssemblyCode(object sender, string strFile, string strFunc, object arg1)
        {
            _ExecuteManagedAssemblyCode(sender, strFile, strFunc, arg1);
        }

        /// <summary>
        /// Only records the script and its fingerprint; nothing runs until InitSim is called after
        /// all scripts are loaded.
        /// </summary>
        internal void LoadSimScript(string name, string strScript, string fileName, bool doExecute, bool mainScript)
        {
            if (strScript != null)
            {
                AddComparisonData(name, ExtensionType.SimScript, strScript.GetHashCode());
            }
            
            // Only a main script gets the default name, so GetScriptFile("__Main__") finds an
            // unnamed main script while unnamed secondary scripts keep a null or empty name.
            if (mainScript)
            {
                if (fileName == null || fileName.Length == 0)
                {
                    fileName = "__Main__";
                }
            }
            m_SimScripts.Add(new SimScript() { Script = strScript, FileName = fileName, MainScript = mainScript });
        }

        /// <summary>
        /// Must follow the LoadSimScript calls, because it selects the first script marked main
        /// from the collected list.
        /// </summary>
        internal void InitSim(bool doExecute, SimApplicationContext appContext, string applicationKey)
        {
            Boolean bLoadedMainSim = false;
            SimScript mainScript = null;
            foreach (SimScript script in m_SimScripts)
            {
                if (script.MainScript)
                {
                    bLoadedMainSim = true;
                    mainScript = script;
                    break;
                }
            }

            // Without a main script the collected scripts are dropped and no engine is created, so
            // ContainsSim stays false and SIM events are ignored.
            if (!bLoadedMainSim)
            {
                m_SimScripts.Clear();
                return;
            }

            // With doExecute false the scripts stay listed for GetScriptFile and ToString, but no
            // engine is started.
            if (!doExecute)
            {
                return;
            }
            // The engine receives the remote logger, the application key and the context's object
            // table before Initialize runs the main script by its file name.
            m_SimEngine = new SimEngine(this, appContext);
            m_SimEngine.RemoteLogger = this.RemoteLogger;
            m_SimEngine.Global.ApplicationKey = applicationKey;
            m_SimEngine.Global.AppExecutionEnvironment = mContext.Objects;
            m_SimEngine.Initialize(mainScript.FileName);
            // Initialization failures are reported through appContext rather than thrown, so the
            // call returns normally with an engine whose InitializationException is set. The
            // report names the application and the error, and a SimBaseException adds its details.
            if (m_SimEngine.InitializationException != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(String.Format("Error initializing the '{0}' extension application.", m_SimEngine.GetExtensionApplicationName()));
                sb.AppendLine(m_SimEngine.InitializationException.Message);
                if (m_SimEngine.InitializationException is SimBaseException)
                {
                    sb.AppendLine((m_SimEngine.InitializationException as SimBaseException).GetDetails());
                }
                else
                {
                    appContext.ShowException(m_SimEngine.InitializationException.Message, String.Empty);
                }
                appContext.ShowException(sb.ToString(), String.Empty);
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive file name; returns the first match's text, or
        /// null when nothing matches.
        /// </summary>
        public String GetScriptFile(String name)
        {
            if (m_SimScripts == null)
                return null;

            foreach (SimScript script in m_SimScripts)
                if (script.FileName == name)
                    return script.Script;

            return null;
        }

        /// <summary>
        /// Returns the SIM engine's result for ordinary events. It returns null when there is no
        /// engine, and for ApplicationTimer events, which run every expired timer instead.
        /// </summary>
        public PosCoreResult ExecuteSimEvent(EventTypes eventType, String eventID, Boolean mustProcess,
            EventMonitorArgs args)
        {
            // The caller's current context is restored in the finally block, even when the script
            // event throws.
            ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
            try
            {
                ExecutionContext.CurrentExecutionContext = this.Context;
                if (m_SimEngine != null)
                {
                    if (eventType == EventTypes.ApplicationTimer)
                    {
                        // Timer events ignore eventID, because each due timer supplies its own
                        // event ID.
                        ExecuteSimTimerEvent(eventType, mustProcess, args);
                    }
                    else
                    {
                        return (m_SimEngine.ProcessScriptEvent(eventType, eventID, this.Context.InterfaceID, mustProcess, args));
                    }
                }
            }
            finally
            {
                ExecutionContext.CurrentExecutionContext = saveContext;
            }
            return (null);
        }

        private void ExecuteSimTimerEvent(EventTypes eventType, Boolean mustProcess,
            EventMonitorArgs args)
        {
            if (TimerPending)
            {
                foreach (timer_entry_type timer in m_SimEngine.Global.TimerEntry)
                {
                    // A timer fires when it is not dead and its expiry has passed. It is then
                    // rescheduled from the current time rather than from its old expiry, so with a
                    // 30 s interval, an expiry at t=100 s handled at t=105 s gives a next expiry
                    // of t=135 s.
                    if (timer.dead == false && (timer.time_expired <= DateTime.Now))
                    {
                        m_SimEngine.ProcessScriptEvent(eventType, timer.event_id, this.Context.InterfaceID, mustProcess, args);
                        timer.time_expired = DateTime.Now.AddSeconds(timer.time_interval);
                    }
                }

                // Dead timers, including any marked dead while handling the events above, are
                // collected first and removed after the loop, so the collection being walked is
                // not modified during enumeration.
                List<timer_entry_type> deadTimers = new List<timer_entry_type>();
                foreach (timer_entry_type timer in m_SimEngine.Global.TimerEntry)
                {
                    if (timer.dead)
                        deadTimers.Add(timer);
                }

                foreach (timer_entry_type timer in deadTimers)
                {
                    m_SimEngine.Global.TimerEntry.Remove(timer);
                }
            }
        }

        /// <summary>
        /// Does nothing without a SIM engine or when the script has asked to keep global variables.
        /// Any exception from clearing is swallowed, so starting a transaction never fails here.
        /// </summary>
        public void IslNewTransaction()
        {
            try
            {
                // at the start of a transaction, we clear out the variable heap
                if (m_SimEngine != null && !m_SimEngine.Global.RetainGlobalVar)
                {
                    m_SimEngine.EC.ClearVariableHeap();
                }
            }
            catch { }
        }

        /// <summary>
        /// On first read, looks up "Debug.&lt;application name&gt;.Debugging" in the gateway
        /// configuration and, if a value exists, builds a logger from it. A failing build is logged
        /// with its stack trace and falls back to the null logger.
        /// </summary>
        internal RemoteLogger RemoteLogger
        {
            get
            {
                if (!m_CheckedForRemoteLogger)
                {
                    m_CheckedForRemoteLogger = true;
                    string configKey = String.Format("Debug.{0}.Debugging", mContext.Name);
                    string configValue = EGatewayEnvironment.Instance.GetConfigValue(configKey, null);
                    if (configValue == null)
                    {
                        configKey = String.Format("Debug.{0}.Debugging", mContext.Name);
                        configValue = EGatewayEnvironment.Instance.GetConfigValue(configKey, null);
                    }

                    if (configValue != null)
                    {
                        try
                        {
                            m_RemoteLogger = RemoteLogging.GetLogger(configValue);
                        }
                        catch (Exception e)
                        {
                            LogUtils.LogAlways(string.Format("Unable to load extensibility configuration string: " +
                                "name [{0}], value [{1}]", configKey, configValue), EGatewayAppParams.LOG_ZONE_INDEX.EXTENSIBILITY);
                            LogUtils.LogAlways(
                                string.Format("{0}{1}{2}", e.Message, Environment.NewLine, e.StackTrace),
                                EGatewayAppParams.LOG_ZONE_INDEX.EXTENSIBILITY);
                            m_RemoteLogger = new NullRemoteLogger();
                        }
                    }
                }
                // The prefix is reapplied on every read, so it always carries the context name.
                m_RemoteLogger.Prefix = string.Format("{0}", mContext.Name);
                return m_RemoteLogger;
            }
            // Setting a logger does not mark the configuration lookup as done, so a first read
            // after this can still replace it from configuration.
            set
            {
                m_RemoteLogger = value;
            }
        }

        /// <summary>
        /// Triggers the one-time lookup if needed, then reports whether a real logger rather than
        /// the null logger is in use.
        /// </summary>
        internal bool RemoteLoggingEnabled
        {
            get
            {
                if (!m_CheckedForRemoteLogger)
                    _ = this.RemoteLogger;
                return m_RemoteLogger != null && (m_RemoteLogger is NullRemoteLogger) == false;
            }
        }

        /// <summary>
        /// Builds a diagnostic listing with one indented line per loaded assembly application, per
        /// SIM script (marking the main one) and per event known to the context.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (mLoadedAssemblies.Count > 0)
            {
                foreach (ExtensibilityAssemblyInfo info in mLoadedAssemblies.Values)
                {
                    sb.AppendFormat("      Assembly: {0}\n", info.mAppBase);
                }
            }
            if (m_SimScripts.Count > 0)
            {
                foreach (SimScript script in m_SimScripts)
                {
                    sb.AppendFormat("      SIM Script: {0} {1}\n", script.FileName, script.MainScript ? "(main)" : "");
                }
            }
            IList<string> events = Context.GetEvents();
            if (events.Count > 0)
            {
                foreach (string eventName in events)
                {
                    sb.AppendFormat("      Event: {0}\n", eventName);
                }
            }
            return sb.ToString();
        }

        #region Handling of asm application classes
        //-------------------------
        //-------------------------
        //-------------------------
        /// <summary>
        /// Loads a .NET assembly from its raw bytes and looks for extensibility application factories in it.
        /// </summary>
        /// <param name="strFileName">The .NET file pathname (full path)</param>
        /// <returns>true if an extensibility application was loaded</returns>
        private bool _LoadManagedAssembly(byte[] bRawAssembly, string strFileName, bool doExecute)
        {
            bool gotOne = false;

            // NB: we do not use the Assembly.GetName().FullName as the key value for storing the
            // extension info here because an assembly might match on name, but not on version.
            // We want to allow for different versions here.
            string fileName = GetAssemblyFile(strFileName);
            ExtensibilityAssemblyInfo info = null;
            // A file name already in the dictionary is skipped entirely and the method returns
            // false, because gotOne stays false.
            if (mLoadedAssemblies.TryGetValue(fileName, out info) == false)
            {
                info = new ExtensibilityAssemblyInfo();

                // The bytes are loaded with Assembly.Load, so the file name only serves as the
                // dictionary key and the fingerprint name.
                Assembly extensibilityAssembly = GetAssemblyFromRaw(fileName, bRawAssembly);

                if (extensibilityAssembly == null)
                {
                    throw new Exception(
                        String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AssemblyNotFound), Context.Name));
                }

                // The fingerprint uses the path as passed in, while the dictionary uses the
                // lower-cased file name. With doExecute false the method returns true right after
                // fingerprinting and registers nothing, so a later executing load starts over.
                AddComparisonData(strFileName, ExtensionType.ManagedAssembly, extensibilityAssembly.FullName.GetHashCode());

                if (doExecute == false) // the dp may be a new version, but is not going to be executed                
                    return true;

                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                ExecutionContext.CurrentExecutionContext = this.Context;
                try
                {
                    // Every class implementing IExtensibilityAssemblyFactory is instantiated and
                    // its application examined in turn; info ends up holding the last factory and
                    // application found.
                    foreach (Type tp in extensibilityAssembly.GetTypes())
                    {
                        // GetInterface compares interface full names rather than Type identity.
                        if (tp.IsClass && this.GetInterface(tp, typeof(IExtensibilityAssemblyFactory).FullName) != null)
                        {
                            // Activator.CreateInstance needs a public parameterless constructor;
                            // the as-cast yields null instead of throwing when the instance is not
                            // a factory.
                            info.mAppFactory = Activator.CreateInstance(tp) as IExtensibilityAssemblyFactory;
                            if (info.mAppFactory != null)
                            {
                                info.mAppBase = info.mAppFactory.Create(this.Context);
                                // auto registering to events and find callable methods ... 
                                ExamineApplication(info);
                                gotOne = true;
                            }
                        }
                    }
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
                // Registered only if an application was created, so an assembly without a factory
                // class is loaded again on the next call.
                if (info.mAppBase != null)
                {
                    mLoadedAssemblies.Add(fileName, info);
                }
            }
            return gotOne;
        }

        private Assembly GetAssemblyFromRaw(String fileName, byte[] raw)
        {
            return Assembly.Load(raw);
        }

        /// <summary>
        /// Loads a precompiled .NET assembly file and looks for a class derived from  
        /// <see cref="ExtensibilityAssemblyBase"/>. This file should be a full
        /// path to where the assembly file has been placed, NOT the logical pathname
        /// of the extensibility file.
        /// </summary>
        /// <param name="strFileName">The full pathname of the precompiled assembly file</param>
        /// <returns>true if the file was successfully loaded as an extensibility assembly</returns>
        private bool _LoadManagedAssemblyFromFile (string strFileName, bool doExecute)
        {
            bool gotOne = false;
            
            // NB: we do not use the Assembly.GetName().FullName as the key value for storing the
            // extension info here because an assembly might match on name, but not on version.
            // We want to allow for different versions here.
            string fileName = GetAssemblyFile(strFileName);
            ExtensibilityAssemblyInfo info = null;
            if (mLoadedAssemblies.TryGetValue(fileName, out info) == false)
            {
                info = new ExtensibilityAssemblyInfo();
                // Loaded from the path as given, while the dictionary key is only the lower-cased
                // file name, so two paths with the same file name count as one assembly.
                Assembly extensibilityAssembly = Assembly.LoadFrom(strFileName);

                if (extensibilityAssembly == null)
                {
                    throw new Exception(
                        String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AssemblyNotFound), Context.Name));
                }

                // With doExecute false the method returns true after fingerprinting, and the file
                // is not registered.
                AddComparisonData(strFileName, ExtensionType.ManagedAssemblyFile, extensibilityAssembly.FullName.GetHashCode());

                if (doExecute == false) // the dp may be a new version, but is not going to be executed                
                    return true;

                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                ExecutionContext.CurrentExecutionContext = this.Context;
                try
                {
                    foreach (Type tp in extensibilityAssembly.GetTypes())
                    {
                        if (tp.IsClass && this.GetInterface(tp, typeof(IExtensibilityAssemblyFactory).FullName) != null)
                        {
                            info.mAppFactory = Activator.CreateInstance(tp) as IExtensibilityAssemblyFactory;
                            if (info.mAppFactory != null)
                            {
                                info.mAppBase = info.mAppFactory.Create(this.Context);
                                // auto registering to events and find callable methods ... 
                                ExamineApplication(info); 
                                gotOne = true;
                            }
                        }
                    }
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
                // Only an assembly that produced an application is remembered; otherwise later
                // calls to this method try the load again.
                if (info.mAppBase != null)
                {
                    mLoadedAssemblies.Add(fileName, info);    
                }
            }
            return gotOne;
        }

        private void _LoadFromFactory(string name, IExtensibilityAssemblyFactory appFactory, bool doExecute)
        {
            // A null factory throws before any fingerprint or registration changes.
            if (appFactory == null)
            {
                throw new ArgumentNullException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.PropertyCannotBeNull));
            }
            ExtensibilityAssemblyInfo info = null;
            // A name seen for the first time is fingerprinted, created and examined. A known name
            // instead unsubscribes the old application's own events, destroys it, creates a new
            // one from the new factory and examines it again, so callable methods and event
            // delegates are bound to the new instance; other applications keep their events.
            if (mLoadedAssemblies.TryGetValue(name, out info) == false)
            {
                // Fingerprinted by the factory's type name, so replacing the factory type under
                // the same name changes equality.
                AddComparisonData(name, ExtensionType.Factory, appFactory.GetType().AssemblyQualifiedName.GetHashCode());
                // With doExecute false the name is not registered, so a later executing call takes
                // this first-time branch again.
                if (doExecute == false) // the dp may be a new version, but is not going to be executed                
                    return;
                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                ExecutionContext.CurrentExecutionContext = this.Context;
                try
                {
                    Boolean doExamineApplication = false;
                    if (info == null)
                    {
                        info = new ExtensibilityAssemblyInfo();
                        doExamineApplication = true;
                    }
                    info.mAppFactory = appFactory;
                    info.mAppBase = info.mAppFactory.Create(this.Context);
                    if (doExamineApplication)
                    {
                        ExamineApplication(info);
                    }
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
                // Added after the try block, so an exception from Create or ExamineApplication
                // leaves the name unregistered.
                mLoadedAssemblies.Add(name, info);
            }
            else
            {
                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                ExecutionContext.CurrentExecutionContext = this.Context;
                try
                {
                    // A copy of the values is iterated because matching entries are removed from
                    // the dictionary inside the loop.
                    foreach (AutoRegisteredEvent autoEvent in new List<AutoRegisteredEvent>(m_AutoRegisteredEvents.Values))
                    {
                        // Reference comparison with the delegate's target selects only the
                        // handlers bound to the old application instance.
                        if (autoEvent.EventMonitorDelegate.Target == info.mAppBase)
                        {
                            ExecutionContext.CurrentExecutionContext.UnSubscribeFromEvent(autoEvent.EventName, autoEvent.EventMonitorDelegate);
                            m_AutoRegisteredEvents.Remove(autoEvent.EventName);
                            LogRegistering(info, autoEvent, "auto-unsubscribing");
                        }
                    }
                    // The old application is destroyed through the factory that created it before
                    // the new factory replaces it.
                    info.mAppFactory.Destroy(info.mAppBase);
                    info.mAppFactory = appFactory;
                    info.mAppBase = info.mAppFactory.Create(this.Context);
                    ExamineApplication(info);
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
            }
        }


        private void _ExecutePythonScriptFile(object sender, string strFile, bool bDebugSupport, bool doExecute)
        {
            // A relative path is resolved against the executing assembly's directory, not the
            // process current directory.
            if (!Path.IsPathRooted(strFile))
            {
                strFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strFile);
            }

            // The fingerprint is the file's last write time in UTC ticks, so editing the file
            // changes equality even though the path stays the same.
            AddComparisonData(strFile, ExtensionType.PythonScriptFile, File.GetLastWriteTimeUtc(strFile).Ticks);

            if (doExecute == false)
                return;


            // Execute 
            PythonEngine engine = GetPythonEngine(bDebugSupport);
            if (engine != null)
            {
                // make the "special" variable 'EventSender' available in the script
                ((IDictionary<string, object>)(engine.Globals))["EventSender"] = sender;
                
                // make the "special" variable 'Environment' available to the script. Used (for example)
                // when adding event listeners in the script
                ((IDictionary<string, object>)(engine.Globals))["Environment"] = mContext;

                // The context is switched only for the duration of the run, so a script that
                // subscribes to events or reads CurrentExecutionContext sees this application's
                // context.
                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                try
                {
                    ExecutionContext.CurrentExecutionContext = this.Context;
                    engine.ExecuteFile(strFile);
                }
                catch (PythonSyntaxErrorException e)
                {
                    // Python syntax errors are rewrapped as SyntaxException; any other exception
                    // propagates unchanged after the context is restored.
                    throw new SyntaxException(e);
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
            }
            else
            {
                // Reached only if GetPythonEngine yields no engine.
                throw new System.Exception(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.CouldNotLoadJustPython));    
            }
        }

        private void _ExecutePythonScript(object sender, string name, string strScript, bool doExecute)
        {
            if (strScript != null)
            {
                // Hash of the script text, so changed code under the same name alters the
                // fingerprint.
                AddComparisonData(name, ExtensionType.PythonScript, strScript.GetHashCode());
            }

            if (doExecute == false)
                return;


            PythonEngine engine = GetPythonEngine(false);
            if (engine != null)
            {
                // make the "special" variable 'EventSender' available in the script
                ((IDictionary<string, object>)(engine.Globals))["EventSender"] = sender;
                
                // make the "special" variable 'Environment' available to the script. Used (for example)
                // when adding event listeners in the script
                ((IDictionary<string, object>)(engine.Globals))["Environment"] = mContext;
                
                // set EventContext variable to sender
                Hashtable eventContext = mContext.Objects["EventContext"] as Hashtable;
                // The shared EventContext table, when present among the context objects, is
                // emptied and then holds only the sender for this run.
                if (eventContext != null)
                {
                    eventContext.Clear();
                    eventContext["EventSender"] = sender;
                }

                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                try
                {
                    ExecutionContext.CurrentExecutionContext = this.Context;
                    // The script runs on the same engine as every earlier script in this
                    // environment, after the globals above have been set.
                    engine.Execute(strScript);
                }
                catch (PythonSyntaxErrorException e)
                {
                    throw new SyntaxException(e);
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
            }
            else
            {
                throw new System.Exception(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.CouldNotLoadJustPython));
            }
        }

        internal bool EventActive(EventMonitorArgs args)
        {
            // Both this method and RaiseEvent only forward to the context.
            return Context.EventActive(args);
        }

        internal EventProcessingInstruction RaiseEvent(object sender, EventMonitorArgs args)
        {
            return Context.RaiseEvent(sender, args);
        }

        private PythonEngine GetPythonEngine(bool bDebugSupport)
        {
            if (mPythonEngine != null)
            {
                return mPythonEngine;
            }
            // Debug options take effect only on the first call; once created, the engine is
            // returned whatever bDebugSupport is.
            if (bDebugSupport)
            {
                EngineOptions options = new EngineOptions();
                options.ClrDebuggingEnabled = true;
                options.ExceptionDetail = true;
                mPythonEngine = new PythonEngine(options);
            }
            else
            {
                mPythonEngine = new PythonEngine();
            }

            // Adding the directory in which Elmetor.PosCore.dll exists (which is considered to be the
            // master/standard site for the install) to the python path
            mPythonEngine.AddToPath(Environment.CurrentDirectory);
            mPythonEngine.AddToPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            try
            {
                // Preloads CLR references and namespaces so that scripts can use PosCore, Ops and
                // OpsUI types without importing them.
                String pythonImportClr = "import clr\r\n" +
                    "import System\r\n" +
                    "from System import String\r\n" +
                    "clr.AddReferenceByName('PosCommonClasses')\r\n" +
                    "from Elmetor.PosCore.Common.Classes import *\r\n" +
                    "clr.AddReferenceByName('PosCore')\r\n" +
                    "from Elmetor.PosCore import *\r\n" +
                    "from Elmetor.PosCore.Common import *\r\n" +
                    "from Elmetor.PosCore.Extensibility import *\r\n" +
                    "from Elmetor.PosCore.Extensibility.Ops import *\r\n" +
                    "from Elmetor.PosCore.Extensibility.Printing import *\r\n" +
                    "from Elmetor.PosCore.Extensibility.DataStore import *\r\n" +
                    "clr.AddReferenceByName('OpsUI')\r\n" +
                    "from Elmetor.OpsUI import *\r\n" +
                    "clr.AddReferenceByName('Ops')\r\n" +
                    "from Elmetor.Ops import * \r\n" +
                    "#clr.AddReferenceByName('EGatewayDefs') \r\n" +
                    "#from Elmetor.LES.EGateway import *";

                // A failing import is swallowed, leaving the engine usable but without the
                // preloaded names.
                mPythonEngine.Execute(pythonImportClr);
            }
            catch (System.Exception)
            {
                // Custom Import Failed
            }

            return mPythonEngine;
        }
        
        private void _ExecuteManagedAssemblyCode(
            object sender, string strFile, string strFunc, object arg1) 
        {
            // Loading first means a call for an assembly that has not been seen yet still works;
            // an already registered file is not reloaded.
            _LoadManagedAssemblyFromFile(strFile, true); // tells load & invokes the init method
            
            ExtensibilityAssemblyInfo info = null;
            // Default return object handles script returns
            object oReturnValue = new object(); 
            // The key is derived the same way the loader stored it, so any path whose lower-cased
            // file name matches finds the entry.
            strFile = this.GetAssemblyFile(strFile);

            // A file that loaded but produced no application is not in the dictionary, so the call
            // fails with AssemblyNotLoaded.
            if (mLoadedAssemblies.TryGetValue(strFile, out info) == true)
            {
                ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                ExecutionContext.CurrentExecutionContext = this.Context;
                try
                {
                    oReturnValue = ExecuteFunction(sender, strFunc, arg1, info, oReturnValue);
                }
                finally
                {
                    ExecutionContext.CurrentExecutionContext = saveContext;
                }
            }
            else
            {
                throw new System.Exception(
                    String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AssemblyNotLoaded), strFile));
            }
        }

        /// <summary>
        /// Names registered through ExtensibilityMethodAttribute are invoked by reflection; any
        /// other name, including null, goes to the application's CallFunc, which can set the
        /// returned value through oRet.
        /// </summary>
        private object ExecuteFunction(
            object sender, string methodName, object arg1, ExtensibilityAssemblyInfo info, object oRet)
        {
            if (methodName != null && info.mFunctionCallableMethods.ContainsKey(methodName))
            {
                // method has an arg that needs to be passed.
                int numberOfParameters = (arg1 == null ? 0 : 1);
                object[] args = new object[numberOfParameters];
                if (arg1 != null)
                    args[0] = arg1;

                List<MethodInfo> callableMethods = info.mFunctionCallableMethods[methodName];
                MethodInfo method = null;
                foreach (MethodInfo callable in callableMethods)
                {
                    int numberOfParams = callable.GetParameters().Length;
                    if (numberOfParams == 0 && numberOfParameters == 0)
                    {
                        method = callable;
                        break;
                    }
                    else if (numberOfParams == 1 && numberOfParameters == 1)
                    {
                        method = callable;
                        break;
                    }
                }
                // No overload with the needed parameter count throws MethodNotFound; for example,
                // a null arg1 when only Foo(object) is registered.
                if (method == null)
                {
                    throw new System.Exception(
                        String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.MethodNotFound), 
                        methodName, Context.Name));
                }

                string trackingTag = String.Format("{0}:{1}", Context.Name, methodName);
                // The call is timed by the application profiler under the tag "<context
                // name>:<method name>".
                using (ApplicationProfiler.ApplicationProfilerEvent trackingEvent = new ApplicationProfiler.ApplicationProfilerEvent("ExtensibilityInvokeMethod", trackingTag))
                {
                    method.Invoke(info.mAppBase, args);
                }
            }
            else
            {
                string trackingTag = String.Format("{0}:{1}", Context.Name, methodName);
                // The fallback call is profiled under a separate event name, so reflection calls
                // and CallFunc calls can be told apart.
                using (ApplicationProfiler.ApplicationProfilerEvent trackingEvent = new ApplicationProfiler.ApplicationProfilerEvent("ExtensibilityCallFunc", trackingTag))
                {
                    info.mAppBase.CallFunc(sender, methodName, arg1, out oRet);
                }
            }
            return oRet;
        }
        //----------------------------

        private bool AddComparisonData(string name, ExtensionType type, long hashCode)
        {
            if (String.IsNullOrEmpty(name) || name == "Default")
                return false;

            try
            {
                foreach (ExtensionData d in ComparisonData)
                {
                    if (d.Name == name && d.Type == type)
                    {
                        ComparisonData.Remove(d);
                        break;
                    }
                }
                ComparisonData.Add(new ExtensionData(name, type, hashCode));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Two environments are equal when their fingerprint lists have the same count and every
        /// entry here is found in the other by name, kind and hash, in any order. For example,
        /// {(a,1),(b,2)} equals {(b,2),(a,1)} but not {(a,3),(b,2)}; context names are not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ExecutionEnvironment))
            {
                return false;
            }
            ExecutionEnvironment env = obj as ExecutionEnvironment;

            if (env.ComparisonData.Count != ComparisonData.Count)
                return false;

            foreach (ExtensionData d in ComparisonData)
            {
                if (!env.ComparisonData.Contains(d))
                {
                    return false;
                }
            }
            return true;

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// An environment with no fingerprints, for instance one that only ran "Default" scripts,
        /// also returns true.
        /// </summary>
        public Boolean CanUnload
        {
            get {
                //If only python scripts are being used then we can safely unload
                foreach (ExtensionData d in ComparisonData)
                {
                    if (d.Type != ExtensionType.PythonScript && 
                        d.Type != ExtensionType.PythonScriptFile &&
                        d.Type != ExtensionType.SimScript)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Matches an implemented interface by full name string, returning null when none matches.
        /// </summary>
        private Type GetInterface(Type tp, string strName)
        {
            foreach (Type tpitf in tp.GetInterfaces())
            {
                if ((tpitf.IsInterface) && (tpitf.FullName == strName))
                {
                    return tpitf;
                }
            }
            return null;
        }

        /// <summary>
        /// Null gives an empty string; otherwise the runtime helper's file name, lower-cased, so
        /// dictionary keys ignore case.
        /// </summary>
        private string GetAssemblyFile(string strFullName)
        {
            if (strFullName == null)
                return String.Empty;
            else
                return SimphonyEnvironment.CPCRuntime.GetFileName(strFullName).ToLower();
        }

        /// <summary>
        /// Tears down in a fixed order: the Python engine, then the SIM engine, then each assembly
        /// application under this context, and finally the remote logger.
        /// </summary>
        internal void Destroy()
        {

           // Release python engine as soon as possible
            if (mPythonEngine != null)
            {
                mPythonEngine.Dispose();
                mPythonEngine = null;
            }

            if (m_SimEngine != null)
            {
                m_SimEngine.Destroy();
            }
            foreach (ExtensibilityAssemblyInfo info in mLoadedAssemblies.Values)
            {
                if (info.mAppFactory != null)
                {
                    ExecutionContext saveContext = ExecutionContext.CurrentExecutionContext;
                    ExecutionContext.CurrentExecutionContext = this.Context;
                    try
                    {
                        // Event handlers are unsubscribed before the factory destroys the
                        // application, so no auto-registered handler is left pointing at a
                        // destroyed instance.
                        UnexamineApplication(info);
                        info.mAppFactory.Destroy(info.mAppBase);
                    }
                    finally
                    {
                        ExecutionContext.CurrentExecutionContext = saveContext;
                    }
                }
            }
            // A new empty dictionary replaces the loaded set, so GetLoadedAssemblies callers
            // holding the old dictionary still see the old entries.
            mLoadedAssemblies = new Dictionary<String, ExtensibilityAssemblyInfo>();
            // Logged after the applications are gone; the logger is then closed and the field
            // dropped.
            this.RemoteLogger.Log("=== Destroying extensibility application");
            this.RemoteLogger.Close();
            this.m_RemoteLogger = null;
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers see later loads and can
        /// change it.
        /// </summary>
        public Dictionary<String, ExtensibilityAssemblyInfo> GetLoadedAssemblies()
        {
            return mLoadedAssemblies;
        }
        /// <summary>
        /// Scans public instance methods, including inherited ones. ExtensibilityEventAttribute
        /// subscribes one delegate per listed event name on the current context, which every caller
        /// has pointed at this environment. ExtensibilityMethodAttribute records the method as
        /// callable by name. Naming or signature problems throw, and subscriptions made before the
        /// throw stay in place.
        /// </summary>
        private void ExamineApplication(ExtensibilityAssemblyInfo info)
        {
            // Clearing first means a repeated examination of the same info, as on a factory
            // reload, rebuilds the callable list from the new instance only.
            info.mFunctionCallableMethods.Clear();
            foreach (MethodInfo method in info.mAppBase.GetType().GetMethods(
                BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (Attribute attribute in method.GetCustomAttributes(true))
                {
                    if (attribute is ExtensibilityEventAttribute)
                    {
                        ExtensibilityEventAttribute eventAttribute = 
                            (attribute as ExtensibilityEventAttribute);
                        // An attribute with no event names throws AttributeNoValue.
                        if ((attribute as ExtensibilityEventAttribute).Events.Length == 0)
                        {
                            throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AttributeNoValue), method.Name));
                        }

                        foreach (string eventName in eventAttribute.Events) // use its value to subscribe to ops events.
                        {
                            if (String.IsNullOrEmpty(eventName))
                            {
                                throw new Exception(String.Format(
                                    PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AttributeValueStrEmpty), method.Name));
                            }
                            // Each event name can be auto-registered only once per environment,
                            // across all of its applications; a second claim throws
                            // AttributeMultipleRegistrations.
                            if (m_AutoRegisteredEvents.ContainsKey(eventName))
                            {
                                throw new Exception(String.Format(
                                    PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AttributeMultipleRegistrations), method.Name, eventName));
                            }
                            // The method must match EventMonitorDelegate's signature; the delegate
                            // is bound to this application instance.
                            EventMonitorDelegate aDelegate = 
                                Delegate.CreateDelegate(typeof(EventMonitorDelegate), 
                                info.mAppBase, method) as EventMonitorDelegate;
                            if (aDelegate == null)
                            {
                                throw new Exception(String.Format(
                                    PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AttributeEventMethodSignature), method.Name));
                            }
                            // The subscription and the bookkeeping entry are made together, so
                            // _LoadFromFactory and UnexamineApplication can later unsubscribe with
                            // the same delegate.
                            ExecutionContext.CurrentExecutionContext.SubscribeToEvent(eventName, aDelegate);
                            AutoRegisteredEvent autoEvent = new AutoRegisteredEvent();
                            autoEvent.EventMonitorDelegate = aDelegate;
                            autoEvent.EventName = eventName;
                            autoEvent.MethodName = method.Name;
                            this.m_AutoRegisteredEvents.Add(eventName, autoEvent);
                            LogRegistering(
                                info, autoEvent, "auto-subscribing");
                        }
                    }
                    else if (attribute is ExtensibilityMethodAttribute)
                    {
                        ParameterInfo[] paramInfo = method.GetParameters();
                        // Accepted shapes are no parameters, or exactly one parameter of type
                        // object; for example, Foo(string) throws AttributeMethodSignature.
                        if (paramInfo.Length == 0 ||
                            paramInfo.Length == 1 && paramInfo[0].ParameterType.Equals(typeof(object)))
                        {
                            // Overloads with the same name share one list, from which
                            // ExecuteFunction picks by parameter count.
                            if (!info.mFunctionCallableMethods.ContainsKey(method.Name))
                            {
                                info.mFunctionCallableMethods.Add(
                                    method.Name, new List<MethodInfo>());
                            }
                            info.mFunctionCallableMethods[method.Name].Add(method);
                        }
                        else
                        {
                            throw new Exception(String.Format(
                                PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.AttributeMethodSignature), method.Name));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes every entry of m_AutoRegisteredEvents on the current context and logs each
        /// one under info's class name, then empties that dictionary and info's callable list.
        /// </summary>
        private void UnexamineApplication(ExtensibilityAssemblyInfo info)
        {
            // Unregister events
            foreach (KeyValuePair<string, AutoRegisteredEvent> pair 
                in this.m_AutoRegisteredEvents)
            {
                ExecutionContext.CurrentExecutionContext.UnSubscribeFromEvent(pair.Key, pair.Value.EventMonitorDelegate);
                LogRegistering(info, pair.Value, "auto-unsubscribing");
            }
            this.m_AutoRegisteredEvents.Clear();

            info.mFunctionCallableMethods.Clear();
        }

        private void LogRegistering(ExtensibilityAssemblyInfo info, 
            AutoRegisteredEvent autoEvent, string action)
        {
            // The message names the application, the class, the action, the event and the method.
            Log("Extensibility: application {0}; class {1}; {2} event \"{3}]\" for method [{4}]",
                this.Context.Name, info.mAppBase.GetType().FullName, action, autoEvent.EventName, autoEvent.MethodName);
        }

        private void Log(string fmt, params object[] args)
        {
            // Always written to the extensibility log zone, independent of the remote logger.
            LogUtils.LogAlways(string.Format(fmt, args), EGatewayAppParams.LOG_ZONE_INDEX.EXTENSIBILITY);
        }


        #endregion
    }
}
