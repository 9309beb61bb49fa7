using MiveZo.Core;
using MiveZo.Core.Services;
using MiveZo.WebPortal.Forms;
using MiveZo.WebPortal.Utilities;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utils = MiveZo.Core.Utilities;
using NLog;
using CefSharp;
using CefSharp.WinForms;

using System.IO.Pipes;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Security.AccessControl;
using System.IO.Compression;


namespace MiveZo.WebPortal
{
   public class Program
   {
       private static Logger Log;
       private const string WEBPORTAL_MUTEX = "{F6B8CBA7-C6B0-4AB1-840C-BEA453498E53}";
       private const string WEBPORTAL_PIPENAME = "{F7DF0180-8218-495C-B5D3-A99E5A7DCAE0}";
       public static bool muteJsErrors = false;
       public static frmECSite _frmECSite = null;

       // Named Pipes
       static bool _firstApplicationInstance;
       static Mutex _mutexApplication;
       static FileStream _instanceLock;
       static NamedPipeServerStream _namedPipeServerStream;
       private static readonly object _namedPipeServerThreadLock = new object();

       /// <summary>
       /// The state of the AppWindow (maximized to EC Site or minimized to the tray)
       /// True = Window Is minimized to tray
       /// False = Window Is maximized to EC Site
       /// </summary>
       public static bool bStartMinimized = false;

       /// <summary> object containing app update settings </summary>
       public static UpdateSettings currentSettings = null;

       #region Structs

      /// <summary>
      /// Stores the window startup state
      /// </summary>
      public static readonly uint SW_SHOWNORMAL = 1;
      public static readonly uint SW_NORMAL = SW_SHOWNORMAL;
      public static readonly uint SW_SHOWMINIMIZED = 2;
      public static readonly uint SW_SHOWMAXIMIZED = 3;
      public static readonly uint SW_MAXIMIZE = SW_SHOWMAXIMIZED;
      public static readonly uint SW_SHOWNOACTIVE = 4;
      public static readonly uint SW_SHOW = 5;
      public static readonly uint SW_MINIMIZE = 6;
      public static readonly uint SW_SHOWMINNOACTIVE = 7;
      public static readonly uint SW_SHOWNA = 8;
      public static readonly uint SW_RESTORE = 9;
      public static readonly uint SW_SHOWDEFAULT = 10;
      public static readonly uint SW_FORCEMINIMIZE = 11;

      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      public struct STARTUPINFO
      {
         public Int32 cb;
         public IntPtr lpReserved;
         public IntPtr lpDesktop;
         public IntPtr lpTitle;
         public Int32 dwX;
         public Int32 dwY;
         public Int32 dwXSize;
         public Int32 dwYSize;
         public Int32 dwXCountChars;
         public Int32 dwYCountChars;
         public Int32 dwFillAttribute;
         public Int32 dwFlags;
         public Int16 wShowWindow;
         public Int16 cbReserved2;
         public IntPtr lpReserved2;
         public IntPtr hStdInput;
         public IntPtr hStdOutput;
         public IntPtr hStdError;
      }


      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
      public struct STARTUPINFOEX
      {
         public STARTUPINFO StartupInfo;
         public IntPtr lpAttributeList;
      }
      #endregion

      /// <summary>
      /// The ANSI entry point is used; only wShowWindow is read, so the string pointer fields are
      /// ignored.
      /// </summary>
      [DllImport("kernel32.dll", EntryPoint = "GetStartupInfoA", SetLastError = true)]
      public static extern void GetStartupInfo(out STARTUPINFO lpStartupInfo);

      /// <summary>
      /// entry that gets called when unhandled exceptions occur anywhere in the Desktop app
      /// </summary>
      /// <param name="sender">source of sender</param>
      /// <param name="e">exception that occured</param>
      public static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
      {
            Log.Error("Unhandled Exception: " + e.ExceptionObject);
      }

      /// <summary>
      /// Runs a redundancy check to see if we are able to shutdown cleanly. Will kill the process if we are unable to exit in 30 seconds.
      /// <para> This is to prevent some edge cases that cause us to fail to start up again. </para>
      /// </summary>
      /// <param name="token"></param>
      public static async Task<bool> ShutdownCheckThread(CancellationToken token)
      {
            //Kill the process if we take more than 30 seconds to close.
            await Task.Delay(TimeSpan.FromSeconds(30));
            System.Diagnostics.Process.GetCurrentProcess().Kill();

            return true;
      }

