/*
 * Gathers static helpers used across the core library: process lookup and termination, starting
 * and stopping the web portal through Launcher, JSON checks, date and Unix-millisecond
 * conversions, registry-backed venue settings, cloud URL selection, signature checks and old log
 * cleanup. The registry helpers are layered: the typed readVenue and writeVenue methods go through
 * readVenueRegistry or writeVenueString, which in turn call the generic key accessors that open a
 * subkey under HKEY_LOCAL_MACHINE\SOFTWARE. The Unix conversions all count milliseconds from the
 * shared UnixEpoch field. GlobalSettings, GiftingSettings and PhotoPath are process-wide static
 * state, replaced by setters without any locking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;

namespace MiveZo.Core
{
    public static class Utilities
    {
        public static bool CheckProcessRunning(string Name)
        {
            // Only the process name is upper-cased, not Name, so a match needs Name already in
            // upper case; "notepad" never matches, "NOTEPAD" does.
            return Process.GetProcesses().Where(p => p.ProcessName.ToUpper().Equals(Name)).FirstOrDefault() != null ? true : false;
        }

        public static string GetProcessPath(string Name)
        {
            // Uses the same upper-case comparison as CheckProcessRunning, so Name must be passed
            // in upper case; the first matching process wins when several share the name.
            var process = Process.GetProcesses().Where(p => p.ProcessName.ToUpper().Equals(Name)).FirstOrDefault();
            if (process != null)
            {
                // Reading MainModule of a process owned by another user or of different bitness
                // can throw, so callers may need to handle that.
                return (Path.GetDirectoryName(process.MainModule.FileName));
            }
            return null;
        }

        public static uint GetProcessSession(string ProcessName)
        {
            Process[] runningProcessList = Process.GetProcessesByName(ProcessName);
            // With several instances, the session of the first one returned by the OS is used;
            // none found yields the 0xFFFFFFFF sentinel.
            if (runningProcessList.Count() > 0)
            {
                return (uint)runningProcessList[0].SessionId;
            }
            return (INVALID_SESSION_ID);
        }

        public static bool KillProcess(string ProcessName)
        {
            Process[] runningProcessList = Process.GetProcessesByName(ProcessName);
            if (runningProcessList.Count() > 0)
            {
                // Every instance with that name is killed, and the method reports true whether or
                // not anything was found or killed.
                foreach (var process in runningProcessList)
                {
                    if (process != null)
                        process.Kill();
                }
            }
            return (true);
        }

        public static void UIThread(this Control @this, System.Action code)
        {
            // BeginInvoke queues the delegate on the control's UI thread and returns at once, so
            // code runs later and exceptions surface on that thread; the control's handle must
            // already exist.
            @this.BeginInvoke(code);
        }

        public static void StartWebPortal(bool bNormal)
        {
            if (bNormal == true)
            {
                // A true flag opens the portal in a normal window; otherwise it starts minimized
                // without taking focus.
                Launcher.ShellExecute(CoreConstants.WebPortal, (ushort)Launcher.ShowWindow.SW_SHOWNORMAL);
            } else
            {
                Launcher.ShellExecute(CoreConstants.WebPortal, (ushort)Launcher.ShowWindow.SW_SHOWMINNOACTIVE);
            }
        }

        public static void StopWebPortal()
        {
            Launcher.ShellExit(CoreConstants.WebPortal);
        }

        public static void RestartWebPortal()
        {
            Log.Info($"Restarting WebPortal...");
            // Stop runs before start so the portal is not launched twice; the restart comes up
            // minimized and inactive.
            StopWebPortal();
            StartWebPortal(false);
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Sentinel returned by GetProcessSession when no process matches; callers compare against
        /// it rather than zero because session 0 is a real session.
        /// </summary>
        public static uint INVALID_SESSION_ID = 0xFFFFFFFF;
        /// <summary>
        /// Shared by reference: SetMiveZoSettings swaps the whole object, so code holding the old
        /// reference keeps seeing old values.
        /// </summary>
        public static MiveZoSettings GlobalSettings = new MiveZoSettings();
        public static MiveZoGiftingSettings GiftingSettings = new MiveZoGiftingSettings();
        /// <summary>
        /// Empty until SetPhotoPath is called; GetPhotoPath returns whatever was last stored, with
        /// no validation.
        /// </summary>
        public static String PhotoPath = "";

        public static void SetMiveZoSettings(MiveZoSettings settings)
        {
            GlobalSettings = settings;
        }

        public static void SetPhotoPath(String directory)
        {
            PhotoPath = directory;
        }

        public static String GetPhotoPath()
        {
            return PhotoPath;
        }

        // Same for valid JSON strings.
        public static bool IsValidJson(string source)
        {
            // Trim throws on a null source, so callers must pass a string.
            source = source.Trim();

            // Only objects and arrays count as valid; bare scalars such as 42 or "x" are rejected
            // here without being parsed.
            if ((source.StartsWith("{") && source.EndsWith("}")) ||
                (source.StartsWith("[") && source.EndsWith("]")))
            {
                try
                {
                    JToken.Parse(source);
                    return true;
                }
                catch (JsonReaderException)
                {
                    //Exception in parsing json
                    return false;
                }
                catch (Exception) //some other exception
                {
                    // Any parser failure, not only reader errors, is reported as invalid rather
                    // than thrown.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static string formatJSON(string json)
        {
            try
            {
                var parsedJson = JToken.Parse(json);
                return parsedJson.ToString(Formatting.Indented);
            }
            catch (Exception ex)
            {
                Log.Debug(ex.Message);
                // On parse failure the input comes back unchanged, so callers can log either
                // result without checking.
                return json;
            }
        }

        public static bool HasProperty(dynamic obj, string propertyName)
        {
            // Null or blank objects and blank names return false; Convert.ToString of null gives
            // an empty string.
            if (string.IsNullOrWhiteSpace(Convert.ToString(obj)) || string.IsNullOrWhiteSpace(propertyName))
                return false;

            if (obj is JObject)
                return obj.ContainsKey(propertyName);

            if (obj is JProperty)
                return obj.Name.Equals(propertyName);

            if (obj is JArray)
            {
                // For arrays, each element is checked recursively, so an array of objects matches
                // if any element has the key at its top level.
                if (obj.Count == 0)
                    return false;

                foreach (JToken item in (dynamic)obj)
                {
                    if (HasProperty(item, propertyName))
                        return true;
                }
                return false;
            }

            // unknown object, try treating it as IDictionary<string, object>
            // works for ExpandoObject amongst others.
            IDictionary<string, object> storage = new ExpandoObject();
            // Fallback reflects over the object's public properties and reads each value, so every
            // getter runs; an ExpandoObject or similar dictionary is handled through this path
            // too.
            foreach (dynamic property in obj.GetType().GetProperties())
            {
                storage.Add(property.Name, property.GetValue(obj));
            }
            return storage.ContainsKey(propertyName);
        }

        public static Uri CombineUri(string baseUri, string relativeOrAbsoluteUri)
        {
            return new Uri(new Uri(baseUri), relativeOrAbsoluteUri);
        }

        public static string Quoted(string text)
        {
            return '"' + text + '"';
        }

        public static string ToDateString(DateTime dt)
        {
            // Round-trips with FromDateString, which parses this exact pattern with the invariant
            // culture.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string ToLocalString(DateTime dt)
        {
            // Uses the current culture for the AM/PM designator and separators, unlike the
            // invariant parsing helpers.
            return dt.ToString("M/d/yy h:mm tt");
        }

        public static string ToISO8601String(DateTime dt)
        {
            return dt.ToString("yyyyMMddTHH:mm:ss");
        }

        public static DateTime FromDateString(string str)
        {
            // Throws FormatException unless the text matches the pattern exactly, including
            // two-digit month, day and 24-hour time.
            return DateTime.ParseExact(str, "yyyy-MM-dd HH:mm:ss",
                                       System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string ChangeDateFormat(string date, string format, bool hasOffset = false)
        {
			// dynamic lets one ToString call serve both DateTimeOffset and DateTime; with
			// hasOffset the source offset is kept in the output.
			dynamic dt = null;
			if (hasOffset)
            {
				 dt = DateTimeOffset.Parse(date);
            }
			else
            {
				// Both Parse calls use the current culture, so ambiguous day/month input depends
				// on the machine's settings.
				dt = DateTime.Parse(date);
			}

			return dt.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
		}

        public static DateTime FromDayString(string str)
        {
            // The result is midnight of that day with Kind Unspecified.
            return DateTime.ParseExact(str, "yyyy-MM-dd",
                                       System.Globalization.CultureInfo.InvariantCulture).Date;
        }

        public static DateTime FromISO8601String(string str)
        {
            return DateTime.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// One second short of a full day, so adding it to a midnight value gives the last second
        /// of that day.
        /// </summary>
        public static TimeSpan DaySpan = new TimeSpan(23, 59, 59);

        public static TimeSpan ToUnixEpoch(DateTime value)
        {
            // DateTime.Subtract ignores Kind, so a local value is measured as if it were UTC;
            // callers wanting true UTC milliseconds must convert first.
            return value.Subtract(Utilities.UnixEpoch);
        }

        public static DateTime FromUnixEpoch(TimeSpan value)
        {
            // Result has Kind Utc because it is built from UnixEpoch.
            return Utilities.UnixEpoch.AddMilliseconds(value.TotalMilliseconds);
        }

        public static DateTime ConvertUnixDateTime(string ud)
        {
            // Convert.ToInt64 turns null into 0 (the epoch itself) and throws on non-numeric text;
            // "86400000" gives one day after the epoch.
            long ut = Convert.ToInt64(ud);
            return Utilities.UnixEpoch.AddMilliseconds(ut);
        }

        public static DateTime ConvertUnixDateTime(long ut)
        {
            return Utilities.UnixEpoch.AddMilliseconds(ut);
        }

        public static string ConvertLocalUnixDate(string ud)
        {
            // The milliseconds are treated as UTC and shifted to local time before formatting with
            // ToLocalString.
            DateTime localDt = ConvertUnixDateTime(ud).ToLocalTime();
            return Utilities.ToLocalString(localDt);
        }

        public static string ConvertLocalUnixDate(DateTime ds)
        {
            // A value with Kind Unspecified is assumed UTC by ToLocalTime and shifted; a Local
            // value is left as is.
            return Utilities.ToLocalString(ds.ToLocalTime());
        }

        public static string ConvertToUnixDate(string ds, TimeSpan ts)
        {
            // The day is parsed to midnight and ts added before measuring from the epoch; a day
            // equal to the epoch date with a one-hour ts gives "3600000".
            long unixMilliseconds = (long)Utilities.ToUnixEpoch(Utilities.FromDayString(ds).Add(ts)).TotalMilliseconds;
            return unixMilliseconds.ToString();
        }

        public static string ConvertToUnixDate(string ds)
        {
            // The day is taken as midnight and measured as if UTC; the day after the epoch gives
            // "86400000".
            long unixMilliseconds = (long)Utilities.ToUnixEpoch(Utilities.FromDayString(ds)).TotalMilliseconds;
            return unixMilliseconds.ToString();
        }

        public static string ConvertToUnixDate(DateTime dt)
        {
            // Fractional milliseconds are dropped by the cast to long.
            long unixMilliseconds = (long)Utilities.ToUnixEpoch(dt).TotalMilliseconds;
            return unixMilliseconds.ToString();
        }

        public static DateTime Truncate(this DateTime date, long resolution)
        {
            // Rounds down to a multiple of resolution ticks; passing TimeSpan.TicksPerSecond
            // (10,000,000) strips everything below the second while keeping Kind.
            return new DateTime(date.Ticks - (date.Ticks % resolution), date.Kind);
        }

        public static bool Contains<T>(this T[] thisArray, T searchElement)
        {
            // Equals is called on each element, so a null element in the array throws.
            return Array.Exists(thisArray, x => x.Equals(searchElement));
        }

        public static string JoinNames(string FirstName, string LastName)
        {
            // Inverse of SplitNames for single-word first names; a null part becomes empty,
            // leaving a stray space.
            return FirstName + ' ' + LastName;
        }

        public static bool SplitNames(string source, out string FirstName, out string LastName)
        {
            // Splitting on single spaces keeps empty entries, so double spaces produce empty words
            // inside LastName.
            var items = source.Split(' ');
            // Length is guaranteed to have at least 1 item
            FirstName = items[0];
            LastName = "";
            if (items.Count() <= 1) return true;
            // Everything after the first word is rejoined, so "Ann Marie Lee" yields FirstName
            // "Ann" and LastName "Marie Lee"; the result is always true.
            LastName = String.Join(" ", items, 1, items.Count() - 1);
            return true;
        }

        private static Microsoft.Win32.RegistryKey GetRegistryKey(string path)
        {
            return GetRegistryKey(path, false);
        }

        private static Microsoft.Win32.RegistryKey GetRegistryKey(string path, bool writeable)
        {
            // On 64-bit Windows the key is looked up under the Wow6432Node branch where 32-bit
            // programs keep their HKLM settings.
            if (Environment.Is64BitOperatingSystem)
                path = @"SOFTWARE\\Wow6432Node\\" + path;
            else
                path = @"SOFTWARE\\" + path;
            // OpenSubKey returns null when the key is absent, which every caller checks before
            // use.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, writeable);
        }

        public static string GetValueByRegistryKey(string path, string dataKey)
        {
            string dataValue = null;
            using (Microsoft.Win32.RegistryKey key = GetRegistryKey(path))
            {
                if (key != null)
                {
                    // Returns null when the key is missing, but an empty string when the key
                    // exists and the value does not, because Convert.ToString of null is empty.
                    dataValue = Convert.ToString(key.GetValue(dataKey));
                }
            }
            return (dataValue);
        }

        public static string readVenueRegistry(string dataKey)
        {
            var dataValue = GetValueByRegistryKey(@"SolviVan\\MiveZo", dataKey);
            // Values of the token and password keys, in any letter case, are never written to the
            // debug log.
            if ((String.Equals(dataKey, "token", StringComparison.InvariantCultureIgnoreCase) == false) && (String.Equals(dataKey, "password", StringComparison.InvariantCultureIgnoreCase) == false))
                Log.Debug("read key: " + dataKey + ", value: " + dataValue);

            return (dataValue);
        }

        public static string readVenueString(string dataKey, string defaultValue)
        {
            string stringValue = readVenueRegistry(dataKey);
            // Blank or whitespace values are treated as unset and fall back to the default.
            if (String.IsNullOrWhiteSpace(stringValue) == false)
            {
                return stringValue;
            }
            return (defaultValue);
        }

        public static int readVenueInt32(string dataKey, int defaultValue)
        {
            string stringValue = readVenueRegistry(dataKey);
            if (String.IsNullOrWhiteSpace(stringValue) == false)
            {
                // A stored non-numeric string throws FormatException rather than falling back to
                // the default.
                return Convert.ToInt32(stringValue);
            }
            return (defaultValue);
        }

        public static long readVenueInt64(string dataKey, long defaultValue)
        {
            string stringValue = readVenueRegistry(dataKey);
            if (String.IsNullOrWhiteSpace(stringValue) == false)
            {
                return Convert.ToInt64(stringValue);
            }
            return (defaultValue);
        }

        public static decimal readVenueDecimal(string dataKey, decimal defaultValue)
        {
            string stringValue = readVenueRegistry(dataKey);
            if (String.IsNullOrWhiteSpace(stringValue) == false)
            {
                // Parsing uses the current culture, matching writeVenueDecimal, so values written
                // and read on machines with different decimal separators may not round-trip.
                return Convert.ToDecimal(stringValue);
            }
            return (defaultValue);
        }

        public static bool readVenueBool(string dataKey, bool defaultValue)
        {
            string stringValue = readVenueRegistry(dataKey);
            if (String.IsNullOrWhiteSpace(stringValue) == false)
            {
                // Only "1" means true; "0" or any other integer means false, and text such as
                // "true" throws, matching the "1"/"0" written by writeVenueBool.
                return (Convert.ToInt32(stringValue) == 1);
            }
            return (defaultValue);
        }

        public static void WriteValueToRegistryKey(string path, string dataKey, string dataValue)
        {
            // Same rule as reading: token and password values stay out of the log.
            if ((String.Equals(dataKey, "token", StringComparison.InvariantCultureIgnoreCase) == false) && (String.Equals(dataKey, "password", StringComparison.InvariantCultureIgnoreCase) == false))
                Log.Debug("write key: " + dataKey + ", value: " + dataValue);

            // Opening for write under HKLM usually needs elevation; if the key does not exist
            // nothing is written and no error is raised.
            using (Microsoft.Win32.RegistryKey key = GetRegistryKey(path, true))
            {
                if (key != null)
                {
                    // Values are always stored as strings, which is why the typed readers parse
                    // them back from text.
                    key.SetValue(dataKey, dataValue);
                }
            }
            
        }

        public static void writeVenueString(string dataKey, string dataValue)
        {
            WriteValueToRegistryKey(@"SolviVan\\MiveZo", dataKey, dataValue);
        }

        public static void writeVenueInt32(string dataKey, Int32 dataValue)
        {
            writeVenueString(dataKey, dataValue.ToString());
        }

        public static void writeVenueInt64(string dataKey, Int64 dataValue)
        {
            writeVenueString(dataKey, dataValue.ToString());
        }

        public static void writeVenueDecimal(string dataKey, decimal dataValue)
        {
            writeVenueString(dataKey, dataValue.ToString());
        }

        public static void writeVenueBool(string dataKey, bool dataValue)
        {
            // Stored as "1" or "0" so readVenueBool can parse it with Convert.ToInt32.
            writeVenueString(dataKey, dataValue ? "1" : "0");
        }

        public static string GetCloudURL(CoreConstants.INSTALL_TYPE InstallType, CoreConstants.URL_TYPE UrlType)
        {
            // The update URL is the same for every install type, so it is returned before the
            // install type is considered.
            if (UrlType == CoreConstants.URL_TYPE.UPDATE_URL_TYPE)
                return (CoreConstants.UPDATE_URL);

            // Each install-type branch maps auth, portal and SignalR types explicitly and sends
            // any other URL type to that environment's API URL.
            if (InstallType == CoreConstants.INSTALL_TYPE.PROD)
            {
                switch (UrlType)
                {
                    case CoreConstants.URL_TYPE.AUTH_URL_TYPE:
                        return (CoreConstants.AUTH_URL_PRODUCTION); 
                    case CoreConstants.URL_TYPE.PORTAL_URL_TYPE:
                        return (CoreConstants.PORTAL_URL_PRODUCTION);
                    case CoreConstants.URL_TYPE.SIGNALR_URL_TYPE:
                        return (CoreConstants.SIGNALR_URL_PRODUCTION);
                    default:
                        return (CoreConstants.API_URL_PRODUCTION);
                }
            } else if (InstallType == CoreConstants.INSTALL_TYPE.REFACTOR)
            {
                switch (UrlType)
                {
                    case CoreConstants.URL_TYPE.AUTH_URL_TYPE:
                        return (CoreConstants.AUTH_URL_REFACTOR);
                    case CoreConstants.URL_TYPE.PORTAL_URL_TYPE:
                        return (CoreConstants.PORTAL_URL_REFACTOR);
                    case CoreConstants.URL_TYPE.SIGNALR_URL_TYPE:
                        return (CoreConstants.SIGNALR_URL_REFACTOR);
                    default:
                        return (CoreConstants.API_URL_REFACTOR);
                }
            }
            else if (InstallType == CoreConstants.INSTALL_TYPE.PREPROD)
            {
                switch (UrlType)
                {
                    case CoreConstants.URL_TYPE.AUTH_URL_TYPE:
                        return (CoreConstants.AUTH_URL_PREPROD);
                    case CoreConstants.URL_TYPE.PORTAL_URL_TYPE:
                        return (CoreConstants.PORTAL_URL_PREPROD);
                    case CoreConstants.URL_TYPE.SIGNALR_URL_TYPE:
                        return (CoreConstants.SIGNALR_URL_PREPROD);
                    default:
                        return (CoreConstants.API_URL_PREPROD);
                }
            } else //DEV
            {
                // Any install type not matched above, including unexpected values, gets the
                // development URLs.
                switch (UrlType)
                {
                    case CoreConstants.URL_TYPE.AUTH_URL_TYPE:
                        return (CoreConstants.AUTH_URL_DEVELOPMENT);
                    case CoreConstants.URL_TYPE.PORTAL_URL_TYPE:
                        return (CoreConstants.PORTAL_URL_DEVELOPMENT);
                    case CoreConstants.URL_TYPE.SIGNALR_URL_TYPE:
                        return (CoreConstants.SIGNALR_URL_DEVELOPMENT);
                    default:
                        return (CoreConstants.API_URL_DEVELOPMENT);
                }
            }
        }

        public static void VerifyCodeIntegrity()
        {
            Log.Debug($"Verifying Program and Core Library Authenticode Signatures...");
            if (MiveZo.Core.Security.SignatureVerification.VerifyBaseExecutables() == false)
            {
                Log.Error($"Program and Core Library, signature is invalid.");
                // A failed check ends the whole process immediately with exit code -1; no
                // exception reaches the caller.
                Environment.Exit(-1);
            }
            Log.Debug($"Signature is valid!");
        }

        public static bool VerifyPluginModule(string dllname)
        {
            // GetAssemblyName loads the file's assembly metadata for the message, so a file that
            // is not a .NET assembly throws here before any signature check.
            Log.Debug($"Verifying Plugin module: {System.Reflection.AssemblyName.GetAssemblyName(dllname)}, Authenticode Signature...");
            if (MiveZo.Core.Security.SignatureVerification.VerifyAuthenticodeSignature(dllname) == false)
            {
                Log.Error($"Plugin module: {System.Reflection.AssemblyName.GetAssemblyName(dllname)}, signature is invalid.");
                return false;
            }
            Log.Debug($"Signature is valid!");
            return (true);
        }

        public static bool CheckPluginDontLoad(string dllname)
        {
            // This reads from the "MiveZo" key, not the venue key that the readVenue methods
            // use.
            var pluginsList = GetValueByRegistryKey("MiveZo", "DONT_LOAD_PLUGINS");
            if (pluginsList != null)
            {
                // Matching uses only the file name, ignoring case; entries are compared as
                // written, so spaces around commas stop a match.
                var foundItem = pluginsList.Split(',').ToList().FirstOrDefault(a => a.Equals(Path.GetFileName(dllname), StringComparison.OrdinalIgnoreCase));
                if (foundItem != null)
                    return true;
            }
            return false;
        }

        private static readonly Random random = new Random();
        private static readonly object syncLock = new object();
        public static int RandomNumber(int min, int max)
        {
            // Random is not thread-safe, so the lock serializes access to the single shared
            // instance; as with Random.Next, max is exclusive.
            lock (syncLock)
            { // synchronize
                return random.Next(min, max);
            }
        }

        /// <summary>
        /// Takes an object state so it can be used as a timer or thread-pool callback; anything
        /// other than LogOptions is logged and ignored.
        /// </summary>
        public static void RemoveOldLogFiles(Object state)
        {
            LogOptions options;
            if (!(state is LogOptions))
                Log.Debug("The resulting object is not an object of the LogOptions class");
            else
            {
                options = (LogOptions)state;

                // Missing path, extension or file name, or a non-positive day limit, aborts the
                // cleanup without deleting anything.
                if (
                    String.IsNullOrWhiteSpace(options.path)
                    || String.IsNullOrWhiteSpace(options.type)
                    || String.IsNullOrWhiteSpace(options.fileName)
                    || options.dayLimit <= 0)
                {
                    Log.Debug($"Incorrect data in options:\nPath = {options.path}\nType = {options.type}\nFile name = {options.fileName}\nDay limit = {options.dayLimit}");
                    return;
                }

                if (Directory.Exists(options.path))
                {
                    // Files are first narrowed to the extension and to names containing fileName
                    // anywhere in the full path.
                    var files = Directory.GetFiles(options.path, $"*.{options.type}").Where(s => s.Contains(options.fileName)).ToArray();

                    foreach (var file in files)
                    {
                        var fileName = file.Substring(file.LastIndexOf("\\") + 1);

                        // The pattern anchors fileName at the start of the bare name, so "app"
                        // keeps "app-1.log" but skips "myapp.log"; fileName is used as a regex, so
                        // its special characters act as regex syntax.
                        var regex = new System.Text.RegularExpressions.Regex("^" + options.fileName + ".*");
                        if (!regex.IsMatch(fileName))
                            continue;

                        FileInfo fileLastTimeInfo = new FileInfo(file);
                        // With dayLimit 7, files created more than seven days before now are
                        // removed.
                        var dateTimeAfterMinDays = DateTime.Now.AddDays(-options.dayLimit);
                        
                        if (dateTimeAfterMinDays.CompareTo(fileLastTimeInfo.CreationTimeUtc) > 0)
                            try
                            {
                                System.IO.File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                // A file that cannot be deleted is logged and skipped so the
                                // remaining files are still processed.
                                Log.Debug(ex, "Something went wrong while removing old log files");
                            }
                    }
                }
            }
        }
    }
}
