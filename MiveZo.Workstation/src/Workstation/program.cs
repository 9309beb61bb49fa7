/*
 * Runs a single-instance tray application for the workstation. Main uses a named mutex, or a
 * locked temp file off Windows, to decide whether it is the first instance. A later instance only
 * sends its command-line arguments over a named pipe to the first one and exits. The first
 * instance listens on that pipe and starts the web portal on request. It polls the service until
 * update settings arrive, builds the tray menu from them, and runs a hidden form as the message
 * loop. Update checks, downloads and installs all share the static info, settings, menu items and
 * one cancellation token, which the exit handler cancels.
 */
using MiveZo.Core;
using MiveZo.Core.Services;
using MiveZo.Core.Win32;
using MiveZo.Workstation.Forms;
using MiveZo.Workstation.Resources;
using NLog;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.IO.Pipes;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security;
using System.Threading.Tasks;
using System.Threading;

using static MiveZo.Core.SystemTray;
using static MiveZo.Core.Logging;

namespace MiveZo.Workstation
{
    public class Program
    {
        // InProcess Variables
        private static Logger Log;
        /// <summary>
        /// Name shared by the mutex on Windows and by the lock file in the temp folder elsewhere,
        /// so every instance finds the same object.
        /// </summary>
        private const string WORKSTATION_MUTEX = "{877CEBD0-EB22-4A0A-972C-5ADC8E57C293}";
        /// <summary>
        /// Pipe name that the client in a later instance and the server in the first instance must
        /// both use.
        /// </summary>
        private const string WORKSTATION_PIPENAME = "{69E9D65A-3A78-42C2-9B18-ADEC7D5B128C}";
        /// <summary>
        /// Set by IsApplicationFirstInstance from the mutex's createdNew flag, and forced to false
        /// off Windows when the file lock fails.
        /// </summary>
        private static bool _firstApplicationInstance = false;
        /// <summary>
        /// Held in a static field so the mutex stays reachable, and so owned, for the life of the
        /// process.
        /// </summary>
        private static Mutex _mutexApplication;
        /// <summary>
        /// Kept open for the life of the process, because the byte lock only holds while this
        /// stream is open.
        /// </summary>
        private static FileStream _instanceLock;
        /// <summary>
        /// Replaced after every served connection, because NamedPipeServerStream serves one client
        /// and is then disposed.
        /// </summary>
        private static NamedPipeServerStream _namedPipeServerStream = null;
        /// <summary>
        /// Needs settings to be non-null, which Main ensures before calling it. Items are inserted
        /// at index 0 in turn, so with both features installed the final order is Portal, Restart
        /// LWBrain, separator, then the fixed items. The double-click handler is attached even when
        /// the portal is not installed.
        /// </summary>
        private static void BuildSystemTrayIcon()
        {
            Log.Debug("Creating system tray icon.");
            SystemTrayIcon = new System.Windows.Forms.NotifyIcon();
            SystemTrayIcon.Text = CoreConstants.Workstation;
            SystemTrayIcon.Visible = true;

            //
            // Build the main system tray icon context menu
            //
            SystemContextMenu = new ContextMenu(new System.Windows.Forms.MenuItem[] {
                mnuCheckForUpdates = new System.Windows.Forms.MenuItem("&Check for Software Updates", CheckForUpdatesClickHandler),
                mnuUpdateSettings = new System.Windows.Forms.MenuItem("&Program Settings", UpdateSettingsClickHandler),
                new System.Windows.Forms.MenuItem("-"),
                mnuLogs = new System.Windows.Forms.MenuItem("&Go to Logs", OpenLogsClickHandler),
                mnuAbout = new System.Windows.Forms.MenuItem("&About MiveZo...", AboutClickHandler),
                new System.Windows.Forms.MenuItem("-"),
                mnuExit = new System.Windows.Forms.MenuItem("E&xit MiveZo", ExitClickHandler)
            });
            SystemTrayIcon.ContextMenu = SystemContextMenu;

            if (settings.BrainInstalled || settings.WebPortalInstalled)
            {
                SystemTrayIcon.ContextMenu.MenuItems.Add(0, new System.Windows.Forms.MenuItem("-"));
            }
            if (settings.BrainInstalled)
            {
                mnuRestartLWBrain = new System.Windows.Forms.MenuItem("&Restart LWBrain", RestartLWBrainClickHandler);
                SystemTrayIcon.ContextMenu.MenuItems.Add(0, mnuRestartLWBrain);
            }
            if (settings.WebPortalInstalled)
            {
                mnuWebPortal = new System.Windows.Forms.MenuItem("&Launch MiveZo Portal", MenuClickHandler);
                SystemTrayIcon.ContextMenu.MenuItems.Add(0, mnuWebPortal);
            }
            SystemTrayIcon.Icon = Icons.mivezo;
            SystemTrayIcon.DoubleClick += new EventHandler(MenuClickHandler);

            SystemTray.RefreshSystemTray();
        }

