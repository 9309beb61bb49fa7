using CefSharp;
using NLog;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace MiveZo.WebPortal.Utilities
{
    /// <summary>
    /// Keeps the CefSharp log small: past the size limit it is moved aside and zipped.
    /// </summary>
    public static class LogChecker
    {
        private static Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary> Same limit as the check at startup in Program.Main </summary>
        public const long CEF_LOG_MAX_SIZE = 10000000;

        /// <summary> How often the running CefSharp log is checked </summary>
        public static TimeSpan CheckInterval = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Zips a log file into zipPath and deletes the log once it is in the archive.
        /// </summary>
        public static void CreateZipArchive(string logPath, string zipPath)
        {
            try
            {
                using (var archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                {
                    archive.CreateEntryFromFile(logPath, Path.GetFileName(logPath));
                }
                File.Delete(logPath);
                Log.Info("Compressed " + logPath + " to " + zipPath);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "Unable to compress " + logPath);
            }
        }

        /// <summary>
        /// Checks the CefSharp log until CefSharp is shut down; past the size limit the log is moved to a
        /// time-stamped name and zipped.
        /// </summary>
        public static void StartCefLogCheck(string cefLog)
        {
            do
            {
                try
                {
                    if (File.Exists(cefLog) && new FileInfo(cefLog).Length >= CEF_LOG_MAX_SIZE)
                    {
                        string tempLogPath = Path.Combine(Path.GetDirectoryName(cefLog),
                            Path.GetFileNameWithoutExtension(cefLog) + "-" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".log");
                        File.Move(cefLog, tempLogPath);
                        CreateZipArchive(tempLogPath, Path.ChangeExtension(tempLogPath, ".zip"));
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn(ex, "CefSharp log check failed.");
                }
            } while (!SpinWait.SpinUntil(() => Cef.IsShutdown, CheckInterval));
        }
    }
}
