using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MiveZo.Core;
using MiveZo.Core.Services;
using MiveZo.Workstation.Forms;
using Xunit;
using WorkstationProgram = MiveZo.Workstation.Program;

namespace MiveZo.Workstation.Tests
{
    /// <summary>Tests that use the display, the fixed pipes, ECServices' settings file and the cloud stand-in on 127.0.0.1:443 run one at a time.</summary>
    [CollectionDefinition("Workstation")]
    public class WorkstationCollection : ICollectionFixture<WorkstationState> { }

    /// <summary>
    /// An Xvfb display, Mono's registry and the log folder in a private folder, the cloud stand-in serving an update folder made
    /// by tools/update/make-update.sh and ECServices (bin/MiveZo, console mode). The Workstation's own code runs in this
    /// process on a UI thread, as its Main sets it up: the hidden form (not shown, so StartX's integrity check of the test host
    /// does not run), the settings from ECServices and the tray menu, whose items the tests click.
    /// ECServices.cfg (common application data, /usr/share under Mono) is put back afterwards.
    /// </summary>
    public sealed class WorkstationState : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string Bin = Path.Combine(Root, "bin", "MiveZo");
        public static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            CoreConstants.CompanyName, CoreConstants.ProductName, "ECServices.cfg");
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-workstation-tests-" + Guid.NewGuid().ToString("N"));
        public string UpdateDir => Path.Combine(Dir, "update");
        public readonly StringBuilder ServiceOutput = new StringBuilder();
        readonly StringBuilder cloudOutput = new StringBuilder();
        string savedSettings;
        Process xvfb;
        Process cloud, service;

        public WorkstationState()
        {
            try { Setup(); } catch { Dispose(); throw; }
        }

        void Setup()
        {
            Directory.CreateDirectory(Dir);
            savedSettings = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            xvfb = Start("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1280x800x24", null, false);
            var display = xvfb.StandardOutput.ReadLineAsync();
            if (!display.Wait(TimeSpan.FromSeconds(20)) || string.IsNullOrEmpty(display.Result))
                throw new InvalidOperationException("Xvfb did not start.");
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display.Result.Trim());

            MakeUpdate(null);
            if (Listening())
                throw new InvalidOperationException("127.0.0.1:443 is already in use; the tests start their own cloud stand-in there.");
            cloud = Start("dotnet", $"\"{Path.Combine(Root, "stubs/Cloud/bin/Debug/MiveZo.CloudStandIn.dll")}\" --venue \"{Path.Combine(Root, "stubs/Cloud/venue.json")}\" --update \"{UpdateDir}\"", cloudOutput);
            if (!WaitFor(() => cloud.HasExited || Listening(), 30) || cloud.HasExited)
                throw new InvalidOperationException("The cloud stand-in did not start on 127.0.0.1:443:\n" + Text(cloudOutput));
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey((Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node" : "SOFTWARE") + @"\SolviVan\MiveZo"))
                key.SetValue(CoreConstants.REG_LWBRAIN_INSTALLED, "1");
            StartService();

            var ready = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                try
                {
                    typeof(WorkstationProgram).GetField("Log", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Logging.InitLogging(Logging.APP_MODULE.WORKSTATION));
                    WorkstationProgram._frmHidden = new frmHidden();
                    _ = WorkstationProgram._frmHidden.Handle;
                    WorkstationProgram.settings = System.Threading.Tasks.Task.Run(() => ServiceClient.GetUpdateSettingsAsync()).Result;
                    typeof(WorkstationProgram).GetMethod("BuildSystemTrayIcon", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception e) { uiError = e; }
                ready.Set();
                if (uiError != null) return;
                Application.Run(new ApplicationContext());
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ready.Wait(TimeSpan.FromSeconds(30)))
                throw new InvalidOperationException("The Workstation's UI did not start.");
            if (uiError != null)
                throw new InvalidOperationException("The Workstation's UI did not start.", uiError);
        }

        Exception uiError;
        Thread ui;

        /// <summary>Runs code on the Workstation's UI thread and returns its result.</summary>
        public static T OnUi<T>(Func<T> code) => (T)WorkstationProgram._frmHidden.Invoke(code);

        /// <summary>Waits for an open window with this title (the message boxes and dialogs the menu opens).</summary>
        public static Form WaitForForm(string title, int seconds = 20)
        {
            Form found = null;
            WaitFor(() => (found = OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible))) != null, seconds);
            return found;
        }

        public static string TextOf(Form form) => OnUi(() => string.Join("\n", form.Controls.OfType<Label>().Select(l => l.Text)));

        /// <summary>Clicks the button with this name or text.</summary>
        public static void Click(Form form, string button) => OnUi(() =>
        {
            form.Controls.Find(button, true).OfType<Button>().Concat(All(form).OfType<Button>().Where(b => b.Text == button)).First().PerformClick();
            return 0;
        });

        static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Remakes the update folder; version null: one newer than the build's.</summary>
        public void MakeUpdate(string version)
        {
            var p = Start("bash", $"\"{Path.Combine(Root, "tools/update/make-update.sh")}\" \"{UpdateDir}\" {version}", new StringBuilder());
            Assert.True(p.WaitForExit(120000) && p.ExitCode == 0, "make-update.sh failed");
        }

        public void StartService()
        {
            StopService();
            lock (ServiceOutput) ServiceOutput.Clear();
            service = Start("mono", "MiveZo.Services.exe", ServiceOutput);
            Assert.True(WaitFor(() => service.HasExited || ServiceClient.GetUpdateSettingsAsync().Result != null, 30) && !service.HasExited,
                "ECServices did not answer on its pipe:\n" + ServiceLog);
        }

        public string ServiceLog { get { lock (ServiceOutput) return ServiceOutput.ToString(); } }

        public void StopService()
        {
            if (service == null) return;
            try { if (!service.HasExited) service.Kill(); service.WaitForExit(10000); } catch (InvalidOperationException) { }
            service = null;
        }

        /// <summary>Starts a program from bin/MiveZo; its output goes into the given builder.</summary>
        public static Process Start(string file, string args, StringBuilder output, bool drainOutput = true)
        {
            var p = Process.Start(new ProcessStartInfo(file, args)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Bin
            });
            if (drainOutput) p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { if (output != null) lock (output) output.AppendLine(e.Data); };
            if (drainOutput) p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>What a program started by Start has written so far (read under the lock its output handlers take).</summary>
        public static string Text(StringBuilder output) { lock (output) return output.ToString(); }

        /// <summary>Ids of the processes running this program file from bin/MiveZo with this fixture's registry.</summary>
        public int[] ProcessesOf(string program) => Directory.GetDirectories("/proc").Select(d => int.TryParse(Path.GetFileName(d), out int pid) ? pid : 0)
            .Where(pid => pid > 0 && Read($"/proc/{pid}/cmdline").Contains(program) && Read($"/proc/{pid}/environ").Contains("MONO_REGISTRY_PATH=" + Path.Combine(Dir, "registry")))
            .ToArray();

        static string Read(string file)
        {
            try { return File.ReadAllText(file); } catch (Exception) { return ""; }
        }

        static bool Listening()
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, 443); return true; } }
            catch (SocketException) { return false; }
        }

        static string FindRoot()
        {
            var dir = new FileInfo(typeof(WorkstationState).Assembly.Location).Directory;
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "MiveZo.sln"))) dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("MiveZo.sln not found above the test folder");
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(200);
            }
            return true;
        }

        public void Dispose()
        {
            // The UI thread ends before the display goes: Mono's X11 driver ends the process when its display is lost.
            if (ui != null && ui.IsAlive && WorkstationProgram._frmHidden != null)
            {
                WorkstationProgram._frmHidden.BeginInvoke(new Action(Application.ExitThread));
                ui.Join(5000);
            }
            StopService();
            foreach (var p in new[] { cloud, xvfb })
                try { if (p != null && !p.HasExited) p.Kill(); p?.WaitForExit(5000); } catch (InvalidOperationException) { }
            if (savedSettings != null) File.WriteAllText(SettingsFile, savedSettings); else File.Delete(SettingsFile);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
