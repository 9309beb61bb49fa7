// Stand-in for the vendor's Elmetor.Printing types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.Printing
{
    public enum EPrintUserFeedback
    {
        Cancel = 1,
        Retry = 2,
        SendToBackupPrinter = 3,
    }

    public enum ESessionStatus
    {
        FailedConnection = 1,
        FailedFeedbackDialog = 2,
        FailedFeedbackTimeout = 3,
        FailedGivePrinterBackup = 4,
        FailedWaitingForResponse = 5,
        FinishedConnection = 6,
        Idle = 7,
        InitalizedPrinter = 8,
        SS_FAILURE_FROM_PRINTER = 9,
        SigNoStatusManagerEntry = 10,
        StartedConnection = 11,
    }

    public partial class PrintCancelReq : SerializeableBase
    {
        public object init;
        public string CancelText;
        public string Guid;
        public int PrinterID;
        public string SendersUrl;
    }

    public partial class PrintRequestReq : SerializeableBase
    {
        public PrinterData PrinterData;
        public string SendersUrl;
        public string Guid;
        public bool OnlyInitialize;
        public int PrintingSystemVersion;
    }

    public partial class PrintResumeReq : SerializeableBase
    {
        public object init;
        public object Feedback;
        public string Guid;
        public int PrinterID;
        public string SendersUrl;
    }

    public partial class PrintStatusRsp : SerializeableBase
    {
        public PrintingRC RC;
        public ESessionStatus SessionStatus;
        public string Guid;
        public bool CancelKeyAllowed;
    }

    public enum PrintingRC
    {
        CoverOpen = 1,
        DeviceOffline = 2,
        Failure = 3,
        LineNotEmpty = 4,
        MechanicalFault = 5,
        NoData = 6,
        NoPaper = 7,
        NoPrinterDefined = 8,
        PRINTING_INVALID_URL = 9,
        PRINTING_SESSION_SUCCESSFUL = 0,
        PRINTING_UNKNOWN_ERROR = 10,
        PrintOperationInProgress = 11,
        PrinterJammed = 12,
        PrinterNotSupported = 13,
        PrinterPaperTakenTimedOut = 14,
        PrinterStatusNotAvailable = 15,
        UnknownFont = 16,
        UnknownPrintCommand = 17,
        WorkstationNotFound = 18,
        WrongAPIVersion = 19,
        rcCommunicationFailed = 20,
        rcCoverOpen = 21,
        rcGeneralError = 22,
        rcOffline = 23,
        rcOk = 0,
        rcOutOfPaper = 24,
        rcPrinterTimeout = 25,
    }

    public enum SystemServices
    {
        Configuration = 1,
        Jobs = 2,
        SimphonyLoggingEGWDelayed = 3,
    }
}
