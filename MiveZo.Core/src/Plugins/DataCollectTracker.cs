/*
 * Records when each data-collection key was last marked, keeping the map in memory and in a JSON
 * file under the user's application data folder. The constructor loads the file, MarkRecord stamps
 * a key with the current local time, WasAlreadyProcessed compares a timestamp with that stamp, and
 * Persist writes the map back. Marks outlive a restart only after Persist is called.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Plugins
{
    public class DataCollectTracker : IDataCollectTracker
    {
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly string _recordFile;

        private readonly Dictionary<string, DateTime> _recordMap = new Dictionary<string, DateTime>();

        public DataCollectTracker()
        {
            _recordFile = Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    @"SolviVan\DataTracker.json");

            try
            {
                // A missing file or folder leaves the map empty without logging; other read or
                // parse errors are logged and also leave it empty, and a JSON null becomes an
                // empty map.
                _recordMap = JsonConvert.DeserializeObject<Dictionary<string, DateTime>>(File.ReadAllText(_recordFile))
                             ?? new Dictionary<string, DateTime>();
            }
            catch (FileNotFoundException)
            {
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to de-serialize data collect tracker records");
            }
        }

        public void Persist()
        {
            try
            {
                string directoryPath = Path.GetDirectoryName(_recordFile);
                // Creates the folder on the first save, because the constructor accepts that it
                // may be missing.
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                string jsonData = JsonConvert.SerializeObject(_recordMap);
                File.WriteAllText(_recordFile, jsonData);
            }
            catch (Exception ex)
            {
                // Write errors are logged and swallowed, so the caller cannot tell that a save
                // failed.
                Log.Error(ex, "Failed to write data collect tracker updates");
            }
        }

        public void MarkRecord(string recordKey)
        {
            // Overwrites any earlier stamp for the same key.
            _recordMap[recordKey] = DateTime.Now;
        }

        public bool WasAlreadyProcessed(string key, DateTime timeStamp)
        {
            // True only for a known key whose stamp is at or after the given time: with a stamp of
            // 10:00, 09:59 and 10:00 give true, and 10:01 gives false.
            return _recordMap.TryGetValue(key, out var existingTimeStamp) && timeStamp <= existingTimeStamp;
        }
    }
}
