/*
 * Tests the button launcher: plug-in discovery filtered by the registry value DONT_LOAD_PLUGINS,
 * rejection of an unsigned plug-in, process arrival and exit notifications sent over a named pipe,
 * button placement on a parent window, and the DisableFocusButton tool that writes that value.
 * Several tests reach private static fields by reflection to reset or watch them. All tests share
 * one ButtonsState fixture and the same registry key.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using MiveZo.ButtonLauncher;
using MiveZo.ButtonLauncher.Forms;
using MiveZo.Core;
using MiveZo.Core.Services;
using Xunit;

namespace MiveZo.Buttons.Tests
{
    /// <summary>
    /// Being in one xUnit collection keeps these tests from running in parallel with each other,
    /// since they share static lists, the notify pipe listener and one machine-wide registry key.
    /// </summary>
    [Collection("Buttons state")]
    public class ButtonsTests
    {
        /// <summary>
        /// The folder of the test assembly; DisableFocusButton.exe is started from here, and the
        /// plug-in path checked in the last test is built from it.
        /// </summary>
        private static readonly string BinDir = Path.GetDirectoryName(typeof(ButtonsTests).Assembly.Location);
        private readonly ButtonsState state;

        public ButtonsTests(ButtonsState state) => this.state = state;

        /// <summary>
        /// Creates the plug-in key under HKLM if it is absent, so the process needs rights to write
        /// there.
        /// </summary>
        private static void SetDontLoad(string value)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ButtonsState.PluginKey))
                key.SetValue("DONT_LOAD_PLUGINS", value);
        }

        /// <summary>
        /// Polls every 50 ms for at most 100 tries (about 5 seconds) and returns quietly on
        /// timeout, leaving the failure to the assertions that follow.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
        }

        /// <summary>
        /// Sends one message as an XML-serialized string array, e.g. Notify("arrival", "test.exe",
        /// "4242"). Connect throws if no server takes the pipe within 15 seconds.
        /// </summary>
        private static void Notify(params string[] message)
        {
            using (var client = new NamedPipeClientStream(".", InterfaceConstants.NOTIFY_PIPENAME, PipeDirection.Out))
            {
                client.Connect(15000);
                new XmlSerializer(typeof(string[])).Serialize(client, message);
            }
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("Plugin.Button.Focus.dll", false)]
        public void DiscoveryLoadsTheFocusButtonUnlessDontLoadPluginsNamesIt(string dontLoad, bool loaded)
        {
            SetDontLoad(dontLoad);
            // The cached button list is set to null by reflection, so what is asserted is the list
            // this call to InitAllButtons builds, not one left over from an earlier case.
            var buttonList = typeof(ButtonManagerClass).GetField("ButtonList", BindingFlags.NonPublic | BindingFlags.Static);
            buttonList.SetValue(null, null);

            ButtonManagerClass.InitAllButtons();
            try
            {
                var buttons = (ButtonInfoList)buttonList.GetValue(null);
                Assert.Equal(loaded, buttons.ContainsKey("FOCUS"));
                if (loaded)
                    Assert.Equal("Focus.exe", buttons["FOCUS"].ProcessName);
            }
            finally
            {
                // What Exit runs: it must close the notify pipe without throwing.
                ButtonManagerClass.FreeAllButtons();
            }
        }

        /// <summary>
        /// The test assembly copied under a plugin.button. name stands in for an unsigned plug-in;
        /// InitButton must return null for it.
        /// </summary>
        [Fact]
        public void AnUnsignedButtonPluginIsNotLoaded()
        {
            Directory.CreateDirectory(state.Dir);
            string unsigned = Path.Combine(state.Dir, "plugin.button.unsigned.dll");
            File.Copy(typeof(TestButton).Assembly.Location, unsigned, true);

            Assert.Null(ButtonManagerClass.InitButton(unsigned));
        }

        [Fact]
        public void ArrivalCreatesTheHostAndItsButtonFormAndExitClosesThem()
        {
            var button = new TestButton();
            var info = new ButtonInfo { Name = button.Name, ProcessName = button.PosProgram, PosButton = button };
            // Registering first: it waits on the absent service's pipe, so a listener that an earlier test closed has run its
            // callback, which disposes the current listener, before this test's listener starts.
            ServiceNotification.EnableProcessNotificationEvents(info);
            ServiceNotification.ServiceNotificationInit();
            try
            {
                // The arrival gives "test.exe" and the exit gives "Test.exe", so the launcher must
                // match process names without regard to case.
                Notify("arrival", "test.exe", "4242");
                WaitFor(() => info.Interfaces.Count == 1);
                ButtonsState.Flush();
                var host = Assert.Single(info.Interfaces);
                Assert.Equal(4242, host.PosAppPid);
                var form = Assert.IsType<frmMiveZo>(host.GetButtonForm());

                Notify("exit", "Test.exe", "4242");
                WaitFor(() => info.Interfaces.Count == 0);
                ButtonsState.Flush();
                Assert.Empty(info.Interfaces);
                Assert.True(form.IsDisposed);
                // The button must have seen event 1 and then event 2, once each and in that order,
                // across the arrival and the exit.
                Assert.Equal(new uint[] { 1, 2 }, button.Events.ToArray());
            }
            finally
            {
                // Unregistering and closing the listener here keeps it from taking the next test's
                // notifications.
                ServiceNotification.DisableProcessNotificationEvents(info);
                ServiceNotification.ServiceNotificationClose();
            }
        }

        /// <summary>
        /// The first message has either only two fields or a process nobody watches; the valid
        /// arrival that follows must still create its host.
        /// </summary>
        [Theory]
        [InlineData("arrival", "Test.exe")]
        [InlineData("arrival", "Other.exe", "4243")]
        public void ANotificationWithTooFewFieldsOrForAnUnwatchedProcessDoesNotStopTheNextOne(params string[] first)
        {
            var button = new TestButton();
            var info = new ButtonInfo { Name = button.Name, ProcessName = button.PosProgram, PosButton = button };
            ServiceNotification.EnableProcessNotificationEvents(info);
            ServiceNotification.ServiceNotificationInit();
            // The current listener is kept so that the wait below can tell when a new one has
            // replaced it after the first message.
            var pipe = typeof(ServiceNotification).GetField("_serviceNotificationPipe", BindingFlags.NonPublic | BindingFlags.Static);
            object listener = pipe.GetValue(null);
            try
            {
                // Under Mono a notification sent while the previous one is handled is lost: wait for the next listener.
                Notify(first);
                WaitFor(() => pipe.GetValue(null) != listener);
                Notify("arrival", "Test.exe", "4242");
                WaitFor(() => info.Interfaces.Count == 1);
                Assert.Equal(4242, Assert.Single(info.Interfaces).PosAppPid);
            }
            finally
            {
                // DeleteInterface shrinks the list, so index 0 is taken until it is empty.
                while (info.Interfaces.Count > 0)
                    info.DeleteInterface(info.Interfaces[0]);
                ButtonsState.Flush();
                ServiceNotification.DisableProcessNotificationEvents(info);
                ServiceNotification.ServiceNotificationClose();
            }
        }

        /// <summary>
        /// Worked case: x = -60 on a parent 800 wide at left 100 gives 100 + 800 - 60 + 1 = 841,
        /// and y = 8 gives 58. In the other case, y = -20 gives 50 + 600 - 20 + 1 = 631. The button
        /// is 48 by 48 in both.
        /// </summary>
        [Theory]
        [InlineData(-60, 8, 100 + 800 - 60 + 1, 50 + 8)]
        [InlineData(10, -20, 100 + 10, 50 + 600 - 20 + 1)]
        public void TheButtonIsPlacedOnItsParentNegativeValuesCountFromTheRightAndBottom(int x, int y, int screenX, int screenY)
        {
            var info = new ButtonInfo { PosButton = new TestButton { ButtonX = x, ButtonY = y } };
            // Deriving the pid and the parent handle from x keeps the two cases on different hosts
            // and windows.
            var host = info.GetHostInterface(5000 + x, bCreate: true);
            try
            {
                // The POS window the button goes on: 800×600 at (100, 50).
                var parent = new IntPtr(0x70000 + x);
                API.SetWindowPos(parent, IntPtr.Zero, 100, 50, 800, 600, 0);
                host.SetButtonParent(new HandleRef(null, parent));
                host.EnableButton(true);
                ButtonsState.Flush();

                var form = (Form)host.GetButtonForm();
                // The handle is read through Invoke on the thread that owns the form.
                var handle = (IntPtr)form.Invoke(new Func<IntPtr>(() => form.Handle));
                Assert.True(API.GetWindowRect(handle, out API.RECT rect));
                Assert.Equal((screenX, screenY, 48, 48), (rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top));
            }
            finally
            {
                info.DeleteInterface(host);
                ButtonsState.Flush();
            }
        }

        [Theory]
        [InlineData("", "Plugin.Button.Focus.dll", true)]
        [InlineData("no", "", false)]
        public void DisableFocusButtonWritesOrClearsDontLoadPlugins(string args, string value, bool skipped)
        {
            SetDontLoad("other.dll");
            using (var tool = Process.Start(new ProcessStartInfo("mono", $"DisableFocusButton.exe {args}")
                   { WorkingDirectory = BinDir, UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Standard output is read to the end before waiting, so the child cannot block on
                // a full output pipe.
                tool.StandardOutput.ReadToEnd();
                Assert.True(tool.WaitForExit(30000));
            }

            using (var key = Registry.LocalMachine.OpenSubKey(ButtonsState.PluginKey))
                Assert.Equal(value, key.GetValue("DONT_LOAD_PLUGINS"));
            // The lowercase path must still match the stored plug-in name, so the check ignores
            // case.
            Assert.Equal(skipped, Utilities.CheckPluginDontLoad(Path.Combine(BinDir, "plugin.button.focus.dll")));
        }
    }
}