        /// <summary>
        /// async void, so no caller can observe a failure. PassiveUpdateCheckAsync catches every
        /// exception itself, so none reaches the message loop.
        /// </summary>
        public async static void CheckForUpdatesClickHandler(object sender, EventArgs e)
        {
            await PassiveUpdateCheckAsync(cancellationToken);
        }

        public static void UpdateSettingsClickHandler(object sender, EventArgs e)
        {
            using (Form form = new frmUpdateSettings())
            {
                // The item stays grayed while the modal dialog is open, so the tray menu cannot
                // open a second settings form.
                mnuUpdateSettings.Enabled = false;
                form.ShowDialog();
                mnuUpdateSettings.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by the portal menu item and the tray icon's double-click. The launch is
        /// marshalled to the hidden form's UI thread.
        /// </summary>
        private static void MenuClickHandler(object sender, EventArgs e)
        {
            Log.Debug("Launching MiveZo WebPortal");
            _frmHidden.UIThread(() =>
            {
                Utilities.StartWebPortal(true);
            });
        }

        private static void RestartLWBrainClickHandler(object sender, EventArgs e)
        {
            // The item is grayed only while the synchronous restart call runs on the UI thread.
            mnuRestartLWBrain.Enabled = false;
            ServiceClient.RestartLWBrain();
            mnuRestartLWBrain.Enabled = true;
        }

        private static void OpenLogsClickHandler(object sender, EventArgs e)
        {
            // Mono opens no folder through the shell: on Linux the desktop's opener is asked for it.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start(Core.Logging.LogsFolder);
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + Core.Logging.LogsFolder + "\"");
        }

        private static void AboutClickHandler(object sender, EventArgs e)
        {
            using (Form form = new Forms.frmAbout())
            {
                mnuAbout.Enabled = false;
                form.ShowDialog();
                mnuAbout.Enabled = true;
            }
        }

        /// <summary>
        /// The hidden form is the one Main passed to Application.Run, so closing it ends the
        /// message loop.
        /// </summary>
        private static void ExitClickHandler(object sender, EventArgs args)
        {
            _frmHidden.Close();
        }

        /// <summary>
        /// Any OperationCanceledException raised while verifying integrity or starting programs is
        /// swallowed. Other exceptions reach the caller.
        /// </summary>
        public static void StartX()
        {

            try
            {
                // Runs before anything is started, so a failed check prevents the launcher and the
                // portal from starting.
                Utilities.VerifyCodeIntegrity();

                if (settings.WebPortalInstalled && settings.StartupWebPortal)
                {
                    StartButtonLauncher();
                    Utilities.StartWebPortal(false);
                }
            }
            catch (OperationCanceledException)
            {
                // no logging needed
            }
        }

        public static void StartButtonLauncher()
        {
            // Restarts the launcher when it runs in another session than this program, or when its
            // session equals INVALID_SESSION_ID. When both processes share a valid session,
            // nothing is done.
            uint workstationSession = Utilities.GetProcessSession(CoreConstants.Workstation);
            uint launcherSession = Utilities.GetProcessSession(CoreConstants.ButtonLauncher);
            if ((workstationSession != launcherSession) || (launcherSession == Utilities.INVALID_SESSION_ID))
            {
                Log.Debug("Starting POS Button Launcher");
                // Any existing launcher is ended first, so only the freshly started one remains.
                Launcher.ShellExit(CoreConstants.ButtonLauncher);
                Launcher.ShellExecute(CoreConstants.ButtonLauncher, 5);
            }
        }

        public static void StopButtonLauncher()
        {
            Log.Debug("Stopping POS Button Launcher");
            Launcher.ShellExit(CoreConstants.ButtonLauncher);
        }

        // Display a popup message to the user
        public static void NotifyMsgBox(string caption, string message, MessageBoxIcon icon = MessageBoxIcon.Stop)
        {
            new msgBoxExt();
            msgBoxExt.Show(new MsgBoxExtOptions(
                message,
                caption,
                MsgBoxResultReferences.EMPTY,
                MessageBoxButtons.OK,
                icon,
                MSGBOX_ERROR_TIMEOUT,
                false
                ));
        }

        /// <summary>
        /// Timeout passed to the Yes/No update prompt. MSGBOX_ERROR_TIMEOUT is used for every
        /// notification.
        /// </summary>
        public static int MSGBOX_QUESTION_TIMEOUT = 60000;
        public static int MSGBOX_ERROR_TIMEOUT = 30000;

        /// <summary>
        /// Shows a Yes/No prompt whose default is No, then blocks by pumping messages until
        /// StartupUpdateResultEvent sets UpdateChoice. It returns true only when that value is 1.
        /// It reads info.Name, so a check must have stored info first.
        /// </summary>
        public static bool AskStartUpdateUI()
        {
            string title = "Update available: " + info.Name;
            string body =
                "A program update is available. You can update now\n" +
                "or check for updates later using the 'Check for updates\n" +
                "selection from the taskbar menu. You can also configure\n" +
                "a daily time to check and install software automatically,\n" +
                "in the 'Sofware Update Settings' taskbar menu item.\n\n\n" +
                "Do you want to update now?";

            // Reset to 0 before the prompt is shown, so the loop below waits for this prompt's
            // answer and not for a value left from an earlier one.
            UpdateChoice = 0;

            new msgBoxExt();
            msgBoxExt.msgBoxResultEvent += new EventHandler<MsgBoxResultEventArgs>(StartupUpdateResultEvent);

            Core.msgBoxExt.Show(new MsgBoxExtOptions(
                body,
                title,
                MsgBoxResultReferences.EMPTY,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MSGBOX_QUESTION_TIMEOUT,
                false,
                MessageBoxDefaultButton.Button2
                ));

            // Application.DoEvents keeps the UI responsive and lets the result event run on this
            // thread. The loop ends only when the event stores 1 or 2.
            while (UpdateChoice == 0)
            {
                Application.DoEvents();
            }

            if (UpdateChoice == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps Yes to 1 and any other result to 2, so the waiting loop in AskStartUpdateUI always
        /// ends once a result arrives.
        /// </summary>
        public static void StartupUpdateResultEvent(object sender, MsgBoxResultEventArgs args)
        {

            // Re-enables the check-for-updates item, which PassiveUpdateCheckAsync grayed before
            // the prompt.
            mnuCheckForUpdates.Enabled = true;

            if (args.resultButton == System.Windows.Forms.DialogResult.Yes)
            {
                UpdateChoice = 1;
            }
            else
            {
                UpdateChoice = 2;
            }
        }

        /// <summary>
        /// Stores the service's answer in the static info, which AskStartUpdateUI and
        /// DownloadAndInstallAsync read later. The finally block re-enables the menu item and
        /// clears FromStartup, so the startup flag affects only one check.
        /// </summary>
        public static async Task PassiveUpdateCheckAsync(CancellationToken cancellationToken)
        {
            try
            {
                mnuCheckForUpdates.Enabled = false;
                Log.Debug("Checking for Software Updates");

                info = await ServiceClient.CheckPendingUpdateAsync();
                // Only NO_ERROR leads to the update prompt. Every other status ends in a log
                // entry and, unless this check came from startup, a message box.
                if (info.Status != UPDATE_STATUS.NO_ERROR)
                {
                    // Checked after the await, so a check still running when the exit handler
                    // cancels the token ends here without showing a message box.
                    cancellationToken.ThrowIfCancellationRequested();

                    if (info.Status == UPDATE_STATUS.LATEST_VERSION)
                    {
                        Log.Error("Software is already the latest");
                        if (!FromStartup)
                        {
                            NotifyMsgBox("Check for updates", "The currently installed software is the latest version available.\n", MessageBoxIcon.Information);
                        }
                    }
                    else if (info.Status == UPDATE_STATUS.NO_UPDATE)
                    {
                        Log.Error("Software could not be updated right now");
                        if (!FromStartup)
                        {
                            NotifyMsgBox("Check for updates", "The updater was unable to determine if there are any updates at this time.  Try again later.\n", MessageBoxIcon.Information);
                        }
                    }
                    else if (info.Status == UPDATE_STATUS.ERROR_FAILED)
                    {
                        Log.Error("Checking for Software Updates had an error");
                        if (!FromStartup)
                        {
                            NotifyMsgBox("Check for updates", "The updater encountered an error while checking for updates.  Try again later.\n", MessageBoxIcon.Information);
                        }
                    }
                    else if (info.Status == UPDATE_STATUS.ERROR_TIMEOUT)
                    {
                        if (!FromStartup)
                        {
                            NotifyMsgBox("Check for updates", "ECServices is not running or failed to respond to request.  Make sure ECServices is running in 'Services'.\n", MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        Log.Error($"Checking for Software Updates had an unknown error type an error {info.Status}");
                        if (!FromStartup)
                        {
                            NotifyMsgBox("Check for updates", "The updater encountered an unknown error while checking for updates.  Try again later.\n", MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    // The download starts only after a Yes. No, or any other result, ends the
                    // check silently.
                    if (AskStartUpdateUI())
                    {
                        await DownloadAndInstallAsync();
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation from the token at any point in the check, the prompt or the
                // download ends up here.
                Log.Info("Update was cancelled by the user");
            }
            catch (Exception e)
            {
                Log.Error($"Exception {e}");
            }
            finally
            {
                mnuCheckForUpdates.Enabled = true;
                FromStartup = false;
            }
        }

        /// <summary>
        /// Null until Main's polling loop gets a value from the service. The tray menu and the
        /// update code read it without checking for null.
        /// </summary>
        public static UpdateSettings settings = null;
        /// <summary>
        /// Null until the first update check. The download step writes its status back into this
        /// same object.
        /// </summary>
        public static UpdateInfo info = null;

        /// <summary>
        /// Downloads the image described by info through the progress form, then hands the file to
        /// the installer. Every failure status except ERROR_CANCELLED shows a message box.
        /// Exceptions other than cancellation are reported to the user.
        /// </summary>
        public static async Task DownloadAndInstallAsync()
        {
            try
            {
                frmDownloading downloadProgress = new frmDownloading();
                Log.Debug($"Downloading software update: {info.LocalFilename}, from URL: {info.UpdateURL}");
                // The download result overwrites info.Status, so the status from the check is lost
                // from here on.
                info.Status = await downloadProgress.DownloadSoftwareImageAsync(info, "Downloading Software Update...", settings, cancellationToken);

                // After the download, NO_ERROR is the status that leads to installation. Every
                // other status is reported as a download error.
                if (info.Status != UPDATE_STATUS.NO_ERROR)
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    if (info.Status == UPDATE_STATUS.ERROR_FAILED)
                    {
                        Log.Debug("Failed during transfer of software update image");
                        NotifyMsgBox("Download Error", "Failed to download software update.  Try again later\n");
                    }
                    else if (info.Status == UPDATE_STATUS.ERROR_TIMEOUT)
                    {
                        Log.Debug("Timeout during transfer of software update image");
                        NotifyMsgBox("Timeout Error", "Failed to download software update.  Try again later\n");
                    }
                    else if (info.Status == UPDATE_STATUS.ERROR_EMPTY)
                    {
                        Log.Debug("Unable to retrieve software update image header");
                        NotifyMsgBox("Download Error", "The software update image header was empty.\n");
                    }
                    else if (info.Status == UPDATE_STATUS.ERROR_EXCEPTION)
                    {
                        Log.Debug("There was an exception in the update image download");
                        NotifyMsgBox("Download Error", "An exception was encountered while transferring update image.\n");
                    }
                    else if (info.Status != UPDATE_STATUS.ERROR_CANCELLED)
                    {
                        Log.Debug($"Unknown error ({info.Status}) during transfer of software update image");
                        NotifyMsgBox("Download Error", "An unknown error occurred while transferring update image.\n");
                    }
                }
                else
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    Log.Debug($"Installing update image: {info.LocalFilename}");
                    // A false result means the install was refused or failed. If exit was
                    // requested in the meantime, this throws so the catch below ends the method
                    // quietly.
                    if (await InstallUpdatePackageWithGUIAsync(info.LocalFilename) == false)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // no logging required
            }
            catch (Exception e)
            {
                Log.Debug($"Exeption while installing image update - {e}");
                NotifyMsgBox("Installation Error", $"An exception ocurred while updating the software - {e}\n");
            }
        }
        /// <summary>
        /// Static guard so that a second install request during the one-second window below returns
        /// false instead of running a second installer.
        /// </summary>
        private static bool InstallInProgress = false;

        /// <summary>
        /// Returns false only for an overlapping call or an exception. A failed signature check
        /// still returns true after its message box. If cancellation was requested when
        /// verification fails, the thrown OperationCanceledException lands in the general catch and
        /// also yields false.
        /// </summary>
        private static async Task<bool> InstallUpdatePackageWithGUIAsync(string Package)
        {
            // Disable procesesing of individual messages during an install
            if (InstallInProgress == true)
            {
                Log.Error("Install already in progress.");
                return false;
            }

            try
            {
                InstallInProgress = true;
                if (await ServiceClient.VerifySoftwareImageAsync(Package) == false)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    Log.Debug($"Error verifying image update ({Package})");
                    NotifyMsgBox("Installation Error", "Failed to verify the software update image signature.  Try again later\n");
                }
                else
                {
                    string options = $"/C {Package}{InterfaceConstants.BUNDLE_MANUAL_OPTIONS}";
                    Log.Debug($"Updating with: cmd.exe {options}");

                    Log.Info($"*** Installing Update Bundle {Package} with GUI ***");

                    Launcher.ShellExecuteInstaller(options);
                }

                // Keeps InstallInProgress set for one more second after the installer is launched,
                // before the finally clears it.
                await Task.Delay(1000);
            }
            catch (Exception e)
            {
                Log.Error($"An error occured while attempting to verify and install new update. {e}");
                return false;
            }
            finally
            {
                InstallInProgress = false;
            }

            return true;
        }

        /// <summary>
        /// Serializes the body of the connection callback, which runs on a thread-pool thread and
        /// not on the UI thread.
        /// </summary>
        private static readonly object _namedPipeServerThreadLock = new object();

        /// <summary>
        /// Sends this instance's arguments, serialized as an XML string array, to the first
        /// instance. If no server accepts within 3000 ms, or the write fails, the error is
        /// swallowed and the second instance simply exits.
        /// </summary>
        private static void NamedPipeClientSendOptions(string[] args)
        {
            try
            {
                using (NamedPipeClientStream namedPipeClient = new NamedPipeClientStream(".", WORKSTATION_PIPENAME, PipeDirection.Out))
                {
                    namedPipeClient.Connect(3000);
                    XmlSerializer formatter = new XmlSerializer(typeof(string[]));
                    formatter.Serialize(namedPipeClient, args);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Completes a connection, reads one XML string array and acts only when its first element
        /// is exactly "--Launch=1". It then disposes the stream and opens a new server. An empty
        /// array throws at args[0], which the general catch swallows, and the server is still
        /// recreated.
        /// </summary>
        private static void NamedPipeServerConnectionCallback(IAsyncResult iAsyncResult)
        {
            try
            {
                _namedPipeServerStream.EndWaitForConnection(iAsyncResult);
                lock (_namedPipeServerThreadLock)
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(string[]));
                    // DTDs are prohibited and no resolver is set, so the reader fetches no
                    // external entities or documents.
                    XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    string[] args;
                    using (XmlReader reader = XmlReader.Create(_namedPipeServerStream, readerSettings))
                    {
                        args = (string[])formatter.Deserialize(reader);
                    }
                    if (args[0] != null && args[0].Equals("--Launch=1"))
                    {
                        Log.Debug("Launching MiveZo WebPortal");
                        // Forms work must run on the UI thread, so the portal launch is marshalled
                        // to it through the hidden form.
                        _frmHidden.UIThread(() =>
                        {
                            Utilities.StartWebPortal(true);
                        });
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // A disposed stream means the pipe was closed, so this path returns after the
                // finally without opening a new server.
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                _namedPipeServerStream.Dispose();
            }

            // Reached after every handled or swallowed error except disposal, so the pipe keeps
            // accepting one client at a time.
            NamedPipeServerCreateServer();
        }

        /// <summary>
        /// Builds the pipe's access list and starts an asynchronous wait. The NetworkService
        /// account is denied read/write even though everyone is allowed read/write, and the current
        /// process owner gets full control. Off Windows, no security object is passed at all.
        /// </summary>
        private static void NamedPipeServerCreateServer()
        {
            SecurityIdentifier sidNetworkServiceSid = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
            SecurityIdentifier sidWorldSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

            PipeSecurity namedPipeSecurity = new PipeSecurity();
            PipeAccessRule namedPipeAccessRule = new PipeAccessRule(sidNetworkServiceSid, PipeAccessRights.ReadWrite, AccessControlType.Deny);
            namedPipeSecurity.AddAccessRule(namedPipeAccessRule);
            namedPipeAccessRule = new PipeAccessRule(sidWorldSid, PipeAccessRights.ReadWrite, AccessControlType.Allow);
            namedPipeSecurity.AddAccessRule(namedPipeAccessRule);
            SecurityIdentifier sidOwner = Environment.OSVersion.Platform == PlatformID.Win32NT ? WindowsIdentity.GetCurrent().Owner : null;
            if (sidOwner != null)
            {
                namedPipeAccessRule = new PipeAccessRule(sidOwner, PipeAccessRights.FullControl, AccessControlType.Allow);
                namedPipeSecurity.AddAccessRule(namedPipeAccessRule);
            }

            // Inbound only, with at most one instance in byte mode. Asynchronous mode is required
            // for BeginWaitForConnection.
            _namedPipeServerStream = new NamedPipeServerStream(WORKSTATION_PIPENAME, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, Environment.OSVersion.Platform == PlatformID.Win32NT ? namedPipeSecurity : null);
            _namedPipeServerStream.BeginWaitForConnection(new AsyncCallback(NamedPipeServerConnectionCallback), _namedPipeServerStream);
        }

        /// <summary>
        /// One source for the life of the process. Cancelling it in the exit handler affects every
        /// update operation through the token copied below.
        /// </summary>
        private static readonly CancellationTokenSource UpdateCTS = new CancellationTokenSource();
        /// <summary>
        /// The token is taken once when the type is initialized, and every update method checks
        /// this same token.
        /// </summary>
        private static CancellationToken cancellationToken = UpdateCTS.Token;

        /// <summary>
        /// Set by code that starts a check at startup, so status messages are logged but not shown.
        /// PassiveUpdateCheckAsync clears it in its finally block.
        /// </summary>
        public static bool FromStartup = false;

        /// <summary>
        /// Cancellation comes first, so running update steps stop at their next token check and
        /// show no box during shutdown. Cleanup failures are only logged, and Application.Exit runs
        /// in every case.
        /// </summary>
        public static void ApplicationExitHandler(object sender, EventArgs e)
        {
            Log.Debug("Received exit program request");

            try
            {
                // Cancel the update pull
                UpdateCTS.Cancel();
                UpdateCTS.Dispose();

                // Stop the POS launcher
                Log.Info("Closing ButtonLauncher");
                StopButtonLauncher();

                // Stop the WebPortal
                Log.Info("Closing WebPortal");
                Utilities.StopWebPortal();

                // Remove the notification icon form the notification area.
                if (SystemTrayIcon != null)
                {
                    // Hidden before disposal, so the icon leaves the notification area; the
                    // refresh after this clears what remains there.
                    SystemTrayIcon.Visible = false;
                    SystemTrayIcon.Dispose();
                }
                // Remove context menu on the notification icon
                if (SystemContextMenu != null)
                {
                    SystemContextMenu.Dispose();
                }
                SystemTray.RefreshSystemTray();
            }
            catch (Exception ex)
            {
                Log.Info($"Exception while closing program - {ex}");
            }
            finally
            {
                Log.Info("Closing Program");
                Application.Exit();
            }
        }


        // Windows Forms GUI code here
        public static frmHidden _frmHidden = null;

        private static NotifyIcon SystemTrayIcon = null;
        private static ContextMenu SystemContextMenu = null;

        public static MenuItem mnuWebPortal = null;
        public static MenuItem mnuUpdateSettings = null;
        public static MenuItem mnuCheckForUpdates = null;
        public static MenuItem mnuRestartLWBrain = null;
        public static MenuItem mnuAbout = null;
        public static MenuItem mnuExit = null;
        public static MenuItem mnuLogs = null;

        /// <summary>
        /// Answer to the update prompt: 0 while waiting, 1 for Yes, 2 for any other result.
        /// </summary>
        public static int UpdateChoice = 0;

        /// <summary>
        /// WinForms and the modal dialogs require a single-threaded apartment for the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Log = InitLogging(APP_MODULE.WORKSTATION);

            // Init GUI system
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the first instance registers the exit handler, opens the pipe server and shows
            // the tray icon.
            if (IsApplicationFirstInstance())
            {
                Application.ApplicationExit += new EventHandler(ApplicationExitHandler);

                // The pipe server is opened before the settings poll, so launch requests from
                // later instances are accepted even while the poll is still waiting.
                NamedPipeServerCreateServer();

                // Retries once a second with no limit until the service returns settings. Main
                // blocks on each call, so the tray icon appears only after the service answers.
                while (settings == null)
                {
                    settings = Task.Run(() => ServiceClient.GetUpdateSettingsAsync()).Result;
                    if (settings == null)
                    {
                        Task.Delay(1000).Wait();
                    }
                }

                BuildSystemTrayIcon();
                _frmHidden = new frmHidden();
                Application.Run(_frmHidden); // Leaving this function open makes it safe to spin off Forms objects
            }
            else
            {
                // A later instance forwards its arguments, such as "--Launch=1", and returns
                // without showing any UI.
                NamedPipeClientSendOptions(args);
            }
        }


        /// <summary>
        /// The mutex is created only on the first call, and the result is cached in
        /// _firstApplicationInstance for later calls.
        /// </summary>
        private static bool IsApplicationFirstInstance()
        {
            if (_mutexApplication == null)
            {
                _mutexApplication = new Mutex(true, WORKSTATION_MUTEX, out _firstApplicationInstance);
                // Mono's named mutex is per process: elsewhere a lock on a file of that name stands in for it.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    _instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), WORKSTATION_MUTEX), FileMode.OpenOrCreate);
                    // Locking one byte throws IOException when another process already holds the
                    // lock, which marks this process as not the first instance.
                    try { _instanceLock.Lock(0, 1); } catch (IOException) { _firstApplicationInstance = false; }
                }
            }
            return _firstApplicationInstance;
        }
    }
}
