/*
 * Fills KDS check and order structures from the current guest check and print info, turning each
 * value into a string through the Set overloads, and sends messages to a KDS gateway. Synchronous
 * sends get a client from GetClient and call SendSyncRequest, and CheckResponse folds the
 * transport code, the reply datagram code and the KDS code inside the reply into one EGatewayRC.
 * Asynchronous messages are handed to KdsHelper and drained by a single background thread that an
 * auto-reset event wakes. GetKdsOrderId builds an order id once per guest check and stamps it on
 * the parent items of the current round. FormatOrderInfo copies the paid flag already held in
 * orderInfo.check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.LES.KDS;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Text;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using System.Threading;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Ops;
using Elmetor.LES.PosCommonClasses;
using SimphonyUtilities.Tracking.ApplicationProfiler;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Formats and sends KDS messages.
    /// </summary>
    internal class KdsMessaging
    {
        /// <summary>
        /// Print definitions supply the data store, the language and the number formatting used by
        /// the Set overloads.
        /// </summary>
        protected PrintDefinitions mDefs;
        protected DataStoreClient mDS;
        protected IPrintInfo mPrintInfo;
        /// <summary>
        /// Guest check taken from printInfo when the object is built; every formatting method reads
        /// this one check.
        /// </summary>
        protected GuestCheck mCheck;
        /// <summary>
        /// Language id passed to every translated text and DbStringEntry lookup.
        /// </summary>
        protected int mLangId;

       /// <summary>
        /// Create KdsMsg object
        /// </summary>
        internal KdsMessaging(PrintDefinitions printDefs, IPrintInfo printInfo)
        {
            mDefs = printDefs;
            mDS = printDefs.DS;
            mLangId = printDefs.LangId;
            mCheck = printInfo.GuestChk;
            mPrintInfo = printInfo;
        }

        /// <summary>
        /// Case voucher to image string
        /// </summary>
        /// <param name="voucherImage"></param>
        /// <param name="imageDataLength"></param>
        /// <param name="data"></param>
        /// <param name="lengh"></param>
        protected void CopyVoucherData(ref string[] voucherImage, ref int imageDataLength, string[] data, int lengh)
        {
            // The array is only allocated when null; an existing array is reused as it is, so it
            // must be at least as long as data.
            if (voucherImage == null)
            {
                voucherImage = new string[lengh];
            }
            data.CopyTo(voucherImage, 0);
            // The reported length is lengh as given, not data.Length.
            imageDataLength = lengh;
        }

        protected void FormatCheckInfo(StrKdsCheckInfoEx2W checkInfo, EPTK_CheckState checkState)
        {
            // The profiler event is named after the check state and is disposed when formatting
            // ends, even if formatting throws.
            using (var profilerEvent = new ApplicationProfilerEvent("Kds", $"FormatCheckInfo:{checkState}"))
            {
                RunFormatCheckInfo(checkInfo, checkState);
            }
        }

        private void RunFormatCheckInfo(StrKdsCheckInfoEx2W checkInfo, EPTK_CheckState checkState)
        {

            // A check counts as paid if it is paid in full or has any close time;
            // DateTime.MinValue means no close time was set.
            bool isPaid = mCheck.PaidInFull || mCheck.CheckCloseTime != DateTime.MinValue;

            long checkOpenTime = ConvertUtils.DateTimeToTimeT(mCheck.CheckOpenTime);
            string checkLbl = PosCoreTransText.Text.GetString(PosCoreText.EPrintingIds.idCheckLbl, mLangId);
            string tblLbl = PosCoreTransText.Text.GetString(PosCoreText.EPrintingIds.idTableLbl, mLangId);
            // The revenue center option chooses the table number or its translated name for the
            // table label.
            string tableNumber = mPrintInfo.RvcParm.General.UseTblObjNum
                                     ? mCheck.DiningTableNum.ToString()
                                     : mCheck.DiningTableName.GetText(mLangId);
            
            Set(ref checkInfo.pCheckId, mCheck.CheckNumber);
            Set(ref checkInfo.pCheckSubttl, mCheck.Subtotal);
            Set(ref checkInfo.pRvcId, mCheck.RevenueCenterID);
            Set(ref checkInfo.pCheckOperatorName, mCheck.CheckEmployee);
            // SetIfTrue leaves the field untouched when the condition is false, so cancelled, paid
            // and VIP are only ever written as "T".
            SetIfTrue(ref checkInfo.pCheckIsCancelled, checkState == EPTK_CheckState.TK_CHECK_CANCELED);
            SetIfTrue(ref checkInfo.pCheckIsPaid, isPaid);
            SetIfTrue(ref checkInfo.pCheckIsVIP, mCheck.ChkVip);
            Set(ref checkInfo.pCheckOpenTime, checkOpenTime);
            // With the translated label "Check" and check 1234 this gives "Check 1234".
            checkInfo.pCheckLabel1 = string.Format("{0} {1}", checkLbl, mCheck.CheckNumber.ToString());
            checkInfo.pCheckLabel3 = mCheck.AlternateId;
            checkInfo.pTableId = mCheck.DiningTableNum.ToString();
            // The table label is only set for table numbers above zero; table 12 in group 2 gives
            // "<table label> 12/2", or the table name in place of 12.
            if (mCheck.DiningTableNum > 0)
            {
                checkInfo.pCheckLabel2 = string.Format("{0} {1}/{2}", tblLbl, tableNumber, mCheck.GroupNum);
            }
            Set(ref checkInfo.pCheckGstCnt, mCheck.Covers.ToString());
        }

        /// <summary>
        /// Format current Order (Round) into KDS format
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <param name="miCount"></param>
        /// <param name="kdsDevice"></param>
        protected void FormatOrderInfo(StrKdsOrderInfoEx2W orderInfo, int miCount, DbKdsOrderDevice kdsDevice)
        {
            // The employee of the current session, as "object number name", which may differ from
            // the check employee set in the check info.
            Set(ref orderInfo.pTransOperatorName, mPrintInfo.EmplSession.Employee);
            // Combines revenue center and the active order type index with a colon between them.
            Set(ref orderInfo.pOrderTypeId, mCheck.RevenueCenterID + ":" + mCheck.ActiveOrderType.OrdTypeIndex);
            // Copies whatever string is already in orderInfo.check.pCheckIsPaid, so it stays as it
            // is there if the paid flag was never set.
            Set(ref orderInfo.pOrderIsPaid, orderInfo.check.pCheckIsPaid);
            SetIfTrue(ref orderInfo.pOrderIsRush, mCheck.TF_RUSH_ORDER);
            SetIfTrue(ref orderInfo.pInsertAfterPaid, mCheck.InsertAfterLastPaid);
            // The item count is only sent when a device is given and that device is set to show
            // menu item counts.
            if (kdsDevice != null && kdsDevice.ShowMenuItemCount)
            {
                Set(ref orderInfo.pItemCount, miCount);
            }
        }

        /// <summary>
        /// Send a synchronous message to the KDS gateway.
        /// </summary>
        /// <param name="gatewayUrl"></param>
        /// <param name="dgIn"></param>
        /// <param name="dgOut"></param>
        /// <returns></returns>
        protected static EGatewayRC SendMessage(string gatewayUrl, NetDatagram dgIn, out NetDatagram dgOut)
        {
            // A new client is built from fresh credentials on each call.
            EGatewayClientWS client = GetClient(gatewayUrl);
            return client.SendSyncRequest(dgIn, out dgOut);
        }

        /// <summary>
        /// Static, so one queue thread serves every KdsMessaging instance; it is created on the
        /// first queued message.
        /// </summary>
        private static Thread SendKdsMessageThread = null;
        /// <summary>
        /// Auto-reset event: each Set releases one WaitOne, and a Set made while the thread is busy
        /// stays signalled, so the next wait returns at once and no queued message is missed.
        /// </summary>
        private static EventWaitHandle mSendToKdsEvent = new AutoResetEvent(false);

        private static void SendMessageBackgroundThread()
        {
            // Runs for the life of the process: it sends messages until the queue is empty, then
            // sleeps until QueueAsyncMessage signals.
            while (true)
            {
                KdsMessageInfo msg = KdsHelper.GetNextMessageToSend();
                if (msg != null)
                {
                    KdsHelper.SendAsyncMessageToKdsHandler(msg);
                }
                else
                {
                    mSendToKdsEvent.WaitOne();
                }
            }
        }

        protected static void QueueAsyncMessage(KdsMessageInfo msg)
        {
            // The worker is started on the first call; later calls only enqueue and signal.
            if (SendKdsMessageThread == null)
            {
                SendKdsMessageThread = new Thread(SendMessageBackgroundThread);
                SendKdsMessageThread.Name = "KDS Message Queue Processor";
                SendKdsMessageThread.IsBackground = true;
                SendKdsMessageThread.Start();
            }
            // The worker is only woken when KdsHelper reports that the message was added.
            if (KdsHelper.AddPendingKDSMessage(msg))
            {
                mSendToKdsEvent.Set();
            }
        }

        /// <summary>
        /// Return client that can send message to KDS service.
        /// </summary>
        /// <returns></returns>
        public static EGatewayClientWS GetClient(string gatewayUrl)
        {
            // Empty user name and password, with authentication off and connection pinging on.
            NetCredentials creds = new NetCredentials("", "", gatewayUrl);
            creds.mbUseAuth = false;
            creds.mbPingConnectionStatus = true;
            //kds doesn't have access to the random number generator, so don't encrypt and decrypt the messages - specifically the inn time etc.
            creds.mbUseEncryption = false;
            return EGatewayClientAccessor.GetClient(creds);
        }


        /// <summary>
        /// Check response code.
        /// </summary>
        /// <param name="rc"></param>
        /// <param name="dgIn"></param>
        /// <param name="dgOut"></param>
        /// <returns></returns>
        public static EGatewayRC CheckResponse(EGatewayRC rc, NetDatagram dgIn, NetDatagram dgOut)
        {
            try
            {
                // The request's message type is used only in the log lines.
                EMsgTypes msgType = (EMsgTypes)dgIn.mMsgType;
                // Checks run in order: transport code, missing reply, reply datagram code, then
                // the KDS code inside the reply payload; the first failure is returned.
                if (rc != EGatewayRC.EGW_RC_OK)
                {
                    CoreLogging.LogAlways(string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", msgType, msgType, rc, (int)rc));
                    return rc;
                }
                CoreLogging.Log(ELogLevel.DEBUG_DETAIL, () => string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", msgType, msgType, rc, (int)rc));
                if (dgOut == null)
                {
                    CoreLogging.LogAlways(string.Format("SendSyncRequest msgType={0} {1} dgOut is null", msgType, msgType));
                    return EGatewayRC.EGW_RC_INTERNAL_ERROR;
                }
                if (dgOut.mRC != EGatewayRC.EGW_RC_OK)
                {
                    CoreLogging.LogAlways(string.Format("SendSyncRequest msgType={0} {1} dgOut.mRC {2} {3}", msgType, msgType, dgOut.mRC, (int)dgOut.mRC));
                    return dgOut.mRC;
                }
                using (System.IO.MemoryStream writeStream = new System.IO.MemoryStream(dgOut.mData))
                {
                    // KDS uses its own response code structure.
                    KdsResponseCodeMsg kdsResp = new KdsResponseCodeMsg();
                    // The reply data is read as a KdsResponseCodeMsg.
                    kdsResp.Deserialize(writeStream);
                    if (kdsResp.mKdsRC != KdsRC.OK)
                    {
                        CoreLogging.LogAlways(string.Format("SendSyncRequest msgType={0} {1} dgOut.KdsResponseCodeMsg.mKdsRC {2} {3}",
                                                            msgType, msgType, kdsResp.mKdsRC, (int)kdsResp.mKdsRC));
                        // Any KDS code other than OK becomes EGW_RC_HANDLER; the KDS code itself
                        // is only logged.
                        rc = EGatewayRC.EGW_RC_HANDLER;
                    }
                }
                CoreLogging.Log(ELogLevel.DEBUG_DETAIL, () => string.Format("SendSyncRequest msgType={0} {1} dgOut.mRC {2} {3}", msgType, msgType, dgOut.mRC, (int)dgOut.mRC));
            }
            catch (System.Exception e)
            {
                // Any exception, for example while deserializing the reply, is logged with its
                // inner message and reported as EGW_RC_INTERNAL_ERROR.
                CoreLogging.LogAlways(e.Message + ". Stack: " + e.StackTrace);
                if (e.InnerException != null)
                {
                    CoreLogging.LogAlways(e.InnerException.Message);
                }
                return EGatewayRC.EGW_RC_INTERNAL_ERROR;
            }
            // Reached only when rc was OK, so this returns OK or EGW_RC_HANDLER.
            return rc;
        }

        public static string GetKdsOrderId(IPrintInfo printInfo)
        {
            //KDS order id is created once and stored in the guest check in memory only.
            if (StringUtils.IsBlank(printInfo.GuestChk.KdsOrderId))
            {
                // Local time; it supplies both the date digits and the time digits of the id.
                DateTime transTime = DateTime.Now;
                // Serving period object number, or 0 when no serving period is defined.
                long servingPeriodId = (printInfo.CurrentServingPeriod.Def != null ? (long)printInfo.CurrentServingPeriod.Def.ObjectNumber : 0);
                // Year with "D2" still gives all four digits, so this part is eight digits: year,
                // two-digit month, two-digit day.
                string yearMonthDay = transTime.Year.ToString("D2") + transTime.Month.ToString("D2") + transTime.Day.ToString("D2");
                if (printInfo.GuestChk.IsDTOCheck) 
                {
                    // The flag digit is "1" when the order method sends expo done back to prep,
                    // otherwise "0".
                    var prepButDontServe = printInfo.GuestChk.OrderMethod.KDSExpoDoneToPrep ? "1" : "0";
                    //KDSExpoDoneToPrep = true & IsDTOCheck == true is a use case where the kds order id should start with 9 so the order does not 
                    //display on 'done' screen as soon as the tap to serve button is tapped
                    yearMonthDay = "9" + prepButDontServe + printInfo.GuestChk.Guid.Substring(0, 6);
                }
                // Workstation 5 at 14:03:09.045 with serving period 2 gives "5:" followed by the
                // eight date-part characters, then "140309045" and "0002".
                printInfo.GuestChk.KdsOrderId = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                                           printInfo.GuestChk.WorkstationDef.ObjectNumber, ':', yearMonthDay,
                                           transTime.Hour.ToString("D2"), transTime.Minute.ToString("D2"),
                                           transTime.Second.ToString("D2"), transTime.Millisecond.ToString("D3"),
                                           servingPeriodId.ToString("D4"));
            }
            //update all current parents with kds order id
            foreach (CheckDetailItem chkDetItem in printInfo.GuestChk.Detail.GetCurrentRoundParentList())
            {
                // Runs on every call, so parent items added to the round after the id was created
                // also get it.
                chkDetItem.KDSOrderID = printInfo.GuestChk.KdsOrderId;
            }
            return printInfo.GuestChk.KdsOrderId;
        }



        /// <summary>
        /// Nothing is written when value is false, so the member keeps its previous content.
        /// </summary>
        protected void SetIfTrue(ref string member, bool value)
        {
            if (value)
            {
                Set(ref member, value);
            }
        }

        /// <summary>
        /// Booleans are sent to KDS as "T" or "F".
        /// </summary>
        protected void Set(ref string member, bool value)
        {
            if (value)
            {
                member = "T";
            }
            else
            {
                member = "F";
            }
        }

        protected void Set(ref string member, DbStringEntry value)
        {
            // Translated text in the language chosen at construction.
            member = value.GetText(mLangId);
        }

        protected void Set(ref string member, long value)
        {
            member = value.ToString();
        }

        protected void Set(ref string member, decimal value)
        {
            // Currency text is formatted by printInfo using the print definitions' number
            // formatting.
            member = mPrintInfo.CurrencyToString(value, mDefs.NumberFormatting);
        }

        protected void Set(ref string member, DbKey.RevCtrID value)
        {
            // Only the numeric revenue center value is sent.
            member = value.Value.ToString();
        }

        protected void Set(ref string member, DbEmployee value)
        {
            // Object number, a space, then the check name, or the first or last name, e.g.
            // employee 101 gives "101 " followed by that name.
            member = string.Format("{0} {1}", value.ObjectNumber, value.CheckNameOrFirstNameOrLastName);
        }

        protected void Set(ref string member, string value)
        {
            member = value;
        }

        protected string GetSharedQty(DbMenuItemDetail miDtl)
        {
            // Not shared, or a zero numerator or denominator, gives an empty string; 3/3 gives "1"
            // and 1/2 gives "1/2".
            if (miDtl.Shared == false || miDtl.Numerator == 0 || miDtl.Denominator == 0)
            {
                return string.Empty;
            }
            else if (miDtl.Numerator == miDtl.Denominator)
            {
                return "1";
            }
            else if (miDtl.Numerator < miDtl.Denominator)
            {
                return string.Format("{0}/{1}", miDtl.Numerator, miDtl.Denominator);
            }
            else
            {
                // Improper fractions: 4/2 gives "2", and 5/2 gives the mixed number "2 1/2".
                if (miDtl.Numerator % miDtl.Denominator == 0)
                {
                    return string.Format("{0}", miDtl.Numerator / miDtl.Denominator);
                }
                else
                {
                    return string.Format("{0} {1}/{2}", miDtl.Numerator / miDtl.Denominator, miDtl.Numerator % miDtl.Denominator, miDtl.Denominator);
                }
            }

        }

    }
}
