/*
 * Sends one print request to a printer as a background job. Run serializes the request into a
 * datagram and picks the URL: the sender's own for local jobs, otherwise the job's printer URL. It
 * then sends the datagram and checks the response code. A missing URL, a send error or a
 * non-success response each go through HandleSubmitFailure, which marks the job failed under the
 * shared job-list lock and passes it to PrintManager. Exceptions inside Run are logged and not
 * rethrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using System.IO;
    using System.Linq;

    using Elmetor.EGatewayHandlerCommon;
    using Elmetor.LES.EGateway;
    using Elmetor.LES.EGateway.Common;
    using Elmetor.LES.EGateway.Database;
    using Elmetor.LES.EGateway.DataSets;
    using Elmetor.LES.MWS.SystemServices.Jobs;
    using Elmetor.Printing;

    using Text = Elmetor.PosCore.Text;

    internal class PrintJobSubmitter : Job
    {
        private PrintJob mJob;
        private PrintRequestReq mReq;
        private bool mBackup;
        private bool mLocal;

        public PrintJobSubmitter(PrintJob job, PrintRequestReq req, bool isBackup, bool isLocal, object context) : base(context)
        {
            mJob = job;
            mReq = req;
            mBackup = isBackup;
            mLocal = isLocal;
        }

        public override void Run()
        {
            try
            {
                NetDatagram datagram = null;
                // GetBuffer returns the whole internal array, which can be longer than the data
                // written, so only mem.Length bytes go into the datagram.
                using (MemoryStream mem = new MemoryStream())
                {
                    mReq.Serialize(mem);
                    datagram = new NetDatagram((UInt16)EGatewayApps.EAppNumber.AN_PRINTING, (int)EGatewayDefs.EMessageGroupType.SIMPHONY_MSG_GROUP, EGatewayDefs.EServiceClass.REQ_RSP_SERVICE_CLASS,
                        mem.GetBuffer(), 0, (int)mem.Length);
                }
                // Local jobs go back to the sender's own URL instead of the printer's.
                string url = mLocal ? mReq.SendersUrl : mJob.GetPrinterUrl();
                if (String.IsNullOrEmpty(url))
                {
                    HandleSubmitFailure(PrintingRC.PRINTING_INVALID_URL);
                    LogUtils.LogAlways(String.Format("Invalid URL specified for printer [{0}]", mReq.PrinterData.PrinterID),
                        EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX);
                    return;
                }

                LogUtils.LogDetailFlow("Sending print job to " + url + " from " + mReq.SendersUrl, EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX);

                PrintStatusRsp rsp = new PrintStatusRsp();
                int sendRc = (int)PrintManager.SendMessage(datagram, rsp, url);
                // A nonzero send result is reported as an unknown error, because the response was
                // not received. The printer's own code is trusted only after a successful send.
                PrintingRC rc = (sendRc == 0) ? rsp.RC : PrintingRC.PRINTING_UNKNOWN_ERROR;

                if (rc != PrintingRC.PRINTING_SESSION_SUCCESSFUL)
                {
                    HandleSubmitFailure(rc);

                    // Dock and undock requests differ from normal jobs only in the log message.
                    if (mReq.PrinterData.SpecialActivity != PrinterActivity_t.PRINTER_ACTIVITY_NONE)
                    {
                        LogUtils.LogAlways(String.Format("Problem submitting dock/undock event to printer [{0}] Send RC [{1}] Response RC [{2}]",
                                                         mReq.PrinterData.PrinterID, rc.ToString(), rsp.RC),
                                           EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX);
                    }
                    else
                    {
                        LogUtils.LogAlways(String.Format("Problem submitting print job to printer [{0}] Send RC [{1}] Response RC [{2}]",
                                                         mReq.PrinterData.PrinterID, rc.ToString(), rsp.RC),
                                           EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX);
                    }

                    return;
                }

                LogUtils.Log(Elmetor.LES.EGateway.ELogLevel.LOG_INFORMATION, String.Format("Submitted print job to Printer [{0}]", mReq.PrinterData.PrinterID),
                             EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX, Elmetor.LES.EGateway.ErrorCode.EC_NONE);
            }

            catch (Exception ex)
            {
                LogUtils.LogException("PrintJobSubmitter Run exception",
                                      EGatewayAppParams.LOG_ZONE_INDEX.LOG_PRINTING_IDX,
                                      ex,
                                      Elmetor.LES.EGateway.ErrorCode.EC_INTERNAL_ERROR);
            }
        }

        /// <summary>
        /// Utility class function to handle a failed submit.  Re-attempt
        /// the submit to the backup printer (if one exists), and if there
        /// is a failure queue the dialog message to the workstation before
        /// the next datagram.
        /// </summary>
        internal void HandleSubmitFailure(PrintingRC rc)
        {
            // Takes the shared job-list lock so the failure fields and the follow-up handling
            // change together with other users of the list.
            lock (PrintParameters.PrintJobs.lockObject)
            {
                mJob.SendPrintingRc = rc;
                mJob.HandlerSessionStatus = ESessionStatus.SS_FAILURE_FROM_PRINTER;

                PrintManager.SendToBackupAndQueueFailureDialogMessage(mJob, rc);
            }
        }

        /// <summary>
        /// Local jobs get an empty host name. Otherwise the workstation's configured host name is
        /// used, or the machine name when that is blank.
        /// </summary>
        public static string GetMyHostName(bool isLocal, PrintJob job)
        {
            if (isLocal)
            {
                return String.Empty;
            }
            else if (!Common.StringUtils.IsBlank(job.Workstation.HostName))
            {
                return job.Workstation.HostName;
            }
            else
            {
                return Win32Class.GetMachineName();
            }
        }
    }
}
