/*
 * Configures NLog for one application module, writing to the console and to a dated log file per
 * module under LogsFolder. InitLogging builds a configuration, takes the shared static logger and
 * writes a banner. It then picks the minimum level by module and rebuilds the configuration
 * through SetLevel; UpdateLogConfig repeats that whole sequence. ConfigureNLog rebuilds from
 * scratch each time from the static LogModule and LogLevelDefault, so SetLevel applies to the
 * module configured last. For the BRAIN module it also deletes old log files and schedules that
 * cleanup daily.
 */
using MiveZo.Core.Models;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MiveZo.Core
{
    using System.Threading;

    using NLog;
    using NLog.Config;
    using NLog.Targets;

    public static class Logging
    {
        #region Fields
        /// <summary>
        /// Stays null until InitLogging assigns it, and LogProgramBanner uses it, so the banner can
        /// only be written after initialization.
        /// </summary>
        private static NLog.Logger Log = null;
        private static APP_MODULE LogModule = APP_MODULE.DEFAULT;
        /// <summary>
        /// Read by every ConfigureNLog call; "Debug" applies to the first configuration InitLogging
        /// makes, before the module's own level is chosen.
        /// </summary>
        private static string LogLevelDefault = "Debug";

        #endregion
        #region Properties
        /// <summary>
        /// Callers can set this to move the logs, but a new value only takes effect at the next
        /// ConfigureNLog.
        /// </summary>
        public static string LogsFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), CoreConstants.CompanyName, CoreConstants.ProductName, "Logs");

        #endregion

        #region Enums
        public enum APP_MODULE
        {
            DEFAULT
            , BRAIN
            , WORKSTATION
            , WEBPORTAL
            , UPDATER
            , LAUNCHER
        }

        #endregion
        #region Module Methods

        /// <summary>
        /// Returns the logfile name prefix name for a particular Module
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static string LogModuleName(APP_MODULE module)
        {
            // The returned name starts each log and archive file name; for example, BRAIN gives
            // "brain-${shortdate}.log".
            switch (module)
            {
                case APP_MODULE.DEFAULT:
                    return "unspecified";
                case APP_MODULE.BRAIN:
                    return "brain";
                case APP_MODULE.WORKSTATION:
                    return "workstation";
                case APP_MODULE.WEBPORTAL:
                    return "webportal";
                case APP_MODULE.UPDATER:
                    return "updater";
                case APP_MODULE.LAUNCHER:
                    return "launcher";
                default:
                    return "Unknown";
            }
        }

        public static string DisplayName(APP_MODULE module)
        {
            switch (module)
            {
                case APP_MODULE.DEFAULT:
                    return "Mivezo Default";
                case APP_MODULE.BRAIN:
                    return "Mivezo Lightweight Brain";
                case APP_MODULE.WORKSTATION:
                    return "Mivezo Workstation";
                case APP_MODULE.WEBPORTAL:
                    return "Mivezo WebPortal";
                case APP_MODULE.UPDATER:
                    return "Mivezo Services";
                case APP_MODULE.LAUNCHER:
                    return "Mivezo Button Launcher";
                default:
                    return "Unknown";
            }
        }
        #endregion

        #region Description
        /// Logging specification
        ///     Logs Folder 
        ///         <CommonApplicationData>\<CompanyName>\<ProductName>\Logs    
        /// Logging Levels
        ///     The NLog variable {logLevel} sets the minimum level of events to log
        ///     These events are written to both the console and the file if they are greater than or equal to this level.
        /// Log file names
        ///     log file name = brain-<date>.log
        ///     log files over 30MB are zipped down and retained.
        #endregion
        #region Logging Functions

        public static void LogProgramBanner(APP_MODULE module)
        {
            var assembly = Assembly.GetEntryAssembly();
            string name = assembly.GetName().Name;
            string version = assembly.GetName().Version.ToString();

            string copyright = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(false).FirstOrDefault(o => o.ToString() == "System.Reflection.AssemblyCopyrightAttribute"))?.Copyright;
            Log.Info(StringExtensions.PadBoth("", CoreConstants.BANNER_WIDTH, '#'), true);
            Log.Info(StringExtensions.PadBoth($"{DisplayName(module)} - Version { version }", CoreConstants.BANNER_WIDTH, ' '), true);
            Log.Info(StringExtensions.PadBoth($"{ copyright }", CoreConstants.BANNER_WIDTH, ' '), true);
            Log.Info(StringExtensions.PadBoth("", CoreConstants.BANNER_WIDTH, '#'), true);
        }

        /// <summary>
        /// Sets the new LogLevel 
        /// </summary>
        /// <param name="LogString">'TRACE','DEBUG','INFO', 'WARN', 'ERROR', 'FATAL'</param>
        public static void SetLevel(string LogString)
        {
            // Null or blank input keeps the current level and skips the rebuild.
            if (!string.IsNullOrWhiteSpace(LogString))
            {
                LogLevelDefault = LogString;
                ConfigureNLog(LogModule);
            }
        }
        #endregion New Job
        #region private functions

        /// <summary>
        /// Kept in a static field so the daily cleanup timer stays referenced; only one exists at a
        /// time because each BRAIN reconfiguration disposes the previous one first.
        /// </summary>
        static Timer timer = null;
        /// <summary>
        /// Reconfigures the Sets the Nlog variables so that these events are written to the Targets. Goal is to simplify the config workflow
        /// </summary>
        /// <param name="module">Module whose log files are configured</param>
        private static void ConfigureNLog(APP_MODULE module)
        {
            LogModule = module;
            // Step 1. Create configuration
            var config = new LoggingConfiguration();
            // Step 2. Create targets
            var LogFileName = LogModuleName(module) + "-${shortdate}.log";
            // NLog replaces {#} with the rolling archive number, so several archives from one day
            // get distinct zip names.
            var LogZipName = LogModuleName(module) + "-${shortdate}.{#}.zip";
            var path = Path.Combine(LogsFolder, LogFileName);
            var pathZip = Path.Combine(LogsFolder, LogZipName);
            // The file rolls into a compressed archive once it exceeds 31457280 bytes, which is 30
            // × 1024 × 1024.
            FileTarget targetFile = new FileTarget("logfile")
            {
                
                Layout = @"${pad:padding=-5:inner=${level:uppercase=true}} ${date:format=yyyy-MM-dd HH\:mm\:sszzz} ${pad:padding=-27:inner=${logger:shortName=true}-${threadid} - ${message}${exception:format=ToString}"

                , FileName = path
                , ArchiveFileName = pathZip
                , ArchiveAboveSize = 31457280L
                , EnableArchiveFileCompression = true
                , ArchiveNumbering = ArchiveNumberingMode.Rolling
            };

            ConsoleTarget consoleTarget = new ConsoleTarget("logconsole")
            {
                Layout = @"${pad:padding=-5:inner=${level:uppercase=true}} ${longdate} ${pad:padding=-22:inner=${logger:shortName=true}-${threadid}} - ${message}${exception:format=ToString}"
            };
            // Step 3. Set target properties
            config.Variables["logLevel"] = LogLevelDefault;
            // Both rules cover every logger name from the configured level up to Fatal, so the
            // console and the file receive the same events.
            config.AddRule(LogLevel.FromString(config.Variables["logLevel"].Text), LogLevel.Fatal, consoleTarget, "*");
            config.AddRule(LogLevel.FromString(config.Variables["logLevel"].Text), LogLevel.Fatal, targetFile, "*");
            // Step 5. Activate the configuration
            NLog.LogManager.Configuration = config;
            // Loggers that already exist, including the static Log, take up the new rules without
            // being recreated.
            NLog.LogManager.ReconfigExistingLoggers();

            if (module.Equals(APP_MODULE.BRAIN))
            {
                timer?.Dispose();
                LogOptions logOptions = new LogOptions(LogsFolder, "log", LogModuleName(module), Utilities.GlobalSettings.LogMaxArchiveDays);
                Utilities.RemoveOldLogFiles(logOptions);
                // The cleanup has already run once just above. The timer's first run lines up with
                // the next midnight hour: at 15:40, Hour is 15, so dueTime is 9 hours and it first
                // fires around 00:40. After that it fires every 24 hours.
                timer = new Timer(callback: new TimerCallback(Utilities.RemoveOldLogFiles), state: logOptions, dueTime: TimeSpan.FromHours(24 - DateTime.Now.Hour), period: TimeSpan.FromHours(24));                
            }
        }

        #endregion
        #region Public Functions
        /// <summary>
        /// Initialses the Logging System.
        /// </summary>
        /// <param name="Module"></param>
        /// <returns></returns>
        public static NLog.Logger InitLogging(APP_MODULE module)
        {
            // This first pass uses whatever LogLevelDefault holds at this point, so the banner
            // below is filtered by that earlier level.
            ConfigureNLog(module);

            Log = NLog.LogManager.GetCurrentClassLogger();

            LogProgramBanner(module);

            // DEFAULT forces Info and BRAIN keeps the current value. The other modules read
            // "LOG_LEVEL" through Utilities.readVenueString, passing the current value as its
            // second argument.
            switch (module)
            {
                case APP_MODULE.DEFAULT:
                    LogLevelDefault = "Info";
                    break;
                case APP_MODULE.WORKSTATION:
                case APP_MODULE.WEBPORTAL:
                case APP_MODULE.UPDATER:
                case APP_MODULE.LAUNCHER:
                    LogLevelDefault = Utilities.readVenueString("LOG_LEVEL", LogLevelDefault);
                    break;
                case APP_MODULE.BRAIN:
                    break;
                default:
                    LogLevelDefault = "Info";
                    break;
            }

            // SetLevel rebuilds the whole configuration a second time; for BRAIN this also runs
            // the log cleanup again and restarts its timer.
            SetLevel(LogLevelDefault);

            return Log;
        }


        /// <summary>
        /// Recreates the logging config based on LoggingLevel within the NLog Variables
        /// </summary>        
        /// <param name="Module"></param>
        /// <returns></returns>
        public static NLog.Logger UpdateLogConfig(APP_MODULE Module)
        {
            // Repeats the full initialization, so the banner is written again on every call.
            return InitLogging(Module);
        }

        #endregion
    }
}
