/*
 * Hands assembly inspection to a separate AssemblyInspector.exe and caches the results in XML
 * files. A request is serialized to a file, the helper is started and waited on, and the same file
 * is read back as the result. GetAssemblyQualifiedTypeNames keeps one AssemblyInspector.xml in the
 * target folder, while GetSubClassesOfTypes keeps a list of entries in AssemblyInspector2.xml
 * beside the calling assembly. ShowProgressDialog and HideProgressDialog share _lockObj, _process,
 * _pending and _hideRequested, so a second dialog is ignored while one is queued or running, and a
 * hide that arrives before the start still stops the helper. The file also holds the data classes
 * carried in the XML and several authentication property holders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization; 

namespace Elmetor.PosCore.Common.Classes
{
    public static class AssemblyInspector
    {
        /// <summary>
        /// Wait limit for the cache-building helper runs; after 120000 ms the helper is killed and
        /// RunAssemblyInspector reports Exception.
        /// </summary>
        private const int TIMEOUT_MILLISECS = 120000; // (2 minutes)

        /// <summary>
        /// Status of the most recent helper run or caught failure. It is static and shared by all
        /// callers, and it is not updated when a cached result is returned, so it can describe an
        /// earlier call.
        /// </summary>
        public static AssemblyInspectorStatus LastError;
        /// <summary>
        /// Set only alongside LastError = Exception by exceptions caught in the two query methods;
        /// failures inside RunAssemblyInspector leave it as it was.
        /// </summary>
        public static string LastErrorMsg = null;

        /// <summary>
        /// Guards _process, _pending and _hideRequested, which both the calling thread and the pool
        /// thread running DoProgressDialog read and write.
        /// </summary>
        private static object _lockObj = new object();
        /// <summary>
        /// The running progress helper. It is non-null only between its start and its exit inside
        /// RunAssemblyInspector, which lets HideProgressDialog kill it.
        /// </summary>
        private static Process _process;
        /// <summary>
        /// True from the moment a dialog is accepted until DoProgressDialog finishes, which covers
        /// the gap before _process is set.
        /// </summary>
        private static bool _pending;
        /// <summary>
        /// Records a hide that arrived while the start was still pending; RunAssemblyInspector
        /// checks it right after the process starts.
        /// </summary>
        private static bool _hideRequested;

        #region ShowProgressMethods

        /// <summary>
        /// Queues the progress helper on a pool thread and returns at once; a zero or negative
        /// timeOutSecs does nothing. The timeout is in seconds, for example 30 becomes 30000 ms
        /// through WorkItem.
        /// </summary>
        public static void ShowProgressDialog(string folder, int timeOutSecs)
        {
            if (timeOutSecs > 0)
            {
                // Make sure there is only 1 Assembly Inspector process running
                // Having multiple processes can cause both to hang
                try
                {
                    // A start is marked pending before it is queued, so a second call made
                    // before the pool thread starts the process also returns here.
                    lock (_lockObj)
                    {
                        if (_process != null || _pending)
                        {
                            return;
                        }
                        _pending = true;
                        // A fresh request clears any hide left over from the previous dialog.
                        _hideRequested = false;
                    }
                }
                catch 
                {

                }

                // Run the process in the threadpool
                ThreadPool.QueueUserWorkItem(new WaitCallback(DoProgressDialog), new WorkItem(folder, timeOutSecs));
            }
        }

        /// <summary>
        /// Kills the progress helper if it is running; if the start is still pending, it only sets
        /// the flag, and RunAssemblyInspector kills the process as soon as it starts. Any
        /// exception, such as from killing a process that has already exited, is ignored.
        /// </summary>
        public static void HideProgressDialog()
        {
            try
            {
                lock (_lockObj)
                {
                    if (_process != null)
                    {
                        _process.Kill();
                    }
                    else if (_pending)
                    {
                        _hideRequested = true;
                    }
                }
            }
            catch
            {
            }
       }

        #endregion

        #region QueryAssemblyForTypes
        // Asseamblies must be in the Root of the target folder
        public static AssemblyInspectorInfo GetAssemblyQualifiedTypeNames(string folder, List<string> files, List<string> interfaceNames, List<string> subClassTypeNames)
        {
            // The file lives in the target folder. It serves as the cached result and also as the
            // request the helper works from, since it is written before the run and read back
            // afterwards.
            string assemblyInspectorFile = Path.Combine(folder, "AssemblyInspector.xml");

            AssemblyInspectorInfo info = null;
            XmlSerializer xser = new XmlSerializer(typeof(AssemblyInspectorInfo));

            // Check for existing information
            if (File.Exists(assemblyInspectorFile))
            {
                try
                {
                    //Read and Deserialize
                    using (StreamReader reader = new StreamReader(assemblyInspectorFile, System.Text.Encoding.UTF8))
                    {
                        info = xser.Deserialize(reader) as AssemblyInspectorInfo;
                    }

                    // Any mismatch in presence or count between a cached list and its argument
                    // discards the cache. For subclass names only, a null argument still matches a
                    // cached empty list.
                    if (info != null)
                    {
                        // Test File List
                        if (((info.FileInfo == null && files != null) || (files == null && info.FileInfo != null)) ||
                           (files != null && info.FileInfo != null && files.Count != info.FileInfo.Count) ||

                           // Test interface Counts
                           ((info.InterfaceNames == null && interfaceNames != null) || (interfaceNames == null && info.InterfaceNames != null) ||
                           (interfaceNames != null && info.InterfaceNames != null && interfaceNames.Count != info.InterfaceNames.Count) ||

                           // Test Subclass counts
                           ((info.SubClassTypeNames == null && subClassTypeNames != null) || (subClassTypeNames == null && info.SubClassTypeNames != null && info.SubClassTypeNames.Count > 0) ||
                           (subClassTypeNames != null && info.SubClassTypeNames != null && subClassTypeNames.Count != info.SubClassTypeNames.Count))))
                        {
                            // The parameter list has changed or the file list is different then recreate the Assembly Inspector
                            info = null;
                        }
                    }


                    // Test interface names
                    if (info != null && info.InterfaceNames != null)
                    {
                        // The counts are already equal here, so each requested name must appear in
                        // the cached list; order is not compared.
                        foreach (string n in interfaceNames)
                        {
                            if (!info.InterfaceNames.Contains(n))
                            {
                                info = null;
                                break;
                            }
                        }
                    }

                    // Test Subclass names
                    if (info != null && info.SubClassTypeNames != null && info.SubClassTypeNames.Count > 0)
                    {
                        // Skipped when the cached subclass list is empty, which is the
                        // null-argument case allowed above.
                        foreach (string n in subClassTypeNames)
                        {
                            if (!info.SubClassTypeNames.Contains(n))
                            {
                                info = null;
                                break;
                            }
                        }
                    }

                    if (info != null && info.FileInfo != null && info.FileInfo.Count > 0)
                    {
                        // Test for Valid Assemblies
                        foreach (AssemblyInfo ai in info.FileInfo)
                        {
                            // None means the helper did not finish this assembly last time.
                            if (ai.Status == AssemblyStatus.None)
                            {
                                // Recreate since the operation was interrupted
                                info = null;
                                break;
                            }
                        }

                        if (info != null)
                        {
                            // Test for new cfg file by dates
                            foreach (string s in files)
                            {
                                // Every requested file needs an entry whose stored write time
                                // equals the file's current one, so one replaced assembly rebuilds
                                // the whole cache. FindFileInfo compares names exactly, so callers
                                // must spell file names the same way each time.
                                AssemblyInfo ai = info.FindFileInfo(s);

                                if (ai == null || ai.LastWriteTime != File.GetLastWriteTime(Path.Combine(folder, ai.FileName)))
                                {
                                    // Recreate since its out of sync
                                    info = null;
                                    break;
                                }
                            }
                        }
                    }

                }
                catch
                {
                    // A cache that cannot be read or checked is deleted and rebuilt below.
                    info = null;
                    File.Delete(assemblyInspectorFile);
                }
            }

            // Not existing or invalid
            if (info == null)
            {
                // Assemble Information 
                List<AssemblyInfo> infoList = new List<AssemblyInfo>();
                // Only names and current write times are written here; each entry's status comes
                // from the file as it is read back after the helper run.
                foreach (string file in files)
                {
                    infoList.Add(new AssemblyInfo { FileName = file, LastWriteTime = File.GetLastWriteTime(Path.Combine(folder, file))});
                }
                info = new AssemblyInspectorInfo(infoList);
                info.InterfaceNames = interfaceNames;
                info.SubClassTypeNames = subClassTypeNames;

                try
                {
                    //Write Info File
                    using (StreamWriter textWriter = new StreamWriter(assemblyInspectorFile, false, System.Text.Encoding.UTF8))
                    {
                        xser.Serialize(textWriter, info);
                    }

                    // Runs with no arguments, unlike the other two calls, which pass a mode name.
                    // Any status other than Success returns null with that status left in
                    // LastError.
                    LastError = RunAssemblyInspector(folder, null, TIMEOUT_MILLISECS, false);
                    if (LastError != AssemblyInspectorStatus.Success)
                    {
                        // Failed to inspect assemblies
                        return null;
                    }

                    // Make sure the file exists
                    if (!File.Exists(assemblyInspectorFile))
                    {
                        return null;
                    }

                    // Read the results back in
                    using (StreamReader reader = new StreamReader(assemblyInspectorFile, System.Text.Encoding.UTF8))
                    {
                        info = xser.Deserialize(reader) as AssemblyInspectorInfo;
                    }

                }
                catch (Exception e)
                {
                    // Covers failures to write the request, start-up errors that surface as
                    // exceptions, and unreadable results.
                    LastError = AssemblyInspectorStatus.Exception;
                    LastErrorMsg = e.Message;
                    return null;
                }
            }

            // info should be valid by now 
            if (info == null || info.FileInfo == null || info.FileInfo.Count == 0)
            {
                // Failed to create 
                return null;
            }

            // Also applies to the freshly read helper output, so an interrupted run returns null
            // rather than partial data.
            foreach (AssemblyInfo ai in info.FileInfo)
            {
                if (ai.Status == AssemblyStatus.None)
                {
                    // recreate since the operation was interrupted
                    return null;
                }
            }

            return info;
        }
 
        #endregion
        #region Query Assembly for Subclasses 
        /// <summary>
        /// Returns the types that the helper records for this assembly and these base types,
        /// resolved with Type.GetType. Null means a failure with LastError set, or a name that
        /// would not resolve. An empty list means null or empty arguments, or no recorded types.
        /// </summary>
        public static List<Type> GetSubClassesOfTypes(Assembly assembly, List<Type> baseTypes)
        {
            List<Type> types = new List<Type>();

            if (assembly != null && baseTypes != null && baseTypes.Count > 0)
            {
                // The assembly's full file path is the cache key, so the same assembly loaded from
                // another path gets its own entry.
                string calleeAssemblyFile = assembly.ManifestModule.FullyQualifiedName;
                List<AssemblyInspectorInfo> cache = null;
                AssemblyInspectorInfo aic = null;
                AssemblyInfo assemblyInfo = null;
                XmlSerializer xser = new XmlSerializer(typeof(List<AssemblyInspectorInfo>));

                // Find the Assembly Inspector Path
                string exeDir = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName);
                string assemblyInspectorFile = Path.Combine(exeDir, "AssemblyInspector2.xml");

                // Check for existing information
                if (File.Exists(assemblyInspectorFile))
                {
                    try
                    {
                        //Read and Deserialize
                        using (StreamReader reader = new StreamReader(assemblyInspectorFile, System.Text.Encoding.UTF8))
                        {
                            cache = xser.Deserialize(reader) as List<AssemblyInspectorInfo>;
                        }

                        if (cache != null)
                        {
                            // Walks backwards so that entries removed inside the loop do not shift
                            // the ones still to be visited.
                            for (int i = cache.Count - 1; i >= 0; i--)
                            {
                                AssemblyInspectorInfo a = cache[i];
                                assemblyInfo = a.FindFileInfo(calleeAssemblyFile);
                                // Entries for other assemblies are left alone. Stale entries for
                                // this one are dropped only from the in-memory list, and that
                                // reaches the file only if a new entry is written below.
                                if (assemblyInfo != null)
                                {
                                    // Evaluate for dirty
                                    if (assemblyInfo.LastWriteTime != File.GetLastWriteTime(calleeAssemblyFile))
                                    {
                                        // Recreate since its out of sync
                                        cache.Remove(a);
                                    }
                                    else if (assemblyInfo.Status != AssemblyStatus.Checked)
                                    {
                                        // Recreate since there's not valid data
                                        cache.Remove(a);
                                    }
                                    else if (a.SubClassTypeNames != null && a.SubClassTypeNames.Count == baseTypes.Count)
                                    {
                                        // Test Subclass names
                                        bool allFound = true;
                                        // A match needs the same number of names and every base
                                        // type's assembly-qualified name, in any order; the lookup
                                        // after a rebuild, by contrast, also needs the order to
                                        // match.
                                        foreach (Type t in baseTypes)
                                        {
                                            // Can't use a.TestSubclassName(t) because it will create an infinite loop
                                            if (!a.SubClassTypeNames.Contains(t.AssemblyQualifiedName))
                                            {
                                                allFound = false;
                                                break;
                                            }
                                        }
                                        if (allFound)
                                        {
                                            // Because the walk runs from the end, the most
                                            // recently appended matching entry wins.
                                            aic = a;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any read failure returns null with the message kept; the cache file is
                        // left in place.
                        LastError = AssemblyInspectorStatus.Exception;
                        LastErrorMsg = e.Message;
                        return null;
                    }
                }

                // Not existing or invalid
                if (aic == null)
                {
                    // Assemble Information 
                    try
                    {
                        // The new entry records only the path and write time, with an empty
                        // TypeNames list; the types are taken from the file as read back after the
                        // helper run.
                        assemblyInfo = new AssemblyInfo { FileName = calleeAssemblyFile, LastWriteTime = File.GetLastWriteTime(calleeAssemblyFile) };
                        assemblyInfo.TypeNames = new List<string>();

                        aic = new AssemblyInspectorInfo(new List<AssemblyInfo> { assemblyInfo });
                        aic.SubClassTypeNames = new List<string>();
                        foreach (Type t in baseTypes)
                        {
                            // Names are stored assembly-qualified and in baseTypes order, which
                            // the SequenceEqual lookup below depends on.
                            aic.SubClassTypeNames.Add(t.AssemblyQualifiedName);
                        }

                        // Add to cache
                        if (cache == null)
                        {
                            cache = new List<AssemblyInspectorInfo>();
                        }
                        // The new entry is appended after the surviving entries, so writing the
                        // file now also drops the stale entries removed above.
                        cache.Add(aic);

                        //Write Info File
                        using (StreamWriter textWriter = new StreamWriter(assemblyInspectorFile, false, System.Text.Encoding.UTF8))
                        {
                            xser.Serialize(textWriter, cache);
                        }

                        // Invoke this assembly as the target for the Assembly Inspector
                        LastError = RunAssemblyInspector(exeDir, "GetSubClassesOfTypes", TIMEOUT_MILLISECS, false);
                        if (LastError != AssemblyInspectorStatus.Success)
                        {
                            // Failed to inspect assemblies
                            return null;
                        }

                        // Make sure the file exists
                        if (!File.Exists(assemblyInspectorFile))
                        {
                            return null;
                        }

                        // Read the results back in
                        using (StreamReader reader = new StreamReader(assemblyInspectorFile, System.Text.Encoding.UTF8))
                        {
                            cache = xser.Deserialize(reader) as List<AssemblyInspectorInfo>;
                        }

                        if (cache != null)
                        {
                            // The result is taken from the first cache entry that lists this
                            // assembly for the requested base types.
                            assemblyInfo = null;
                            foreach (AssemblyInspectorInfo a in cache)
                            {
                                // Name lists must match in content and order, so [A, B] does not
                                // match a cached [B, A]; entries with no names are skipped.
                                if (a.SubClassTypeNames == null || !a.SubClassTypeNames.SequenceEqual(aic.SubClassTypeNames))
                                {
                                    continue;
                                }
                                assemblyInfo = a.FindFileInfo(calleeAssemblyFile);
                                if (assemblyInfo != null)
                                {
                                    // Found it 
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LastError = AssemblyInspectorStatus.Exception;
                        LastErrorMsg = e.Message;
                        return null;
                    }
                    
                }

                // Load up the types again
                if (aic != null && assemblyInfo != null && assemblyInfo.TypeNames != null && assemblyInfo.TypeNames.Count > 0)
                {
                    // Type.GetType resolves a name without an assembly part only in this assembly
                    // or the core library. If any name fails to resolve, the types already found
                    // are discarded and null is returned.
                    foreach (string name in assemblyInfo.TypeNames)
                    {
                        Type t = Type.GetType(name);
                        if (t == null)
                            return null;
                        types.Add(t);
                    }
                }
            }

            // Empty when the arguments were null or empty, or when no types were recorded for the
            // assembly.
            return types;
        }

        #endregion
        #region Private Utility Methods

        /// <summary>
        /// Body of the pool thread queued by ShowProgressDialog. It blocks until the helper exits
        /// or times out, stores that run's status in LastError, and then clears _pending so another
        /// dialog can be shown.
        /// </summary>
        private static void DoProgressDialog(Object argument)
        {
            WorkItem work = argument as WorkItem;
            if (work != null)
            {
                LastError = RunAssemblyInspector(work.Path, "ShowProgressDialog", work.TimeOutMs, true);
                lock (_lockObj)
                {
                    _pending = false;
                }
            }
        }

        /// <summary>
        /// Starts AssemblyInspector.exe from path, waits up to timeOut ms and returns its exit code
        /// cast to AssemblyInspectorStatus; a failed start, a timeout or any other exception gives
        /// Exception. With setProcess, the process is kept in _process while it runs so that
        /// HideProgressDialog can kill it.
        /// </summary>
        private static AssemblyInspectorStatus RunAssemblyInspector(string path, string args, int timeOut, bool setProcess)
        {
            try
            {
                using (Process proc = new Process())
                {
                    proc.StartInfo.FileName = Path.Combine(path, "AssemblyInspector.exe");
                    // The working directory is the parent of path, for example C:\App\Bin gives
                    // C:\App.
                    proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(path);
                    proc.StartInfo.Arguments = args;

                    // Run as separate Process
                    proc.Start();
                    // store for termination if requested

                    if (setProcess)
                    {
                        lock (_lockObj)
                        {
                            _process = proc;
                            // Applies a hide requested before the process existed. The kill ends
                            // the wait below early, and the killed process's exit code becomes the
                            // returned status.
                            if (_hideRequested)
                            {
                                try
                                {
                                    proc.Kill();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    try
                    {
                        // Wait for the process to complete up to the timeout
                        if (!proc.WaitForExit(timeOut))
                        {
                            // Make sure its dead
                            proc.Kill();
                            // Generate Timeout exception
                            throw new TimeoutException();
                        }

                        // Make sure it exits
                        proc.WaitForExit();
                     }
                    finally
                    {
                        // Cleared in finally, so a timeout or a kill does not leave the
                        // about-to-be-disposed process in _process for HideProgressDialog.
                        if (setProcess)
                        {
                            lock (_lockObj)
                            {
                                _process = null;
                            }
                        }
                    }

                    // The helper's exit code is used directly as the status value, so its codes
                    // have to line up with AssemblyInspectorStatus.
                    return (AssemblyInspectorStatus)proc.ExitCode;
                }
            }
            catch
            {
                return AssemblyInspectorStatus.Exception;
            }
        }



        #endregion
    }

    /// <summary>
    /// Root object of AssemblyInspector.xml and the element type of the AssemblyInspector2.xml
    /// list; XmlSerializer uses the parameterless constructor to rebuild it.
    /// </summary>
    public class AssemblyInspectorInfo
    {
        public List<AssemblyInfo> FileInfo { get; set; }

        public List<string> SubClassTypeNames { get; set; }
        public List<string> InterfaceNames { get; set; }

        public AssemblyInspectorInfo()
        { }

        public AssemblyInspectorInfo(List<AssemblyInfo> fileInfo)
        {
            FileInfo = fileInfo;
        }

        /// <summary>
        /// Exact, case-sensitive match on FileName that returns the first matching entry, or null
        /// if none matches. FileInfo must not be null, because the loop would throw.
        /// </summary>
        public AssemblyInfo FindFileInfo(string fileName)
        {
            foreach (AssemblyInfo info in FileInfo)
            {
                if (info.FileName == fileName)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// True if type derives, directly or further down, from any stored subclass name that
        /// Type.GetType can resolve. Names that do not resolve are skipped, and a type never counts
        /// as a subclass of itself.
        /// </summary>
        public bool TestSubclassName(Type type)
        {
            if (type != null)
            {
                foreach (string name in this.SubClassTypeNames)
                {
                    Type t = Type.GetType(name);
                    if (t != null && type.IsSubclassOf(t))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the FullName of every interface the type implements, inherited ones included,
        /// with InterfaceNames. These are namespace-qualified names without the assembly part,
        /// unlike the assembly-qualified subclass names.
        /// </summary>
        public bool TestInterfaceName(Type type)
        {
            if (type != null)
            {
                // Test TypeNames to interfaces
                foreach (Type t in type.GetInterfaces())
                {
                    foreach (string name in this.InterfaceNames)
                    {
                        if (t.IsInterface && t.FullName == name)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps only entries that carry at least one type name; null or empty TypeNames lists are
        /// left out.
        /// </summary>
        public List<AssemblyInfo> GetAssemblyInfoWithTypes()
        {   
            List<AssemblyInfo> typesList = new List<AssemblyInfo>();
            foreach (AssemblyInfo info in this.FileInfo)
            {
                if (info.TypeNames != null && info.TypeNames.Count > 0)
                {
                    typesList.Add(info);
                }
            }
            return typesList;
        }

        /// <summary>
        /// Filters FileInfo by Status, for example to find entries left at None by an interrupted
        /// run.
        /// </summary>
        public List<AssemblyInfo> GetAssemblyInfoWithStatus(AssemblyStatus status)
        {
            List<AssemblyInfo> infoList = new List<AssemblyInfo>();
            foreach (AssemblyInfo info in this.FileInfo)
            {
                if (info.Status == status)
                {
                    infoList.Add(info);
                }
            }
            return infoList;
        }
    }

    /// <summary>
    /// One assembly file in a cache: its write time decides whether the entry is stale, and Status
    /// records whether the helper finished it.
    /// </summary>
    public class AssemblyInfo
    {
        public string FileName { get; set; }
        public DateTime LastWriteTime { get; set; }
        public AssemblyStatus Status { get; set; }
        // Only used for Subclasses finder
        public List<string> TypeNames { get; set; }
    }

    /// <summary>
    /// Carries the folder and timeout from ShowProgressDialog to the pool thread; the constructor
    /// takes seconds and stores milliseconds, for example 45 becomes 45000.
    /// </summary>
    public class WorkItem
    {
        public string Path;
        public int TimeOutMs;

        public WorkItem(string path, int timeOutSec)
        {
            Path = path;
            TimeOutMs = timeOutSec * 1000;
        }
    }

    /// <summary>
    /// Property holder whose text fields default to empty strings, so a new instance returns empty
    /// strings rather than null.
    /// </summary>
    public class AuthenticationOtherIdentity
    {
        
        private long _workstationId;
        private string _hostname = string.Empty;
        private string _macAddress = string.Empty;
        private string _ipAddress = string.Empty;
        private int _serviceType;
        private int _servicehostID;

        #region Accessors
        public long WorkstationId
        {
            get
            {
                return this._workstationId;
            }
            set
            {
                this._workstationId = value;
            }
        }
        
        public string Hostname
        {
            get
            {
                return this._hostname;
            }
            set
            {
                this._hostname = value;
            }
        }

        
        public string MacAddress
        {
            get
            {
                return this._macAddress;
            }
            set
            {
                this._macAddress = value;
            }
        }

        
        public string IpAddress
        {
            get
            {
                return this._ipAddress;
            }
            set
            {
                this._ipAddress = value;
            }
        }

        
        public int ServiceType
        {
            get
            {
                return this._serviceType;
            }
            set
            {
                this._serviceType = value;
            }
        }

        public int ServicehostID
        {
            get
            {
                return this._servicehostID;
            }
            set
            {
                this._servicehostID = value;
            }
        }
        #endregion
    }

    public class AuthenticationRequestUser
    {
        
        private long _serviceId;
        private string _egatewayUrl;
        private byte[] _credentials = new byte[0];
        /// <summary>
        /// Credentials must match the sum of these lengths: 32 + 32 + 4 + 8 = 76 bytes.
        /// </summary>
        public static readonly System.Collections.Generic.List<int> Format = new List<int> { 32, 32, 4, 8 };

        #region Accessors

        public long ServiceId
        {
            get
            {
                return this._serviceId;
            }
            set
            {
                this._serviceId = value;
            }
        }

        public string EgatewayUrl
        {
            get
            {
                return this._egatewayUrl;
            }
            set
            {
                this._egatewayUrl = value;
            }
        }

        public byte[] Credentials
        {
            get
            {
                return this._credentials;
            }
            set
            {
                // Accepts null, an empty array or exactly 76 bytes; any other length throws
                // InvalidDataException before the field changes.
                if (value != null)
                {
                    if (!(value.Length == AuthenticationRequestUser.Format.Sum() || value.Length == 0))
                    {
                        throw new InvalidDataException("Data Length Invalid");
                        
                    }
                }
                this._credentials = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Each part starts as an empty object or array, so a new request has no null members until a
    /// setter assigns null.
    /// </summary>
    public class AuthenticationRequest
    {
            
        private AuthenticationOtherIdentity _authOtherItentity = new AuthenticationOtherIdentity();
        private AuthenticationRequestUser _auththenticationUser = new AuthenticationRequestUser();
        private byte[] _publicKeyForTx = new byte[0];

        #region Accessors

        public AuthenticationOtherIdentity AuthOtherItentity
        {
            get
            {
                return this._authOtherItentity;
            }
            set
            {
                this._authOtherItentity = value;
            }
        }

        public AuthenticationRequestUser AuththenticationUser
        {
            get
            {
                return this._auththenticationUser;
            }
            set
            {
                this._auththenticationUser = value;
            }
        }

        
        public byte[] PublicKeyForTx
        {
            get
            {
                return this._publicKeyForTx;
            }
            set
            {
                this._publicKeyForTx = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Property holder whose six string fields default to empty strings.
    /// </summary>
    public class DatabaseCredentials
    {
        private string _saUsername = string.Empty;
        private string _saPassword = string.Empty;
        private string _dataStoreUserName = string.Empty;
        private string _datastorePassw0rd = string.Empty;
        private string _capsUserName = string.Empty;
        private string _capsPassW0rd = string.Empty;

        #region Accessors

        public string SaUsername
        {
            get
            {
                return this._saUsername;
            }
            set
            {
                this._saUsername = value;
            }
        }

        public string SaPassword
        {
            get
            {
                return this._saPassword;
            }
            set
            {
                this._saPassword = value;
            }
        }

        public string DataStoreUserName
        {
            get
            {
                return this._dataStoreUserName;
            }
            set
            {
                this._dataStoreUserName = value;
            }
        }

        public string DatastorePassw0rd
        {
            get
            {
                return this._datastorePassw0rd;
            }
            set
            {
                this._datastorePassw0rd = value;
            }
        }

        public string CapsUserName
        {
            get
            {
                return this._capsUserName;
            }
            set
            {
                this._capsUserName = value;
            }
        }

        public string CapsPassW0rd
        {
            get
            {
                return this._capsPassW0rd;
            }
            set
            {
                this._capsPassW0rd = value;
            }
        }
        #endregion
    }

    public class AuthenticationUserResponse
    {
        private bool _authenticated;
        private string _message = string.Empty;

        #region Accessors

        public bool Authenticated
        {
            get
            {
                return this._authenticated;
            }
            set
            {
                this._authenticated = value;
            }
        }

        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Nested objects and the token array start out empty rather than null, matching
    /// AuthenticationRequest.
    /// </summary>
    public class AuthenticationResponse
    {
        
        private long _tokenID;
        private long _serviceID;
        private bool _encryptionDisabled;
        private int _gwErrorCode;
        private short _serviceType;
        private DatabaseCredentials _dbCredentials = new DatabaseCredentials();
        private AuthenticationUserResponse _userResponse = new AuthenticationUserResponse();
        private byte[] _uwsToken = new byte[0];

        #region Accessors
        public DatabaseCredentials DbCredentials
        {
            get
            {
                return this._dbCredentials;
            }
            set
            {
                this._dbCredentials = value;
            }
        }

        public AuthenticationUserResponse UserResponse
        {
            get
            {
                return this._userResponse;
            }
            set
            {
                this._userResponse = value;
            }
        }

        public byte[] UwsToken
        {
            get
            {
                return this._uwsToken;
            }
            set
            {
                this._uwsToken = value;
            }
        }

        public long TokenID
        {
            get
            {
                return this._tokenID;
            }
            set
            {
                this._tokenID = value;
            }
        }

        public long ServiceID
        {
            get
            {
                return this._serviceID;
            }
            set
            {
                this._serviceID = value;
            }
        }

        public bool EncryptionDisabled
        {
            get
            {
                return this._encryptionDisabled;
            }
            set
            {
                this._encryptionDisabled = value;
            }
        }

        public int GwErrorCode
        {
            get
            {
                return this._gwErrorCode;
            }
            set
            {
                this._gwErrorCode = value;
            }
        }

        public short ServiceType
        {
            get
            {
                return this._serviceType;
            }
            set
            {
                this._serviceType = value;
            }
        }
        #endregion
    }
}
