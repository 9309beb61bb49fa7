/*
 * Builds and sends one resume or cancel request for a print job to a printer service, on this
 * workstation's host or on a remote one. Each constructor captures the job's current printer, guid
 * and the sender and target URLs through PrepareMsg, then stores either feedback or cancel text
 * plus a flag that selects the request kind. Run turns the chosen request into a datagram, sends
 * it through PrintManager and logs the result; the reply is received but not examined here.
 */
using System;
using System.Net.NetworkInformation;

using EGatewayClientWS = Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS;
using EGatewayDefs = Elmetor.LES.EGateway.EGatewayDefs;
using LogUtils = Elmetor.EGatewayHandlerCommon.LogUtils;
using SystemServices = Elmetor.LES.MWS.SystemServices;

using Elmetor.Printing;

namespace Elmetor.PosCore.Printing
{
    using EGateway = Elmetor.LES.EGateway;

    /// <summary>
    /// The PrintJobStatusSubmitter job just sends a message to either the printer service or
    /// the tagalong service (remote) and does nothing more.  The print job will have an oppportunity
    /// to process the response.
    /// </summary>
    internal class PrintJobStatusSubmitter : Elmetor.LES.MWS.SystemServices.Jobs.Job
    {
        private string mGuid;
        private int mPrinterId;
        private bool mIsLocal;
        private string mSendersUrl;
        private string mTargetUrl;

        private string mCancelText;
        private EPrintUserFeedback mFeedback;
        /// <summary>
        /// True selects PrintResumeReq (feedback constructor); false selects PrintCancelReq
        /// (cancel-text constructor).
        /// </summary>
        private bool mSendResume;

        private static String mPrintJobStatusSubmitterID = "PrintJobStatusSubmitter";

        public PrintJobStatusSubmitter(PrintJob job, EPrintUserFeedback feedback)
            : base(null)
        {
            PrepareMsg(job);

            mFeedback = feedback;
            mSendResume = true;
        }

        public PrintJobStatusSubmitter(PrintJob job, string cancelText)
            : base(null)
        {
            PrepareMsg(job);

            mCancelText = cancelText;
            mSendResume = false;
        }

        /// <summary>
        /// Prepare common message contents
        /// </summary>
        /// <param name="job">Print job</param>
        private void PrepareMsg(PrintJob job)
        {
            // An exception part way through leaves the later fields at their defaults (null URLs,
            // zero printer id); it is only logged, and Run still sends with those values.
            try
            {
                // Uses the printer at CurrentPrinterIndex, so the request targets whichever
                // printer the job is on at construction time, not at Run time.
                mPrinterId = (int)job.Printers[job.CurrentPrinterIndex].Printer.PrinterID;

                // Local means the printer service runs on the same service host as the job's
                // workstation.
                mIsLocal = job.GetPrinterServiceHostId() == job.Workstation.ServiceHostID;

                mSendersUrl = DataStore.DataStoreClient.GetUrl(PrintJobSubmitter.GetMyHostName(mIsLocal, job), job.Workstation);
                // When local, the request goes to the sender's own URL; otherwise it goes to the
                // printer's URL.
                mTargetUrl = mIsLocal ? mSendersUrl : job.GetPrinterUrl();

                mGuid = job.Guid;
                // Stamped in UTC when the request is prepared, before Run sends anything.
                job.LastStatusUpdateTime = DateTime.UtcNow;
            }
            catch (Exception exPrep)
            {
                LogUtils.LogException("PrepareMsg", LogUtils.EPrintZone.Jobs, exPrep);
            }
        }

        public override void Run()
        {
            try
            {
                EGateway.EMsgTypes eMsgType;
                EGateway.SerializeableBase sendMsg;

                if (mSendResume)
                {
                    eMsgType = EGateway.EMsgTypes.PrintResumeReq;
                    sendMsg = new PrintResumeReq()
                    {
                        PrinterID = mPrinterId,
                        Guid = mGuid,
                        SendersUrl = mSendersUrl,
                        Feedback = mFeedback
                    };
                }
                else
                {
                    eMsgType = EGateway.EMsgTypes.PrintCancelReq;
                    sendMsg = new PrintCancelReq()
                    {
                        PrinterID = mPrinterId,
                        Guid = mGuid,
                        SendersUrl = mSendersUrl,
                        CancelText = mCancelText
                    };
                }

                // Starts null; SerializeToStream fills it through the ref parameter.
                EGateway.NetDatagram datagram = null;
                EGateway.CompactDataSupport.SerializeToStream(
                        mPrintJobStatusSubmitterID, LogUtils.mLogger, (int) eMsgType,
                        1,
                        EGatewayDefs.EServiceClass.HostWorkstation,
                        0,
                        0u,
                        sendMsg, ref datagram);

                // Checked once so the message strings below are formatted only when detail logging
                // is on.
                bool bDetail = LogUtils.ShouldLogDetailFlow(LogUtils.EPrintZone.Jobs);
                if (bDetail)
                {
                    LogUtils.LogDetailFlow(String.Format(
                        "Sending [{0}] to [{1}] from [{2}] for printer [{3}]",
                        eMsgType, mTargetUrl, mSendersUrl, mPrinterId), LogUtils.EPrintZone.Jobs);
                }

                // Receives the reply; only the return code is checked below.
                PrintStatusRsp rspStatus = new PrintStatusRsp();
                EGatewayDefs.EGatewayRC rc = PrintManager.SendMessage(datagram, rspStatus, mTargetUrl);
                // A failed send is logged regardless of the detail setting and is not retried.
                if (rc != EGatewayDefs.EGatewayRC.ENoError)
                {
                    LogUtils.LogAlways(String.Format(
                        "Problem sending [{0}] to [{1}] from [{2}] for printer [{3}] RC[{4}]",
                        eMsgType, mTargetUrl, mSendersUrl, mPrinterId, rc), LogUtils.EPrintZone.Jobs);
                }
                else if (bDetail)
                {
                    LogUtils.LogDetailFlow(String.Format(
                        "Sent [{0}] to [{1}] from [{2}] for printer [{3}]",
                        eMsgType, mTargetUrl, mSendersUrl, mPrinterId), LogUtils.EPrintZone.Jobs);
                }
            }
            catch (Exception exExecute)
            {
                // Exceptions are logged and not rethrown, so a failure ends the job quietly.
                LogUtils.LogException("PrintJobFeedbackSubmitter Run exception", LogUtils.EPrintZone.Jobs, exExecute);
            }
        }
    }
}
