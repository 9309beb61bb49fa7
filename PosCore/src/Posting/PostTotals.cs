/*
 * Builds request objects for totals posting and check storage, fills them from the guest check,
 * the transaction state and the caller's arguments, and hands them to a PostingInterface send
 * method (SendMessage, SendToCheckAndPosting, SendLocally, SendToEnterprise or QueueMessage). The
 * posting paths cover no-sale, pickup/loan, check transfer and add, transaction cancel, training
 * sale, tips declared, and the combined write-check-and-post-sale request. PostSaleWriteCheck
 * first calls VerifyOpenCheckOwnership, which asks GetCheckOpenOnSystemWorkstation which
 * workstation last held the check, and refuses the save when another workstation holds it. Several
 * read methods turn a CHECK_DETAIL_EXPIRED failure into CHECK_BUSY. The static
 * SkipVerifyOpenCheckOwner flag is the only state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.LES.EGateway;
using Elmetor.CashManagement;
using Elmetor.TotalsPosting;
using Elmetor.PosCore.CheckSharing;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// Module for posting totals.
    /// </summary>
    public class PostTotals
    {
        /// <summary>
        /// Posts totals for no sale strike.
        /// </summary>
        /// <param name="guestCheck"> The Check object. </param>
        /// <param name="transState"> TransactionState object </param>
        /// <param name="journal"> Transaction process journal </param>
        /// <param name="servingPeriodId"> The Serving Period to tag this event with.</param>
        public static Elmetor.PosCore.Common.PosCoreResult PostNoSaleTotals(Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                                          , Elmetor.PosCore.Transaction.TransactionState transState
                                                                          , JournalFormatter journal
                                                                          , Elmetor.PosCore.DataStore.DbRecords.DbKey.ServingPeriodID servingPeriodId
                                                                          , int drawernumber
                                                                          , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                          )
        {
            // Forwards with no cash-management detail, reason code 0 and a null reason name.
            // Because the detail is null, the journal entry gets an empty session number and the
            // request carries no cash-management block.
            return PostNoSaleTotals(guestCheck, transState, journal, servingPeriodId, drawernumber, info, null, 0, null);
        }

        /// <summary>
        /// Posts totals for no sale strike.
        /// </summary>
        /// <param name="guestCheck"> The Check object. </param>
        /// <param name="transState"> TransactionState object </param>
        /// <param name="journal"> Transaction process journal </param>
        /// <param name="servingPeriodId"> The Serving Period to tag this event with.</param>
        public static Elmetor.PosCore.Common.PosCoreResult PostNoSaleTotals(Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                                          , Elmetor.PosCore.Transaction.TransactionState transState
                                                                          , JournalFormatter journal
                                                                          , Elmetor.PosCore.DataStore.DbRecords.DbKey.ServingPeriodID servingPeriodId
                                                                          , int drawerNumber
                                                                          , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                          , CGwICMTransactionDetail transDetail
                                                                          , long reasonCodeID
                                                                          , string reasonName
                                                                          )
        {
         // The request is created before the training test but is only filled and sent outside
         // training mode.
         Elmetor.TotalsPosting.CGwLogNoSaleReq jnlNoSaleReq = new Elmetor.TotalsPosting.CGwLogNoSaleReq();

            bool cancel;
            // NoMessage is only a starting value: the training branch replaces it with Success,
            // and the other branch replaces it with the send result.
            Elmetor.PosCore.Common.PosCoreResult result = Elmetor.PosCore.Common.PosCoreResult.NoMessage;

         // In training mode nothing is journaled or sent, and Success is returned so the caller
         // goes on as if the no-sale had posted.
         if (!transState.TrainingModeActive) /* don't post if this is training mode */
         {
            /* Log for no sale regardless of preferences */
            Elmetor.TotalsPosting.CGwJournalLogEntry entry = null;
            // Without a journal the entry stays null and the request carries a null mLog, but the
            // no-sale is still built and sent.
            if (journal != null)
            {
                // The journal gets the receptacle session number as text, for example session 7
                // becomes "7", or an empty string when no cash-management detail was passed.
                string sessionNumber = (transDetail == null) ? "" : transDetail.mReceptacleSessionNumber.ToString();
                journal.LogNoSaleJournal(ref entry, reasonName, sessionNumber, drawerNumber);
            }
            // The journal entry travels inside the same request as the no-sale record, so a single
            // send carries both.
            jnlNoSaleReq.mLog = entry;
            jnlNoSaleReq.mNoSale = new CGwNoSale();
            // Workstation, revenue center and employee ids come from transState rather than from
            // the check, so a no-sale posts correctly even when guestCheck is null.
            jnlNoSaleReq.mNoSale.mUwsID = (int)transState.WorkstationId;
            // mIsOffline is always false here, whereas the transfer request takes the flag from
            // info.IsOffline.
            jnlNoSaleReq.mNoSale.mIsOffline = false;
            // The transaction time is the UTC time at which the request is built, not a time
            // carried on the check.
            jnlNoSaleReq.mNoSale.mTransTime = DateTime.UtcNow;
            jnlNoSaleReq.mNoSale.mRvcDbId = (int)transState.RvcId;
            jnlNoSaleReq.mNoSale.mTransEmplDbId = (Int64)transState.EmployeeId;
            jnlNoSaleReq.mNoSale.mSprdDbId = (int)servingPeriodId;
            // The reason code id and reason name are taken from the caller, so the short overload
            // posts reason 0 with a null name.
            jnlNoSaleReq.mNoSale.mReasonID = reasonCodeID;
            jnlNoSaleReq.mNoSale.mReasonName = reasonName;

            // The drawer number is cast to short, so it must fit in 16 bits.
            jnlNoSaleReq.mNoSale.mDrawerNum = (short)drawerNumber;

            // The cashier id comes from the employee session. The cashier shift is first set to 0
            // and is replaced below only when transState has cashier shift info.
            jnlNoSaleReq.mNoSale.mCashierDbId = (int)transState.EmployeeSession.CashierId;
            jnlNoSaleReq.mNoSale.mCashierShiftNum = 0;
                // The event definition, area, type and subtype fields are copied only when a check
                // exists. With no check they keep the defaults of a new CGwNoSale.
                if (guestCheck != null) {
                    jnlNoSaleReq.mNoSale.mEventDefObjNum = guestCheck.EventDefObjNum;
                    jnlNoSaleReq.mNoSale.mEventAreaObjNum = guestCheck.EventAreaObjNum;
                    jnlNoSaleReq.mNoSale.mEventTypeId = guestCheck.EventTypeId;
                    jnlNoSaleReq.mNoSale.mEventSubTypeId = guestCheck.EventSubTypeId;
                }

            // The check's shift validation runs before the shift info is read from transState
            // below. The pickup/loan path uses the same order.
            if (guestCheck != null) {
                    guestCheck.ValidateShifts();
            }
            var shiftInfo = transState.TransEmployeeShiftInfo;
            // With no employee shift info, mEmpShiftNum keeps the default of a new CGwNoSale.
            if (shiftInfo != null)
                {
                jnlNoSaleReq.mNoSale.mEmpShiftNum = shiftInfo.ShiftNumber;
                    }

            var cashierShiftInfo = transState.TransCashierShiftInfo;
            if (cashierShiftInfo != null)
                {
                jnlNoSaleReq.mNoSale.mCashierShiftNum = cashierShiftInfo.ShiftNumber;
                }

            //Cash Management part
            if (transDetail != null)
            {
                // The cash-management block is copied field by field from transDetail. The
                // receptacle session number is not part of it; that value appears only in the
                // journal text above.
                var cmDetail = new CGwICMNoSaleDetail();
                cmDetail.mCashClassId = transDetail.mCashClassId;
                cmDetail.mCmReceptacleId = transDetail.mCmReceptacleId;
                cmDetail.mHierStrucId = transDetail.mHierStrucId;
                cmDetail.mReasonId = transDetail.mReasonId;
                cmDetail.mReasonName = transDetail.mReasonName;
                cmDetail.mReceptacleGuid = transDetail.mReceptacleGuid;
                cmDetail.mReceptacleType = transDetail.mReceptacleType;
                cmDetail.mTransactionType = transDetail.mTransactionType;
                cmDetail.mActivityInfo = transDetail.mActivityInfo;

                // The block is attached only when transDetail was supplied, so a no-sale without
                // it carries no cash-management data.
                jnlNoSaleReq.mNoSaleTransactionDetail = cmDetail;
            }

            // The message type tells the posting interface how to route the request. The response
            // object is created only to receive the reply and is not read afterwards.
            EMsgTypes LogMsg = EMsgTypes.MsgLogNoSaleReq;
            Elmetor.TotalsPosting.CGwRsp jnlNoSaleRsp = new Elmetor.TotalsPosting.CGwRsp();

            // The cancel out value is ignored; only the PosCoreResult reaches the caller.
            result = transState.PostingInterface.SendMessage(LogMsg, jnlNoSaleReq, jnlNoSaleRsp, info, out cancel);
         }
         else
        {
            // Training mode reports Success even though nothing was journaled or sent.
            result = Elmetor.PosCore.Common.PosCoreResult.Success;
        }

            return result;
        }

        /// <summary>
        /// Validates that the given employee is operating either the currently open check or the
        /// check they are trying to transfer into.  This allows us to validate the employees shift
        /// number correctly.  If they aren't operating either check, which means we are transferring
        /// two checks between two employees not currently using POS, then we can ignore the shift
        /// number anyway since the TTLs will go to the check owners shift number.
        /// </summary>
        internal static void ValidateShifts(Elmetor.PosCore.DataStore.DbRecords.GuestCheck currentGuestCheck,
                                            Elmetor.PosCore.Transaction.TransactionState transState,
                                            Elmetor.PosCore.DataStore.DbRecords.DbEmployee fromEmp,
                                            out int toEmpShiftNum,
                                            out int fromEmpShiftNum)
        {
            // Both outputs start at 0. They stay 0 when shift tracking is off, when any of the
            // configuration objects is null, or when shift sync gives fewer than two entries.
            toEmpShiftNum = 0;
            fromEmpShiftNum = 0;

            // Shift information.
            if ((currentGuestCheck.TransState != null)
                && (currentGuestCheck.RvcParmDef != null)
                && (currentGuestCheck.RvcParmDef.Confirm != null)
                && (currentGuestCheck.RvcParmDef.Confirm.EnableShiftTracking))
            {
                // The array is read by position: slot 0 is the current check's transaction
                // employee instance, slot 1 is the source employee instance, slot 4 is the check's
                // revenue center id, and slots 2, 3 and 5 are zero.
                var shiftEmployees = new long[6];
                shiftEmployees[0] = (long)currentGuestCheck.TransactionEmployee.EmployeeInstanceID;
                shiftEmployees[1] = (long)fromEmp.EmployeeInstanceID;
                shiftEmployees[2] = 0;
                shiftEmployees[3] = 0;
                shiftEmployees[4] = (int)currentGuestCheck.TransState.RvcId;
                shiftEmployees[5] = 0;

                // The two include flags are the negations of NoIncEmpShift and NoIncCshrShift. The
                // first call passes false as the last argument.
                var shifts = transState.PostingInterface.SyncShiftInfo(shiftEmployees, (long)transState.RvcParm.HierStrucID,
                                                                       !transState.RvcParm.General.NoIncEmpShift,
                                                                       !transState.RvcParm.General.NoIncCshrShift, false);
                // If the first call returns null, it is tried once more with the last argument set
                // to true. A second null leaves both outputs at 0.
                if (shifts == null)
                {
                    // Retry with the last flag set when the shifts could not be read.
                    shifts = transState.PostingInterface.SyncShiftInfo(shiftEmployees, (long)transState.RvcParm.HierStrucID,
                                                                       !transState.RvcParm.General.NoIncEmpShift,
                                                                       !transState.RvcParm.General.NoIncCshrShift, true);
                }

                // Entries are matched by position: entry 0 is the employee operating the current
                // check and becomes the destination shift, entry 1 is the source employee. A
                // single-entry result is ignored and both outputs stay 0.
                if ((shifts != null) && (shifts.Length > 1))
                {
                    toEmpShiftNum = shifts[0].ShiftNumber;
                    fromEmpShiftNum = shifts[1].ShiftNumber;
                }
            }
        }

        /// <summary>
        /// Post transfer check.
        /// </summary>
        /// <param name="transferedCheck"> CCheckObj of check to transfer. </param>
        /// <param name="currentGuestCheck"> Destination CCheck of transfer </param>
        /// <param name="transState">TransactionState object</param>
        /// <param name="isAddCheck"> Specifies whether this is an add check </param> 
        public static Elmetor.PosCore.Common.PosCoreResult PostTransferCheck(Elmetor.TotalsPosting.CGwCheck transferedCheck
                                                                           , Elmetor.PosCore.DataStore.DbRecords.GuestCheck currentGuestCheck
                                                                           , Elmetor.PosCore.Transaction.TransactionState transState
                                                                           , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , Elmetor.PosCore.DataStore.DataStoreClient DS
                                                                           , bool isAddCheck)
        {
            // The "from" fields come from the totals of the check being transferred, and the "to"
            // fields come from the current guest check that receives it.
            Elmetor.TotalsPosting.CGwXfer xferreq = new Elmetor.TotalsPosting.CGwXfer();

            // isAddCheck is passed through as the add flag, so the same request shape covers both
            // a plain transfer and an add check.
            xferreq.mAddFlag = isAddCheck;
            xferreq.mFromEmployeeDbId = transferedCheck.total.EmployeeID;
            xferreq.mFromRvcDbId = transferedCheck.rvcDbId;
            xferreq.mFromSprdDbId = transferedCheck.total.ServingPeriodID;
            // mGuid identifies the destination check, while mXferGuid, set further down,
            // identifies the check being moved.
            xferreq.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(currentGuestCheck.Guid);
            // Unlike the no-sale and cancel requests, the offline flag here comes from info.
            xferreq.mIsOffline = info.IsOffline;
            xferreq.mToEmployeeDbId = (long)currentGuestCheck.EmployeeID;
            xferreq.mToRvcDbId = (int)currentGuestCheck.RvcCfg.RevCtrID;
            xferreq.mToSprdDbId = (int)currentGuestCheck.PostingServingPeriodID;
            xferreq.mTransTime = DateTime.UtcNow;
            // WorkstationID.Value is read directly, so the destination check must have a
            // workstation definition with an id.
            xferreq.mUwsID = currentGuestCheck.WorkstationDef.WorkstationID.Value;
            // mXferEmpDbId and mFromEmployeeDbId hold the same value: the owner of the transferred
            // check.
            xferreq.mXferEmpDbId = transferedCheck.total.EmployeeID;
            xferreq.mXferGuid = transferedCheck.total.Guid;
            // The transferred amount is the source check's Due total.
            xferreq.mXferTotal = transferedCheck.total.Due;
            // The transfer is marked as inside one revenue center when the source rvc id equals
            // the destination's. For example 12 and 12 gives true, and 12 and 15 gives false.
            xferreq.mXferWithinRvc = transferedCheck.rvcDbId == currentGuestCheck.RevenueCenterID.Value;
            xferreq.mOrderTypeDbId = (int)currentGuestCheck.OrderTypeID;
            xferreq.mEventDefObjNum = currentGuestCheck.EventDefObjNum;
            xferreq.mEventAreaObjNum = currentGuestCheck.EventAreaObjNum;
            xferreq.mEventTypeId = currentGuestCheck.EventTypeId;
            xferreq.mEventSubTypeId = currentGuestCheck.EventSubTypeId;

            // Shift information.
            Elmetor.PosCore.DataStore.DbRecords.DbEmployee fromEmployee = DS.ReadEmployeeByID(new Elmetor.PosCore.DataStore.DbRecords.DbKey.EmployeeID(transferedCheck.total.EmployeeID));
            if (fromEmployee != null) {
                // The out parameters write straight into the request's shift fields, so both are 0
                // when shift tracking is off.
                ValidateShifts(currentGuestCheck, transState, fromEmployee, out xferreq.mEmpShiftNumTo, out xferreq.mEmpShiftNumFrom);
            } else {
                // Source employee does not exist. Fall back to current behaviour
                currentGuestCheck.ValidateShifts();
            var shiftInfo = transState.TransEmployeeShiftInfo;
                xferreq.mEmpShiftNumTo = (shiftInfo == null) ? 0 : shiftInfo.ShiftNumber;
            }

            EMsgTypes type = EMsgTypes.MsgXferReq;
            Elmetor.TotalsPosting.CGwRsp rsp = new Elmetor.TotalsPosting.CGwRsp();

            bool cancel;
            // The result of the transfer send is returned as is. The cancel flag is dropped.
            return transState.PostingInterface.SendMessage(type, xferreq, rsp, info, out cancel);
        }

        /// <summary>
        /// Marks the source check as added to the current check and writes it.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult CloseAddFromCheck(Elmetor.TotalsPosting.CGwCheck transferedCheck
                                                                           , Elmetor.PosCore.DataStore.DbRecords.GuestCheck currentGuestCheck
                                                                           , Elmetor.PosCore.Transaction.TransactionState transState
                                                                           , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                            )
        {
            // Closes the source check: the close time is set to now, and the AddedTo fields point
            // at the current check. The revenue center is taken from transState, not from the
            // current check.
            transferedCheck.total.CheckCloseTime = DateTime.UtcNow;
            transferedCheck.total.AddedToRevCtrID = transState.RvcId.Value;
            transferedCheck.total.AddedToCheckNum = currentGuestCheck.CheckNumber;
            transferedCheck.total.AddedToCheckGuid = currentGuestCheck.Guid;

            // set added closed status flag
            Elmetor.PosCore.Common.Classes.BitUtils.SetBit(transferedCheck.total.Status, 19);

            // write check buffer to indicate closed add from check
            return Elmetor.PosCore.Common.WriteCheck.Write(transState, transferedCheck, info);
        }

        /// <summary>
        /// Post transaction cancel.
        /// </summary>
        /// <param name="guestCheck"> check being cancelled </param>
        /// <param name="cancelTotal"> amount cancel </param>
        /// <param name="journal"> Transaction process journal </param>
        /// <param name="currencyDecimalPlaces">The decimal places to use for currency values (always 2 or 3).</param>
        /// <param name="keepCheckOpen">True if do not close the check</param>
        public static Elmetor.PosCore.Common.PosCoreResult PostTransCancelAndWriteCheck(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.PosCore.Transaction.TransactionState transState, Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck, JournalFormatter journal, decimal cancelTotal, int currencyDecimalPlaces, long transactionCancelReasonCodeId = 0, bool keepCheckOpen = false, bool updateCheck = true)
        {
            // With keepCheckOpen the close time is not touched, but the check is still flagged as
            // cancelled below.
            if (!keepCheckOpen)
            {
            guestCheck.SetClosedTimeNow();
            }
            guestCheck.ChkCancelled = true;
            // With updateCheck false the check is not written. When it is written, the write
            // result is not checked; the value returned always comes from PostTransCancel.
            if (updateCheck)
            {
                Elmetor.PosCore.Common.WriteCheck.Write(transState, guestCheck, info, false, false);
            }
            // The cancel is posted after the check has been flagged, and written when updateCheck
            // is true, so the stored check and the cancel record agree.
            return PostTotals.PostTransCancel(guestCheck, transState, journal, cancelTotal, currencyDecimalPlaces, info, transactionCancelReasonCodeId);
        }

        /// <summary>
        /// Post cancel order.
        /// </summary>
        /// <param name="guestCheck"> check being cancelled </param>
        /// <param name="cancelTotal"> amount cancel </param>
        /// <param name="journal"> Transaction process journal </param>
        /// <param name="currencyDecimalPlaces">The decimal places to use for currency values (always 2 or 3).</param>
        public static Elmetor.PosCore.Common.PosCoreResult PostCancelOrderAndWriteCheck(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.PosCore.DataStore.DataStoreClient DS, Elmetor.PosCore.Transaction.TransactionState transState, Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck, JournalFormatter journal, decimal cancelTotal, int currencyDecimalPlaces)
        {
            // The closed time and cancelled flag are set before PostSaleWriteCheck, so the check
            // written there already carries them.
            guestCheck.SetClosedTimeNow();
            guestCheck.ChkCancelled = true;
            // This goes through the wrapper overload, so WasAutoFireCheck and IsSendAndStay on the
            // check decide the write parameters.
            Elmetor.PosCore.Common.PosCoreResult result = PostSaleWriteCheck(info, DS, transState, guestCheck, journal);
            // The cancel is journaled only after a successful write. A failed write returns its
            // result with no journal entry.
            if (result.IsSuccess)
            {
                Elmetor.TotalsPosting.CGwJournalLogEntry entry = null;
                if (journal != null)
                {
                    journal.LogTransCancelJournal(guestCheck, cancelTotal, ref entry);
                }
            }
            return result;
        }

        /// <summary>
        /// Posts transaction cancel reported.
        /// </summary>
        /// <param name="guestCheck">Check being cancelled</param>
        /// <param name="transState">Transaction state</param>
        /// <param name="journal">Transaction process journal</param>
        /// <param name="cancelTotal">Cancelled Amount</param>
        /// <param name="currencyDecimalPlaces">The decimal places to use for currency values (always 2 or 3).</param>
        /// <param name="transactionCancelReasonCodeId">Reason code of the cancel</param>
        private static Elmetor.PosCore.Common.PosCoreResult PostTransCancel(Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck, Elmetor.PosCore.Transaction.TransactionState transState, JournalFormatter journal, decimal cancelTotal, int currencyDecimalPlaces, Elmetor.PosCore.Common.IAppOfflineInfo info, long transactionCancelReasonCodeId)
        {
         // Same shape as the no-sale path: the request exists in every branch but is filled and
         // sent only for non-training checks.
         Elmetor.TotalsPosting.CGwLogTransactionCancelReq trancelReq = new Elmetor.TotalsPosting.CGwLogTransactionCancelReq();

            bool cancel;
            Elmetor.PosCore.Common.PosCoreResult result = Elmetor.PosCore.Common.PosCoreResult.NoMessage;

         // Training is judged from the check's own Training flag here, not from
         // transState.TrainingModeActive as in the no-sale and pickup paths.
         if (!guestCheck.Training) //No Training post
         {
               trancelReq.mTransactionCancel = new Elmetor.TotalsPosting.CGwTransactionCancel();

            /*
            * Log for transaction void regardless of preferences
            */
               Elmetor.TotalsPosting.CGwJournalLogEntry entry = null;
               if (journal != null)
            {
                  journal.LogTransCancelJournal(guestCheck, cancelTotal, ref entry);
            }

               // The journal entry, or null when there is no journal, goes into the same request
               // as the cancel record.
               trancelReq.mLog = entry;

            /* new check */
               trancelReq.mTransactionCancel.mUwsID = (int)guestCheck.CurrentWorkstationId;
               trancelReq.mTransactionCancel.mIsOffline = false;
               // mTransTime is the time the check was opened. The actual cancellation moment goes
               // separately into mCancellationDateTimeUtc below.
               trancelReq.mTransactionCancel.mTransTime = guestCheck.CheckOpenTime;
               trancelReq.mTransactionCancel.mRvcDbId = (int)guestCheck.RevenueCenterID;
               trancelReq.mTransactionCancel.mTransEmplDbId = (long)guestCheck.TransactionEmployee.EmployeeID;
               trancelReq.mTransactionCancel.mSprdDbId = (int)guestCheck.PostingServingPeriodID;
               trancelReq.mTransactionCancel.mCancelTotal = cancelTotal;
               // The employee number is always sent as 0; the employee is identified by
               // mTransEmplDbId.
               trancelReq.mTransactionCancel.mEmplNum = 0;
               // The check guid string is converted to the gateway id form that the request
               // carries.
               trancelReq.mTransactionCancel.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(guestCheck.Guid);
                trancelReq.mTransactionCancel.mTransactionCancelReasonCodeId = transactionCancelReasonCodeId;
                trancelReq.mTransactionCancel.mOrderTypeDbId = (int)guestCheck.OrderTypeID;
                trancelReq.mTransactionCancel.mCancellationDateTimeUtc = DateTime.UtcNow;
                // Delivery checks report their quoted delivery time and all other checks report
                // their quoted pickup time, both in one field.
                if (guestCheck.IsDeliveryCheck) {
                    trancelReq.mTransactionCancel.mCancelledQuoteDateTime = guestCheck.QuotedDeliveryDateTime;
                } else {
                    trancelReq.mTransactionCancel.mCancelledQuoteDateTime = guestCheck.QuotedPickupDateTime;
                }
                trancelReq.mTransactionCancel.mEventDefObjNum = guestCheck.EventDefObjNum;
                trancelReq.mTransactionCancel.mEventAreaObjNum = guestCheck.EventAreaObjNum;
                trancelReq.mTransactionCancel.mEventTypeId = guestCheck.EventTypeId;
                trancelReq.mTransactionCancel.mEventSubTypeId = guestCheck.EventSubTypeId;

                // Shift validation runs before the shift numbers are read from the check's
                // employees.
                guestCheck.ValidateShifts();
                // With PostTtlToTransOptr the transaction employee's shift is posted. Otherwise
                // the check employee's shift is posted if there is a check employee; if not, the
                // field keeps its default.
                if (guestCheck.RvcParmDef.Posting.PostTtlToTransOptr) {
                    trancelReq.mTransactionCancel.mEmpShiftNum = guestCheck.TransactionEmployee.ShiftNumber;
                } else if (guestCheck.CheckEmployee != null) {
                    trancelReq.mTransactionCancel.mEmpShiftNum = guestCheck.CheckEmployee.ShiftNumber;
                }

                // The cashier defaults to 0 and is taken from CheckCashier when present. If it is
                // still 0 and PostChkCshr is on, the check's CashierID is used instead. For
                // example, no CheckCashier, PostChkCshr on and CashierID 5 gives cashier 5 with
                // the default shift.
                trancelReq.mTransactionCancel.mCashierDbId = 0;
                if (guestCheck.CheckCashier != null) {
                    trancelReq.mTransactionCancel.mCashierDbId = (int)guestCheck.CheckCashier.CashierID;
                    trancelReq.mTransactionCancel.mCashierShiftNum = guestCheck.CheckCashier.ShiftNumber;
                }
                if ((trancelReq.mTransactionCancel.mCashierDbId == 0) && guestCheck.RvcParmDef.Posting.PostChkCshr) {
                    trancelReq.mTransactionCancel.mCashierDbId = (int)guestCheck.CashierID;
                    // This applies when CheckCashier exists but its CashierID is 0: the check's
                    // CashierID is posted together with CheckCashier's shift number.
                    if (guestCheck.CheckCashier != null) {
                        trancelReq.mTransactionCancel.mCashierShiftNum = guestCheck.CheckCashier.ShiftNumber;
                    }
                }

            EMsgTypes type = EMsgTypes.MsgTransCancelReportedReq;

               Elmetor.TotalsPosting.CGwRsp rsp = new Elmetor.TotalsPosting.CGwRsp();
                // For waste checks the request is fully built and journaled, but it is not sent,
                // and Success is returned.
                if (!guestCheck.IsWasteActive)
                {
                    result = transState.PostingInterface.SendMessage(type, trancelReq, rsp, info, out cancel);
                }
                else
                {
                    result = Elmetor.PosCore.Common.PosCoreResult.Success;
            }
         }
            else
            {
                // Training checks skip journaling and posting and report Success.
                result = Elmetor.PosCore.Common.PosCoreResult.Success;
            }

            return result;
        }

        /// <summary>
        /// Find deposits that match the supplied house account.
        /// </summary>
      internal static Elmetor.PosCore.Common.PosCoreResult FindDeposits(Elmetor.TotalsPosting.CGwFindDepositReq req, Elmetor.TotalsPosting.CGwFindDepositRsp rsp
                                                                      , Elmetor.PosCore.Transaction.TransactionState transState
                                                                      , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                       )
         {
            // The caller supplies both the request and the response. The response is filled by
            // SendToCheckAndPosting, and this method only passes the result back.
            return transState.PostingInterface.SendToCheckAndPosting(EMsgTypes.MsgFindDepositReq, req, rsp, info);
         }

        /// <summary>
        /// Posts totals for Pickup/Loan strike.
        /// </summary>
        public static void PostPickupLoanTotals(Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                , Elmetor.PosCore.Common.IAppOfflineInfo info
                                                , Elmetor.PosCore.DataStore.DbRecords.DbTenderMediaDetail tmedDtl
                                                , Elmetor.PosCore.DataStore.DbRecords.DbTenderMedia tmedDef
                                                , JournalFormatter journal
                                                , string referenceString
                                                , Elmetor.PosCore.DataStore.DbRecords.DbEmployee tipEmplDef
                                                )
      {
         // transState is read from the check, so guestCheck must not be null when this method is
         // called.
         Elmetor.PosCore.Transaction.TransactionState transState = guestCheck.TransState;
         Elmetor.TotalsPosting.CGwLogPickupLoanReq PikupLoanReq = new Elmetor.TotalsPosting.CGwLogPickupLoanReq();

            // isError is filled by SendMessage but never read, and the method returns void, so a
            // failed pickup/loan post is not reported to the caller.
            bool isError;

         if ( !transState.TrainingModeActive ) //No Training post
         {
                Elmetor.TotalsPosting.CGwJournalLogEntry entry = null;
            if (journal != null)
               {
                    // The journal line names the tip employee by number and full name when one is
                    // given, and uses an empty name otherwise.
                    if (tipEmplDef != null) {
               journal.LogPickupLoanJournal(tmedDtl, tmedDef, referenceString, tipEmplDef.NumPlusFullName, ref entry);
                    } else {
                        journal.LogPickupLoanJournal(tmedDtl, tmedDef, referenceString, "", ref entry);
                    }
               }

               PikupLoanReq.mLog = entry;

                PikupLoanReq.mPickupLoan = new Elmetor.TotalsPosting.CGwPickupLoan();
               PikupLoanReq.mPickupLoan.mUwsID = (int)transState.WorkstationId;
               PikupLoanReq.mPickupLoan.mIsOffline = false;
               PikupLoanReq.mPickupLoan.mTransTime = DateTime.UtcNow;
               PikupLoanReq.mPickupLoan.mRvcDbId = (int)transState.RvcId;
               PikupLoanReq.mPickupLoan.mEmpDbId = (long)transState.EmployeeId;
               // The totals employee is 0 when no tip employee is given.
               PikupLoanReq.mPickupLoan.mTtlsEmployeeDbId = tipEmplDef == null ? 0 : (long)tipEmplDef.EmployeeID;
               // The cashier comes from the employee session, not from the tender detail.
               PikupLoanReq.mPickupLoan.mCashierDbId = (int)transState.EmployeeSession.CashierId; /* Use cashier DB id, if no cashier then use the key employee */
               // The serving period and tender media id come from the tender detail line, not from
               // the check.
               PikupLoanReq.mPickupLoan.mSprdDbId = tmedDtl.ServingPeriodID;     /* Serving Period DB id */
               PikupLoanReq.mPickupLoan.mTmedDbId = tmedDtl.TendMedID;          /* Db Id of CTndMed object */
               PikupLoanReq.mPickupLoan.mTmedTotal = tmedDtl.Total;
               // The detail's Void flag is posted as 1 or 0.
               PikupLoanReq.mPickupLoan.mVoidStatus = tmedDtl.Void ? 1 : 0;
               PikupLoanReq.mPickupLoan.mReasonId = tmedDtl.ReasonID;
               // The record is marked as a pickup only when the tender media type is the pickup
               // type; any other type gives false.
               PikupLoanReq.mPickupLoan.mIsPickup = tmedDef.TendMedType == Elmetor.PosCore.DataStore.TenderTypes.TmedPickupType;
               PikupLoanReq.mPickupLoan.mIsTipsPaid = tmedDtl.TipPaid;
               PikupLoanReq.mPickupLoan.mDrawNumber = (short)tmedDtl.DrawerNumber;
               // A till session is attached only for a nonzero session id, and its drawer is
               // looked up through CashManagementPosting.
               if (tmedDtl.TillSessionID != 0)
               {
                   CGwTillSession session = new CGwTillSession();
                   session.TillSessionId = tmedDtl.TillSessionID;
                   session.DrawerNum = CashManagementPosting.GetTillSessionDrawer(tmedDtl.TillSessionID);
                   PikupLoanReq.mPickupLoan.mTillSession = session;
               }
            
            // Till data is added only when the detail affects cash management and has a nonzero
            // cash-management item, and then only when there is a drawer number above 0 or a
            // server bank guid. For example, drawer 0 with no server bank adds no till data.
            if (tmedDtl.AffectsCashManagement && (long)tmedDtl.CmItemId != 0) {
                if (tmedDtl.DrawerNumber > 0 || !string.IsNullOrEmpty(guestCheck.ServerBankReceptacleGuid)) {
                    // The hierarchy id comes from the revenue center parameters, so the till data
                    // is placed at the revenue center's level.
                    PikupLoanReq.mPickupLoan.mHierStrucId = (long)transState.RvcParm.HierStrucID;
                    PikupLoanReq.mPickupLoan.mTillData = new CGwTillData();
                    // GetTillOrServerBankGuid gives the server bank guid first and falls back to
                    // the drawer's till guid.
                    PikupLoanReq.mPickupLoan.mTillData.mTillGuid = GetTillOrServerBankGuid(guestCheck, tmedDtl.DrawerNumber);
                    if (!string.IsNullOrEmpty(guestCheck.ServerBankName)) {
                        PikupLoanReq.mPickupLoan.mTillData.mServerBankName = guestCheck.ServerBankName;
                    }
                    // The cash pull flag and both cash-management item ids are copied from the
                    // tender detail unchanged.
                    PikupLoanReq.mPickupLoan.mTillData.mAffectsCashPull = tmedDtl.AddToCashPullAccumulator;
                    PikupLoanReq.mPickupLoan.mTillData.mCmItemDbId = (long)tmedDtl.CmItemId;
                    PikupLoanReq.mPickupLoan.mTillData.mCashCmItemDbId = (long)tmedDtl.CashCmItemId;
                    // When there is a journal, a no-open-receptacle entry of the nominal event
                    // type is built for the till, with the check number (0 when there is no check)
                    // and the detail total.
                    if (journal != null) {
                        long checkNumber = 0;
                        if (guestCheck != null) checkNumber = guestCheck.CheckNumber;
                        PikupLoanReq.mPickupLoan.mTillData.mLog = new CGwJournalLogEntry();
                        journal.GetNoOpenReceptacleEntry(ref PikupLoanReq.mPickupLoan.mTillData.mLog, PikupLoanReq.mPickupLoan.mTillData.mTillGuid,
                            (byte)JournalEventTypes.JNL_NOMINAL, checkNumber, tmedDtl.Total);
                    }
                }
            }
            
         if ( guestCheck != null ) {
                    PikupLoanReq.mPickupLoan.mEventDefObjNum = guestCheck.EventDefObjNum;
                    PikupLoanReq.mPickupLoan.mEventAreaObjNum = guestCheck.EventAreaObjNum;
                    PikupLoanReq.mPickupLoan.mEventTypeId = guestCheck.EventTypeId;
                    PikupLoanReq.mPickupLoan.mEventSubTypeId = guestCheck.EventSubTypeId;
            }

         if ( guestCheck != null ) {
                    guestCheck.ValidateShifts();
            }
            // The shift numbers come from transState after the check's shift validation. The
            // cashier shift is reset to 0 first, so it stays 0 when there is no cashier shift
            // info.
            var shiftInfo = transState.TransEmployeeShiftInfo;
            if ( shiftInfo != null ) {
                    PikupLoanReq.mPickupLoan.mEmpShiftNum = shiftInfo.ShiftNumber;
            }

            PikupLoanReq.mPickupLoan.mCashierShiftNum = 0;
            var cashierShiftInfo = transState.TransCashierShiftInfo;
            if (cashierShiftInfo != null) {
                    PikupLoanReq.mPickupLoan.mCashierShiftNum = cashierShiftInfo.ShiftNumber;
            }

            EMsgTypes LogMsg = EMsgTypes.MsgLogPickupLoanReq;
            Elmetor.TotalsPosting.CGwRsp rsp = new Elmetor.TotalsPosting.CGwRsp();

            // The send result is dropped, because the method returns nothing.
            transState.PostingInterface.SendMessage(LogMsg, PikupLoanReq, rsp, info, out isError);
      }
      
   }

        /// <summary>
        /// Returns the server bank receptacle guid of the check, or else the till guid of the given drawer.
        /// </summary>
        internal static string GetTillOrServerBankGuid(Elmetor.PosCore.DataStore.DbRecords.GuestCheck check, int drawerNumber)
        {
            // Order of choice: a non-empty server bank receptacle guid wins, then drawer 1 or
            // drawer 2 picks that drawer's till guid from the workstation definition. Any other
            // drawer number, including 0, gives null. For example, no server bank and drawer 2
            // gives DrawerTwoTillGuid.
            if (!string.IsNullOrEmpty(check.ServerBankReceptacleGuid))
            {
                return check.ServerBankReceptacleGuid;
            }
            if (drawerNumber == 1)
            {
                return check.TransState.UwsDef.DrawerOneTillGuid;
            }
            if (drawerNumber == 2)
            {
                return check.TransState.UwsDef.DrawerTwoTillGuid;
            }
            return null;
        }

        /// <summary>
        /// Training Sales Post
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult TrainingSale(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.PosCore.Transaction.TransactionState transState, Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck, PostSaleWriteCheckParameters parameters)
        {
            // Runs only in training mode. Called outside training, or on a check with filtering
            // active, it returns Cancelled and writes nothing.
            if (!transState.TrainingModeActive)
            {
                return Elmetor.PosCore.Common.PosCoreResult.Cancelled;
            }
            if (guestCheck.FilteringActive)
            {
                return Elmetor.PosCore.Common.PosCoreResult.Cancelled;
            }
            // The training sale carries the check number in mData1 and the sales total of the
            // check's current base totals. Unlike the no-sale path, the offline flag comes from
            // info.
            var saleReq = new Elmetor.TotalsPosting.CGwTrainingSale();
            saleReq.mData1 = guestCheck.CheckNumber;
            saleReq.mUwsID = (int)transState.WorkstationId;
            saleReq.mIsOffline = info.IsOffline;
            saleReq.mTransTime = DateTime.UtcNow;
            saleReq.mRvcDbId = (int)transState.RvcId;
            saleReq.mTransEmplDbId = (Int64)transState.EmployeeId;
            saleReq.mTrainingTotal = guestCheck.CurrentBaseTotals.SalesTotal;
            EMsgTypes type = EMsgTypes.MsgTrainingSaleReq;
            Elmetor.TotalsPosting.CGwRsp rsp = new Elmetor.TotalsPosting.CGwRsp();
            // The check is written before the training sale is sent. The write result is not
            // checked, so a sale can be sent after a failed write.
            Elmetor.PosCore.Common.WriteCheck.Write(transState, guestCheck, info, false, false);
            bool cancel;
            Elmetor.PosCore.Common.PosCoreResult result = transState.PostingInterface.SendMessage(type, saleReq, rsp, info, out cancel);
            // A failed send is returned as is. Every other result is reported as Success.
            if (result.IsFailed)
            {
                return result;
            }
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }

        /// <summary>
        /// Write check and post sales.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult PostSaleWriteCheck(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , Elmetor.PosCore.DataStore.DataStoreClient DS
                                                                           , Elmetor.PosCore.Transaction.TransactionState transState
                                                                           , Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                                           , JournalFormatter journal)
        {
            // Builds the write parameters from the check's autofire and send-and-stay flags. The
            // journal is assigned only when one is given; otherwise the parameter keeps its
            // default.
            var parameters = new PostSaleWriteCheckParameters();
            parameters.WasAutofireCheck = guestCheck.WasAutoFireCheck;
            parameters.KeepCheckOpen = guestCheck.IsSendAndStay;
            if (journal != null)
            {
                parameters.Journal = journal;
            }
            return PostSaleWriteCheck(info, DS, transState, guestCheck, parameters);
        }

        /// <summary>
        /// Write check and post sales.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult PostSaleWriteCheck(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , Elmetor.PosCore.DataStore.DataStoreClient DS
                                                                           , Elmetor.PosCore.Transaction.TransactionState transState
                                                                           , Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                                           , PostSaleWriteCheckParameters parameters)
      {
          // A waste check gets its close time stamped now, so the next test reports it closed.
          if (guestCheck.IsWasteActive)
          {
              guestCheck.CheckCloseTime = DateTime.UtcNow;
          }
            // DateTime.MinValue means the check is not closed. Any other close time is reported to
            // info through the check guid before anything is posted.
            if (guestCheck.CheckCloseTime != DateTime.MinValue) {
                info.CheckHasClosed(guestCheck.Guid);
            }

         // In training mode the training sale path replaces the real post, and the ownership check
         // is skipped.
         if ( transState.TrainingModeActive ) /* If training mode active, don't post to totals */
         {
                return TrainingSale(info, transState, guestCheck, parameters);
            }

            // Ownership is checked before any request is built. A failure is returned unchanged,
            // and the check is neither written nor posted.
            var checkOwnerResult = VerifyOpenCheckOwnership(transState, guestCheck, parameters);
            if (checkOwnerResult.IsFailed)
            {
                return checkOwnerResult;
            }
          
            // One combined request carries both the check write and the sale. Both parts start
            // empty and are filled below.
            var wcVar = new Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq();

         
            wcVar.mSaleReq = new Elmetor.TotalsPosting.CGwSale();
            wcVar.mWriteCheckReq = new Elmetor.TotalsPosting.CGwWriteCheckReq();

            wcVar.mSplitCheckOperation = parameters.SplitCheckOperation;

            // Set Reprocess Flag
            guestCheck.SetReprocessFlag();

            // Shift validation runs before WriteCheck.Format fills the write request from the
            // check.
            guestCheck.ValidateShifts();

      //Populating the Write Req request structure
      Elmetor.PosCore.Common.WriteCheck.Format(wcVar.mWriteCheckReq, guestCheck, parameters);

            // With NoSales the check totals are overwritten with the check's Orig values after
            // formatting, and the sale part stays the empty CGwSale created above.
            if (parameters.NoSales)
            {
                wcVar.mWriteCheckReq.mCheck.total.SubTotal = guestCheck.OrigSubtotal;
                wcVar.mWriteCheckReq.mCheck.total.Tax = guestCheck.OrigTax;
                wcVar.mWriteCheckReq.mCheck.total.CheckInclusiveTax = guestCheck.OrigCheckInclusiveTax;
                wcVar.mWriteCheckReq.mCheck.total.ItemInclusiveTax = guestCheck.OrigItemInclusiveTax;
                wcVar.mWriteCheckReq.mCheck.total.AutoGratuity = guestCheck.OrigAutoGratuity;
                wcVar.mWriteCheckReq.mCheck.total.Other = guestCheck.OrigOther;
                wcVar.mWriteCheckReq.mCheck.total.Payment = guestCheck.OrigPayment;
                wcVar.mWriteCheckReq.mCheck.total.Due = guestCheck.OrigDue;
            }
         else if ( guestCheck.DoNotPostTtl )
         {
            /* Do not do anything, don't post totals */
            wcVar.mSaleReq = null;
         }
         else
         {
            // Cash management is finalized on the check only when the revenue center enables it,
            // and this is done before FormatSale reads the check.
            if (transState.RvcParm.CmParameter.EnableCashManagement)
            {
                guestCheck.CmFinalizeBeforePosting(DS, transState);
            }
               // FormatSale fills the sale part of the combined request from the check and the
               // parameters.
               PostSaleTotals.FormatSale(wcVar, guestCheck, parameters);

                // With KeepCheckOpen the check total records the writing workstation; otherwise it
                // is set to 0. This happens only on the sale-posting branch, so NoSales and
                // DoNotPostTtl keep whatever Format set.
                wcVar.mWriteCheckReq.mCheck.total.WorkstationID = parameters.KeepCheckOpen ? wcVar.mWriteCheckReq.mCheck.workstationDbId : 0;
         }
         // AppendDetail is passed to the combined write-and-post call, and its result is returned.
         return transState.PostingInterface.WriteCheckPostSale(wcVar, parameters.AppendDetail);
        }

        // Allows the ownership verification to be skipped by configuration.
        public static bool SkipVerifyOpenCheckOwner = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.SKIP_VERIFY_OPENCHECK_OWNER, false);

        /// <summary>
        /// Verifies check not needing record does not have record and is not in the process of being loaded by some other WS
        /// return Success if there is no ownership issue, otherwise provides the error information
        /// </summary>
        /// <returns></returns>
        /// <param name="transState">Transaction state</param>
        /// <param name="guestCheck">Check to verify</param>
        public static Elmetor.PosCore.Common.PosCoreResult VerifyOpenCheckOwnership(Elmetor.PosCore.Transaction.TransactionState transState, Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck, PostSaleWriteCheckParameters parameters)
        {
            // The result starts as Success. Every early return below keeps it, so skipped cases
            // allow the save.
            var result = Elmetor.PosCore.Common.PosCoreResult.Success;
            // When the configured skip flag is set, ownership is never checked.
            if (SkipVerifyOpenCheckOwner) return result;
            // Any exception inside is logged, and the current value of result is returned. An
            // exception before the lookup therefore gives Success.
            try {
                // New checks, and checks that still need a database record, skip the ownership
                // test.
                if (parameters.CreateNew || guestCheck.NeedsRecordInDatabase) {
                    return result;
                }
                // Closed-check edits, reopened checks, closed-check adjust, void or reprint, and
                // checks that were reopened all skip the ownership test.
                if (guestCheck.TF_CLSD_CHK_EDIT || guestCheck.TF_REOPENED_CHECK || guestCheck.TF_REOPENED_THIS_RND || guestCheck.TF_CLSD_CHK_MODIFIED || guestCheck.ClosedChkAdj ||
                    guestCheck.ClosedCheckVoid || guestCheck.ClosedCheckReprint || guestCheck.CheckWasReOpened) {
                    return result;
                }

                // is the check in DB and is the owner something else?
                long checkOpenOwnerCheck = P2PCheckInfoRepository.Instance.GetChecksOwnerWs(guestCheck.Guid);
                // The owner workstation recorded locally for the check guid is compared with the
                // check's current workstation. A match allows the save at once.
                long myWorkstationId = guestCheck.CurrentWorkstationId.Value;
                if (checkOpenOwnerCheck == myWorkstationId) {
                    return result;  // OK to proceed, this WS owns the open check
                }

                // check is open on system with a different workstation
                Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID openOnSysWsId;
                Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID lastWsId;
                // Asks locally which workstation has the check open on the system, as an open
                // check with the open/closed test skipped.
                result = GetCheckOpenOnSystemWorkstation(transState.PostingInterface,
                                                                          guestCheck.RevenueCenterID,
                                                                          guestCheck.Guid,
                                                                          false,
                                                                          true,
                                                                          guestCheck.CurrentWorkstationId,
                                                                          out openOnSysWsId,
                                                                          out lastWsId);
                // failCode is only written to the log: 0 for none, 1 and 2 for the two API
                // workstation cases, 3 when the lookup failed.
                var failCode = 0;

                if (result.IsSuccess) {
                    // The last workstation from the lookup replaces the locally recorded owner for
                    // every comparison and message that follows.
                    checkOpenOwnerCheck = (int)lastWsId;
                    if (myWorkstationId == checkOpenOwnerCheck) {
                        return result;
                    }

                    // in the API workstation scenario the check may be owned by the API workstation
                    long apiWorkstationId = Int32.Parse(Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.API_WORKSTATION_ID, "0"));
                    if (apiWorkstationId > 0) {
                        long wsWorkstationId = Int32.Parse(Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.WORKSTATION_ID, "0"));
                        // Only the pairing of the API workstation with this workstation's
                        // configured id is refused. For example, API id 90, workstation id 12,
                        // current 90 and owner 12 gives CHECK_BUSY with failCode 1, and the
                        // reverse pairing gives failCode 2.
                        if (myWorkstationId == apiWorkstationId && checkOpenOwnerCheck == wsWorkstationId) {
                            result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
                            failCode = 1;
                        } else if (myWorkstationId == wsWorkstationId && checkOpenOwnerCheck == apiWorkstationId) {
                            result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
                            failCode = 2;
                        }
                    }
                    // A different owner that is not one of the API pairings is logged as serious,
                    // and the save is still allowed.
                    if (result.IsSuccess) {
                        Elmetor.PosCore.Common.CoreLogging.Log(ELogLevel.Serious, string.Format("VerifyCheckOwnership: Check is in DB but owner {0} is different {1} {2} {3} {4}", checkOpenOwnerCheck, myWorkstationId, openOnSysWsId, lastWsId, guestCheck.Guid));
                        return result;
                    }
                } else {
                    // Lookup failed. This includes the record-not-found case, which comes back as
                    // CHECK_BUSY. The locally recorded owner stays in checkOpenOwnerCheck.
                    failCode = 3;
                }

                // If another workstation is opening or has already opened the check, we can not save it.
                var workstationName = "";
                // The workstation is named only when an owner id is known and a data store client
                // is available, in the form "Name(id)". Otherwise the name is empty.
                if (checkOpenOwnerCheck != 0 && transState.PostingInterface.DataStoreClient != null) {
                    workstationName = string.Format("{0}({1})", Elmetor.PosCore.DataStore.DbRecords.DbWorkstation.GetWorkstationName(transState.PostingInterface.DataStoreClient, checkOpenOwnerCheck).ToString(), checkOpenOwnerCheck);
                }
                P2PCheckInfoRepository.LogAlwaysToCSLog(string.Format("VerifyCheckOwnership: Check cannot be saved {0} {1} {2} {3} {4}", myWorkstationId, checkOpenOwnerCheck, workstationName, failCode, guestCheck.Guid, result));
                // CHECK_BUSY becomes CHECK_BUSY_WS with the workstation name when an owner is
                // known, or CHECK_BUSY_GENERIC when it is not. Any other failure becomes
                // CHECK_BUSY_GEN_OPEN_ONSYS_WS. For example, a not-found lookup with local owner 0
                // gives CHECK_BUSY_GENERIC.
                if (result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY) {
                    // Add workstation name to message when a check is busy in DB
                    if (checkOpenOwnerCheck != 0) {
                        result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY_WS, (object)new object[] { workstationName });
                    } else {
                        result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY_GENERIC);
                    }
                } else {
                    result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY_GEN_OPEN_ONSYS_WS, (object)new object[] { workstationName });
                }

                // The refusal message is rendered in the default language and journaled as a
                // discarded check before the failure is returned.
                var userMessage = result.Format().GetString(transState.Languages.DefaultLangID);
                JournalFormatter.LogCheckDiscardedJournal(guestCheck, transState, userMessage);
            }
            catch(Exception ex) {
                Elmetor.PosCore.Common.CoreLogging.LogAlways("VerifyCheckOwnership exception", ex);
            }
            return result;
        }

        /// <summary>
        /// Write check and post sales. (Block transfer variant)
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult PostSaleWriteCheckBlockTransfer(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , bool trainingModeActive
                                                                           , Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck
                                                                           , PostSaleWriteCheckParameters parameters
                                                                           , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                           , int workstationId)
        {
            // Compared with PostSaleWriteCheck, this variant has no waste stamping, no ownership
            // check, no shift validation, no cash-management finalize and no DoNotPostTtl branch.
            if (guestCheck.CheckCloseTime != DateTime.MinValue)
            {
                info.CheckHasClosed(guestCheck.Guid);
            }
            // Training mode returns Success without the training sale post that the normal path
            // makes.
            if (trainingModeActive) /* If training mode active, don't post to totals */
            {
                return Elmetor.PosCore.Common.PosCoreResult.Success;
            }

            var wcVar = new Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq();

            wcVar.mSaleReq = new Elmetor.TotalsPosting.CGwSale();
            wcVar.mWriteCheckReq = new Elmetor.TotalsPosting.CGwWriteCheckReq();

            wcVar.mSplitCheckOperation = parameters.SplitCheckOperation;

            // Set Reprocess Flag
            guestCheck.SetReprocessFlag();

            //Populating the Write Req request structure
            Elmetor.PosCore.Common.WriteCheck.Format(wcVar.mWriteCheckReq, guestCheck, parameters);

            // The NoSales copy leaves out the inclusive tax totals that the normal path restores.
            if (parameters.NoSales)
            {
                wcVar.mWriteCheckReq.mCheck.total.SubTotal = guestCheck.OrigSubtotal;
                wcVar.mWriteCheckReq.mCheck.total.Tax = guestCheck.OrigTax;
                wcVar.mWriteCheckReq.mCheck.total.AutoGratuity = guestCheck.OrigAutoGratuity;
                wcVar.mWriteCheckReq.mCheck.total.Other = guestCheck.OrigOther;
                wcVar.mWriteCheckReq.mCheck.total.Payment = guestCheck.OrigPayment;
                wcVar.mWriteCheckReq.mCheck.total.Due = guestCheck.OrigDue;
            }
            else
            {
                PostSaleTotals.FormatSale(wcVar, guestCheck, parameters);
            }

            //Setting workstation id in mCheck.workstationDbId and total.WorkstationID to indicate block transfer
            wcVar.mWriteCheckReq.mCheck.workstationDbId = workstationId;
            // The given workstation id goes into mCheck.workstationDbId while total.WorkstationID
            // is always 0. That pairing marks the write as a block transfer.
            wcVar.mWriteCheckReq.mCheck.total.WorkstationID = 0;

            // AppendDetail is always false for block transfers.
            return postingInterface.WriteCheckPostSale(wcVar, false);
        }

        /// <summary>
        /// Journal requests are queued through QueueMessage rather than sent with SendMessage. The
        /// request object is passed on without a type check.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult SendJournalLog(Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                        , object req)
        {
            return postingInterface.QueueMessage(EMsgTypes.MsgJournalLogReq, req);
        }

        #region check open count

        /// <summary>
        /// Each overload reduces its check to a revenue center id and a guid string, then calls the
        /// overload that builds the request.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult CancelCheckOpenOnSystem(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                  , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                  , Elmetor.PosCore.DataStore.DbRecords.GuestCheck check
                                                                                  , bool isClosedCheck
                                                                                  , Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID workstationId)
        {
            return CancelCheckOpenOnSystem(info, postingInterface, check.RevenueCenterID, check.Guid, isClosedCheck, workstationId);
        }
        public static Elmetor.PosCore.Common.PosCoreResult CancelCheckOpenOnSystem(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                  , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                  , Elmetor.TotalsPosting.CGwCheck check
                                                                                  , bool isClosedCheck
                                                                                  , Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID workstationId)
        {
            // The gateway check gives its revenue center and guid from its totals, and the guid is
            // converted back to a string.
            var revCtrId = new Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID(check.total.RevCtrDbId);
            var guid = EGatewayHandlerCommon.ConvertUtils.CGwDruidToString(check.total.Guid);
            return CancelCheckOpenOnSystem(info, postingInterface, revCtrId, guid, isClosedCheck, workstationId);
        }

        public static Elmetor.PosCore.Common.PosCoreResult CancelCheckOpenOnSystem(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                  , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                  , Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID checkRevenueCenterID
                                                                                  , string checkGuid
                                                                                  , bool isClosedCheck
                                                                                  , Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID workstationId)
        {
            // The inner braces only group the field assignments; they have no other effect.
            var req = new Elmetor.TotalsPosting.CGwCancelOpenOnSystemReq();
            {
                req.mRevCtrDbId = (int)checkRevenueCenterID;
                req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
                req.mClosed = isClosedCheck;
                req.mWorkstationDbId = (int)workstationId;
            }
            var rsp = new Elmetor.TotalsPosting.CGwOpenOnSystemResp();
            EMsgTypes eMsgType = EMsgTypes.MsgCancelOpenOnSystemReq;
            bool cancel;
            var result =  postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
            // Only a failure carrying CHECK_DETAIL_EXPIRED is turned into CHECK_BUSY. Every other
            // result is returned unchanged.
            if (result.IsFailed && result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_DETAIL_EXPIRED)
            {
                return new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
            }
            return result;
        }


        /// <summary>
        /// The return values are somewhat confusing.  if there is a valid value in lastWorkstationId but zero in openOnSysWorkstationId,
        /// there is still a row in CheckOpenOnSystem, but the check was closed and not reopened.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult GetCheckOpenOnSystemWorkstation(Elmetor.PosCore.Common.PostingInterface postingInterface,
                                                                                           Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID rvcId,
                                                                                           string checkGuid,
                                                                                           bool isClosedCheck,
                                                                                           bool skipOpenClosedTest,
                                                                                           Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID myWorkstationId,
                                                                                           out Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID opnOnSysWorkstationId,
                                                                                           out Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID lastWorkstationId
                                                                                          )
        {
            // Both outputs start at their defaults, so any failure leaves them unset.
            opnOnSysWorkstationId = default(Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID);
            lastWorkstationId = default(Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID);
            var req = new Elmetor.TotalsPosting.CGwGetOpenOnSystemWorkstation();

            {
                req.mRevCtrDbId = (int)rvcId;
                req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
                req.mClosed = isClosedCheck;
                req.mSkipOpenCloseTest = skipOpenClosedTest;
            }
            var rsp = new Elmetor.TotalsPosting.CGwOpenOnSystemResp();
            EMsgTypes eMsgType = EMsgTypes.MsgGetOpenOnSystemWorkstationReq;
            // The request is handled locally, and the handler writes its return code into the
            // response through the ref argument.
            var result = postingInterface.SendLocally(eMsgType, req, rsp, ref rsp.mReturnCode);
            if (result.IsSuccess) {
                // A not-found record on a successful send becomes CHECK_BUSY with both outputs
                // left at default. In VerifyOpenCheckOwnership this is the failCode 3 path.
                if (rsp.mReturnCode == CGwErrorCode.cGW_RECORD_NOT_FOUND) {
                    result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
                } else {
                    // The open-on-system workstation and the last workstation are returned
                    // separately. As the summary above notes, a last workstation with a zero open
                    // workstation means the check was closed.
                    opnOnSysWorkstationId = new Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID(rsp.mWorkstationDbId);
                    lastWorkstationId = new Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID(rsp.mLastWorkstationDbId);
                }
            } else if (result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_DETAIL_EXPIRED) {
                result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
            }
            return result;
        }
        /// <summary>
        /// Read checks matching the filtering criteria.
        /// </summary>
        /// <param name="parameters">The filtering criteria.</param>
        /// <param name="CheckTotal">(Out) Check totals for checks returned.</param>
        public static Elmetor.PosCore.Common.PosCoreResult ReadCheckTotals(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                          , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                          , ReadCheckParameters parameters
                                                                          , out CheckTotalListContext CheckTotal)
        {
            // The context is created before the read, so a failed read leaves an empty context for
            // the caller.
            CheckTotal = new CheckTotalListContext();

            Elmetor.TotalsPosting.CGwReadCheckTotalsRsp rsp;
            Elmetor.PosCore.Common.PosCoreResult result;
            GetChecks(info, postingInterface, parameters, out rsp, out result);
            if (result.IsSuccess)
            {
                // Only the first mNumberOfChecks entries of mTotals are copied. Page counts are
                // copied only after a successful read.
                for (int i = 0; i < rsp.mNumberOfChecks; i++)
                {
                    CheckTotal.vCheckTotals.Add(rsp.mTotals[i]);
                }
                CheckTotal.TotalCheckCount = rsp.mTotalChecksCount;
                CheckTotal.LastPageChecksCount = rsp.mLastPageChecksCount;
            }
            else if (result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_DETAIL_EXPIRED)
            {
                result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
            }
            return result;
        }

        /// <summary>
        /// Builds the paged and sorted check read used by ReadCheckTotals. Both outputs are always
        /// assigned.
        /// </summary>
        public static void GetChecks(Elmetor.PosCore.Common.IAppOfflineInfo info
                                     , Elmetor.PosCore.Common.PostingInterface postingInterface
                                     , ReadCheckParameters parameters
                                     , out Elmetor.TotalsPosting.CGwReadCheckTotalsRsp rsp
                                     , out Elmetor.PosCore.Common.PosCoreResult result)
        {
            var req = new Elmetor.TotalsPosting.CGwReadCheckTotalsReq();

            req.mRevCtrDbId = (int)parameters.RvcDbId;
            req.mWorkstationDbId = (int)parameters.WorkstationId;
            req.mCheckNumber = parameters.CheckNumber;
            req.mDiningTableDbId = (int)parameters.TableDbId;
            req.mGroupNumber = parameters.GroupNumber;
            req.mAlternateID = parameters.CheckName;
            req.mIsCheckOpen = parameters.IsOpenCheck;
            req.mCheckCount = parameters.ChecksPerPage;
            req.mClosedCheckDays = parameters.ClosedCheckDays;
            req.mIncludeVoidedChecks = parameters.IncludeVoidedChecks;
            req.mSortColumnName = parameters.SortColumnName;
            // Ascending is sent as true; every other sort option is sent as false.
            if (parameters.SortDirection == CheckList.SortDirectionOptions.Ascending)
            {
                req.mSortDirection = true;
            }
            else
            {
                req.mSortDirection = false;
            }
            req.mEndTime = parameters.EndingCheckCloseTime;
            // The starting close time is sent only when paging is on. With ChecksPerPage 0 the
            // start time is DateTime.MinValue.
            req.mStartTime = parameters.ChecksPerPage > 0 ? parameters.StartingCheckCloseTime : DateTime.MinValue;
            req.mGetExtentedInfo = parameters.GetExtendedInfo;
            req.mPageNum = parameters.PageNum;
            req.mGetLastPage =  parameters.bLastPage;
            req.mCurrentLangId = parameters.LangId;

            rsp = new Elmetor.TotalsPosting.CGwReadCheckTotalsRsp();

            EMsgTypes eMsgType = EMsgTypes.MsgReadCheckTotalsReq;
            // LocalOnly reads through the local handler only. Otherwise the request goes through
            // SendMessage.
            if (parameters.LocalOnly)
            {
                result = postingInterface.SendLocally(eMsgType, req, rsp, ref rsp.mReturnCode);
                return;
            }

            bool cancel;
            result = postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
        }

        internal static Elmetor.PosCore.Common.PosCoreResult ReadChecks(Elmetor.PosCore.Common.IAppOfflineInfo info,
                                                                         Elmetor.PosCore.Common.PostingInterface postingInterface,
                                                                         Elmetor.TotalsPosting.CGwReadCheckTotalsReq req,
                                                                         out Elmetor.TotalsPosting.CGwReadChecksRsp rsp)
            {
             // The response is created before the send and is returned through the out parameter
             // whatever the result.
             rsp = new Elmetor.TotalsPosting.CGwReadChecksRsp();

                EMsgTypes eMsgType = EMsgTypes.MsgReadChecksReq;

                bool cancel;
                return postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
         }

        internal static Elmetor.PosCore.Common.PosCoreResult ReadCheckDetail(Elmetor.PosCore.Common.IAppOfflineInfo info,
                                                                               Elmetor.PosCore.Common.PostingInterface postingInterface,
                                                                               Elmetor.TotalsPosting.CGwReadCheckDetailReq req,
                                                                               out Elmetor.TotalsPosting.CGwReadCheckDetailRsp rsp)
            {
             // Same thin wrapper as ReadChecks, for one check's detail; the caller builds the
             // request.
             rsp = new Elmetor.TotalsPosting.CGwReadCheckDetailRsp();

                EMsgTypes eMsgType = EMsgTypes.MsgReadCheckDetailReq;

                bool cancel;
                return postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
         }

        /// <summary>
        /// Read totals for the checks matching the filtering criteria.
        /// </summary>
        /// <param name="parameters">The filtering criteria.</param>
        /// <param name="vCheckTotal">(Out) Check totals for checks returned.</param>
        public static Elmetor.PosCore.Common.PosCoreResult ReadCheckTotals(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                          , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                          , ReadCheckParameters parameters
                                                                          , out List<Elmetor.TotalsPosting.CGwCheckTotal> vCheckTotal)
        {
            // Summary read: no sort or page fields are sent. Owner ids are attached only when the
            // list is non-empty.
            vCheckTotal = new List<Elmetor.TotalsPosting.CGwCheckTotal>();

            var req = new Elmetor.TotalsPosting.CGwReadCheckTotalsReq();

            req.mRevCtrDbId = (int)parameters.RvcDbId;
            req.mWorkstationDbId = (int)parameters.WorkstationId;
            req.mCheckNumber = parameters.CheckNumber;
            req.mDiningTableDbId = (int)parameters.TableDbId;
            req.mGroupNumber = parameters.GroupNumber;
            req.mAlternateID = parameters.CheckName;
            req.mIsCheckOpen = parameters.IsOpenCheck;
            req.mCheckCount = parameters.ChecksPerPage;
            req.mClosedCheckDays = parameters.ClosedCheckDays;
            req.mIncludeVoidedChecks = parameters.IncludeVoidedChecks;
            if (parameters.EmployeeIdList.Count > 0) {
                req.mChkOwnerIds = parameters.EmployeeIdList.ToArray();
            }
            req.mEndTime = parameters.EndingCheckCloseTime;
            // The same rule as GetChecks: the start time is used only when ChecksPerPage is above
            // 0.
            req.mStartTime = parameters.ChecksPerPage > 0 ? parameters.StartingCheckCloseTime : DateTime.MinValue;

            var rsp = new Elmetor.TotalsPosting.CGwReadCheckTotalsRsp();

            EMsgTypes eMsgType = EMsgTypes.MsgReadCheckSummaries;

            bool cancel;
            // Uses the summaries message type and turns CHECK_DETAIL_EXPIRED into CHECK_BUSY, like
            // the other check reads.
            var result = postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
            if (result.IsSuccess)
            {
                for (int i = 0; i < rsp.mNumberOfChecks; i++)
                {
                    vCheckTotal.Add(rsp.mTotals[i]);
                }
            }
            else if (result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_DETAIL_EXPIRED)
            {
                result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
            }
            return result;
        }


        public static Elmetor.PosCore.Common.PosCoreResult ReadActiveKitcheThemeID(Elmetor.PosCore.Common.IAppOfflineInfo info,
                                                                               Elmetor.PosCore.Common.PostingInterface postingInterface,
                                                                               Int64 hierID, out Int64 iActiveThemeID)
        {
         // The request and the reply are XML-serialized ActiveKdsThemeData objects carried in
         // envelopes. The query sets only the hierarchy id.
         var req = new Elmetor.TotalsPosting.CGwObjEnvelope();
         var rsp = new Elmetor.TotalsPosting.CGwObjEnvelope();
         Elmetor.TotalsPosting.ActiveKdsThemeData activeThemeQry = new Elmetor.TotalsPosting.ActiveKdsThemeData();
         activeThemeQry.HierStrucID = hierID;
         req.serializedObject = Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(activeThemeQry);

            var result = postingInterface.SendToCheckAndPosting(EMsgTypes.MsgActiveKdsThemeDbIdReadReq, req, rsp, info);
         if (result.IsSuccess && (rsp != null))
         {
            // On success the reply is deserialized and its theme id returned. On failure the out
            // value is 0 and the failure is returned.
            activeThemeQry = (Elmetor.TotalsPosting.ActiveKdsThemeData)Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(rsp.serializedObject, typeof(Elmetor.TotalsPosting.ActiveKdsThemeData));

            iActiveThemeID = activeThemeQry.KdsThemeID;
            return result;
         }
         iActiveThemeID = 0;
         return result;
      }

        /// <summary>
        /// Read totals for the checks matching the filtering criteria.
        /// </summary>
        /// <param name="parameters">The read parameters.</param>
        /// <param name="filter">The filtering criteria.</param>
        /// <param name="vCheckTotal">(Out) Check totals for checks returned.</param>
        public static Elmetor.PosCore.Common.PosCoreResult ReadFilteredCheckTotals(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                 , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                 , ReadCheckParameters parameters
                                                                                 , Elmetor.PosCore.Common.Classes.CheckFilterParameters filter
                                                                                 , out List<Elmetor.TotalsPosting.CGwCheckTotal> vCheckTotal)
        {
            var req = new Elmetor.TotalsPosting.CGwReadCheckTotalsReq();
            // Filter values win over the parameters: the revenue center comes from the filter when
            // set. The dining table and check number are sent only when the filter sets them.
            if (filter.RevenueCenterId != null) {
                req.mRevCtrDbId = (int)filter.RevenueCenterId;
            } else {
                req.mRevCtrDbId = (int)parameters.RvcDbId;
            }
            if (filter.DiningTableId != null) {
                req.mDiningTableDbId = (int)filter.DiningTableId;
            }
            req.mWorkstationDbId = (int)parameters.WorkstationId;
            req.mGroupNumber = parameters.GroupNumber;
            req.mAlternateID = parameters.CheckName;
            req.mIsCheckOpen = parameters.IsOpenCheck;
            req.mIncludeVoidedChecks = parameters.IncludeVoidedChecks;
            req.mCheckCount = filter.MaximumChecks;
            req.mCheckGuid = filter.CheckGuid;
            if (filter.CheckNumber != null) {
                req.mCheckNumber = (long)filter.CheckNumber;
            }
            if (filter.CheckOwnerIds != null) {
                req.mChkOwnerIds = filter.CheckOwnerIds.ToArray();
            }
            if (filter.CheckWorkstationIds != null) {
                req.mChkWorkstationIds = filter.CheckWorkstationIds.ToArray();
            }
            // The zero flags keep an explicit 0 apart from an unset bound. For example, a maximum
            // of 0 sends mMaxTotal 0 with mMaxTotalIsZero true, while a null maximum sets neither
            // field.
            if (filter.TotalMaximum != null) {
                req.mMaxTotal = (decimal)filter.TotalMaximum;
                req.mMaxTotalIsZero = (req.mMaxTotal == 0.0M);
            }
            if (filter.TotalMinimum != null) {
                req.mMinTotal = (decimal)filter.TotalMinimum;
                req.mMinTotalIsZero = (req.mMinTotal == 0.0M);
            }
            // Time bounds use the explicit filter value first, then the filter's default. When
            // both are null the request field is not set.
            if (filter.EarliestCheckClose != null) {
                req.mStartTime = (DateTime)filter.EarliestCheckClose;
            } else if (filter.DefaultEarliestCheckClose != null) {
                req.mStartTime = (DateTime)filter.DefaultEarliestCheckClose;
            }
            if (filter.LatestCheckClose != null) {
                req.mEndTime = (DateTime)filter.LatestCheckClose;
            } else if (filter.DefaultLatestCheckClose != null) {
                req.mEndTime = (DateTime)filter.DefaultLatestCheckClose;
            }
            req.mCheckCloseOrderByDesc = filter.CheckCloseOrderByDesc;
            // Sends through the shared summary reader below.
            return PostTotals.ReadCheckTotals(info, postingInterface, req, out vCheckTotal);
        }

        internal static Elmetor.PosCore.Common.PosCoreResult ReadCheckTotals(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                          , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                          , Elmetor.TotalsPosting.CGwReadCheckTotalsReq req
                                                                          , out List<Elmetor.TotalsPosting.CGwCheckTotal> vCheckTotal)
        {
            // Shared by ReadFilteredCheckTotals: it sends a ready-made request as a summaries read
            // and copies mNumberOfChecks totals on success.
            vCheckTotal = new List<Elmetor.TotalsPosting.CGwCheckTotal>();

            var rsp = new Elmetor.TotalsPosting.CGwReadCheckTotalsRsp();

            EMsgTypes eMsgType = EMsgTypes.MsgReadCheckSummaries;

            bool cancel;
            var result = postingInterface.SendMessage(eMsgType, req, rsp, info, out cancel);
            if (result.IsSuccess)
            {
                for (int i = 0; i < rsp.mNumberOfChecks; i++)
                {
                    vCheckTotal.Add(rsp.mTotals[i]);
                }
            }
            else if (result.HasId && result.Id == Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_DETAIL_EXPIRED)
            {
                result = new Elmetor.PosCore.Common.PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.CHECK_BUSY);
            }
            return result;
        }
        #endregion


        /// <summary>
        /// Asks the enterprise whether the check with this guid is batched. The status reply is
        /// deserialized before the result is checked.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult CheckBatched(string guid, Elmetor.PosCore.Common.PostingInterface postingInterface)
        {
            var batchedCheckStatus = new Elmetor.TotalsPosting.BatchedCheckStatus();
            batchedCheckStatus.Guid = guid;
            Elmetor.TotalsPosting.CGwObjEnvelope rsp;
            var result = ReadCheckBatched(postingInterface, null, batchedCheckStatus, out rsp);
            var bcs = Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(rsp.serializedObject, typeof(Elmetor.TotalsPosting.BatchedCheckStatus)) as Elmetor.TotalsPosting.BatchedCheckStatus;

            if (result.IsFailed)
            {
                return result;
            }

            // A batched check returns a result built from default(EPosCoreResultIds) instead of
            // Success. Not batched returns Success.
            if (bcs.Batched)
            {
                return new Elmetor.PosCore.Common.PosCoreResult(default(Elmetor.Ops.PosCoreText.EPosCoreResultIds));
            }

            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }


        public static Elmetor.PosCore.Common.PosCoreResult ReadCheckBatched(Elmetor.PosCore.Common.PostingInterface postingInterface, Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS client, Elmetor.TotalsPosting.BatchedCheckStatus bcs, out Elmetor.TotalsPosting.CGwObjEnvelope resp)
        {
            var req = new Elmetor.TotalsPosting.CGwObjEnvelope();
            // The status object is XML-serialized into the request envelope before the send.
            req.serializedObject = Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(bcs);
            resp = new Elmetor.TotalsPosting.CGwObjEnvelope();
            return ReadCheckBatched(postingInterface, client, req, out resp);
        }

        private static Elmetor.PosCore.Common.PosCoreResult ReadCheckBatched(Elmetor.PosCore.Common.PostingInterface postingInterface, Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS client,  Elmetor.TotalsPosting.CGwObjEnvelope req, out Elmetor.TotalsPosting.CGwObjEnvelope checkrsp)
        {
            checkrsp = new Elmetor.TotalsPosting.CGwObjEnvelope();
            // Sent to the enterprise. A failure is logged in the posting zone, and the result is
            // returned either way.
            var result = postingInterface.SendToEnterprise(EMsgTypes.MsgReadBatchReq, req, checkrsp);
            if(result.IsFailed) {
                EGatewayHandlerCommon.LogUtils.LogAlways("Read Batched, PosCoreResult returned failure", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSTING);
                return result;
            }
            return result;
        }

        public static bool UpdateBatchForReopenCheck(string guid, Elmetor.PosCore.Common.PostingInterface postingInterface)
        {
            var checkrsp = new Elmetor.TotalsPosting.CGwObjEnvelope();
            var req = new Elmetor.TotalsPosting.CGwObjEnvelope();
            Elmetor.TotalsPosting.BatchedCheckStatus rBCS = new Elmetor.TotalsPosting.BatchedCheckStatus();
            rBCS.Guid = guid;
            // Only the guid is set on the status object that is sent.
            req.serializedObject = Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(rBCS);


            // A failed send is logged and reported as false. On success the method returns the
            // Batched flag from the deserialized reply.
            var result = postingInterface.SendToEnterprise(EMsgTypes.MsgUpdateBatchForReopenCheckReq, req, checkrsp);
            if (result.IsFailed) {
                EGatewayHandlerCommon.LogUtils.LogAlways("Update Batch for Reopened Check , PosCoreResult returned failure", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSTING);
                return false;
            }

            var bcs = Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(checkrsp.serializedObject, typeof(Elmetor.TotalsPosting.BatchedCheckStatus)) as Elmetor.TotalsPosting.BatchedCheckStatus;
            return bcs.Batched;
        }

        public static Elmetor.PosCore.Common.PosCoreResult ReadLocalCheckSummaries(Elmetor.PosCore.Common.PostingInterface postingInterface,
                                                                                    Elmetor.TotalsPosting.CGwGetCheckSummaryReq req,
                                                                                    out Elmetor.TotalsPosting.CGwGetCheckSummaryRsp rsp)
        {
            // The local handler's error code is checked first, and then the return code inside the
            // response. Both must succeed for the result to be Success.
            var result = Elmetor.PosCore.Common.PosCoreResult.ErcToResult(postingInterface.Handler.HandleGetP2PCheckSummary(req, out rsp));
            if (result.IsSuccess)
            {
                result = Elmetor.PosCore.Common.PosCoreResult.GwErrorToResult(rsp.mReturnCode);
            }
            return result;
        }

        public static Elmetor.PosCore.Common.PosCoreResult UpdateCheckHeaderReopenedTo(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                        , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                        , Elmetor.PosCore.Transaction.TransactionState transState
                                                                                        , string checkGuid
                                                                                        , string reopenedToCheckGuid
                                                                                        , int reopenToCheckNumber)
        {
            // The header update sets only the reopened-to flag and fields, and the workstation id
            // is sent as 0. Other header fields are flagged as not updated.
            var req = new Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq();
            req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
            req.mUpdateReopenedTo = true;
            req.mReopenedToGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(reopenedToCheckGuid);
            req.mReopenedToNumber = reopenToCheckNumber;
            req.mWorkstationDbId = 0;
            var rsp = new Elmetor.TotalsPosting.CGwRsp();
            bool cancel;
            var result = transState.PostingInterface.SendMessage(EMsgTypes.MsgUpdateCheckHeaderReq, req, rsp, info, out cancel);
            if (result.IsFailed)
            {
                return result;
            }
            // A failure is returned as is; every other result is reported as Success. The other
            // header updates follow the same rule.
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }

        public static Elmetor.PosCore.Common.PosCoreResult UpdateCheckHeaderPrintedCount(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                                        , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                                        , Elmetor.PosCore.Transaction.TransactionState transState
                                                                                        , string checkGuid
                                                                                        , int printCount
                                                                                        , byte[] status)
        {
            // Updates the print count and the status bytes together in one request. The status
            // array is passed by reference without a copy.
            var req = new Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq();
            req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
            req.mUpdatePrintCount = true;
            req.mPrintCount = printCount;
            req.mUpdateStatus = true;
            req.mStatus = status;
            req.mWorkstationDbId = 0;
            var rsp = new Elmetor.TotalsPosting.CGwRsp();
            bool cancel;
            var result = transState.PostingInterface.SendMessage(EMsgTypes.MsgUpdateCheckHeaderReq, req, rsp, info, out cancel);
            if (result.IsFailed)
            {
                return result;
            }
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }

        public static Elmetor.PosCore.Common.PosCoreResult UpdateCheckHeaderTransferFlag(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.PosCore.Transaction.TransactionState transState, string checkGuid, Int64 transferToemployeeId)
        {
            // Sets only the transfer-to employee on the check header.
            var req = new Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq();
            req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
            req.mUpdateTransferToEmployeeID = true;
            req.mTransferToEmployeeID = transferToemployeeId;
            req.mWorkstationDbId = 0;
            var rsp = new Elmetor.TotalsPosting.CGwRsp();
            bool cancel;
            var result = transState.PostingInterface.SendMessage(EMsgTypes.MsgUpdateCheckHeaderReq, req, rsp, info, out cancel);
            if (result.IsFailed)
            {
                return result;
            }
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }
        public static Elmetor.PosCore.Common.PosCoreResult UpdateCheckHeaderOwnerEmployeeId(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.PosCore.Transaction.TransactionState transState, string checkGuid, Int64 employeeId)
        {
            // Sets only the owner employee on the check header.
            var req = new Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq();
            req.mGuid = EGatewayHandlerCommon.ConvertUtils.StringToCGwDruid(checkGuid);
            req.mUpdateEmployeeID = true;
            req.mEmployeeID = employeeId;
            req.mWorkstationDbId = 0;
            var rsp = new Elmetor.TotalsPosting.CGwRsp();
            bool cancel;
            var result = transState.PostingInterface.SendMessage(EMsgTypes.MsgUpdateCheckHeaderReq, req, rsp, info, out cancel);
            if (result.IsFailed)
            {
                return result;
            }
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }

      #region Post Tip Declared

      /// <summary>
      /// Post tips declared.
      /// </summary>
      public static Elmetor.PosCore.Common.PosCoreResult PosTipDeclared(Elmetor.PosCore.Common.IAppOfflineInfo info, Elmetor.TotalsPosting.CGwTipDeclared req, Elmetor.PosCore.Common.PostingInterface pi, bool postSynchronous)
      {
         // The transaction time is stamped now, replacing any time the caller set on the request.
         req.mTransTime = DateTime.UtcNow;
         var rsp = new Elmetor.TotalsPosting.CGwRsp();
         bool cancel;
         var result = Elmetor.PosCore.Common.PosCoreResult.Success;
         // The synchronous path gives the request a new guid when it has none and uses
         // SendToCheckAndPosting. The other path uses SendMessage.
         if (postSynchronous) {
            if (req.mRequestGuid == Guid.Empty) {
                    req.mRequestGuid = Guid.NewGuid();
                }
            result = pi.SendToCheckAndPosting(EMsgTypes.MsgLogTipDeclaredReq, req, rsp, info);
         } else {
            result = pi.SendMessage(EMsgTypes.MsgLogTipDeclaredReq, req, rsp, info, out cancel);
         }

         // A failure is returned as is; every other result is reported as Success.
         if (result.IsFailed) {
                    return result;
                }
         return Elmetor.PosCore.Common.PosCoreResult.Success;
      }
      #endregion

        public static Elmetor.PosCore.Common.PosCoreResult GetOpenCheckCount(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                           , Elmetor.PosCore.DataStore.DbRecords.DbKey.EmployeeID emplId
                                                                           , Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID rvcId
                                                                           , Elmetor.PosCore.DataStore.DbRecords.DbKey.DiningTableID tableId
                                                                           , out int count)
        {
            // The count is 0 unless the count request succeeds.
            count = 0;
            var req = new Elmetor.TotalsPosting.CGwCountChecksReq();
            req.mRevCtrDbId = (int)rvcId;
            req.mEmplDbId = (long)emplId;
            req.mDiningTableDbId = (int)tableId;
            var rsp = new Elmetor.TotalsPosting.CGwCountChecksRsp();
            var result = postingInterface.SendToCheckAndPosting(EMsgTypes.MsgCountChecksReq, req, rsp, info);
            if (result.IsSuccess)
            {
                count = rsp.mCount;
                return Elmetor.PosCore.Common.PosCoreResult.Success;
            }
            return result;
        }

        /// <summary>
        /// Add the specified table to the current check.  This will only work for multiple table
        /// checks since TableSeat won't be on non multiple table checks.
        /// </summary>
        public static Elmetor.PosCore.Common.PosCoreResult AddTableToCheck(Elmetor.PosCore.Common.IAppOfflineInfo info
                                                                           , Elmetor.PosCore.Common.PostingInterface postingInterface
                                                                           , Elmetor.TotalsPosting.CGwAddTableToCheckReq req
                                                                           , out Elmetor.TotalsPosting.CGwAddTableToCheckRsp rsp)
        {
            rsp = new Elmetor.TotalsPosting.CGwAddTableToCheckRsp();
            // Online, the request goes to check and posting. A success, or any failure other than
            // a communication error, is returned as is. A communication error falls back to the
            // local handler.
            if (!info.IsOffline)
            {
                var result = postingInterface.SendToCheckAndPosting(EMsgTypes.MsgAddTableToCheckReq, req, rsp, info);
                if (result.IsSuccess)
                {
                    return result;
                }
                else if (!Elmetor.PosCore.Common.PosCoreResult.IsCommuncationError(result))
                {
                    return result;
                }
                else
                {
                    // Workstation offline. Try local.
                    result = Elmetor.PosCore.Common.PosCoreResult.ErcToResult(postingInterface.Handler.HandleAddTableToCheck(req, out rsp));
                    // The local result counts as successful only when both the handler's error
                    // code and the response's return code are successful.
                    if (result.IsSuccess)
                    {
                        result = Elmetor.PosCore.Common.PosCoreResult.GwErrorToResult(rsp.ReturnCode);
                    }
                    return result;
                }
            }
            else
            {
                // Offline workstations go straight to the local handler and never try the remote
                // send.
                var result = Elmetor.PosCore.Common.PosCoreResult.ErcToResult(postingInterface.Handler.HandleAddTableToCheck(req, out rsp));
                if (result.IsSuccess)
                {
                    result = Elmetor.PosCore.Common.PosCoreResult.GwErrorToResult(rsp.ReturnCode);
                }
                return result;
            }
        }

      /// <summary>
      /// Convert a CGwCheckTotal to a CGwCheckSummary.
      /// </summary>
      /// <param name="chkttl">A reference to the object to be converted.</param>
      /// <returns>A CGwCheckSummary version of the check total.</returns>
         public static Elmetor.TotalsPosting.CGwCheckSummary ConvertCheck(Elmetor.TotalsPosting.CGwCheckTotal chkttl)
      {
            // Copies a check total into a summary. The team-member flag is always false, and the
            // owner workstation is the check's last workstation.
            var chkSummary = new Elmetor.TotalsPosting.CGwCheckSummary();
            chkSummary.mCheckNumber = chkttl.CheckNumber;
            chkSummary.mGuid = chkttl.Guid;
            chkSummary.mTableObj = chkttl.DiningTableObjNum;
            chkSummary.mGroup = chkttl.GroupNum;
            chkSummary.mEmployeeDbId = chkttl.EmployeeID;
            chkSummary.mEmployeeObj = chkttl.EmployeeObjNum;
            chkSummary.mRevCtrDbId = chkttl.RevCtrDbId;
            chkSummary.mCheckTime = chkttl.CheckOpenTime;
            chkSummary.mCheckId = chkttl.AlternateID;
            chkSummary.mAmountDueTotal = chkttl.Due;
            chkSummary.mPaymentTotal = chkttl.Payment;
            chkSummary.mOptrIsTeamMember = false;
            chkSummary.mChkOwnerWsDbId = chkttl.LastWorkstationID;
            chkSummary.mPendingAutoDiscount = chkttl.PendingAutoDiscount;
            chkSummary.mOrderTypeDbId = chkttl.OrderTypeID;
            chkSummary.mWorkstationDbId = chkttl.WorkstationID;
            // The amount due includes the pending auto discount. For example, Due 20.00 with
            // pending 1.50 gives 21.50.
            chkSummary.mAmountDueTotal += chkSummary.mPendingAutoDiscount;
            chkSummary.mRoundNumber = chkttl.RoundNumber;
            chkSummary.mCheckVersion = chkttl.version;
            chkSummary.mServiceTotalTime = chkttl.ServiceTotalTime;
            chkSummary.mRoundGuid = chkttl.RoundGuid;
            chkSummary.mCovers = chkttl.Covers;
            chkSummary.mTransferToEmployee = chkttl.TransferToEmployeeID;
            chkSummary.mAutofireTime = chkttl.FireTime;
         chkSummary.mTeamID = chkttl.TeamID;

            // Status flags are read by bit position only when a status array exists. With none,
            // every flag keeps its default false.
            if (chkttl.Status != null)
            {
                chkSummary.mIsSuspendedCheck = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 36);
                chkSummary.mItemsOnHold = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 0);
                chkSummary.mCheckIsUnassigned = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 10);
                chkSummary.mServiceTtled = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 9);
                chkSummary.mIsTrainingCheck = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 22);
                chkSummary.mTmsCheck = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 25);
                chkSummary.mIsAutofireCheck = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 1);
                chkSummary.mIsWasteCheck = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 43);
                chkSummary.mIsMenuItemOnHold = Elmetor.PosCore.Common.Classes.BitUtils.CheckBit(chkttl.Status, 44);
            }
            // The suspending employee is filled, from the last employee, only when the suspended
            // bit is set.
            if (chkSummary.mIsSuspendedCheck) {
                chkSummary.mCheckSuspendEmployee = chkttl.LastEmployeeID;
            }
            // Order status, pickup and delivery times, quote data, customer information and close
            // time are copied unchanged.
            chkSummary.mOrderStatusID = chkttl.OrderStatusID;
            chkSummary.mOrderMethodObjNum = chkttl.OrderMethodObjNum;
            chkSummary.mIntendedPaymentMethod = chkttl.IntendedPaymentMethod;
            chkSummary.mRequestedPickupDateTime = chkttl.RequestedPickupDateTime;
            chkSummary.mQuotedPickupDateTime = chkttl.QuotedPickupDateTime;
            chkSummary.mActualPickupDateTime = chkttl.ActualPickupDateTime;
            chkSummary.mPickupQuoteTime = chkttl.PickupQuoteTime;
            chkSummary.mPickupQuoteType = chkttl.PickupQuoteType;
            chkSummary.mRequestedDeliveryDateTime = chkttl.RequestedDeliveryDateTime;
            chkSummary.mQuotedDeliveryDateTime = chkttl.QuotedDeliveryDateTime;
            chkSummary.mActualDeliveryDateTime = chkttl.ActualDeliveryDateTime;
            chkSummary.mDeliveryQuoteTime = chkttl.DeliveryQuoteTime;
            chkSummary.mDeliveryQuoteType = chkttl.DeliveryQuoteType;
                chkSummary.mPickupPersonArrivalDateTime = chkttl.PickupPersonArrivalDateTime;
                chkSummary.mOrderConfirmedDateTime = chkttl.OrderConfirmedDateTime;
                chkSummary.mDeliveryEmployeeID = chkttl.DeliveryEmployeeID;
                chkSummary.mCustomerInformation = chkttl.mCustomerInformation;
                chkSummary.mCheckCloseTime = chkttl.CheckCloseTime;
            return chkSummary;
      }

   }
}
