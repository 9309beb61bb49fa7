/*
 * Runs the service side of a local update and monitoring system: it listens on one named pipe for
 * JSON requests, answers each with a JSON response, and keeps the Workstation program running in
 * the active user session. Requests cover reading and saving settings, checking a signed remote
 * manifest for a newer version, downloading, verifying and launching update bundles, killing
 * processes or reporting their session, restarting the LWBrain service, and relaying process start
 * and stop events. Start creates the cancellation source, runs the pipe loop on a background task
 * and starts WMI monitoring and the Workstation; Stop cancels and waits for the loop; Dispose
 * kills the user programs and releases the watchers. Settings live in a JSON file and in the
 * static currentSettings, shared by the request handlers, the daily check and every download.
 * Process events reach the Workstation as XML-serialized string arrays over a second pipe.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using System.IO;
using System.IO.Pipes;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using NLog;
using Topshelf;
using Newtonsoft.Json;

using MiveZo.Core;
using MiveZo.Core.Services;
using MiveZo.Core.Update;
using MiveZo.Core.Security;

namespace MiveZo
{
    #region ServiceServer
    public class ServiceServer : IDisposable
    {
        /// <summary>
        /// Busy guards for check, download and install, each set at the start of its operation and
        /// cleared in a finally. CheckUpdateManifestAsync refuses while any of the three is set,
        /// while DownloadUpdatePackageAsync and InstallUpdatePackageAsync test only their own flag.
        /// </summary>
        private static bool DownloadInProgress = false;
        private static bool UpdateInProgress = false;
        private static bool InstallInProgress = false;

        private static Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Folder of the running assembly, computed once; the local manifest and the Workstation
        /// executable are resolved against it.
        /// </summary>
        private static string AppPath = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;

        private static readonly object ServiceServerThreadLock = new object();
        /// <summary>
        /// Live settings: replaced whole by LoadUpdateSettings and SaveUpdateSettings, returned by
        /// GET_UPDATE_SETTINGS and handed to every download and to the timer.
        /// </summary>
        public static UpdateSettings currentSettings = new UpdateSettings();

        /// <summary>
        /// Created in Start and disposed in Stop. Every download reads its token, so checks and
        /// downloads need Start to have run and Stop not to have cleared it yet.
        /// </summary>
        private static CancellationTokenSource  ServiceCTS = null;
        private static Task                     ServiceServerTask = null;

        /// <summary>
        /// Public and mutable; it also names the settings file, so changing it moves where settings
        /// are read and written.
        /// </summary>
        public static string                    SERVICE_NAME = "ECServices";
        public static string                    SERVICE_DESCRIPTION = "MiveZo Services";
        
        //Process Monitoring
        private static readonly object          MonitorEventLock = new object();
        /// <summary>
        /// Names whose start and stop events are relayed to the Workstation; lookups, adds and
        /// removals take MonitorEventLock, and matching ignores case.
        /// </summary>
        private static List<string>             MonitorList = new List<string>();
        // WMI exists only on Windows (elsewhere even the constructor throws, and so does the finalizer).
        public static ManagementEventWatcher    AppStart = Environment.OSVersion.Platform == PlatformID.Win32NT ? new ManagementEventWatcher(@"SELECT * FROM Win32_ProcessStartTrace") : null;
        /// <summary>
        /// Both watchers are null off Windows; InitMonitoring then throws on its first
        /// subscription, and its catch turns that into FreeMonitoring and a false return.
        /// </summary>
        public static ManagementEventWatcher    AppStop = Environment.OSVersion.Platform == PlatformID.Win32NT ? new ManagementEventWatcher(@"SELECT * FROM Win32_ProcessStopTrace") : null;

        /// <summary>
        /// Resolves to CommonApplicationData\CompanyName\ProductName\ECServices.cfg, rebuilt on
        /// each access so it follows SERVICE_NAME.
        /// </summary>
        private static string   SettingsFile
        {
            get
            {
                return Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        CoreConstants.CompanyName,
                        CoreConstants.ProductName,
                        SERVICE_NAME + ".cfg");
            }
        }

        #region Configuration
        /// <summary>
        /// Any failure while loading (missing file, invalid JSON, or empty or "null" content that
        /// deserializes to null and then throws inside ApplyCurrentSettings) resets to default
        /// settings and writes them out, so in that case the return value reports whether the save
        /// succeeded.
        /// </summary>
        public static bool LoadUpdateSettings()
        {
            try
            {
                currentSettings = JsonConvert.DeserializeObject<UpdateSettings>(File.ReadAllText(SettingsFile));

                // Apply also overwrites the two installed flags from venue values, so whatever the
                // file holds for them is replaced.
                ApplyCurrentSettings(currentSettings);
            }
            catch (Exception)
            {
                currentSettings = new UpdateSettings();

                return SaveUpdateSettings(currentSettings);
            }

            return true;
        }

        /// <summary>
        /// Makes the given settings current, writes them as JSON, logs a summary and applies them.
        /// The return value reports only the write; logging and applying happen either way.
        /// </summary>
        private static bool SaveUpdateSettings(MiveZo.Core.Services.UpdateSettings settings)
        {
            bool result = false;

            try
            {
                // Assigned before any I/O, so a failed write still leaves these settings in effect
                // in memory.
                currentSettings = settings;

                if (Directory.Exists(Path.GetDirectoryName(SettingsFile)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                }

                // File.Create truncates an existing file, so the new JSON fully replaces the old
                // content.
                using (FileStream fs = File.Create(SettingsFile))
                {
                    Byte[] content = Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(currentSettings));
                    fs.Write(content, 0, content.Count());
                }                    

                result = true;

                Log.Info("Saved new settings:");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error on saving settings");
            }

            // -1 means auto-update is off, matching the test in ApplyCurrentSettings; any other
            // value is read as minutes after midnight.
            if (currentSettings.AutoUpdateTime == -1)
            {
                Log.Info("   Auto-Updates:                Disabled");
            }
            else
            {
                // Time shown in 12-hour form, e.g. AutoUpdateTime 1230 gives 08:30 PM. Each day
                // bit present in DayMask adds its letter, so a mask with MON and WED set logs
                // "[MW]".
                Log.Info(
                    "   Auto-Updates:                Enabled at " +
                    (DateTime.Today.AddMinutes(currentSettings.AutoUpdateTime)).ToString("hh:mm tt") +
                    " [" +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.SUN) == (int)MiveZo.Core.Services.WEEK_DAY.SUN ? "S" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.MON) == (int)MiveZo.Core.Services.WEEK_DAY.MON ? "M" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.TUE) == (int)MiveZo.Core.Services.WEEK_DAY.TUE ? "T" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.WED) == (int)MiveZo.Core.Services.WEEK_DAY.WED ? "W" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.THU) == (int)MiveZo.Core.Services.WEEK_DAY.THU ? "Th" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.FRI) == (int)MiveZo.Core.Services.WEEK_DAY.FRI ? "F" : "") +
                    ((currentSettings.DayMask & (int)MiveZo.Core.Services.WEEK_DAY.SAT) == (int)MiveZo.Core.Services.WEEK_DAY.SAT ? "Sa" : "") +
                    "]"
                );
            }

            // The proxy URL is shown only when UseProxyServer is set.
            Log.Info("   Proxy Server URL:            " + (currentSettings.UseProxyServer ? currentSettings.ProxyServerURL : "Disabled"));

            // WebPortal details are logged only when the venue reports it installed and it is set
            // to start up.
            if (currentSettings.WebPortalInstalled)
            {
                if (currentSettings.StartupWebPortal)
                {
                    Log.Info("   Startup WebPortal:           Yes");
                    Log.Info("   Restart WebPortal Daily:     " + (currentSettings.RestartWebPortalDaily ? "Enabled" : "Disabled"));
                    Log.Info("   WebPortal Idle Timeout:      " + (currentSettings.WebPortalIdleTimeout == 0 ? "Disabled" : currentSettings.WebPortalIdleTimeout.ToString()));
                }
                else
                    Log.Info("   Startup WebPortal:           No");
            }
            else
            {
                Log.Info("   Startup WebPortal:           Not Installed");
            }

            if (currentSettings.BrainInstalled)
            {
                Log.Info("   Brain Installed:             Yes");
            }
            else
                Log.Info("   Brain Installed:             No");


            if (currentSettings.StartupUpdateCheck)
            {
                Log.Info("   Startup Check:               Enabled");
            }
            else
                Log.Info("   Startup Check:               " + (currentSettings.StartupUpdateCheck ? "Enabled" : "Disabled"));


            // Applying here means a SET_UPDATE_SETTINGS request restarts or stops the daily timer
            // at once.
            ApplyCurrentSettings(currentSettings);

            return result;
        }

        /// <summary>
        /// The parameter hides the static field, so it acts on the object passed in. -1 stops the
        /// daily timer and any other value re-initializes it; timer errors are logged and
        /// swallowed.
        /// </summary>
        public static void ApplyCurrentSettings(MiveZo.Core.Services.UpdateSettings currentSettings)
        {
            try
            {
                if (currentSettings.AutoUpdateTime == -1)
                    UpdateTimer.StopDailyTimer();
                else
                    UpdateTimer.InitDailyTimer(currentSettings);
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Exception ocurred while applying settings. {0}", ex));
            }

            // Venue values are read after the timer step and outside its try, so an exception here
            // reaches the caller. Any nonzero value counts as installed.
            currentSettings.WebPortalInstalled = Utilities.readVenueInt32("WEBPORTAL_INSTALLED", 0) == 0 ? false : true;
            currentSettings.BrainInstalled = Utilities.readVenueInt32("LWBRAIN_INSTALLED", 0) == 0 ? false : true;
        }
        #endregion

        /// <summary>
        /// Check, download and silent install in one pass. The download calls Downloader directly
        /// rather than DownloadUpdatePackageAsync, so DownloadInProgress is not set here. Returns
        /// true when an installer was launched or the image is already the latest, and false for
        /// every other check status or a failed download or install.
        /// </summary>
        public static async Task<Boolean> DailyUpdateCheckAsync()
        {
            Boolean result = false;

            UpdateInfo Package = await CheckUpdateManifestAsync();

            if (Package.Status == UPDATE_STATUS.NO_ERROR)
            {
                Package.Status = await Downloader.DownloadFileAsync(
                    new Uri(Package.UpdateURL),
                    Package.LocalFilename,
                    currentSettings,
                    null, null,
                    ServiceCTS.Token);

                result = (Package.Status == UPDATE_STATUS.NO_ERROR);

                if (result)
                    result = await InstallUpdatePackageAsync(Package.LocalFilename, false);
            }
            else if (Package.Status == UPDATE_STATUS.LATEST_VERSION)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Decides whether a newer signed bundle exists. Result statuses: ERROR_BUSY when any busy
        /// flag is set; ERROR_FAILED for a manifest that fails verification, loading, download or
        /// the name check; NO_UPDATE for a manifest without an .exe bundle; LATEST_VERSION when
        /// versions match or the remote is older; ERROR_EXCEPTION on a throw; NO_ERROR with URL,
        /// local path and name filled in otherwise.
        /// </summary>
        private static async Task<UpdateInfo> CheckUpdateManifestAsync()
        {
            UpdateInfo Package = new UpdateInfo
            {
            };

            String ManifestFile = String.Empty;
            String RemoteFile = String.Empty; 

            Manifest LocalManifest = new Manifest { };
            Manifest UpdateManifest = new Manifest { };

            Boolean result = false;
            // Preset so the three guard returns below report busy.
            Package.Status = UPDATE_STATUS.ERROR_BUSY;

            if (UpdateInProgress)
            {
                Log.Error("Updater is busy.");
                return Package;
            }

            if (InstallInProgress)
            {
                Log.Error("Installer is already in progress.");
                return Package;
            }

            if (DownloadInProgress)
            {
                Log.Error("Download is already in progress.");
                return Package;
            }

            // Status for any path that leaves the try without setting another.
            Package.Status = UPDATE_STATUS.NO_UPDATE;

            try
            {
                // Cleared in the finally, which also runs for every early return inside this try.
                UpdateInProgress = true;

                Log.Info("*** Starting Check For Updates ***");

                // Step 1) Read in XML manifest which was installed with the OS image package
                ManifestFile = Path.ChangeExtension(Path.Combine(AppPath, InterfaceConstants.PACKAGE_NAME), "xml");

                // The signature is checked before the manifest is parsed; Task.Run keeps file and
                // crypto work off the pipe loop's thread. The awaited value is what sets result.
                result = await Task.Run(() => result = SignatureVerification.VerifyXmlFile(ManifestFile));
                if (!result)
                {
                    Log.Error("*** Error: The Local Manifest was missing or invalid ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                result = await Task.Run(() => result = LocalManifest.Load(ManifestFile));
                if (!result)
                {
                    Log.Error("*** Error: Could not load Local Manifest file ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                // Step 2) Create Web Request for UpdateURL + PackageName, read in XML, and parse it
                Uri remoteUri = Utilities.CombineUri(LocalManifest.UpdateUrl, Path.ChangeExtension(LocalManifest.PackageName, "xml"));
                Log.Debug("Fetching update manifest '" + remoteUri.AbsoluteUri + "'");
                // The remote manifest is saved beside the local one under the update package name.
                RemoteFile = Path.ChangeExtension(Path.Combine(AppPath, InterfaceConstants.PACKAGE_UPDATE), "xml");

                // Uses the service token, so Stop cancels a manifest download in progress.
                Package.Status = await Downloader.DownloadFileAsync(remoteUri, RemoteFile, currentSettings, null, null, ServiceCTS.Token);

                if (Package.Status != UPDATE_STATUS.NO_ERROR)
                {
                    Log.Debug("Error fetching manifest: " + remoteUri.AbsoluteUri);
                    UpdateManifest = null;

                    Log.Error("*** Error: Unable to retrieve update manifest ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                result = await Task.Run(() => result = SignatureVerification.VerifyXmlFile(RemoteFile));
                if (!result)
                {
                    Log.Error("*** Error: The Remote Manifest was invalid ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                result = await Task.Run(() => result = UpdateManifest.Load(RemoteFile));
                if (!result)
                {
                    File.Delete(RemoteFile);

                    Log.Error("*** Error: Failed to read update manifest ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                // Removed once it is loaded; only the parsed values are kept.
                File.Delete(RemoteFile);

                // Step 3) Verify Package Names
                if (!LocalManifest.PackageName.Equals(UpdateManifest.PackageName))
                {
                    Log.Error("*** Error: Invalid update manifest ***");
                    Package.Status = UPDATE_STATUS.ERROR_FAILED;
                    return Package;
                }

                // Reject old style update that does not have a valid manifest
                if (Path.GetExtension(UpdateManifest.UpdateBundle) != ".exe")
                {
                    Log.Debug("*** Manifest is not updated format, missing update bundle ***");
                    Log.Info("*** Current image is the latest. ***");
                    Package.Status = UPDATE_STATUS.NO_UPDATE;
                    return Package;
                }
                
                // RemoteFile now holds the bundle name, which is relative to the update URL.
                RemoteFile = UpdateManifest.UpdateBundle;

                // Step 4) Compare Versions
                Log.Debug("Current version is  " + CoreConstants.ProgramVersion);
                Log.Debug("Remote version is " + UpdateManifest.PackageVersion);

                // Equal program and package versions mean nothing to install, whatever the Version
                // fields say.
                if (CoreConstants.ProgramVersion == UpdateManifest.PackageVersion)
                {
                    Log.Debug(String.Format("Application version ({0}) matches remote version.", LocalManifest.Version));
                    Log.Info("*** Current image is the latest. ***");
                    Package.Status = UPDATE_STATUS.LATEST_VERSION;
                    return Package;
                }

                // Compare version numbers, don't do a downgrade
                if (UpdateManifest.Version < LocalManifest.Version)
                {
                    Log.Debug(String.Format("Remote manifest version ({0}) is not older than current version ({1}", UpdateManifest.PackageVersion, LocalManifest.Version));
                    Log.Info("*** Current image is the latest. ***");
                    Package.Status = UPDATE_STATUS.LATEST_VERSION;
                    return Package;
                }

                // The bundle URL is UpdateUrl joined with the bundle name, and the local copy goes
                // in the temp folder; e.g. bundle "Setup.exe" is saved as %TEMP%\Setup.exe, inside
                // the folder the pipe handler's path check allows.
                Package.UpdateURL = Utilities.CombineUri(LocalManifest.UpdateUrl, RemoteFile).AbsoluteUri;
                Package.LocalFilename = Path.Combine(Path.GetTempPath(), RemoteFile);
                Package.Name = UpdateManifest.PackageName + " - Version " + UpdateManifest.PackageVersion;
                Package.Status = UPDATE_STATUS.NO_ERROR;
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Exception occured while checking for updates. {0}", ex));
                Package.Status = UPDATE_STATUS.ERROR_EXCEPTION;
            }
            finally
            {
                UpdateInProgress = false;
            }

            return Package;
        }

        /// <summary>
        /// Downloads one file for a client request and passes the downloader's status straight
        /// through. On an exception the partial file is deleted and ERROR_FAILED is returned. Only
        /// DownloadInProgress is checked, so this can overlap a manifest check.
        /// </summary>
        private static async Task<UPDATE_STATUS> DownloadUpdatePackageAsync(String UpdateURL, String message, String LocalFilename)
        {
            if (DownloadInProgress)
            {
                Log.Error("Download is already in progress.");
                return UPDATE_STATUS.ERROR_BUSY;
            }

            try
            {
                DownloadInProgress = true;

                Log.Info("*** Downloading Update Bundle ***");
                Log.Debug("Fetching update file: '" + LocalFilename + "' from URL: '" + UpdateURL + "'");

                UPDATE_STATUS Status = await Downloader.DownloadFileAsync(new Uri(UpdateURL), LocalFilename, currentSettings, null, null, ServiceCTS.Token);

                // NO_UPDATE from the downloader is logged as already up to date; the pipe handler
                // turns only NO_ERROR into success.
                if (Status == UPDATE_STATUS.NO_UPDATE)
                    Log.Info("Image is already up-to-date");
                else if (Status == UPDATE_STATUS.NO_ERROR)
                    Log.Info("*** Received update image file. ***");
                else
                   Log.Error("Failed downloading update image");

                return Status;
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Exception ocurred while downloading image file. {0}", ex));

                File.Delete(LocalFilename);

                return UPDATE_STATUS.ERROR_FAILED;
            }
            finally
            {
                DownloadInProgress = false;
            }
        }

        /// <summary>
        /// Accepts a bundle only if its name ends in ".exe" (case-sensitive) and its Authenticode
        /// signature verifies. Every rejection and every exception deletes the file, so a refused
        /// bundle has to be downloaded again.
        /// </summary>
        private static async Task<Boolean> VerifyUpdatePackageAsync(String Package)
        {
            Boolean result = false;

            try
            {
                if (Path.GetExtension(Package) != ".exe")
                {
                    Log.Error("No matching bundle found");

                    File.Delete(Package);

                    return false;
                }

                result = await Task.Run(() => result = SignatureVerification.VerifyAuthenticodeSignature(Package));
                if (!result)
                {
                    Log.Error("Signature of update bundle is invalid");
    
                    File.Delete(Package);

                    return false;
                }

                Log.Info("*** Received Valid package: " + Package + " ***");
                
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Exception ocurred while verifying package: {0} - {1}", Package, ex));

                File.Delete(Package);

                return false;
            }
        }

        /// <summary>
        /// Verifies the bundle, then launches it through cmd.exe, with the manual options and
        /// Launcher for the GUI path and the automatic options in a minimized window otherwise.
        /// True means the installer was started; the outcome of the install itself is not awaited.
        /// </summary>
        private static async Task<Boolean> InstallUpdatePackageAsync(String Package, Boolean WithGUI)
        {
            if (InstallInProgress)
            {
                Log.Error("Install already in progress.");
                return false;
            }

            try
            {
                InstallInProgress = true;

                if (!await VerifyUpdatePackageAsync(Package))
                {
                    return false;
                }

                //Apply Update Manifest, verify package digital signature and then install
                if (WithGUI)
                {
                    // Argument form /C ""<path>"<options>": cmd /C removes the outer pair of
                    // quotes and leaves the quoted path followed by the options, so a path
                    // containing spaces stays one token.
                    String ProcessArguments = "/C \"\"" + Package + "\"" + InterfaceConstants.BUNDLE_MANUAL_OPTIONS + "\"";
                    Log.Debug("Updating with: cmd.exe " + ProcessArguments);

                    Log.Info("*** Installing Update Bundle " + Package + " with GUI ***");

                    Launcher.ShellExecuteInstaller(ProcessArguments);
                }
                else
                {
                    String ProcessArguments = "/C \"\"" + Package + "\"" + InterfaceConstants.BUNDLE_AUTO_OPTIONS + "\"";
                    Log.Debug("Updating with: cmd.exe " + ProcessArguments);

                    ProcessStartInfo ProcInfo = new ProcessStartInfo("cmd.exe", ProcessArguments);
                    ProcInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    // The background installer runs with the temp folder, where bundles are
                    // stored, as its working directory.
                    ProcInfo.WorkingDirectory = System.IO.Path.GetTempPath();

                    Log.Info("*** Installing Update Bundle " + Package + " ***");

                    Process.Start(ProcInfo);
                }

                // Brief pause before InstallInProgress is cleared, so the flag only blocks
                // launches that overlap within this second.
                await Task.Delay(1000);
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("An error occured while attempting to verify and install new update. {0}", ex));
                return false;
            }
            finally
            {
                InstallInProgress = false;
            }
            return true;
        }

        #region IPC
        /// <summary>
        /// Builds the single-instance server pipe. On Windows it uses message mode and an ACL:
        /// NetworkService denied read/write, Everyone allowed read/write, and full control for the
        /// owner of the process token. Windows orders deny entries before allow entries, so the
        /// NetworkService denial holds despite the Everyone rule.
        /// </summary>
        private static NamedPipeServerStream CreateServiceServerPipe()
        {
            // Pipe ACLs and message mode exist only on Windows
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return new NamedPipeServerStream(InterfaceConstants.SERVICE_PIPENAME, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

            //Create pipe security, deny the network service account, allow read/write access for everyone and full access for the current owner
            SecurityIdentifier networkSid        = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
            SecurityIdentifier domainSid         = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

            PipeSecurity security = new PipeSecurity();

            //Deny remote network service account fom accessing named pipe
            var pipeACE = new PipeAccessRule(networkSid, PipeAccessRights.ReadWrite, AccessControlType.Deny);
            security.AddAccessRule(pipeACE);

            pipeACE = new PipeAccessRule(domainSid, PipeAccessRights.ReadWrite, AccessControlType.Allow);
            security.AddAccessRule(pipeACE);

            //Allow local administrators full access to named pipe
            SecurityIdentifier admin = WindowsIdentity.GetCurrent().Owner;
            if (admin != null)
            {
                pipeACE = new PipeAccessRule(admin, PipeAccessRights.FullControl, AccessControlType.Allow);
                security.AddAccessRule(pipeACE); 
            }

            return new NamedPipeServerStream(
                 InterfaceConstants.SERVICE_PIPENAME, // The unique pipe name.
                 PipeDirection.InOut,
                 1, // only allow a single connection to avoid multiple instances from different users (to avoid unintensionally elevating ourselves)
                 PipeTransmissionMode.Message,
                 PipeOptions.Asynchronous,
                 0, 0,
                 security);
        }

        /// <summary>
        /// Reads five-byte chunks, appending each decoded chunk, until a chunk holds a newline or a
        /// read returns zero (client closed), then deserializes the whole text. Returns null on any
        /// read or JSON error.
        /// </summary>
        private static async Task<ServiceServerRequest> ReadServiceServerRequestAsync(NamedPipeServerStream ServerPipe)
        {
            StringBuilder messageBuilder = new StringBuilder();
            string messageChunk = string.Empty;
            byte[] messageBuffer = new byte[5];
            int read;

            try
            {
                // Read message from named pipe as an asynchronous operation, up to its closing newline
                do
                {
                    read = await ServerPipe.ReadAsync(messageBuffer, 0, messageBuffer.Length);

                    messageChunk = Encoding.UTF8.GetString(messageBuffer);
                    messageBuilder.Append(messageChunk);

                    // A fresh zeroed buffer each pass, so a short read is followed by zero bytes
                    // rather than leftovers of the previous chunk.
                    messageBuffer = new byte[messageBuffer.Length];  // re-initialize
                }
                while (read > 0 && !messageChunk.Contains("\n"));


                return JsonConvert.DeserializeObject<ServiceServerRequest>(messageBuilder.ToString());
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Error receving server service request {0}", ex));

                return null;
            }
        }

        /// <summary>
        /// Writes the response as one UTF-8 JSON line; failures are logged and reported as false.
        /// </summary>
        private static async Task<bool> WriteServiceServerResponseAsync(NamedPipeServerStream ServerPipe, ServiceServerResponse Response)
        {
            try
            {
                // A newline ends each message on the pipe (JSON text holds none of its own)
                string messageChunk = JsonConvert.SerializeObject(Response) + "\n";

                // Write entire message to named pipe as an asynchronous operation
                byte[] Buffer = Encoding.UTF8.GetBytes(messageChunk);
                await ServerPipe.WriteAsync(Buffer, 0, Buffer.Length);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Error sending server service response {0}", ex));

                return false;
            }
        }

        /// <summary>
        /// Builds the response for one request: it echoes the request type and starts with Result
        /// false, so every early exit or unhandled case answers with a failure.
        /// </summary>
        private static async Task<ServiceServerResponse> ProcessServiceServerRequestAsync(ServiceServerRequest Request)
        {   
            // Build the response
            ServiceServerResponse Response = new ServiceServerResponse { };
            Response.Type = Request.Type;
            Response.Result = false;

            // A bundle file named by a client (download, verify, install) must lie in the temp folder the service keeps its own bundles in
            if (!String.IsNullOrEmpty(Request.Package) && !Path.GetFullPath(Request.Package).StartsWith(Path.GetTempPath(), StringComparison.OrdinalIgnoreCase))
            {
                Log.Error(SERVICE_NAME + " - Refused package outside the temp folder: " + Request.Package);
                return Response;
            }

            // Process Request and build response
            switch (Request.Type)
            {
                case RequestType.GET_UPDATE_SETTINGS:
                    Log.Info(String.Format("{0} - Get Update Settings - returning: StartupUpdateCheck={1} AutoUpdateTime={2} DayMask={3}, UseProxyServer={4}, ProxyServerURL={5}, StartWebPortal={6}, RestartWebPortal={7}, WebPortalIdleTimeout={8}",
                            SERVICE_NAME, currentSettings.StartupUpdateCheck, currentSettings.AutoUpdateTime, currentSettings.DayMask, currentSettings.UseProxyServer, 
                            currentSettings.ProxyServerURL, currentSettings.StartupWebPortal, currentSettings.RestartWebPortalDaily, currentSettings.WebPortalIdleTimeout));

                    Response.Settings = currentSettings;
                    Response.Result = true;
                    break;
                case RequestType.SET_UPDATE_SETTINGS:
                    // The save runs on a pool thread (file I/O and timer re-init); the log that
                    // follows shows the values now current in memory.
                    await Task.Run(() => Response.Result = SaveUpdateSettings(Request.Settings));

                    Log.Info(String.Format("{0} - Set Update Settings -updated: StartupUpdateCheck={1} AutoUpdateTime={2}  DayMask={3}, UseProxyServer={4}, ProxyServerURL={5}, StartWebPortal={6}, RestartWebPortal={7}, WebPortalIdleTimeout={8}",
                            SERVICE_NAME, currentSettings.StartupUpdateCheck, currentSettings.AutoUpdateTime, currentSettings.DayMask, currentSettings.UseProxyServer, 
                            currentSettings.ProxyServerURL, currentSettings.StartupWebPortal, currentSettings.RestartWebPortalDaily, currentSettings.WebPortalIdleTimeout));

                    Response.Result = true;
                    break;
                case RequestType.CHECK_PENDING_UPDATE:
                    Log.Info(SERVICE_NAME + " - Received check for updates request");

                    // Result stays false for this request type; the client reads the outcome from
                    // Info.Status.
                    Response.Info = await CheckUpdateManifestAsync();

                    if (Response.Info == null)
                        Response.Info = new UpdateInfo();

                    if (Response.Info.Status == UPDATE_STATUS.NO_ERROR)
                        Log.Info(SERVICE_NAME + " - Checking for available updates : Found package: " + Response.Info.Name);
                    else if (Response.Info.Status == UPDATE_STATUS.LATEST_VERSION)
                        Log.Info(SERVICE_NAME + " - Software is already running: $" + CoreConstants.AssemblyInformationalVersion);
                    else if (Response.Info.Status == UPDATE_STATUS.ERROR_BUSY)
                        Log.Info(SERVICE_NAME + " - An update request was already in progress");
                    else if (Response.Info.Status == UPDATE_STATUS.NO_UPDATE)
                        Log.Info(SERVICE_NAME + " - Unable to check for available updates at this time.");
                    else
                        Log.Info(SERVICE_NAME + " - An error occured while checking for updates.");

                    break;
                case RequestType.DOWNLOAD_SOFTWARE_IMAGE:
                    Log.Info(SERVICE_NAME + " - Received download request: " + Request.Package + " from URL: " + Request.RemoteURL);

                    // Only NO_ERROR yields true; NO_UPDATE and any status not listed below reach
                    // the final branch and give false.
                    UPDATE_STATUS DownloadStatus = await DownloadUpdatePackageAsync(Request.RemoteURL, "Downloading Software Update...", Request.Package);

                    if (DownloadStatus == UPDATE_STATUS.NO_ERROR)
                    {
                        Log.Info(SERVICE_NAME + " - Download successful");
                        Response.Result = true;
                    }
                    else if (DownloadStatus == UPDATE_STATUS.ERROR_FAILED)
                    {
                        Log.Error(SERVICE_NAME + " - Download failed");
                        Response.Result = false;
                    }
                    else if (DownloadStatus == UPDATE_STATUS.ERROR_BUSY)
                    {
                        Log.Info(SERVICE_NAME + " - A download was already in progress");
                        Response.Result = false;
                    }
                    else if (DownloadStatus == UPDATE_STATUS.ERROR_TIMEOUT)
                    {
                        Log.Error(SERVICE_NAME + " - Download timed out");
                        Response.Result = false;
                    }
                    else if (DownloadStatus == UPDATE_STATUS.ERROR_EXCEPTION)
                    {
                        Log.Error(SERVICE_NAME + " - Exception while downloading");
                        Response.Result = false;
                    }
                    else if (DownloadStatus == UPDATE_STATUS.ERROR_CANCELLED)
                    {
                        Log.Error(SERVICE_NAME + " - Download canceled by user");
                        Response.Result = false;
                    }
                    else
                    {
                        Log.Error(SERVICE_NAME + " - Unknown error while downloading");
                        Response.Result = false;
                    }

                    break;
                case RequestType.VERIFY_SOFTWARE_IMAGE:
                    Log.Info(SERVICE_NAME + " - Received verify software image: " + Request.Package);
                     
                    // A rejected bundle has already been deleted when this returns false.
                    Response.Result = await VerifyUpdatePackageAsync(Request.Package);
                    break;

                case RequestType.UPDATE_SOFTWARE_IMAGE:
                    Log.Info(SERVICE_NAME + " - Received verify and install software in background: " + Request.Package);

                    Response.Result = await InstallUpdatePackageAsync(Request.Package, false);
                    break;

                case RequestType.UPDATE_SOFTWARE_IMAGE_GUI:
                    Log.Info(SERVICE_NAME + " - Received verify and install software with GUI: " + Request.Package);

                    Response.Result = await InstallUpdatePackageAsync(Request.Package, true);
                    break;

                // Registrations are global, not per client: a stop request from any client removes
                // the name for all.
                case RequestType.MONITOR_PROCESS_START:
                    Log.Info(SERVICE_NAME + " - Enable process monitoring for: " + Request.ProcessName);

                    Response.Result = EnableProcessMonitorNotify(Request.ProcessName);
                    break;

                case RequestType.MONITOR_PROCESS_STOP:
                    Log.Info(SERVICE_NAME + " - Disable process monitoring for: " + Request.ProcessName);

                    Response.Result = DisableProcessMonitorNotify(Request.ProcessName);
                    break;

                case RequestType.KILL_PROCESS:
                    Log.Info(SERVICE_NAME + " - Kill Process: " + Request.ProcessName);

                    await Task.Run(() => Response.Result = Utilities.KillProcess(Request.ProcessName));
                    break;

                case RequestType.GET_PROCESS_SESSION:
                    Log.Info(SERVICE_NAME + " - Get process session for: " + Request.ProcessName);

                    // SessionId is whatever Utilities reports; Result is true even when no session
                    // is found.
                    await Task.Run(() => Response.SessionId = Utilities.GetProcessSession(Request.ProcessName));
                    Log.Info(String.Format("{0} session id: {1}", Request.ProcessName, Response.SessionId));

                    Response.Result = true;
                    break;

                case RequestType.RESTART_LWBRAIN:
                    Log.Info(SERVICE_NAME + " - Restart LWBrain");

                    Response.Result = await RestartLWBrain();
                    break;

                case RequestType.FORCE_UPDATE_CHECK:
                    Log.Info(SERVICE_NAME + " - Received remote request to Check for Updates Now");

                    Response.Result = await UpdateTimer.ForceUpdateCheckAsync(currentSettings);
                    break;

                default:
                    Log.Error(String.Format("{0} - Received invalid request {1}", SERVICE_NAME, Request.Type));
                    Response.Result = false;
                    break;
            }

            return Response;
        }

        /// <summary>
        /// Loads settings once, then handles one connection per iteration: a fresh pipe, one
        /// request read, one response written, then disposal. Exceptions end only the current
        /// iteration; cancellation is checked before each new pipe.
        /// </summary>
        private static async Task ServiceServerTaskLoopAsync(CancellationToken cancellationToken)
        {
            Log.Info(SERVICE_NAME + " - Entering Service Loop");

            // Tracks configuration settings
            LoadUpdateSettings();


            while (cancellationToken.IsCancellationRequested == false)
            {
                // Create the named pipe
                try
                {
                    using (NamedPipeServerStream ServerPipe = CreateServiceServerPipe())
                    // Closing the pipe ends a pending wait: Mono's WaitForConnectionAsync does not watch the token
                    using (cancellationToken.Register(ServerPipe.Dispose))
                    {
                        Log.Debug(SERVICE_NAME + " - Waiting for new named pipe connection");

                        // Wait for a client to connect
                        await ServerPipe.WaitForConnectionAsync(cancellationToken);

                        ServiceServerRequest Request = await ReadServiceServerRequestAsync(ServerPipe);
                        ServiceServerResponse Response = await ProcessServiceServerRequestAsync(Request);
                        await WriteServiceServerResponseAsync(ServerPipe, Response);
                    }   
                }
                catch (ObjectDisposedException)
                {
                }
                catch (OperationCanceledException)
                {
                    Log.Info(SERVICE_NAME + " - Service request cancelled by user request");
                }
                catch (Exception ex)
                {
                    Log.Error(String.Format("{0} - Unknown exception in service loop. {1}", SERVICE_NAME, ex));
                }
            }

            Log.Info(SERVICE_NAME + " - Exited Service Loop");
        }

        // Client to Server named pipe requests
        public void Start()
        {
            ServiceCTS = new CancellationTokenSource();

            // Code Integrity Self-Check
            Utilities.VerifyCodeIntegrity();

            // Service Server Listener
            ServiceServerTask = Task.Run(() => ServiceServerTaskLoopAsync(ServiceCTS.Token), ServiceCTS.Token);

            // Start Monitoring Workstation
            StartMonitoring();

            Log.Info("MiveZo Services done with Start request");
        }
        /// <summary>
        /// Cancels the loop and blocks until it has exited, then releases the token source.
        /// Monitoring and the Workstation keep running; Dispose ends those. A second call does
        /// nothing once ServiceServerTask is null.
        /// </summary>
        public void Stop()
        {
            Log.Debug(SERVICE_NAME + " - Received Stop Request");

            if (ServiceServerTask != null)
            {
                if (ServiceCTS != null)
                {
                    ServiceCTS.Cancel();
                    ServiceServerTask.Wait();

                    ServiceServerTask = null;

                    ServiceCTS.Dispose();
                    ServiceCTS = null;
                }

                Log.Info(SERVICE_NAME + " - Service Stopped");
            }
        }

        #endregion

        #region Process Monitoring
        /// <summary>
        /// Starts WMI monitoring and then the Workstation. InitMonitoring already logs and returns
        /// false rather than throwing, and RunWorkstation's result is not checked.
        /// </summary>
        public void StartMonitoring()
        {
            Log.Debug(SERVICE_NAME + " - Init");

            try
            {
                InitMonitoring();
                RunWorkstation();
            }
            catch
            {
            }
        }

        #endregion

        #region IDisposable Implementaton

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IDisposable Implementation

        private bool disposed = false;
        /// <summary>
        /// The disposed flag makes repeated calls no-ops. User programs are killed before the
        /// watchers are released, and exceptions are swallowed so disposal never throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

            try
            {
                KillWorkstation();
                FreeMonitoring();
            }
            catch
            {
            }

            Log.Debug(SERVICE_NAME + " - Disposed");
        }
        #endregion
        /// <summary>
        /// Only logon and unlock relaunch the Workstation into the active session; every other
        /// reason is just logged. Always returns true.
        /// </summary>
        public bool SessionChanged(SessionChangedArguments e)
        {
            Log.Info(String.Format("{0} - Session Changed (New Session ID = {1}) {2}", SERVICE_NAME, e.SessionId, e.ReasonCode));

            switch (e.ReasonCode)
            {
                case SessionChangeReasonCode.SessionLogon:
                case SessionChangeReasonCode.SessionUnlock:
                    RunWorkstation();
                    break;

                case SessionChangeReasonCode.ConsoleConnect:
                    break;

                case SessionChangeReasonCode.ConsoleDisconnect:
                    break;

                case SessionChangeReasonCode.RemoteConnect:
                    break;

                case SessionChangeReasonCode.RemoteDisconnect:
                    break;

                case SessionChangeReasonCode.SessionRemoteControl:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Keeps the Workstation in the active console session. No active session gives false. If
        /// the Workstation already runs in that session, returns true. If it runs elsewhere,
        /// KillWorkstation first ends it together with ButtonLauncher and WebPortal, then
        /// AppPath\&lt;Workstation&gt;.exe is started as the user; a start failure gives false.
        /// </summary>
        public bool RunWorkstation()
        {
            uint activeSessionId = ProcessExtensions.GetActiveUserSession();

            Log.Debug(String.Format("{0} - Current Active User Session ID = {1}", SERVICE_NAME, activeSessionId));

            if (activeSessionId != Utilities.INVALID_SESSION_ID)
            {
                uint workstationSessionId = Utilities.GetProcessSession(CoreConstants.Workstation);

                if (workstationSessionId != activeSessionId)
                {
                    if (workstationSessionId == Utilities.INVALID_SESSION_ID)
                    {
                        Log.Debug(SERVICE_NAME + " - Workstation not running");
                    }
                    else
                    {
                        Log.Debug(String.Format("{0} - Workstation running on Session ID = {1}", SERVICE_NAME, workstationSessionId));
                    }

                    String ProcessToRun = Path.Combine(AppPath, CoreConstants.Workstation) + ".exe";

                    if (workstationSessionId != Utilities.INVALID_SESSION_ID)
                    {
                        Log.Debug(String.Format("{0} - Killing Workstation on Session ID = {1}", SERVICE_NAME, workstationSessionId));
                        KillWorkstation();
                    }

                    Log.Info(String.Format("{0} - Starting Workstation on active User Session ID = {1}", SERVICE_NAME, activeSessionId));

                    try
                    {
                        // Start Workstation in active user session as the user
                        ProcessExtensions.StartProcessAsCurrentUser(ProcessToRun, null, null, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Info(String.Format("{0} - RunWorkstation Exception: {1}", SERVICE_NAME, ex));
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Kills the three programs by name in order; an exception from any of them skips the rest
        /// and returns false.
        /// </summary>
        public bool KillWorkstation()
        {
            Log.Info(SERVICE_NAME + " - Shutting Down Workstation and Button Launcher");

            try
            {
                Utilities.KillProcess(CoreConstants.Workstation);
                Utilities.KillProcess(CoreConstants.ButtonLauncher);
                Utilities.KillProcess(CoreConstants.WebPortal);
            }
            catch (Exception ex)
            {
                Log.Info(String.Format("{0} - Shutdown Workstation and Button Launcher Exception: {1}", SERVICE_NAME, ex));
                return false;
            }

            return true;
        }

        #region LWBrain
        /// <summary>
        /// Stops LWBrain if it accepts a stop, polls once a second until it reports Stopped, then
        /// issues Start without waiting for it to run. A missing service or a refused command
        /// throws and yields false.
        /// </summary>
        private static async Task<Boolean> RestartLWBrain()
        {
            try
            {
                var _controller = new ServiceController("LWBrain");
                
                if (_controller.CanStop)
                {
                    _controller.Stop();
                }

                // The loop ends only when the service reports Stopped; Refresh is needed because
                // Status is cached until refreshed.
                while (_controller.Status != ServiceControllerStatus.Stopped)
                {
                    await TaskEx.Delay(TimeSpan.FromSeconds(1));
                    _controller.Refresh();
                }

                _controller.Start();

                return true;
            }
            catch(Exception ex)
            {
                Log.Error(String.Format("Could not restart LWBrain windows service.  This may need to be done manually. - {0}", ex));
            }

            return false;
        }

        #endregion

        #region Workstation Communication

        /// <summary>
        /// Sends one string array, XML-serialized, to the pipe named below. Connect blocks the
        /// calling thread for up to 10 seconds; every error is swallowed, so a notification with no
        /// listener is simply lost.
        /// </summary>
        private static void WorkstationNotify(string[] args)
        {
            try
            {
                using (NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", NOTIFY_PIPENAME, PipeDirection.Out))
                {
                    pipeClient.Connect(10 * 1000);

                    //Send queued arguments to workstation
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(String[]));
                    serializer.Serialize(pipeClient, args);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pipe name shared with the receiving side, which must use the same value.
        /// </summary>
        private const string NOTIFY_PIPENAME = "{F01ED7C9-598E-4506-90B6-342FB3BAE5F8}";
        #endregion

        #region Process Monitoring

        /// <summary>
        /// Matches the whole name, ignoring case, against the registered names.
        /// </summary>
        private static bool IsProcessMonitored(string ProcessName)
        {
            lock (MonitorEventLock)
            {
                if (MonitorList.FirstOrDefault(a => a.ToLower().Equals(ProcessName.ToLower(), StringComparison.OrdinalIgnoreCase)) != null)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Subscribes the handlers and starts both WMI traces. Once FreeMonitoring has nulled the
        /// watcher fields, a later call fails and returns false, so monitoring cannot restart in
        /// this process.
        /// </summary>
        public static Boolean InitMonitoring()
        {
            try
            {
                Log.Debug("Starting Process Monitoring");

                //Watch for process start
                AppStart.EventArrived += new EventArrivedEventHandler(ProcessStartEvent_Arrived);
                AppStart.Start();

                //Watch for process end
                AppStop.EventArrived += new EventArrivedEventHandler(ProcessStopEvent_Arrived);
                AppStop.Start();
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("Exception initializing process monitoring {0}", ex));
                FreeMonitoring();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null checks let it run more than once and off Windows. It also empties the registered
        /// names.
        /// </summary>
        public static void FreeMonitoring()
        {
            Log.Debug("Stopping Process Monitoring");

            if (AppStart != null)
            {
                AppStart.Stop();
                AppStart.Dispose();
                AppStart = null;
            }

            if (AppStop != null)
            {
                AppStop.Stop();
                AppStop.Dispose();
                AppStop = null;
            }

            MonitorList.Clear();

            Log.Debug("Released Notify Process List");
        }

        /// <summary>
        /// Registers the name once (case-insensitive), then sends an arrival for every instance
        /// already running, so a client that registers late still learns of them. The scan strips
        /// the extension, e.g. "notepad.exe" looks up "notepad", while later WMI events are
        /// compared with the full registered name.
        /// </summary>
        private static Boolean EnableProcessMonitorNotify(String ProcessName)
        {
            if (!IsProcessMonitored(ProcessName))
            {
                Log.Debug("EnableProcessMonitorNotify - Enabling monitoring for process: " + ProcessName);

                lock (MonitorEventLock)
                {
                    MonitorList.Add(ProcessName);
                }
            }

            //Check for existing process, to send arrival notifcation 
            foreach (var process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ProcessName)))
            {
                SendStartNotification(ProcessName, process.Id);
            }

            return true;
        }

        /// <summary>
        /// Removes the first case-insensitive match; false when the name was not registered.
        /// </summary>
        private static Boolean DisableProcessMonitorNotify(String ProcessName)
        {
            lock (MonitorEventLock)
            {
                string matchingName = MonitorList.FirstOrDefault(a => a.ToLower().Equals(ProcessName.ToLower(), StringComparison.OrdinalIgnoreCase));

                if (matchingName != null)
                {
                    Log.Debug("DisableProcessMonitorNotify - Removing monitoring for process: " + ProcessName );

                    //Remove matching monitor entry
                    MonitorList.Remove(matchingName);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs on the WMI event thread and relays the start only for registered names.
        /// </summary>
        private static void ProcessStartEvent_Arrived(object sender, EventArrivedEventArgs e)
        {
            string name = e.NewEvent.Properties["ProcessName"].Value.ToString();
            int pid = Convert.ToInt32(e.NewEvent.Properties["ProcessID"].Value);

            if (IsProcessMonitored(name))
            {
                SendStartNotification(name, pid);
            }
            
        }

        private static void ProcessStopEvent_Arrived(object sender, EventArrivedEventArgs e)
        {
            string name = e.NewEvent.Properties["ProcessName"].Value.ToString();
            int pid = Convert.ToInt32(e.NewEvent.Properties["ProcessID"].Value);

            if (IsProcessMonitored(name))
            {
                SendStopNotification(name, pid);
            }
        }

        /// <summary>
        /// Message is ["arrival", name, pid in decimal]; the log shows the pid in hex, e.g. 4660 as
        /// 0x1234.
        /// </summary>
        private static void SendStartNotification(string name, int pid)
        {
            List<string> notifyList = new List<string>();

            //Notify workstation that process has started, and has arrived
            notifyList.Add("arrival");
            notifyList.Add(name);   
            notifyList.Add(pid.ToString());

            Log.Debug("Sending process start notification for: " + name + " [pid = 0x" + pid.ToString("X") + "]");
            WorkstationNotify(notifyList.ToArray());   
        }

        /// <summary>
        /// Same layout as the start message, tagged "exit".
        /// </summary>
        private static void SendStopNotification(string name, int pid)
        {
            List<string> notifyList = new List<string>();

            //Notify workstation that process has ended, and should depart
            notifyList.Add("exit");
            notifyList.Add(name);   
            notifyList.Add(pid.ToString());

            Log.Debug("Sending process stop notification for: " + name + " [pid = 0x" + pid.ToString("X") + "]");
            WorkstationNotify(notifyList.ToArray());
        }
        #endregion
    }
    #endregion
}
