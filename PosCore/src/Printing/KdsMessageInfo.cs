/*
 * Holds one queued KDS message and manages two shared lists of them. mAsyncMsgList holds pending
 * messages in send order, and mFailedAsyncMsgList holds new-order messages whose send failed.
 * New-order messages are keyed as suborders by KDS order ID plus order-device ID, so a newer
 * version replaces an older one in place. GetNextMessageToSend hands out the head without removing
 * it. SendAsyncMessageToKdsHandler sends it, resubmits the print job or files the message as
 * failed when a new order fails, and removes it from the pending list in every case. All the list
 * helpers take _locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.ExtensionMethods;
using Elmetor.PosCore.Text;
using Elmetor.Ops;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// KdsOrderId, OrderDeviceId and MessageType together form the suborder key used by the
    /// KdsHelper lookups. PrintJob, when set, is resubmitted if a new-order send fails.
    /// </summary>
    internal class KdsMessageInfo
    {
        internal NetDatagram Message { get; set; }
        internal EMsgTypes MessageType { get; set; }
        internal int CheckId { get; set; }
        internal string KdsOrderId { get; set; }
        internal ServiceID ServiceId { get; set; }
        internal ServiceHostID LocalServiceHostId { get; set; }
        internal DataStoreClient DS { get; set; }
        internal int OrderDeviceId { get; set; }
        internal PrintJob PrintJob { get; set; }
        internal KdsMessageState State { get; set; }

        internal KdsMessageInfo(string kdsOrderId, int orderDeviceId, EMsgTypes msgType)
        {
            KdsOrderId = kdsOrderId;
            OrderDeviceId = orderDeviceId;
            MessageType = msgType;
            // Every message starts Pending. GetNextMessageToSend moves it to WaitingForResponse,
            // and a failed new order without a print job ends as Failed.
            State = KdsMessageState.Pending;
        }
    }

    internal class KdsHelper
    {
        /// <summary>
        /// Applied only when a new-order message is appended. Reaching 50 entries drops the oldest,
        /// so that path leaves at most 49.
        /// </summary>
        private const int MAX_ASYNC_LIST_CNT = 50;
        internal static List<KdsMessageInfo> mAsyncMsgList = new List<KdsMessageInfo>();
        internal static List<KdsMessageInfo> mFailedAsyncMsgList = new List<KdsMessageInfo>();
        /// <summary>
        /// Guards both lists. The private index lookups assume the caller already holds it, and
        /// every shown caller does.
        /// </summary>
        private static readonly object _locker = new object();

        //////****************************************************************************
        //////****************************************************************************

        internal static void SendAsyncMessageToKdsHandler(KdsMessageInfo msg)
        {
            NetDatagram dgOut;

            try
            {
                // Any earlier failed copy of this suborder is dropped first because this attempt
                // supersedes it. If this send fails too, the message is added back below.
                RemoveKDSMessageFromFailedList(msg);
                string url = msg.DS.GetServiceUrl(msg.ServiceId, msg.LocalServiceHostId);

                // The send happens only when a URL resolves. With an empty URL nothing is sent or
                // logged, and the message simply leaves the pending list in finally. Only a non-OK
                // result from CheckResponse enters the failure branch.
                if (!(url.IsEmpty()) && KdsMessaging.CheckResponse(KdsMessaging.GetClient(url).SendSyncRequest(msg.Message, out dgOut), msg.Message, dgOut) != EGatewayDefs.EGatewayRC.EGME_OK)
                {
                    // A failed send of any other message type is neither retried nor recorded.
                    if (msg.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG)
                    {
                        try
                        {
                            // A new order with no print job is parked in the failed list, where
                            // PrintToBackupIfLastKdsSendFails and HaveFailedOrPendingKdsMessage
                            // can find it. A new order with a job has that job resubmitted at
                            // once.
                            if (msg.PrintJob == null)
                            {
                                msg.State = KdsMessageState.Failed;
                                AddFailedKDSMessage(msg);
                            }
                            else
                            {
                                // Send it again to backup
                                PrintManager.SubmitUnsupervisedJob(msg.PrintJob, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            CoreLogging.LogAlways(string.Format("KdsMessaging.SendMessage() exception when updating the pending and failed KDS message list operations. Check number : {0}, {1}", msg.CheckId, ex.Message));
                        }
                        // Returning here still runs the finally block, so the message is removed
                        // from the pending list.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways(String.Format("KdsMessaging.SendMessage() exception {0}", ex.Message));
                // An exception during the URL lookup or the send gets the same new-order handling
                // as an error reply.
                if (msg.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG)
                {
                    try
                    {
                        if (msg.PrintJob == null)
                        {
                            msg.State = KdsMessageState.Failed;
                            AddFailedKDSMessage(msg);
                        }
                        else
                        {
                            // Send it again to backup
                            PrintManager.SubmitUnsupervisedJob(msg.PrintJob, true);
                        }
                    }
                    catch (Exception ex2)
                    {
                        CoreLogging.LogAlways(string.Format("KdsMessaging.SendMessage() exception when updating the pending and failed KDS message list operations. Check number : {0}, {1}", msg.CheckId, ex2.Message));
                    }
                }
            }
            finally
            {
                // Removal is by reference, because KdsMessageInfo does not override Equals. If
                // AddPendingKDSMessage has since put a newer suborder in this entry's slot, the
                // newer one stays queued.
                RemoveKDSMessageFromPendingList(msg);
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        /// <summary>
        /// If there are pending or failed suborders not identified as backup (void, printer goes off line...)
        /// it returns true
        /// </summary>
        /// <param name="kdsOrderId"></param>
        /// <param name="orderDeviceId"></param>
        /// <returns></returns>
        internal static bool HaveFailedOrPendingKdsMessage(string kdsOrderId, int orderDeviceId)
        {
            lock (_locker)
            {
                // The probe carries the lookup key, and its new-order type makes it match only
                // suborder entries.
                KdsMessageInfo suborder = new KdsMessageInfo(kdsOrderId, orderDeviceId, EMsgTypes.EMSG_KDS_NEW_ORDER_MSG);
                return GetIndexOfPendingSuborder(suborder) > -1 || GetIndexOfFailedSuborder(suborder) > -1;
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        internal static bool AddPendingKDSMessage(KdsMessageInfo message)
        {
            lock (_locker)
            {
                // Non suborder messages always scroll (don't replace)
                if (message.MessageType != EMsgTypes.EMSG_KDS_NEW_ORDER_MSG)
                {
                    // This path appends without applying the size cap below.
                    mAsyncMsgList.Add(message);
                    return true;
                }

                // Look for a pending suborder (with the same order ID and device ID)
                // and replace it with the latest one
                int suborderIndex = GetIndexOfPendingSuborder(message);
                // Replacing in place keeps the older version's queue position. Example: pending [A
                // (order 7, device 2), B] plus a new A' for order 7, device 2 gives [A', B].
                if (suborderIndex > -1)
                {
                    mAsyncMsgList[suborderIndex] = message;
                    CoreLogging.LogAlways(String.Format("KDS send suborder message replaced from the latest message. \t Found latest check modification message(s) for check id : {0}", message.CheckId));
                    return true;
                }

                // If we can't replace return & let it scroll
                mAsyncMsgList.Add(message);

                // Example: with 49 entries, a new suborder is appended to make 50, which meets the
                // limit. Index 0 is then removed and 49 remain. The removed head can be of any
                // message type.
                if (mAsyncMsgList.Count >= KdsHelper.MAX_ASYNC_LIST_CNT)
                {
                    mAsyncMsgList.RemoveAt(0);
                    CoreLogging.LogAlways(String.Format("KDS Message list reached its maximum size. Removed older message for check number : {0}", message.CheckId));
                }
                return true;
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        /// <summary>
        /// Called when we receive an error response from the KDS controller
        /// </summary>
        /// <param name="message"></param>
        internal static void AddFailedKDSMessage(KdsMessageInfo message)
        {
            lock (_locker)
            {
                // If a matching failed suborder is already in the list, replace it
                int suborderIndex = GetIndexOfFailedSuborder(message);
                // The failed list has no size cap. It keeps at most one entry per suborder key
                // because a match is overwritten.
                if (suborderIndex > -1)
                {
                    mFailedAsyncMsgList[suborderIndex] = message;
                    return;
                }
                mFailedAsyncMsgList.Add(message);
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        internal static void RemoveKDSMessageFromFailedList(KdsMessageInfo message)
        {
            lock (_locker)
            {
                // Since we are retrying again, remove it from the failed-KDS list
                int index = GetIndexOfFailedSuborder(message);
                if (index > -1)
                    mFailedAsyncMsgList.RemoveAt(index);
            }
        }

        //////****************************************************************************
        //////****************************************************************************
        internal static void RemoveKDSMessageFromPendingList(KdsMessageInfo message)
        {
            lock (_locker)
            {
                if (mAsyncMsgList.Contains(message))
                    mAsyncMsgList.Remove(message);
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        /// <summary>
        /// Get the head of the KDS message queue (the next message to send to the KDS)
        /// </summary>
        /// <returns>The next kdsMessage to send</returns>
        internal static KdsMessageInfo GetNextMessageToSend()
        {
            KdsMessageInfo message = null;
            lock (_locker)
            {
                // Returns null when the list is empty. The head stays in the list, so repeated
                // calls return the same message until it is removed.
                if (mAsyncMsgList.Count > 0)
                {
                    message = mAsyncMsgList[0];
                    message.State = KdsMessageState.WaitingForResponse;
                }
            }
            return message;
        }

        //////****************************************************************************
        //////****************************************************************************

        /// <summary>
        /// Check if there is a pending suborder that matches the data (orderId, deviceId). If so, replace its print job 
        /// so it prints again to backup if the send fails... Else, check if there is a failed message that matches. If
        /// so, print to backup
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        internal static bool PrintToBackupIfLastKdsSendFails(PrintJob job, string kdsOrderId, int orderDeviceId)
        {
            bool fSendToBackupPrinter = false;
            lock (_locker)
            {
                KdsMessageInfo suborder = new KdsMessageInfo(kdsOrderId, orderDeviceId, EMsgTypes.EMSG_KDS_NEW_ORDER_MSG);
                // If there is a pending suborder in the list, replace print job so it prints again to backup if it fails
                int suborderIdx = GetIndexOfPendingSuborder(suborder);
                    
                // A suborder that is still pending gets this job attached, and false is returned.
                // If that send later fails, SendAsyncMessageToKdsHandler resubmits the job.
                if (suborderIdx > -1)
                {
                    mAsyncMsgList[suborderIdx].PrintJob = job;
                    return fSendToBackupPrinter;
                }

                // If there is no suborder in the list, search in the failed message list
                suborderIdx = GetIndexOfFailedSuborder(suborder);
                // A suborder that already failed is taken off the failed list, and the job is
                // submitted after the lock is released. With no match in either list, nothing is
                // printed and false is returned.
                if (suborderIdx > -1)
                {
                    fSendToBackupPrinter = true;
                    mFailedAsyncMsgList.RemoveAt(suborderIdx);
                }
            }
            // We should send it in this thread
            if (fSendToBackupPrinter)
                PrintManager.SubmitUnsupervisedJob(job, true);

            return fSendToBackupPrinter;
        }

        //////****************************************************************************
        //////****************************************************************************

        internal static void ClearMessageLists(string kdsOrderId)
        {
            if (String.IsNullOrEmpty(kdsOrderId))
                return; // must be some non-KDS generated check

            // Every new-order entry for this order is removed from both lists, whatever its
            // device. Messages of other types for the same order stay queued.
            lock (_locker)
            {
                // Remove Pending suborder from the list
                mAsyncMsgList.RemoveAll(delegate(KdsMessageInfo item)
                {
            		return item.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG && item.KdsOrderId.Equals(kdsOrderId);
                });

                // Remove failed suborder from the list
                mFailedAsyncMsgList.RemoveAll(delegate(KdsMessageInfo item)
                {
                    return item.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG && item.KdsOrderId.Equals(kdsOrderId);
                });
            }
        }

        //////****************************************************************************
        //////****************************************************************************

        private static int GetIndexOfPendingSuborder(KdsMessageInfo message)
        {
            // Returns the index of the first new-order entry with the same order-device ID and KDS
            // order ID, or -1. Other message types never match.
            return mAsyncMsgList.FindIndex(
                delegate(KdsMessageInfo item)
                {
                    return item.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG
                    && item.OrderDeviceId == message.OrderDeviceId
                    && item.KdsOrderId.Equals(message.KdsOrderId);
                }
            );
        }

        //////****************************************************************************
        //////****************************************************************************

        private static int GetIndexOfFailedSuborder(KdsMessageInfo message)
        {
            // Uses the same key match as GetIndexOfPendingSuborder, but searches the failed list.
            return mFailedAsyncMsgList.FindIndex(
                delegate(KdsMessageInfo item)
                {
                    return item.MessageType == EMsgTypes.EMSG_KDS_NEW_ORDER_MSG
                    && item.OrderDeviceId == message.OrderDeviceId
                    && item.KdsOrderId.Equals(message.KdsOrderId);
                }
            );
        }

        //////****************************************************************************
        //////****************************************************************************
        //////****************************************************************************
        //////****************************************************************************
    }
}
