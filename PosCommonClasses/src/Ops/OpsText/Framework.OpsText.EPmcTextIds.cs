using System;
using System.Collections.Generic;

namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys. Only members up to State (63) have explicit numbers. After that
    /// each member is the previous value plus one: Upload is 64, UploadSelected is 65 and Refresh
    /// is 66. Inserting, removing or reordering any later member shifts all keys below it, so each
    /// would map to another string. Add new members at the end, after LogSave2. LogSave2 holds a
    /// file dialog filter, and its text must keep the "description|pattern" form when translated.
    /// </summary>
    public enum EPMCTEXTIds
    {
        // Summary:
        //     Offline
        Offline = 0,
        //
        // Summary:
        //     Online
        Online = 1,
        //
        // Summary:
        //     No Override
        NoOverride = 2,
        //
        // Summary:
        //     None
        NoOutput = 3,
        //
        // Summary:
        //     Filter
        GeneralFilter = 4,
        //
        // Summary:
        //     Clear
        GeneralClear = 5,
        //
        // Summary:
        //     Not this current page
        GeneralNTEPCC = 6,
        //
        // Summary:
        //     Done
        BaseFormDone = 7,
        //
        // Summary:
        //     Edit
        BaseFormEdit = 8,
        //
        // Summary:
        //     Select
        BaseFormSelect = 9,
        //
        // Summary:
        //     Select Order Device
        SelectOrderDeviceTitle = 10,
        //
        // Summary:
        //     ID
        SelectOrderDeviceIndex = 11,
        //
        // Summary:
        //     Device Name
        SelectOrderDeviceDeviceName = 12,
        //
        // Summary:
        //     Current Redirection    
        SelectOrderDeviceRedirection = 13,
        //
        // Summary:
        //     Override
        SelectOrderDeviceOverride = 14,
        //
        // Summary:
        //     Revenue Center
        SelectOrderDeviceRevenueCenter = 15,
        //
        // Summary:
        //     Select a Menu Item Class
        SelectMenuItemClass = 16,
        //
        // Summary:
        //     Start Time must be before End Time.
        TimeSpanSelectorStartTimeMustBeforeEndTime = 17,
        //
        // Summary:
        //     Edit Employee PIN
        EditEmployeePinTitle = 18,
        //
        // Summary:
        //     Employee
        EditEmployeePinEmployee = 19,
        //
        // Summary:
        //     PIN
        EditEmployeePinPin = 20,
        //
        // Summary:
        //     Enroll Fingerprint
        EnrollFingerPrint = 21,
        //
        // Summary:
        //     Please re-enroll fingerprint.
        REEnrollFingerPrint = 22,
        //
        // Summary:
        //     Hx Main
        HomePageTitle = 23,
        //
        // Summary:
        //     General
        GeneralTabTitle = 24,
        //
        // Summary:
        //     Functions
        FunctionsTabTitle = 25,
        //
        // Summary:
        //     Support
        SupportTabTitle = 26,
        //
        // Summary:
        //     EXIT
        CloseButton = 27,
        //
        // Summary:
        //     Replay Checks
        ReplayChecksButton = 28,
        //
        // Summary:
        //     Edit In-Para
        EditEmployeePINButton = 29,
        //
        // Summary:
        //     Order Device Redirection
        RedirectOrderDeviceButton = 30,
        //
        // Summary:
        //     Edit Routing Groups
        EditRoutingGroupsButton = 31,
        //
        // Summary:
        //     Fiscal Diagnostics
        DeviceDiagnosticsButton = 32,
        //
        // Summary:
        //     Add Employee
        AddEmployeeButton = 33,
        //
        // Summary:
        //     View Log files
        LogFilesButton = 34,
        //
        // Summary:
        //     Mesg Log
        CommandsButton = 35,
        //
        // Summary:
        //     Data Sharing Status
        CheckSharingButton = 36,
        //
        // Summary:
        //     Back Up Data
        MenuItemOrdererButton = 37,
        //
        // Summary:
        //     Discount Engine
        DiscountEngineButton = 38,
        //
        // Summary:
        //     UI Log
        UILogButton = 39,
        //
        // Summary:
        //     Data Files
        ApplicationFilesButton = 40,
        //
        // Summary:
        //     Directories
        DirectoriesButton = 41,
        //
        // Summary:
        //     Hx Report
        HotfixReportButton = 42,
        //
        // Summary:
        //     Services
        ServicesButton = 43,
        //
        // Summary:
        //     Net Log
        NetworkLogButton = 44,
        //
        // Summary:
        //     Msg Stat
        MessagesStatsButton = 45,
        //
        // Summary:
        //     Net Diag
        PingTestButton = 46,
        //
        // Summary:
        //     Jobs
        JobsButton = 47,
        //
        // Summary:
        //     Data Store
        DataStoreButton = 48,
        //
        // Summary:
        //     Snapshot
        EmployeeStateButton = 49,
        //
        // Summary:
        //     Serial Log
        ServiceLogButton = 50,
        //
        // Summary:
        //     View Controller
        KdsControllerButton = 51,
        //
        // Summary:
        //     Clr Tot API
        ClearTotalCAPSButton = 52,
        //
        // Summary:
        //     Clr Tot DS
        ClearTotalDataStoreButton = 53,
        //
        // Summary:
        //     Rfsh API
        RefreshCAPSButton = 54,
        //
        // Summary:
        //     Rld Opts
        ReloadCAPSButton = 55,
        //
        // Summary:
        //     Options Tree View
        SerializationButton = 56,
        //
        // Summary:
        //     Jobs
        TasksButton = 57,
        //
        // Summary:
        //     Extensibility
        ExtensibilityButton = 58,
        //
        // Summary:
        //     Alerts
        AlertsButton = 59,
        //
        // Summary:
        //     Log
        Log = 60,
        //
        // Summary:
        //     WSol
        WorkStation = 61,
        //
        // Summary:
        //     Net
        Network = 62,
        //
        // Summary:
        //     State
        State = 63,
        //
        // Summary:
        //     Up Sel
        Upload,
        //
        // Summary:
        //     Send to the Property HQ and back
        UploadSelected,
        //
        // Summary:
        //     Refresh
        Refresh,
        //
        // Summary:
        //     Home
        Home,
        //
        // Summary:
        //     End
        End,
        //
        // Summary:
        //     Page Up
        PageUp,
        //
        // Summary:
        //     Page Down
        PageDown,
        //
        // Summary:
        //     Line Up
        LineUp,
        //
        // Summary:
        //     Line Down
        LineDown,
        //
        // Summary:
        //     Save
        Save,
        //
        // Summary:
        //     Clear
        Clear,
        //
        // Summary:
        //     Run Report
        RunReport,
        //
        // Summary:
        //     Rotate Log
        RotateLog,
        //
        // Summary:
        //     View Log
        ViewLog,
        //
        // Summary:
        //     Select Log File
        SelectLogFile,
        //
        // Summary:
        //     Enable
        Enable,
        //
        // Summary:
        //     Disable
        Disable,
        //
        // Summary:
        //     View Comd Log
        CommandLog,
        //
        // Summary:
        //     View Check Sharing Log
        CheckSharingLog,
        //
        // Summary:
        //     View UI Log
        UserInterfaceLog,
        //
        // Summary:
        //     View System files
        SystemFiles,
        //
        // Summary:
        //     Synchronizing with Hotfix Report utility...
        HotfixReportInitText,
        //
        // Summary:
        //     View Svc Log
        ServiceHost,
        //
        // Summary:
        //     View Net Log
        EGateway,
        //
        // Summary:
        //     View Handlers
        Handlers,
        //
        // Summary:
        //     View Files
        Explorer,
        //
        // Summary:
        //     Up
        Up,
        //
        // Summary:
        //     Show Transmit View
        ShowTransmit,
        //
        // Summary:
        //     Show Received View
        ShowReceive,
        //
        // Summary:
        //     Start
        Start,
        //
        // Summary:
        //     Stop
        Stop,
        //
        // Summary:
        //     Live OFF
        LiveOff,
        //
        // Summary:
        //     Live ON
        LiveOn,
        //
        // Summary:
        //     Network Messages
        NetworkMessages,
        //
        // Summary:
        //     Timeout
        Timeout,
        //
        // Summary:
        //     All HSH List
        AllWorkstationsServiceHosts,
        //
        // Summary:
        //     WST/SVC
        WorkstationServices,
        //
        // Summary:
        //     View All HSH List
        ViewAllDetails,
        //
        // Summary:
        //     View HSH
        ViewDetail,
        //
        // Summary:
        //     ICMP Ping
        IcmpPing,
        //
        // Summary:
        //     APP Ping
        AppPing,
        //
        // Summary:
        //     ICMP PING ALL
        IcmpPingAll,
        //
        // Summary:
        //     APP PING ALL
        AppPingAll,
        //
        // Summary:
        //     Clear Results
        ClearResults,
        //
        // Summary:
        //     Message Statistics
        MessageStatistics,
        //
        // Summary:
        //     Flood Ping
        FloodPing,
        //
        // Summary:
        //     Data Store State
        DataStoreState,
        //
        // Summary:
        //     Emp State
        CurrentEmployeeState,
        //
        // Summary:
        //     Check List
        CheckList,
        //
        // Summary:
        //     Name
        Name,
        //
        // Summary:
        //     Size
        Size,
        //
        // Summary:
        //     Last Modified
        LastModified,
        //
        // Summary:
        //     Time
        Time,
        //
        // Summary:
        //     Duration
        Duration,
        //
        // Summary:
        //     Command
        Command,
        //
        // Summary:
        //     Created
        Created,
        //
        // Summary:
        //     Version
        Version,
        //
        // Summary:
        //     ID
        ID,
        //
        // Summary:
        //     Service
        Service,
        //
        // Summary:
        //     Host
        Host,
        //
        // Summary:
        //     Port
        Port,
        //
        // Summary:
        //     Mismatch
        Mismatch,
        //
        // Summary:
        //     ICMP Status
        IcmpStatus,
        //
        // Summary:
        //     Msec
        Millisecond,
        //
        // Summary:
        //     APP Status
        AppStatus,
        //
        // Summary:
        //     Remote
        Remote,
        //
        // Summary:
        //     Message
        Message,
        //
        // Summary:
        //     TX Size/Version
        TxSizeVersion,
        //
        // Summary:
        //     RX Size/Version
        RxSizeVersion,
        //
        // Summary:
        //     Thread
        Thread,
        //
        // Summary:
        //     Result
        Result,
        //
        // Summary:
        //     Host Name
        HostName,
        //
        // Summary:
        //     Success
        Success,
        //
        // Summary:
        //     Error
        Error,
        //
        // Summary:
        //     Pings/Second
        PingsPerSecond,
        //
        // Summary:
        //     Average Msec/Ping
        AveragePingMillisecond,
        //
        // Summary:
        //     Idle
        Idle,
        //
        // Summary:
        //     Done
        Done,
        //
        // Summary:
        //     PINGING ALL
        PingingAll,
        //
        // Summary:
        //     Cannot close tool while ping thread is running.  Stop threads before closing.
        CannotCloseStillRunning,
        //
        // Summary:
        //     Cannot upload while ping thread is running.  Stop threads before starting upload.
        CannotUploadWhileRunning,
        //
        // Summary:
        //     Yes, this thread is already running.
        AlreadyRunning,
        //
        // Summary:
        //     No, this thread has not been started.
        NotStarted,
        //
        // Summary:
        //     Warning: running flood pings can affect Simphony performance.
        FloodPingWarning,
        //
        // Summary:
        //     Are you certain that you want to clear total Data Store?
        ClearTotalDataStore,
        //
        // Summary:
        //     Are you certain that you want to clear total CAPS?
        ClearTotalCAPS,
        //
        // Summary:
        //     Override
        BaseFormOverrideOk,
        //
        // Summary:
        //     No Override
        BaseFormOverrideCancel,
        //
        // Summary:
        //     Please wait...
        PleaseWait,
        //
        // Summary:
        //     Ping Fail
        PingNotAvailable,
        //
        // Summary:
        //     APP Ping Successful
        AppPingSuccessful,
        //
        // Summary:
        //     ICMP Ping Successful
        IcmpPingSuccessful,
        //
        // Summary:
        //     APP Ping Unsuccessful
        AppPingUnSuccessful,
        //
        // Summary:
        //     Ping Fail
        IcmpPingUnSuccessful,
        //
        // Summary:
        //     Success
        PingStatusError,
        //
        // Summary:
        //     Not Supported
        PingStatusNotSupported,
        //
        // Summary:
        //     OK
        PingStatusOK,
        //
        // Summary:
        //     Pending
        PingStatusPending,
        //
        // Summary:
        //     Fail
        PingStatusExc,
        //
        // Summary:
        //     No Client
        PingNoClient,
        //
        // Summary:
        //     Service Host
        ViewServiceHost,
        //
        // Summary:
        //     All Service Host
        ViewAllServiceHosts,
        //
        // Summary:
        //     Service Host Details
        ServiceHostDetails,
        //
        // Summary:
        //     All Service Hosts Details
        AllServiceHostsDetails,
        //
        // Summary:
        //     Synchronizing with Service Host Service...
        VSHUrlMismatch,
        //
        // Summary:
        //     Configuration
        TasksTabConfig,
        //
        // Summary:
        //     Timeout Tasks
        TasksTabTime,
        //
        // Summary:
        //     Thread Tasks
        TasksTabThread,
        //
        // Summary:
        //     Thread Task Details
        TasksTabThreadDet,
        //
        // Summary:
        //     Instances
        TasksTabInstances,
        //
        // Summary:
        //     Execution history
        TasksTabHistory,
        //
        // Summary:
        //     Create Instance
        CreateConfigButton,
        //
        // Summary:
        //     Remove Instance
        RemoveConfigButton,
        //
        // Summary:
        //     Clear Statistics
        ClearAllStatsButton,
        //
        // Summary:
        //     Clear
        ClearButton,
        //
        // Summary:
        //     UI logging ON
        EnableLiveButton,
        //
        // Summary:
        //     UI logging OFF
        DisableLiveButton,
        //
        // Summary:
        //     Change
        ChangeButton,
        //
        // Summary:
        //     Count
        CountButton,
        //
        // Summary:
        //     Redisplay
        RedisplayButton,
        //
        // Summary:
        //     Config
        MsgTabConfig,
        //
        // Summary:
        //     General
        MsgTabGeneral,
        //
        // Summary:
        //     Response Times
        MsgTabTime,
        //
        // Summary:
        //     Message Log
        MsgTabLog,
        //
        // Summary:
        //     Message Cache
        MsgTabCount,
        //
        // Summary:
        //     RX
        MsgRX,
        //
        // Summary:
        //     TX
        MsgTX,
        //
        // Summary:
        //     Configuration
        JobTabJob,
        //
        // Summary:
        //     Job Details
        JobTabTime,
        //
        // Summary:
        //     Active Jobs
        JobTabActive,
        //
        // Summary:
        //     Execution history
        JobTabHistory,
        //
        // Summary:
        //     Config
        SerialTabConfig,
        //
        // Summary:
        //     Log
        SerialTabLog,
        //
        // Summary:
        //     Totals
        SerialTabTotals,
        //
        // Summary:
        //     Status
        DSTabDS,
        //
        // Summary:
        //     Objects
        DSTabObjects,
        //
        // Summary:
        //     Clients
        DSTabClient,
        //
        // Summary:
        //     History
        DSTabEffHistory,
        //
        // Summary:
        //     Object State Detail
        DSTabEffDetail,
        //
        // Summary:
        //     Active
        ExtTabActive,
        //
        // Summary:
        //     Disabled
        ExtTabDisabled,
        //
        // Summary:
        //     Extensibility Log
        ExtTabLog,
        //
        // Summary:
        //     Save
        LogSave1,
        //
        // Summary:
        //     Log Files (*.log)|*.log
        LogSave2,
    }
}
