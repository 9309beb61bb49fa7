using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using MiveZo.Core;
using Xunit;

namespace MiveZo.WebPortal.Tests
{
    /// <summary>Tests that use the display, the registry, the WebPortal's single-instance lock and its CEF log run one at a time.</summary>
    [CollectionDefinition("WebPortal state")]
    public class WebPortalStateCollection : ICollectionFixture<WebPortalState> { }

    /// <summary>
    /// Starts an Xvfb display for the windows (in this process and the programs started), points Mono's registry and the
    /// log folder at a private folder, and runs MiveZo.WebPortal.exe from bin/MiveZo (signed, with its kernel32 stand-in).
    /// The programs write their CEF log to the fixed logs folder (Logging.LogsFolder under CommonApplicationData).
    /// </summary>
    public sealed class WebPortalState : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string Exe = Path.Combine(Root, "bin/MiveZo/MiveZo.WebPortal.exe");
        public static readonly string CefLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            CoreConstants.CompanyName, CoreConstants.ProductName, "Logs", "mivezo-webportal-cef.log");
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-webportal-tests-" + Guid.NewGuid().ToString("N"));
        readonly Process xvfb;

        public WebPortalState()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1280x800x24")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            xvfb.ErrorDataReceived += (s, e) => { };
            xvfb.BeginErrorReadLine();
            var display = xvfb.StandardOutput.ReadLineAsync();
            if (!display.Wait(TimeSpan.FromSeconds(20)) || string.IsNullOrEmpty(display.Result))
                throw new InvalidOperationException("Xvfb did not start.");
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display.Result.Trim());
        }

        /// <summary>Starts MiveZo.WebPortal.exe with these arguments; its output is drained into the returned builder.</summary>
        public static (Process, StringBuilder) Start(params string[] args)
        {
            var output = new StringBuilder();
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(Exe)
            });
            p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return (p, output);
        }

        /// <summary>What a program started by Start has written so far (read under the lock its output handlers take).</summary>
        public static string Text(StringBuilder output) { lock (output) return output.ToString(); }

        /// <summary>The CEF log's text past the given length (the log is shared: tests read what was added).</summary>
        public static string CefLogSince(long length)
        {
            try
            {
                using (var fs = new FileStream(CefLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    if (fs.Length < length) length = 0;
                    fs.Seek(length, SeekOrigin.Begin);
                    return new StreamReader(fs).ReadToEnd();
                }
            }
            catch (FileNotFoundException) { return ""; }
        }

        public static long CefLogLength() => File.Exists(CefLog) ? new FileInfo(CefLog).Length : 0;

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public void Dispose()
        {
            try { xvfb.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "MiveZo.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir ?? throw new InvalidOperationException("MiveZo.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
