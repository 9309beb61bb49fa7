namespace MiveZo.Core.Services
{
    // These are the possible IPC requests.
    public enum RequestType
    {
        /// <summary>
        /// These values travel as numbers in the JSON by default, so reordering or inserting
        /// members changes the wire protocol with the service.
        /// </summary>
        GET_UPDATE_SETTINGS,
        SET_UPDATE_SETTINGS,
        CHECK_PENDING_UPDATE,
        DOWNLOAD_SOFTWARE_IMAGE,
        VERIFY_SOFTWARE_IMAGE,
        UPDATE_SOFTWARE_IMAGE,
        UPDATE_SOFTWARE_IMAGE_GUI,
        MONITOR_PROCESS_START,
        MONITOR_PROCESS_STOP,
        KILL_PROCESS,
        GET_PROCESS_SESSION,
        RESTART_LWBRAIN,
        FORCE_UPDATE_CHECK
    }

    // Tell the connected client of any new information that it would like to know about.  For example, we want the 
    // client to automatically retrieve any update available during startup.
    public enum UPDATE_STATUS
    {
        /// <summary>
        /// NO_ERROR is both the default and the "update available" state. A fresh UpdateInfo
        /// therefore reads as available with an empty URL.
        /// </summary>
        NO_ERROR,           // No error or an update is available.
        NO_UPDATE,          // No update is available and no error occurred during the check.
        ERROR_BUSY,         // Update engine was busy performing another action. Try again later.
        ERROR_CANCELLED,    // Action was cancelled during the check for updates.
        ERROR_TIMEOUT,      // Timeout error.
        ERROR_EMPTY,        // Selected update package is empty. Cannot perform the update.
        ERROR_FAILED,       // Update failed.
        ERROR_EXCEPTION,    // An Exception occurred.
        LATEST_VERSION      // Installed package is the latest release.
    }

    public class UpdateInfo
    {
        public UPDATE_STATUS Status;        // Status which describes the lastest update check.
        public string Name;                 // Name of software carried by the update feed. This is currently unused.
        public string UpdateURL;            // URL to the software update package if available.
        public string LocalFilename;        // Fully qualified filename pointing to the local software update package.

        public UpdateInfo()
        {
            Status = UPDATE_STATUS.NO_ERROR;
            Name = "";
            UpdateURL = "";
            LocalFilename = "";
        }
    }

    public class ServiceServerRequest
    {
        public RequestType Type;            // The type of command issue to the update proxy.
        /// <summary>
        /// The constructor always fills this with default settings, so a request that never sets it
        /// still sends a non-null object.
        /// </summary>
        public UpdateSettings Settings;     // Override the existing settings with new ones. Use this for a GET and SET command.
        public string ProcessName;          // Process name to pass to process monitor commands.
        public string Package;              // Fully qualified path of the package to verify or install.
        public string RemoteURL;            // string used to request an update package download to the specified location.

        public ServiceServerRequest()
        {
            Type = RequestType.GET_UPDATE_SETTINGS;
            Settings = new UpdateSettings();
            ProcessName = "";
            Package = "";
            RemoteURL = "";
        }
    }

    public class ServiceServerResponse
    {
        public RequestType Type;            // Echo the requeest type
        public UpdateSettings Settings;     // Current settings for the updater.
        public UpdateInfo Info;             // Status of the latest update image request.
        public uint SessionId;              // Session Id associated with the requested process.
        public bool Result;                 // Lastest command results in a true for success or false for failure.

        public ServiceServerResponse()
        {
            Type = RequestType.GET_UPDATE_SETTINGS;
            Settings = new UpdateSettings();
            Info = new UpdateInfo();
            // The session id stays invalid unless the service supplies one.
            SessionId = Utilities.INVALID_SESSION_ID;
            Result = false;
        }
    }
}
