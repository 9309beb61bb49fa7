/*
 * Manages print jobs for a workstation: it sends them to a print handler, tracks them in the
 * shared PrintParameters.PrintJobs list, reacts to status replies and moves failed jobs to a
 * backup printer. Submission builds a PrintRequestReq with OPOS-formatted printer data, adds the
 * job to the shared list under its lockObject, and queues a PrintJobSubmitter on JobProcessor.
 * Status comes in through the two UpdateJob overloads. CheckPrintJobs fails jobs whose handler has
 * been silent for more than three minutes. Failures go through
 * SendToBackupAndQueueFailureDialogMessage, which queues a display message and then either
 * resubmits the job or raises OnPrintStatusChanged. SendMessage does a synchronous gateway round
 * trip and deserializes the reply into the caller's object.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.XPath;

using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayAppParams;
using Elmetor.LES.EGateway.EGatewayClient;

using Elmetor.LES.MWS.Utils;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.LES.MWS.DataStore;

using Elmetor.Payment;

using Elmetor.Printing;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Printing;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common.Config.Enums;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Interpreter.Error;
using Elmetor.PosCore.Localization;
using EGDefs = Elmetor.LES.EGateway.EGatewayDefs;
using Ops = Elmetor.Ops;
using Elmetor.LES.MWS.ClientServices;
using NetworkPrintManager = Elmetor.PosCore.Printing.NetworkPrintManager;
using StringUtils = Elmetor.PosCore.Common.StringUtils;
using LogUtils = Elmetor.EGatewayHandlerCommon.LogUtils;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Has no instance state: every member is static and works on the job list and failure-message
    /// queue in PrintParameters, and access to them goes through
    /// PrintParameters.PrintJobs.lockObject.
    /// </summary>
    class PrintManager
    {
        /// <summary>
        /// Fetches the AppSettings singleton on each access instead of caching it in a field.
        /// </summary>
        private static AppSettings ApplicationSettings
        {
            get { return AppSettings.GetInstance(); }
        }

        // this is set only during Cash-App testing
        // when there is no need  to submit a print job
        // since we won't be printing onto a device
        private static bool _IgnorePrintJobs = ApplicationSettings.GetValue("Debug.IgnorePrintJobs", false);
        /// <summary>
        /// Raised through PrintStatusChange when a failed job either moves to a backup printer
        /// (isBackup true, rcOk) or has no printer left (isBackup false, rcNoDevice).
        /// </summary>
        internal static event PrintStatusChangedEvent OnPrintStatusChanged;

        /// <summary>
        /// Submit an unsupervised job to be printed
        /// </summary>
        /// <param name="job">The job to be submittet to print</param>
        /// <param name="isBackup">True if this is a backup job</param>
        /// <returns></returns>
        public static bool SubmitUnsupervisedJob(PrintJob job, bool isBackup = false)
        {
            // With the debug setting on, nothing is queued or tracked, and the caller gets false,
            // just as for an invalid job.
            if (_IgnorePrintJobs)
            {
                return false;
            }

            // A job must have at least one printer, because PreparePrintRequest and
            // CreatePrinterData index Printers by CurrentPrinterIndex.
            if (job == null || job.Printers.Count == 0)
            {
                return false;
            }

            // Non-fiscal, non-poke jobs on a QuebecSRM-enabled setup get the QuebecSRM non-fiscal
            // header and footer around their data before it is converted.
            if (job.QuebecSrmConfiguredAndEnabled && !job.QuebecFiscalDocument && !job.IsPoke)
            {
                AddQuebecSRMNonFiscalXML(job);
            }

            // Sets a deadline 30000 ms from now. For supervised jobs, GetPrinterStatus compares it
            // with the current UTC time and reports FailedFeedbackTimeout once it has passed.
            if (job.QuebecFiscalDocument && job.QuebecSrmConfiguredAndEnabled)
            {
                job.SupervisedJobEndTimeUtc = DateTime.UtcNow.AddMilliseconds(30000);
            }

            // The cut directive is appended only on the first printer. A job moved on by
            // SendToBackup keeps the same PrintData with an index above zero, so it does not get a
            // second cut. A full cut takes precedence over a partial cut.
            if (job.CurrentPrinterIndex == 0)
            {
                if (job.BPageCut)
                {
                    job.PrintData += PrintJobDataDirective.FullCut;
                }
                else if (job.BPartialPageCut)
                {
                    job.PrintData += PrintJobDataDirective.PartialCut;
                }
            }

            // Set by PreparePrintRequest and passed to the submitter together with the request.
            bool isLocal = false;
            Elmetor.Printing.PrintRequestReq req = PreparePrintRequest(job, isBackup, ref isLocal);

            // Only the queueing is timed. The job is sent later by JobProcessor, so a return of
            // true means queued, not printed.
            int timingId = StopWatch.GetInstance().DtlTimingStart("PrintManager.SubmitUnsupervisedJob");
            JobProcessor.QueueJob(new PrintJobSubmitter(job, req, isBackup, isLocal, null));
            StopWatch.GetInstance().DtlTimingStop(timingId, "PrintManager.SubmitUnsupervisedJob");
            return true;
        }

        /// <summary>
        /// Builds the request and registers the job in the shared list. From then on CheckPrintJobs
        /// and the UpdateJob overloads track the job until one of them, RemoveJob or
        /// WaitForPrintJobToComplete removes it.
        /// </summary>
        private static PrintRequestReq PreparePrintRequest(PrintJob job, bool isBackup, ref bool isLocal)
        {
            // The job is local when the printer's service host matches this workstation's service
            // host. The flag also chooses the host name that goes into SendersUrl.
            isLocal = job.GetPrinterServiceHostId() == job.Workstation.ServiceHostID;
            PrintRequestReq req = new PrintRequestReq();
            req.Guid = job.Guid;
            req.PrintingSystemVersion = 1;
            req.SendersUrl = DataStoreClient.GetUrl(PrintJobSubmitter.GetMyHostName(isLocal, job), job.Workstation);

            if (job.OnlyInitializeInterface)
            {
                req.OnlyInitialize = true;
            }

            // Printer data comes from the printer at CurrentPrinterIndex, so the index must be set
            // before this call; SendToBackup depends on this.
            CreatePrinterData(job, isBackup, out req.PrinterData);
            // Starts the three-minute silence window that CheckPrintJobs measures from this time.
            job.LastStatusUpdateTime = DateTime.UtcNow;
            // Any other value sends CheckPrintJobs into its removal-only branch for this job, so
            // its timeout logic never runs.
            job.SendPrintingRc = PrintingRC.rcOk; // relies on success by default, and evaluates success or fail in SendMessage 
            string maxThresholdMessage = "";
            // The threshold rises to each new peak, so the log line fires only when the list grows
            // past its previous high. For example, with a threshold of 10, reaching 11 jobs logs
            // and sets the threshold to 11; a later count of 11 logs nothing.
            lock (PrintParameters.PrintJobs.lockObject)
            {
                PrintParameters.PrintJobs.Jobs.Add(job);
                if (PrintParameters.PrintJobs.Jobs.Count > PrintParameters.MaxPrintJobThreshold)
                {
                    maxThresholdMessage = "Print Manager job queue threshold now " + PrintParameters.PrintJobs.Jobs.Count;
                    PrintParameters.MaxPrintJobThreshold = PrintParameters.PrintJobs.Jobs.Count;
                }
            }

            // The message is logged after the lock is released, which keeps the locked section to
            // list updates only.
            if (!StringUtils.IsEmpty(maxThresholdMessage))
            {
                LogUtils.LogAlways(maxThresholdMessage, EGatewayLZI.ALL);
            }

            return req;
        }

        /// <summary>
        /// Tries the custom page printer route first. It falls back to the normal PrintGeneric
        /// submission only when that route returns false.
        /// </summary>
        public static void SubmitUnsupervisedJob(PrintGeneric generic, string strRptContent, string strServiceUrl)
        {
            if (!NetworkPrintManager.SendPrintRequestToCustomPagePrinter(generic, strRptContent, strServiceUrl))
            {
                SubmitUnsupervisedJob(generic);
            }
        }

        /// <summary>
        /// Submits numCopies jobs. The first uses the given job object and each further copy comes
        /// from job.GetCopy(), so every copy is tracked as its own entry. Zero or a negative count
        /// submits nothing.
        /// </summary>
        public static void SubmitUnsupervisedJob(PrintJob job, bool isBackup, int numCopies)
        {
            bool bFirstCopy = true;

            for (int copyNum = 0; copyNum < numCopies; copyNum++)
            {
                if (bFirstCopy)
                {
                    SubmitUnsupervisedJob(job, isBackup);
                    bFirstCopy = false;
                }
                else
                {
                    SubmitUnsupervisedJob(job.GetCopy(), isBackup);
                }
            }
        }

        /// <summary>
        /// Finish turns the generic builder into a PrintJob, which then takes the single-job
        /// submission path.
        /// </summary>
        public static void SubmitUnsupervisedJob(PrintGeneric generic, bool isBackup = false)
        {
            PrintJob job;

            generic.Finish(out job);
            SubmitUnsupervisedJob(job, isBackup);
        }

        private static void AddQuebecSRMNonFiscalXML(PrintJob job)
        {
            // The header goes in at position 0 and the footer at the end, but only when the job's
            // flag says they are not already present.
            if (!job.NonFiscalHeaderAndTrailerAlreadyAdded)
            {
                job.PrintData.Insert(0, new PrintJobDataLine(QuebecSRM.GetNonFiscalHeader()));
                job.PrintData += new PrintJobDataLine(QuebecSRM.GetNonFiscalFooter());
            }
        }

        /// <summary>
        /// Checks all print jobs and takes appropriate action.
        /// </summary>
        /// <param name="printInfo">The interface to a print device</param>
        public static void CheckPrintJobs(IPrintInfo printInfo)
        {
            // A null printInfo returns without logging, since there is no workstation to match
            // jobs against.
            if (printInfo == null)
            {
                return;
            }

            // Any exception is logged and swallowed, so the caller never sees it. Jobs already
            // processed before the exception keep their changes.
            try
            {
                PrintJob printJob = null;
                lock (PrintParameters.PrintJobs.lockObject)
                {
                    // After each RemoveAt, index-- keeps the loop on the element that shifted into
                    // the removed slot.
                    for (int index = 0; index < PrintParameters.PrintJobs.Jobs.Count; index++)
                    {
                        printJob = PrintParameters.PrintJobs.Jobs[index];

                        // Only this workstation's jobs are examined. Initialize-only jobs are
                        // never timed out or removed here.
                        if (printJob.Workstation.WorkstationID != printInfo.UwsDef.WorkstationID ||
                            printJob.OnlyInitializeInterface)
                        {
                            continue;
                        }

                        DateTime now = DateTime.UtcNow;

                        // A job whose send failed stays listed until OkToRemovePrintJob allows
                        // removal. Nothing else is done with it here.
                        if (printJob.SendPrintingRc != PrintingRC.rcOk)
                        {
                            if (printJob.OkToRemovePrintJob)
                            {
                                LogUtils.LogAlways(string.Format("Removing print job {0} as send failed with status {1}",
                                                                 printJob.Guid, printJob.SendPrintingRc.ToString()),
                                                   EGatewayLZI.ALL);
                                PrintParameters.PrintJobs.Jobs.RemoveAt(index--);
                            }
                        }
                        else if (printJob.LastStatusUpdateTime > now)
                        {
                            // effective on DST end when time is set back and all these print jobs were updated before current time
                        }
                        else
                        {
                            // Jobs waiting on a feedback dialog are skipped, so the three-minute
                            // check below never applies to them while they wait.
                            ESessionStatus handlerStatus = printJob.HandlerSessionStatus;
                            if (handlerStatus == ESessionStatus.FailedFeedbackDialog)
                            {
                                // The print job is waiting for user feedback, presumably at the POS.
                                continue; // Don't time out until the print job gets to the POS or elsewhere.
                            }

                            // print job handler not responding within last three minutes
                            if ((now - printJob.LastStatusUpdateTime).TotalMilliseconds > 180000)
                            {
                                // After the 180000 ms silence, a supervised job whose handler
                                // reached FinishedConnection counts as printed and is dropped. Any
                                // other silent job is logged, marked failed and handed to backup
                                // handling.
                                if (printJob.IsSupervisedPrint && printJob.HandlerSessionStatus == ESessionStatus.FinishedConnection)
                                {
                                    LogUtils.Log(ELogLevel.Uncommon, string.Format("Kds print job success and removing from job list [{0}] GUID [{1}]", printJob.GetPrinterUrl(), printJob.Guid), EGatewayLZI.ALL, default(ErrorCode));
                                    PrintParameters.PrintJobs.Jobs.RemoveAt(index--);
                                    continue;
                                }
                                else if (printJob.IsSupervisedPrint && printJob.HandlerSessionStatus != ESessionStatus.FinishedConnection)
                                {
                                    LogUtils.LogAlways(string.Format("Kds print job failed : [{0}] GUID [{1}]", printJob.GetPrinterUrl(), printJob.Guid), EGatewayLZI.ALL);
                                }
                                else
                                {
                                    LogUtils.LogAlways(string.Format("Print job failed due to dead print handler [{0}] GUID [{1}]", printJob.GetPrinterUrl(), printJob.Guid), EGatewayLZI.ALL);
                                }

                                // Marking the job failed sends later passes into the
                                // SendPrintingRc branch, so the timeout fires once per job. For
                                // example, with the last update at 0 s, a check at 181 s fails the
                                // job and a check at 240 s only considers removing it.
                                printJob.SendPrintingRc = PrintingRC.rcCommunicationFailed;
                                // Runs while the list lock is held. If this resubmits the job, the
                                // reentrant lock lets PreparePrintRequest add it again, and the
                                // new entry is appended past the current index.
                                SendToBackupAndQueueFailureDialogMessage(printJob, PrintingRC.rcCommunicationFailed);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("CheckPrintJobs exception", EGatewayLZI.ALL, ex);
            }
        }

        /// <summary>
        /// Called when status has been received from the printer
        /// </summary>
        /// <param name="printInfo">The interface to a print device</param>
        /// <param name="job">Name of the print job which generated the alarm</param>
        /// <param name="rc">Raw code indicating status of printing</param>
        /// <param name="cancelAllowed">True if cancel is allowed.  False otherwise</param>
        public static void GetPrinterErrorFeedback(IPrintInfo printInfo, PrintJob job, PrintingRC rc, bool cancelAllowed)
        {
            // Both arguments are needed: printInfo shows the dialog and job supplies the printer,
            // so a null is only logged.
            if (printInfo == null || job == null)
            {
                LogUtils.LogAlways("GetPrinterErrorFeedback null job or printInfo", EGatewayLZI.ALL);
                return;
            }

            try
            {
                // The error names the printer currently in use, not the first printer in the list.
                DbPrinter printer = job.Printers[job.CurrentPrinterIndex].Printer;
                PrinterErrorData printerErrorData = new PrinterErrorData(job, printer, rc, PrinterErrorData.Type.ERROR);

                EPrintUserFeedback userResponse;
                // The dialog is told whether a backup exists and whether rc is a continue-type
                // code. It returns the user's choice in userResponse.
                printInfo.DisplayFeedbackDialog(printerErrorData, cancelAllowed, HaveBackupPrinter(job), IsContinueMessage(rc), out userResponse);

                // The handler is told Retry, and the job is removed under its current Guid before
                // SendToBackup runs. SendToBackup can give the same object a new Guid and add it
                // again, so removing afterwards would drop the resubmitted entry instead.
                if (userResponse == EPrintUserFeedback.SendToBackupPrinter) // timeout, want to walk print job over to backup printer (if configured)
                {
                    JobProcessor.QueueJob(new PrintJobStatusSubmitter(job, EPrintUserFeedback.Retry));

                    LogUtils.Log(ELogLevel.Uncommon, string.Format("Removing print job {0} as sent to backup", job.Guid), EGatewayLZI.ALL);
                    RemoveJob(job.Guid);
                    job.UpdateSessionStatus(ESessionStatus.FailedGivePrinterBackup);
                    SendToBackup(job, false);
                    return;
                }

                // Every other choice is forwarded to the handler unchanged, and the job stays
                // tracked.
                JobProcessor.QueueJob(new PrintJobStatusSubmitter(job, userResponse));
            }
            catch (Exception ex)
            {
                LogUtils.LogException("GetPrinterErrorFeedback exception", EGatewayLZI.ALL, ex);
            }
        }

        /// <summary>
        /// A dedicated BackupPrintJob always counts. Otherwise a later printer must exist: with 3
        /// printers, index 1 gives 2 &lt; 3 (true) and index 2 gives 3 &lt; 3 (false).
        /// </summary>
        public static bool HaveBackupPrinter(PrintJob job)
        {
            return (job.BackupPrintJob != null || 1 + job.CurrentPrinterIndex < job.Printers.Count);
        }

        public static void SendToBackup(PrintJob job, bool includeBackupMsg = true)
        {
            // A dedicated backup job is restarted at its first printer and submitted. The original
            // job's index and Guid are left as they were.
            if (job.BackupPrintJob != null)
            {
                job.BackupPrintJob.CurrentPrinterIndex = 0;
                SubmitUnsupervisedJob(job.BackupPrintJob, includeBackupMsg);
                return;
            }

            // Otherwise the same object moves to the next printer and gets a fresh Guid, so status
            // replies for the old Guid no longer match it. The flag is passed on as the isBackup
            // argument of SubmitUnsupervisedJob.
            job.CurrentPrinterIndex += 1;
            job.Guid = new Druid().ToString();
            SubmitUnsupervisedJob(job, includeBackupMsg);
        }

        /// <summary>
        /// Called when the job status has changed.  Handles removing the job if neccessary.
        /// </summary>
        /// <param name="statusResponse">Microserve status response to a print job</param>
        /// <param name="needsAttention">True if the print job has seen an error.  False otherwise</param>
        public static void UpdateJob(PrintStatusRsp statusResponse, ref bool needsAttention)
        {
            // Reset first, so it reads false when no job matches or an exception is caught.
            needsAttention = false;

            // Msg_PrintJobActiveRsp, Msg_PrintJobFinishedRsp and Msg_PrintJobFailedRsp
            // Updates the status of the jobs sent to the handler from this particular POS
            try
            {
                string printLogMessage = string.Empty;
                bool eraseJob = false;
                // Decided once before the lock. Log text is built only when this level is enabled.
                bool logAlways = LogUtils.ShouldLog(ELogLevel.Uncommon, EGatewayLZI.ALL);

                lock (PrintParameters.PrintJobs.lockObject)
                {
                    for (int index = 0; index < PrintParameters.PrintJobs.Jobs.Count; index++)
                    {
                        PrintJob printJob = PrintParameters.PrintJobs.Jobs[index];
                        // Only the first job with a matching Guid is handled; every path after a
                        // match ends the loop.
                        if (printJob.Guid.CompareTo(statusResponse.Guid) != 0)
                        {
                            continue;
                        }

                        bool okToUpdateJob = true;
                        // A finished job accepts only further FinishedConnection reports. A job
                        // already in FailedConnection, FailedWaitingForResponse or
                        // FailedFeedbackTimeout ignores all reports, so a late status cannot
                        // change it.
                        if (printJob.HandlerSessionStatus == ESessionStatus.FinishedConnection)
                        {
                            if (statusResponse.SessionStatus != ESessionStatus.FinishedConnection)
                            {
                                LogUtils.Log(ELogLevel.Exception, string.Format("For finished print job {0}, received session status {1} (ignored)", printJob.Guid, statusResponse.SessionStatus), default(ErrorCode));
                                okToUpdateJob = false;
                            }
                        }
                        else if (printJob.HandlerSessionStatus == ESessionStatus.FailedConnection || printJob.HandlerSessionStatus == ESessionStatus.FailedWaitingForResponse || printJob.HandlerSessionStatus == ESessionStatus.FailedFeedbackTimeout)
                        {
                            LogUtils.Log(ELogLevel.Exception, string.Format("For failed print job {0}, received session status {1} when {2} (ignored)", printJob.Guid, statusResponse.SessionStatus, printJob.HandlerSessionStatus), default(ErrorCode));
                            okToUpdateJob = false;
                        }

                        if (!okToUpdateJob)
                        {
                            break;
                        }

                        printJob.UpdateSessionStatus(statusResponse.SessionStatus);
                        switch (statusResponse.SessionStatus)
                        {
                            case ESessionStatus.FinishedConnection:
                                {
                                    eraseJob = true;

                                    // Supervised jobs later in the list that use the same printer
                                    // (matched by ObjectNumber) get their deadline moved to 30 s
                                    // from now. This way GetPrinterStatus does not time them out
                                    // while they queue behind this job.
                                    for (int tempIndex = index + 1; tempIndex < PrintParameters.PrintJobs.Jobs.Count; tempIndex++)
                                    {
                                        PrintJob tempJob = PrintParameters.PrintJobs.Jobs[tempIndex];
                                        if (tempJob.IsSupervisedPrint && tempJob.Printers[tempJob.CurrentPrinterIndex].Printer.ObjectNumber == printJob.Printers[printJob.CurrentPrinterIndex].Printer.ObjectNumber)
                                        {
                                            tempJob.SupervisedJobEndTimeUtc = DateTime.UtcNow.AddSeconds(30);
                                        }
                                    }

                                    if (logAlways)
                                    {
                                        printLogMessage = string.Format("Print job printed sucessfully - printer RC [{0}] GUID [{1}]", statusResponse.RC, printJob.Guid);
                                    }
                                    break;
                                }
                            case ESessionStatus.Idle:
                            case ESessionStatus.StartedConnection:
                            case ESessionStatus.InitalizedPrinter:
                                {
                                    if (logAlways)
                                    {
                                        printLogMessage = string.Format("Print job active - session status [{0}] printer RC [{1}]", statusResponse.SessionStatus, statusResponse.RC);
                                    }
                                    break;
                                }
                            // The job is kept, since eraseJob stays false, and the caller is told
                            // that a person must act.
                            case ESessionStatus.FailedFeedbackDialog:
                                {
                                    needsAttention = true;
                                    break;
                                }
                            case ESessionStatus.FailedFeedbackTimeout:
                            case ESessionStatus.FailedWaitingForResponse:
                            case ESessionStatus.FailedConnection:
                            // The listed failures and any status not named above all go to backup
                            // handling and mark the job for removal.
                            default:
                                {
                                    if (logAlways)
                                    {
                                        printLogMessage = string.Format("Print job failed - printer RC [{0}] GUID [{1}]", statusResponse.RC, printJob.Guid);
                                    }
                                    eraseJob = true;
                                    // If this resubmits the same object with a new Guid, it is
                                    // appended at the end of the list. The RemoveAt below then
                                    // clears only the old slot at index.
                                    SendToBackupAndQueueFailureDialogMessage(printJob, statusResponse.RC);
                                    break;
                                }
                        }

                        // Removal needs both a final status and OkToRemovePrintJob. Otherwise the
                        // job stays listed under its current Guid.
                        if (!eraseJob || !printJob.OkToRemovePrintJob)
                        {
                            break;
                        }
                        LogUtils.Log(ELogLevel.Uncommon, string.Format("Removing print job {0} with status {1}", printJob.Guid, statusResponse.SessionStatus), EGatewayLZI.ALL);
                        PrintParameters.PrintJobs.Jobs.RemoveAt(index--);
                        break;
                    }
                }

                // Logged after the lock is released, using the message built inside it.
                if (!StringUtils.IsEmpty(printLogMessage))
                {
                    LogUtils.Log(ELogLevel.Uncommon, printLogMessage, EGatewayLZI.ALL);
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Msg UpdateJob exception", EGatewayLZI.ALL, ex);
            }
        }

        internal static void SendToBackupAndQueueFailureDialogMessage(PrintJob job, PrintingRC rc)
        {
            // Jobs with any special printing activity get neither a failure message nor rerouting.
            if (job.SpecialActivity != SpecialPrintingActivity.Default) return;

            // Fiscal documents always qualify. Other jobs qualify only when they are neither
            // supervised nor pokes.
            if (job.QuebecFiscalDocument || (!job.IsSupervisedPrint && !job.IsPoke))
            {
                // The message is built before SendToBackup changes CurrentPrinterIndex.
                // GetDisplayError therefore names the failed printer and, if one exists, the next
                // printer as its backup.
                PrintParameters.PrinterFailureMessages.Add(GetDisplayError(job, rc));

                if (HaveBackupPrinter(job))
                {
                    // The event is raised before rerouting, so handlers see the job's failed
                    // printer index and Guid.
                    PrintStatusChange(job, true, EGDefs.EGatewayRC.rcOk);

                    SendToBackup(job);
                }
                else
                {
                    PrintStatusChange(job, false, EGDefs.EGatewayRC.rcNoDevice);
                }
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private static void PrintStatusChange(PrintJob printJob, bool isBackup, EGDefs.EGatewayRC rc)
        {
            if (OnPrintStatusChanged != null)
            {
                OnPrintStatusChanged(printJob, isBackup, rc);
            }
        }

        /// <summary>
        /// Called when an Operational Message has been received from the handler informing us that human interaction
        /// is required to fix a printer
        /// </summary>
        /// <param name="printInfo">The interface to the POS object</param>
        /// <param name="data">An object from the gateway</param>
        public static void UpdateJob(IPrintInfo printInfo, object data)
        {
            try
            {
                // Anything other than a PrintStatusRsp is logged and ignored.
                PrintStatusRsp statusResponse = data as PrintStatusRsp;

                if (statusResponse == null)
                {
                    LogUtils.LogAlways("Failed to cast PrintStatusRsp", EGatewayLZI.ALL);
                    return;
                }
                // Feedback is gathered after the lock is released, so the dialog and the handler
                // calls do not run while the job list is locked.
                bool callGetPrinterErrorFeedback = false;
                PrintJob printJob = null;
                string printLogMessage = "";

                lock (PrintParameters.PrintJobs.lockObject)
                {
                    for (int index = 0; index < PrintParameters.PrintJobs.Jobs.Count; index++)
                    {
                        printJob = PrintParameters.PrintJobs.Jobs[index];
                        if (printJob.Guid.CompareTo(statusResponse.Guid) != 0)
                        {
                            continue;
                        }

                        switch (statusResponse.SessionStatus)
                        {
                            case ESessionStatus.FailedFeedbackDialog:
                                {
                                    // WaitingForUserfeedback stops a repeated FailedFeedbackDialog
                                    // report for the same job from opening a second dialog while
                                    // one is open. It is cleared after GetPrinterErrorFeedback
                                    // returns.
                                    if (!printJob.WaitingForUserfeedback)
                                    {
                                        printJob.WaitingForUserfeedback = true;
                                        callGetPrinterErrorFeedback = true;
                                    }
                                    if (LogUtils.ShouldLog(ELogLevel.Uncommon, EGatewayLZI.ALL))
                                    {
                                        printLogMessage = string.Format("Print job needs feedback - printer RC [{0}] GUID [{1}] Cancel[{2}]", statusResponse.RC, printJob.Guid, statusResponse.CancelKeyAllowed);
                                    }
                                    break;
                                }
                        } // switch
                        // The loop ends at the first Guid match whatever its status. Statuses
                        // other than FailedFeedbackDialog do nothing here.
                        break;
                    }
                }
                if (!StringUtils.IsEmpty(printLogMessage))
                {
                    LogUtils.Log(ELogLevel.Uncommon, printLogMessage, EGatewayLZI.ALL);
                }
                // printJob here is the matched job, because the flag is set only on a match.
                if (callGetPrinterErrorFeedback)
                {
                    GetPrinterErrorFeedback(printInfo, printJob, statusResponse.RC, statusResponse.CancelKeyAllowed);
                    printJob.WaitingForUserfeedback = false;
                }

            }
            catch (Exception ex)
            {
                LogUtils.LogException("Ops UpdateJob exception", EGatewayLZI.ALL, ex);
            }
        }

        /// <summary>
        /// Removes a print job given the guid
        /// </summary>
        /// <param name="guid">Unique identifier</param>
        /// <returns>True if job is removed.  False otherwise. </returns>
        private static bool RemoveJob(String guid)
        {
            bool removed = false;

            lock (PrintParameters.PrintJobs.lockObject)
            {
                for (int index = 0; index < PrintParameters.PrintJobs.Jobs.Count; index++)
                {
                    // Removes at most one entry: the first job whose Guid compares equal.
                    if (PrintParameters.PrintJobs.Jobs[index].Guid.CompareTo(guid) == 0)
                    {
                        PrintParameters.PrintJobs.Jobs.RemoveAt(index--);
                        removed = true;
                        break;
                    }
                }
            }
            return removed;
        }

        /// <summary>
        /// Takes a PrintJob and fills out the PrinterData structure from it 
        /// </summary>
        /// <param name="job">PrintJob whose data is used to fill the print data</param>
        /// <param name="isBackup">True if backup, False if primary</param>
        /// <param name="printerData">Gets set with the printer data</param>
        public static void CreatePrinterData(PrintJob job, bool isBackup, out PrinterData printerData)
        {
            printerData = new PrinterData();

            // Everything below comes from the printer at CurrentPrinterIndex, which must be a
            // valid index into Printers.
            PrinterInfo pi = job.Printers[job.CurrentPrinterIndex];
            printerData.Device = pi.Printer.ConnectionString;
            // Two impact dot-matrix RS232 connection strings are replaced by the thermal RS232
            // device name. That name also matches the Unicode test below.
            if (CF.Contains(printerData.Device, "EpsonTMU220ImpactDotMatrixRS232")
                || CF.Contains(printerData.Device, "EpsonTM200ImpactDotMatrixRS232"))
            {
                printerData.Device = "Elmetor.Devices.RollPrinter.EpsonThermalRS232";
            }
            printerData.Configuration = pi.Printer.ConfigurationString;
            printerData.TrailingLinefeeds = pi.Printer.TrailingLinefeeds;
            printerData.LineFeedsPerFormFeed = pi.Printer.LineFeedsPerFormFeed;

            // The QuebecSRM suffix is added to every device except the file roll printer. The
            // Unicode test afterwards still matches, because it looks for substrings.
            if (job.QuebecSrmConfiguredAndEnabled && !CF.Contains(printerData.Device, "Elmetor.Devices.RollPrinter.File"))
            {
                printerData.Device += ".QuebecSRM";
            }

            // A printer counts as Unicode when its device name contains one of these substrings or
            // it has a multi-language card.
            printerData.IsUnicodePrinter = CF.Contains(printerData.Device, "Unicode") ||
                 CF.Contains(printerData.Device, "RollPrinter.Ethernet") ||
                 CF.Contains(printerData.Device, "OPOS") ||
                 CF.Contains(printerData.Device, "EpsonThermalRS232") ||
                 CF.Contains(printerData.Device, "EpsonTMP60ThermalRS232") ||
                 pi.Printer.MultiLanguageCard ||
                 CF.Contains(printerData.Device, "Bluetooth") ||
                 CF.Contains(printerData.Device, "Slip");

            printerData.PrinterModel = "";
            printerData.PrinterWidth = job.PrintData.PrinterWidth;
            printerData.SpecialActivity = job.SpecialActivity;
            printerData.UnicodeFontId = string.Empty;
            printerData.PrinterID = (int)pi.Printer.PrinterID;
            printerData.TimeoutMs = -1; // not needed for now but might be helpful to log in case of crash
            printerData.Description = job.Description;

            // A multi-language card chooses the thermal or impact default font id. The
            // IsUnicodePrinter value set here is later overwritten from printerData, which is also
            // true for such printers.
            if (pi.Printer.MultiLanguageCard)
            {
                job.PrintData.IsUnicodePrinter = true;
                printerData.UnicodeFontId = pi.Printer.Thermal
                                                ? PrintJobData.PTR_ATR_THM_FONTID_DEFAULT
                                                : PrintJobData.PTR_ATR_IMP_FONTID_DEFAULT;
            }

            using (MemoryStream memStream = new MemoryStream())
            {
                job.PrintData.IsUnicodePrinter = printerData.IsUnicodePrinter;
                // These language settings are written into the job's PrintData before
                // serialization and stay on the job after it.
                if (job.LangInfo != null && job.LangInfo.IsVmap)
                {
                    job.PrintData.ASCII_MAP_FONT = "Vmap";
                }
                if (job.LangInfo != null)
                {
                    job.PrintData.REVERSE_WORD = job.LangInfo.ReverseWord;
                }  
                // A positive per-printer trailing linefeed count replaces the job's own value;
                // zero or less keeps the job's value. The change is written into the job, so it
                // carries over to later resubmissions.
                if (pi.Printer.TrailingLinefeeds > 0)
                {
                    job.NumTrailingLinefeeds = pi.Printer.TrailingLinefeeds;
                }
                // Serializes the print data into the stream. Data and DataLength then hold the
                // whole serialized buffer.
                job.PrintData.ToOposPrintData(memStream, printerData.UnicodeFontId, job.NumLeadingLinefeeds, job.NumTrailingLinefeeds, isBackup, job.QuebecFiscalDocument);
                printerData.Data = memStream.ToArray();
                printerData.DataLength = printerData.Data.Length;
            }
        }

        /// <summary>
        /// Only these five codes count as continue-type errors for the feedback dialog. For
        /// example, rcOutOfPaper gives true and any other code gives false.
        /// </summary>
        private static bool IsContinueMessage(PrintingRC rc)
        {
            switch (rc)
            {
                case PrintingRC.rcOutOfPaper: return true;
                case PrintingRC.rcCoverOpen: return true;
                case PrintingRC.rcOffline: return true;
                case PrintingRC.rcPrinterTimeout: return true;
                case PrintingRC.rcGeneralError: return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a PrintGeneric message
        /// </summary>
        /// <param name="dgIn">The datagram to send out</param>
        /// <param name="resp">The response object to send back</param>
        /// <param name="gatewayUrl">The URL to communciate*</param>
        /// <returns>EG_RC_OK on success or other EGatewayRC error as a result of the communication</returns>
        public static EGDefs.EGatewayRC SendMessage(NetDatagram dgIn, SerializeableBase resp, string gatewayUrl)
        {
            // The client is requested without authentication or encryption and with connection
            // pinging on.
            var egClient = EGatewayClientAccessor.GetClient(
                new NetCredentials(string.Empty, string.Empty, gatewayUrl)
                {
                    mbUseAuth = false,
                    mbPingConnectionStatus = true,
                    mbUseEncryption = false
                }
            );

            if (egClient == null)
            {
                LogUtils.LogAlways(
                    string.Format("Failed to send print message [{0}] as EGatewayClient is null for gatewayUrl [{1}]",
                        (EMsgTypes)dgIn.mMsgType, gatewayUrl), EGatewayLZI.ALL);
                return EGDefs.EGatewayRC.rcError;
            }

            NetDatagram dgOut;
            // Sent synchronously. A transport failure is logged and its code returned unchanged.
            EGDefs.EGatewayRC rc = egClient.SendSyncRequest(dgIn, out dgOut);

            try
            {
                EMsgTypes msgType = (EMsgTypes)dgIn.mMsgType;

                if (rc != EGDefs.EGatewayRC.rcOk)
                {
                    LogUtils.LogAlways(
                        string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", msgType, msgType, rc, (int)rc),
                        EGatewayLZI.ALL);
                    return rc;
                }

                LogUtils.LogDetailFlow(
                    string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", msgType, msgType, rc, (int)rc),
                    EGatewayLZI.ALL);

                // A successful send with no reply datagram still counts as an error.
                if (dgOut == null)
                {
                    LogUtils.LogAlways(string.Format("SendSyncRequest msgType={0} {1} dgOut is null", msgType, msgType),
                        EGatewayLZI.ALL);
                    return EGDefs.EGatewayRC.rcError;
                }

                // An error code set by the handler in the reply is returned unchanged, and resp is
                // left unfilled.
                if (dgOut.mRC != EGDefs.EGatewayRC.rcOk)
                {
                    LogUtils.LogAlways(
                        string.Format("SendSyncRequest msgType={0} {1} dgOut.mRC {2} {3}", msgType, msgType, dgOut.mRC,
                            (int)dgOut.mRC), EGatewayLZI.ALL);
                    return dgOut.mRC;
                }

                LogUtils.LogDetailFlow(
                    string.Format("SendSyncRequest msgType={0} {1} dgOut.mRC {2} {3}", msgType, msgType, dgOut.mRC,
                        (int)dgOut.mRC), EGatewayLZI.ALL);
                // Only the first mLength bytes of the reply buffer are deserialized into resp.
                using (MemoryStream memStream = new MemoryStream(dgOut.mData, 0, dgOut.mLength))
                {
                    resp.Deserialize(memStream);
                }
            }
            catch (Exception ex)
            {
                // Deserialization failures become rcError, so callers get one code for every
                // failure after the send.
                LogUtils.LogException("PrintManager SendMessage", EGatewayLZI.ALL, ex);
                return EGDefs.EGatewayRC.rcError;
            }
            return EGDefs.EGatewayRC.rcOk;
        }

        public static ITranslatableString GetDisplayError(PrintJob job, PrintingRC rc)
        {
            DbPrinter printer = job.Printers[job.CurrentPrinterIndex].Printer;
            PrinterErrorData printerErrorData = new PrinterErrorData(job, printer, rc, PrinterErrorData.Type.FAILED);

            // Only the next entry in Printers counts as the backup here; BackupPrintJob is not
            // checked.
            if (job.Printers.Count > job.CurrentPrinterIndex + 1)
            {
                printerErrorData.BackupPrinter = job.Printers[job.CurrentPrinterIndex + 1].Printer;
            }

            if (printerErrorData.BackupPrinter != null)
            {
                printerErrorData.ErrorType = PrinterErrorData.Type.SENT_TO_BACKUP;
            }

            return printerErrorData;
        }

        /// <summary>
        /// Returns true if checks printed correctly.  False otherwise.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public static bool WaitForPrintJobToComplete(GuestCheckPrintParameters parameters, PrintJob job)
        {
            // Text is looked up in the job's language.
            string message = PosCoreTransText.Text.GetString(Ops.PosCoreText.EPrintingStatusIds.PrintingPleaseWait, job.LangId);
            parameters.PrintInfo.ShowMessageWithTimer(message, job.Guid);

            // The status is read once, after the message call returns; GetPrinterStatus returns
            // FailedGivePrinterBackup when no job has this Guid.
            ESessionStatus printerStatus = PrintManager.GetPrinterStatus(job.Guid);
            // Only FinishedConnection counts as printed; every other status makes the method
            // return false.
            bool printedOK = printerStatus == ESessionStatus.FinishedConnection;

            // A job still printing or waiting for feedback is treated as timed out. A made-up
            // FailedFeedbackTimeout reply goes through UpdateJob, which, unless the job is already
            // finished or failed, hands it to backup handling and may remove it.
            if (printerStatus == ESessionStatus.StartedConnection || printerStatus == ESessionStatus.InitalizedPrinter || printerStatus == ESessionStatus.FailedFeedbackDialog)
            {
                printerStatus = ESessionStatus.FailedFeedbackTimeout;

                PrintStatusRsp statusResp = new PrintStatusRsp();
                statusResp.Guid = job.Guid;
                statusResp.RC = PrintingRC.rcPrinterTimeout;
                statusResp.SessionStatus = ESessionStatus.FailedFeedbackTimeout;
                bool needsAttention = false;
                PrintManager.UpdateJob(statusResp, ref needsAttention);
            }

            // After the timeout rewrite above, this matches only a FailedConnection or
            // FinishedConnection from the first read. Every entry with this Guid is removed, not
            // just the first.
            if (printerStatus == ESessionStatus.FailedConnection || printerStatus == ESessionStatus.FinishedConnection)
            {
                lock (PrintParameters.PrintJobs.lockObject)
                {
                    for (int index = 0; index < PrintParameters.PrintJobs.Jobs.Count; index++)
                    {
                        if (PrintParameters.PrintJobs.Jobs[index].Guid.CompareTo(job.Guid) == 0)
                        {
                            PrintParameters.PrintJobs.Jobs.RemoveAt(index--);
                        }
                    }
                }
            }
            return printedOK;
        }

        /// <summary>
        /// Reads the count under the same lock that SubmitUnsupervisedJob, CheckPrintJobs and
        /// UpdateJob use.
        /// </summary>
        internal static bool HavePrinterFailures()
        {
            lock (PrintParameters.PrintJobs.lockObject)
            {
                return PrintParameters.PrinterFailureMessages.Count > 0;
            }
        }

        /// <summary>
        /// Returns the oldest queued message and removes it; returns null when the queue is empty.
        /// </summary>
        internal static ITranslatableString GetNextPrinterFailure()
        {
            ITranslatableString mess = null;
            lock (PrintParameters.PrintJobs.lockObject)
            {
                if (PrintParameters.PrinterFailureMessages.Count > 0)
                {
                    mess = PrintParameters.PrinterFailureMessages[0];
                    PrintParameters.PrinterFailureMessages.RemoveAt(0);
                }
            }
            return mess;
        }

        public static ESessionStatus GetPrinterStatus(string printGuid)
        {
            try
            {
                lock (PrintParameters.PrintJobs.lockObject)
                {
                    foreach (PrintJob printJob in PrintParameters.PrintJobs.Jobs)
                    {
                        if (printJob.Guid.Equals(printGuid))
                        {
                            // A job handed to a backup reports StartedConnection instead of its
                            // stored status.
                            if ((printJob.HandlerSessionStatus == ESessionStatus.FailedGivePrinterBackup))
                            {
                                return ESessionStatus.StartedConnection;
                            }

                            // A supervised job past its deadline reports FailedFeedbackTimeout.
                            // Before the deadline, its stored handler status is returned.
                            if (printJob.IsSupervisedPrint && printJob.SupervisedJobEndTimeUtc < DateTime.UtcNow)
                            {
                                LogUtils.Log(ELogLevel.Exceptions, string.Format("Removing supervised print job {0} as timed out", printJob.Guid), default(ErrorCode));
                                return ESessionStatus.FailedFeedbackTimeout;
                            }

                            return printJob.HandlerSessionStatus;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("CheckPrintStatus exception", EGatewayLZI.ALL, ex);
            }

            // Reached when no job has this Guid or an exception was caught; both report
            // FailedGivePrinterBackup.
            return ESessionStatus.FailedGivePrinterBackup;
        }

        internal static void PokePrinter(DbPrinter printer, DbWorkstation uwsDef)
        {
            // Builds a job labelled "Poke" in the workstation's language for a single printer. It
            // is submitted through the PrintGeneric overload, so Finish creates the PrintJob.
            PrintGeneric pg = new PrintGeneric(printer, null, uwsDef, (int)uwsDef.LangID, "Poke");
            pg.SetForPoke();

            SubmitUnsupervisedJob(pg);
        }
    }
}