      /// <summary>
      /// Call this to cleanly exit the MiveZo application
      /// </summary>
      public static void ApplicationExitHandler(object sender, EventArgs e)
        {
            Log.Debug("Received exit program request");
            try
            {
                // The watchdog task is never cancelled, so if Application.Exit has not let the
                // process end within 30 seconds the process is killed.
                var ShutdownCTS = new CancellationTokenSource();
                var taskShutdown = Task.Run(() => ShutdownCheckThread(ShutdownCTS.Token));

                //Clean up CefSharp
                Cef.Shutdown();

                _namedPipeServerStream?.Dispose();
                _mutexApplication?.Dispose();

                Log.Info("Closing WebPortal");
                Application.Exit();
            }
            catch (Exception ex)
            {
                Log.Debug("Exception closing WebPortal " + ex);
            }
        }
        /// <summary>
        /// Windows Forms and CefSharp need the main thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //initialize the loggers
            Log = Logging.InitLogging(Logging.APP_MODULE.WEBPORTAL);

            //wire up a method to catch UI unhandled exceptions
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);

            //run our EC site
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // verify there are no other running instances of executable
            if (IsApplicationFirstInstance())
            {
                Utils.VerifyCodeIntegrity();
                Log.Debug("MiveZo WebPortal was not open already - creating browser");
                Application.ApplicationExit += new EventHandler(ApplicationExitHandler);

                // The server starts only after the mutex is owned, so just the first instance
                // listens on the pipe name.
                NamedPipeServerCreateServer();

                //Check if we need to start minimized to tray.
                GetStartupInfo(out STARTUPINFO sInfo);
                Log.Debug("Webportal ShowWindow State = " + sInfo.wShowWindow);
                // wShowWindow is honoured only when the launcher asked for a minimized show state;
                // any other value, including SW_SHOWNORMAL, SW_SHOWDEFAULT or zero, leaves the
                // form to be maximized.
                if (sInfo.wShowWindow == SW_SHOWMINIMIZED
                    || sInfo.wShowWindow == SW_SHOWMINNOACTIVE
                    || sInfo.wShowWindow == SW_MINIMIZE
                    || sInfo.wShowWindow == SW_FORCEMINIMIZE)
                {
                    Log.Debug("Webportal started Minimized");
                    bStartMinimized = true;
                }

                //Get update server settings from ECServices for proper application updating
                Log.Debug("Reading Program Settings from ECServices");
                // The loop runs at most once: a null reply is replaced by default UpdateSettings,
                // so startup never blocks on an unreachable ECServices, but it does wait for the
                // call to finish.
                while (currentSettings == null)
                {
                    //Get ECServices App Update Settings
                    currentSettings = Task.Run(() =>ServiceClient.GetUpdateSettingsAsync()).Result;
                    if (currentSettings == null)
                    {
                        Log.Debug("Can't contact ECServices, using default settings");
                        currentSettings = new UpdateSettings();
                    }
                }

                //Create the browser
                try
                {
                    // Set Cache Folder for CefSharp
                    string cachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CEF\Cache");

                    //Clear the cache each time we run to stop things from moving from the package folder to the user folder.
                    ClearCache(cachePath);

                    //If we have a proxy server set, tell CefSharp to point to the application proxy server
                    if (currentSettings.UseProxyServer == true)
                    {
                        // ProxyServerURL must be an absolute URI; a relative or invalid value
                        // throws here and is caught below, skipping Cef.Initialize.
                        var proxyUri = new Uri(currentSettings.ProxyServerURL);
                        CefSharpSettings.Proxy = new ProxyOptions(proxyUri.Host, proxyUri.Port.ToString());
                    }

                    CefSettings settings = new CefSettings();
                    settings.CachePath = cachePath;

                    //Check file size and backup log prior to setting log file here 
                    string LogName = "mivezo-webportal-cef.log";
                    var CefLog = Path.Combine(Logging.LogsFolder, LogName);
                    try
                    {
                       FileInfo fileInfo = new FileInfo(CefLog);
                       // Rotation threshold is 10,000,000 bytes, about 9.5 MB. FileInfo.Length is
                       // only read when the file exists, because Length throws
                       // FileNotFoundException otherwise.
                       if (File.Exists(CefLog) && fileInfo.Length >= LogChecker.CEF_LOG_MAX_SIZE)
                       {
                          // Colons are stripped because they are not valid in Windows file names.
                          // For 2024-03-05 14:07:09 the suffix is "-2024-03-05-140709", giving
                          // "mivezo-webportal-cef-2024-03-05-140709.log".
                          string pattern = "-" + DateTime.Now.ToString("yyyy-MM-dd-HH:mm:ss").Replace(":", string.Empty);
                          string tempLogPath = Path.Combine(CefLog.Remove(CefLog.LastIndexOf(Path.DirectorySeparatorChar)), LogName.Remove(LogName.LastIndexOf('.')) + pattern + ".log");
                          //Create a path with the temp name changed to .zip
                          string zipPath = tempLogPath.Remove(tempLogPath.LastIndexOf('.')) + ".zip";
                          
                          // Move Log out of CEF Log path
                          File.Move(CefLog, tempLogPath);
                          // The zip is created on its own thread so startup does not wait for it.
                          Thread compressLog = new Thread(() =>
                          {
                             LogChecker.CreateZipArchive(tempLogPath, zipPath);
                          });
                          compressLog.Start();
                       }
                    }
                    catch (Exception ex)
                    {
                       Log.Warn(ex, "Compression attempt failed.");
                    }
                    // Tell CefSharp to log to our default path
                    settings.LogFile = CefLog;

                    // Enable Cookie Persistance
                    settings.PersistSessionCookies = true;

                    // Disable GPU acceleration
                    settings.DisableGpuAcceleration();

                    // Disable Chrome updates
                    settings.CefCommandLineArgs.Add("--disable-component-update");

                    //Initialize CefSharp with our settings
                    Cef.Initialize(settings);

                    //Start a thread to clean events from the CefSharp log so the log file won't get too big
                    Thread CefLogThread = new Thread(() =>
                    {
                        // This runs on a foreground thread, so if it never returns it can keep the
                        // process alive after the form closes; the 30 second watchdog covers that
                        // case.
                        LogChecker.StartCefLogCheck(CefLog);
                    });

                    CefLogThread.Start();
                }
                catch (Exception ex)
                {
                    Log.Error("Exception trying to create browser object " + ex);
                }
                Log.Debug("Activating WebPortal browser");

                // The form is created even if browser setup failed above; that failure is only
                // logged.
                _frmECSite = new frmECSite(args);

                if (bStartMinimized)
                {
                    Log.Debug("Webportal started Minimized");
                    _frmECSite.frmECSite_Minimize();
                }
                else
                {
                    Log.Debug("Webportal started Maximized");
                    _frmECSite.frmECSite_Maximize();
                }

                Application.Run(_frmECSite);
            }
            else
            {
                Log.Debug("MiveZo Webportal is already open - activating existing browser window");
                NamedPipeClientSendOptions(args);
            }
        }

        /// <summary>
        /// Clears the cache folders. Should run every startup.
        /// </summary>
        /// <param name="cachePath"></param>
        private static void ClearCache(string cachePath)
        {
            // Each entry begins with a backslash because it is appended to cachePath by plain
            // concatenation rather than Path.Combine.
            string[] cacheFolders = { @"\blob_storage", @"\Cache", @"\Code Cache", @"\GPUCache" };
            foreach (string cFolder in cacheFolders)
            {
                string pathToRemove = cachePath + cFolder;

                try
                {
                    if (Directory.Exists(pathToRemove))
                    {
                        // Each folder is deleted on its own, so one that is locked does not stop
                        // the others from being cleared.
                        Directory.Delete(pathToRemove, true); ;
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn(ex, "Exception trying to clean cache folder " + pathToRemove);
                }
            }
        }

        private static bool IsApplicationFirstInstance()
        {
            if (_mutexApplication == null)
            {
               // Requesting initial ownership means only the process that creates the named mutex
               // sees _firstApplicationInstance as true. The mutex is kept in a static field for
               // the process lifetime, so it is not collected while the app runs.
               _mutexApplication = new Mutex(true, WEBPORTAL_MUTEX, out _firstApplicationInstance);
               // Mono's named mutex is per process: elsewhere a lock on a file of that name stands in for it.
               if (Environment.OSVersion.Platform != PlatformID.Win32NT)
               {
                   _instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), WEBPORTAL_MUTEX), FileMode.OpenOrCreate);
                   try { _instanceLock.Lock(0, 1); } catch (IOException) { _firstApplicationInstance = false; }
               }
            }

            return _firstApplicationInstance;
        }

        /// <summary>
        /// Sends the current argument list to the pipe server if we couldn't open due to the tray existing.
        /// </summary>
        /// <param name="args"></param>
        private static void NamedPipeClientSendOptions(string[] args)
        {
            try
            {
                // A second launch only writes, matching the server's PipeDirection.In.
                using (var namedPipeClientStream = new NamedPipeClientStream(".", WEBPORTAL_PIPENAME, PipeDirection.Out))
                {
                    // Waits up to 3000 ms for the first instance's server; if none is listening,
                    // the exception is swallowed and the arguments are dropped.
                    namedPipeClientStream.Connect(3000);
                    // The payload is an XML-serialized string[]; the server must deserialize with
                    // the same type.
                    var serializer = new XmlSerializer(typeof(String[]));
                    serializer.Serialize(namedPipeClientStream, args);
                }
            }
            catch (Exception)
            {
                //Eat it :/
            }
        }

        /// <summary>
        /// Handles connections from the pipe from other starting applications.
        /// </summary>
        /// <param name="iAsyncResult"></param>
        private static void NamedPipeServerConnectionCallback(IAsyncResult iAsyncResult)
        {
            try
            {
                // EndWaitForConnection throws ObjectDisposedException once ApplicationExitHandler
                // has disposed the stream; that case ends the accept loop.
                _namedPipeServerStream.EndWaitForConnection(iAsyncResult);

                //Lock our actions 
                lock (_namedPipeServerThreadLock)
                {
                    var serializer = new XmlSerializer(typeof(String[]));
                    string[] formattedArgs = (String[])serializer.Deserialize(_namedPipeServerStream);

                    Log.Debug("MiveZo Webportal received activation request: " + formattedArgs);
                    // This runs on the pipe's thread pool callback, not the UI thread; ActivateURL
                    // receives the same string array a second launch passed on its command line.
                    _frmECSite.ActivateURL(formattedArgs);
                }
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception)
            {
                //Eat it
            }
            finally
            {
                _namedPipeServerStream.Dispose();
            }
            // Re-arming happens only after the finally block, so the single-instance pipe name is
            // free again before the new server claims it. An ObjectDisposedException returns
            // early, so a pipe disposed at exit is not recreated.
            NamedPipeServerCreateServer();
        }


        /// <summary>
        /// Create the Named Pipe Server that can receive messages from subsequent activation attempts of MiveZo Webportal
        /// </summary>
        private static void NamedPipeServerCreateServer()
        {
            try
            {
                // NETWORK SERVICE gets an explicit deny; the current user and the token owner get
                // explicit allows. Pipe ACLs exist only on Windows.
                PipeSecurity pipeSecurity = null;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    var securityIdentifier = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
                    var currentUserSID = WindowsIdentity.GetCurrent().User;

                    pipeSecurity = new PipeSecurity();
                    var accessRule = new PipeAccessRule(securityIdentifier, PipeAccessRights.ReadWrite, AccessControlType.Deny);
                    pipeSecurity.AddAccessRule(accessRule);

                    if (currentUserSID != null)
                    {
                        accessRule = new PipeAccessRule(currentUserSID, PipeAccessRights.ReadWrite, AccessControlType.Allow);
                        pipeSecurity.AddAccessRule(accessRule);
                    }

                    var usersSID = WindowsIdentity.GetCurrent().Owner;
                    if (usersSID != null)
                    {
                        accessRule = new PipeAccessRule(usersSID, PipeAccessRights.FullControl, AccessControlType.Allow);
                        pipeSecurity.AddAccessRule(accessRule);
                    }
                }

                // maxNumberOfServerInstances is 1, so only one connection is served at a time; the
                // callback disposes this stream and creates a fresh one to accept the next launch.
                _namedPipeServerStream = new NamedPipeServerStream(WEBPORTAL_PIPENAME, PipeDirection.In, 1, PipeTransmissionMode.Byte,
                     PipeOptions.Asynchronous, 0, 0, pipeSecurity);
                _namedPipeServerStream.BeginWaitForConnection(NamedPipeServerConnectionCallback, _namedPipeServerStream);
            }
            catch (Exception ex)
            {
                Log.Error("Unable to create namedpipe server used to receive activation requests from other programs. " + ex);
            }
        }
    }
}
