/*
 * Watches the IBER folder and packs Aloha data into zip archives that are handed to an uploader,
 * so they can be sent along with the venue settings. Start checks the settings, creates a
 * cancellation source shared by the uploader, the waits and the background scan, and sets a file
 * watcher on the current-day folder. It then launches the uploader and an hourly scan of dated
 * folders. Both the watcher and the scan route through CollectDataFromFolder, which records a
 * folder in the tracker only after its upload succeeds.
 */
namespace Plugins
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using MiveZo.Core;
    using MiveZo.Uploader;
    using Ionic.Zip;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NLog;

    public class AlohaDataCollector : IDataCollector
    {
        /// <summary>
        /// Subfolder of IBERDIR that is watched for the current day; every archive also takes
        /// timezone.ini from here.
        /// </summary>
        private const string CurrentDayData = "data";
        /// <summary>
        /// The watcher reacts only when a file with exactly this name is deleted from the
        /// current-day folder.
        /// </summary>
        private const string GrindMarkerFile = "grinding";

        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private IUploader _uploader;
        private IDataCollectTracker _tracker;
        private MiveZoSettings _settings;
        private CancellationTokenSource _dataCTS;
        private CancellationToken _dataToken;
        private readonly TimeSpan _datedSubDelay = TimeSpan.FromSeconds(30);  // pause between dated folder collections
        private string _iberDirectory;
        private string _tempDirectory;
        private FileSystemWatcher _currentDataWatcher;

        public AlohaDataCollector()
        {
            // Unique per instance; the folder is created on first collection and holds each zip
            // until it is uploaded.
            this._tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // When IBERDIR is unset or points to a missing folder, CanCollectData is false and
            // Start refuses to run.
            this._iberDirectory = Environment.GetEnvironmentVariable("IBERDIR");
        }

        /// <summary>
        /// Builds a fresh cancellation source on each start and hands its token to the uploader, so
        /// cancelling it stops uploads, delays and the dated-folder scan together.
        /// </summary>
        private bool InitCollector()
        {
            Log.Debug("ALOHA Data Collector interface created");

            if (this._settings == null)
            {
                return false;
            }

            this._dataCTS = new CancellationTokenSource();
            this._dataToken = this._dataCTS.Token;
            this._uploader = new AzureBlob(this._settings, this._dataToken);
            this._tracker = new DataCollectTracker();

            // Any cancellation of the token runs Stop. When Stop is what cancelled it, this
            // re-enters Stop, which disposes the watcher; the outer call then finds the watcher
            // null.
            this._dataToken.Register(() =>
            {
                this.Stop();
            });

            return true;
        }

        /// <summary>
        /// Only keeps the reference; Start fails while it is null, so this must come first.
        /// </summary>
        public bool InitSettings(MiveZoSettings settings)
        {
            this._settings = settings;
            return true;
        }

        public bool CanCollectData()
        {
            return (!String.IsNullOrEmpty(this._iberDirectory) && Directory.Exists(this._iberDirectory));
        }

        /// <summary>
        /// Each gate logs and returns false before anything is started; the uploader and the scan
        /// are launched only after the watcher is in place.
        /// </summary>
        public bool Start()
        {
            if (this._settings == null)
            {
                Log.Error("no settings have been initialized");
                return false;
            }

            if (!this._settings.EnableDataCollect)
            {
                Log.Info("ALOHA Data collection is disabled");
                return false;
            }

            if (!CanCollectData())
            {
                Log.Warn("ALOHA Data collection is not configured");
                return false;
            }

            try
            {
                if (!this.InitCollector())
                {
                    Log.Error("ALOHA Data Collection interface failed to initialize");
                    return false;
                }

                string currentDataFolder = Path.Combine(_iberDirectory, CurrentDayData);
                // Throws if the data folder is absent, which lands in the catch below.
                _currentDataWatcher = new FileSystemWatcher(currentDataFolder);
                _currentDataWatcher.Filter = GrindMarkerFile;
                _currentDataWatcher.Deleted += CurrentDataCollect;
                _currentDataWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to set current day file monitor");
                return false;
            }

            // start the uploader task to run in the background
            Task.Run(() => this._uploader.Start());

            // Start the self perpetuating collection of existing IBER day folders
            Task.Run(() => CollectDatedFolders(), this._dataToken);

            Log.Info("ALOHA Data collection has started");
            return true;
        }

        public bool Stop()
        {
            if (this._dataCTS != null)
            {
                Log.Info("ALOHA Data collection is stopping");
                this._dataCTS.Cancel();
            }

            if (_currentDataWatcher != null)
            {
                _currentDataWatcher.EnableRaisingEvents = false;
                _currentDataWatcher.Dispose();
                _currentDataWatcher = null;
            }

            return true;
        }

        /// <summary>
        /// The archive is named after the folder's last segment, so the current-day folder becomes
        /// data.zip, and Save overwrites an earlier archive of the same name. Any failure, such as
        /// a missing aloha.ini, is logged and swallowed.
        /// </summary>
        private void CollectDataFromFolder(string folderName)
        {
            try
            {
                Log.Debug($"Collecting Aloha data folder {folderName}.");

                if (!Directory.Exists(this._tempDirectory))
                {
                    Directory.CreateDirectory(this._tempDirectory);
                }

                string archiveName = Path.Combine(this._tempDirectory, Path.GetFileName(folderName) + ".zip");
                using (var zip = new ZipFile())
                {
                    zip.AddFiles(Directory.EnumerateFiles(folderName, "*.dbf"), "aloha");
                    zip.AddFile(Path.Combine(folderName, "aloha.ini"), "aloha");
                    // The ".." step reaches the sibling current-day folder, so dated archives also
                    // carry its timezone.ini.
                    zip.AddFile(Path.Combine(folderName, "..", CurrentDayData, "timezone.ini"), "aloha");
                    zip.AddEntry("venue.json", JsonConvert.SerializeObject(this._settings));
                    zip.Save(archiveName);
                }

                Log.Info($"Collected Aloha data folder {folderName}.");

                // Marking only after a successful upload leaves a failed folder eligible again on
                // the next hourly pass.
                if (this._uploader.UploadFile(archiveName))
                {
                    this._tracker.MarkRecord(folderName);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, $"Failed to collect data from Aloha folder {folderName}.");
            }
        }

        /// <summary>
        /// e.FullPath is the deleted marker file, so its directory is the current-day folder
        /// itself.
        /// </summary>
        private void CurrentDataCollect(object sender, FileSystemEventArgs e)
        {
            CollectDataFromFolder(Path.GetDirectoryName(e.FullPath));
        }

        /// <summary>
        /// Runs until cancelled; ThrowIfCancellationRequested or a cancelled Delay(...).Wait()
        /// throws and ends the task.
        /// </summary>
        private void CollectDatedFolders()
        {
            // Matches paths ending in a path separator and six digits; the year is read from the first
            // four of those six characters.
            Regex reg = new Regex(@".*[\\/]\d{6}");
            // Computed once, so later hourly passes keep the year threshold set at start.
            DateTime currentDate = DateTime.UtcNow.AddYears(-1);
            string yearFilter = currentDate.Year.ToString();
            while (true)
            {
                _dataToken.ThrowIfCancellationRequested();

                // The four characters starting eight from the end of each path are compared as
                // text with the year string, and folders that sort below it are skipped. Reverse
                // only flips the order GetDirectories returned.
                IEnumerable<string> arcSummaries = Directory.GetDirectories(_iberDirectory).Where(f => reg.IsMatch(f)) // IBER folder with dated name
                    .Where(f => f.Substring(f.Length - 8, 4).CompareTo(yearFilter) >= 0) //last year's folders to today
                    .Reverse();

                foreach (String folder in arcSummaries.ToList())
                {
                    _dataToken.ThrowIfCancellationRequested();

                    // Only folders holding this file are collected.
                    if (File.Exists(Path.Combine(folder, "GNDDBF30.XXX")))
                    {
                        // The folder and the last write time of adjtime.dbf are passed to the
                        // tracker; a missing file yields a placeholder time rather than an
                        // exception.
                        DateTime modifiedTime = File.GetLastWriteTime(Path.Combine(folder, "adjtime.dbf"));
                        if (!_tracker.WasAlreadyProcessed(folder, modifiedTime))
                        {
                            CollectDataFromFolder(folder);
                            Task.Delay(_datedSubDelay, _dataToken).Wait(); //before collecting from next folder
                        }
                    }
                }

                Task.Delay(TimeSpan.FromHours(1), _dataToken).Wait(); // every hour -- newly created days should be detected by file watcher quickly
            }
        }
    }
}
