using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MiveZo.ButtonLauncher;
using MiveZo.ButtonLauncher.Forms;
using MiveZo.Buttons;
using Xunit;

namespace MiveZo.Buttons.Tests
{
    [CollectionDefinition("Buttons state")]
    public class ButtonsStateCollection : ICollectionFixture<ButtonsState> { }

    /// <summary>
    /// The launcher's global state for the tests: a private registry (before the first registry access), its own X
    /// display (Xvfb) and the hidden form's UI thread that the button host queues its work on.
    /// </summary>
    public sealed class ButtonsState : IDisposable
    {
        public static readonly string PluginKey = Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node\MiveZo" : @"SOFTWARE\MiveZo";

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-buttons-tests-" + Guid.NewGuid().ToString("N"));
        private readonly Process xvfb;

        public ButtonsState()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            int display = 90;
            while (File.Exists($"/tmp/.X{display}-lock")) display++;
            xvfb = Process.Start(new ProcessStartInfo("Xvfb", $":{display} -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists($"/tmp/.X11-unix/X{display}"); i++) Thread.Sleep(50);
            Environment.SetEnvironmentVariable("DISPLAY", $":{display}");

            var ready = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                Program._frmHidden = new frmHidden();
                _ = Program._frmHidden.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ready.Wait(20000), "UI thread did not start");
        }

        /// <summary>Waits until the work queued on the UI thread so far has run.</summary>
        public static void Flush() => Program._frmHidden.Invoke(new Action(() => { }));

        public void Dispose()
        {
            try { Program._frmHidden.Invoke(new Action(Application.ExitThread)); } catch (Exception) { }
            try { xvfb.Kill(); } catch (Exception) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>A button plug-in for the tests: given position, events 1 and 2, records what it is told.</summary>
    public class TestButton : IPosButton
    {
        public string Name => "TEST";
        public string PosProgram => "Test.exe";
        public int ButtonX { get; set; }
        public int ButtonY { get; set; }
        public readonly System.Collections.Concurrent.ConcurrentQueue<uint> Events = new System.Collections.Concurrent.ConcurrentQueue<uint>();
        public void InitPosButton(IButtonHost Host) => Host.ButtonEventMask = 3;
        public void ButtonEventNotification(uint EventMask, IButtonHost Host, System.Runtime.InteropServices.HandleRef hWndParent) => Events.Enqueue(EventMask);
    }
}
