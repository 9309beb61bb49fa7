/*
 * Turns point-of-sale activity into fixed-width journal text and hands it on as a journal log
 * entry. The activity covered includes check transactions, check add/transfer/split, vouchers,
 * drawers, tips, events, shifts and cash-management receptacle actions. Most Log methods clear two
 * shared line buffers, fill header and data lines through the AddLine, centering and left/right
 * helpers, then call LogSalesEntry or LogNonSalesEntry. Those two take a transaction number from
 * GetNextTransNum, add a sales or non-sales header and call SendToJournal. SendToJournal pads each
 * line to 40 columns, stamps workstation, revenue center, employee and check data, optionally
 * prints on JournalPrinter, and then either raises Intercept or posts through
 * PostTotals.SendJournalLog. GetSimpleEntry and GetJournalEntry fill a caller-supplied entry
 * without posting, and the Build/Add cash-management methods leave lines in the buffers for a
 * later Log call to send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Printing;
using Elmetor.EGatewayHandlerCommon;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.Ops.PosCoreText;
using Elmetor.TotalsPosting;
using Elmetor.CashManagement;

namespace Elmetor.PosCore.Posting
{
    /// <summary>
    /// One instance is bound to a single TransactionState for its whole life; that state supplies
    /// language, workstation, revenue center, signed-in employee, currency format and the posting
    /// interface for every entry it formats.
    /// </summary>
    public class JournalFormatter
    {
        /// <summary>
        /// Set once by the constructor and read by almost every instance member; only the static
        /// GetNextTransNum path and LogSalesEntry's intercept branch test it for null.
        /// </summary>
        TransactionState mTransState = null;

        /// <summary>
        /// When non-null, SendToJournal, GetJournalEntry and GetCMJournalEntry also print the
        /// current header and data lines on this printer before the journal text is assembled.
        /// </summary>
        internal DbPrinter JournalPrinter;

        /// <summary>
        /// When any handler is attached, SendToJournal raises this event with the finished text as
        /// sender instead of posting the entry, and LogSalesEntry predicts the next transaction
        /// number from the cached counter instead of asking the gateway, so no number is consumed.
        /// </summary>
        internal event EventHandler Intercept;

        /// <summary>
        /// Chooses journal id, journal type and title text in LogEventCommand; a value outside
        /// these three is handled like StartEvent by the switch default there.
        /// </summary>
        internal enum EventCommandLogType
        {
            StartEvent = 0,
            EndEvent = 1,
            SetDefaultEvent = 2
        }
        /// <summary>
        /// Chooses journal type and wording in LogEventSales; values other than BeginWithoutEvent
        /// and ClosedEvent fall into the BeginCheck branch.
        /// </summary>
        internal enum EventSalesLogType
        {
            BeginCheck = 0,
            BeginWithoutEvent = 1,
            ClosedEvent = 2
        }

        /// <summary>
        /// Carries a newly created event for LogEventsCreateEvent, which prints name and code
        /// centered, then start and end, type, subtype, and the area and revenue-center lists as
        /// label/value lines.
        /// </summary>
        internal struct EventsCreateJournalData
        {
            public string EventName;
            public string EventCode;

            public DateTime StartDate;
            public bool StartAuto;
            /// <summary>
            /// Date only by default; hour and minute are added when HasStartTime is true, so a
            /// start exactly at midnight with StartAuto false prints without a time.
            /// </summary>
            public string StartDateString
            {
                get
                {
                    string strFormat = "{0:yyyy-MM-dd}";
                    if (HasStartTime)
                    {
                        strFormat = "{0:yyyy-MM-dd HH:mm}";
                    }
                    return string.Format(strFormat, this.StartDate);
                }
            }
            public DateTime EndDate;
            public bool EndAuto;
            /// <summary>
            /// Same rule as StartDateString, driven by EndDate, EndAuto and HasEndTime.
            /// </summary>
            public string EndDateString
            {
                get
                {
                    string strFormat = "{0:yyyy-MM-dd}";
                    if (HasEndTime)
                    {
                        strFormat = "{0:yyyy-MM-dd HH:mm}";
                    }
                    return string.Format(strFormat, this.EndDate);
                }
            }
            /// <summary>
            /// True for an automatic start or a non-zero hour or minute; seconds are not checked,
            /// so a time of 00:00:30 counts as having no time.
            /// </summary>
            private bool HasStartTime
            {
                get
                {
                    return StartAuto || StartDate.Hour > 0 || StartDate.Minute > 0;
                }
            }
            private bool HasEndTime
            {
                get
                {
                    return EndAuto || EndDate.Hour > 0 || EndDate.Minute > 0;
                }
            }

            public string EventType;
            public string EventSubType;

            /// <summary>
            /// A null or empty list makes LogEventsCreateEvent print the all-objects text for that
            /// section instead of names; the same holds for RVCNameList.
            /// </summary>
            public List<string> AreaNameList;
            public List<string> RVCNameList;
        }

        /// <summary>
        /// Input to LogICMCountJournal and LogICMFailedCountJournal. Both overwrite JournalId and
        /// JournalType on their own copy of the struct, and LOGICMCountTransaction replaces a null
        /// receptacle detail, class list, unit list or reference with an empty value.
        /// </summary>
        internal struct ICMTillCountData
        {
            internal CGwReceptacleDetail RecepacleDetail;
            internal CGwICMCountClassDetail ClassDetail;
            internal ITranslatableString ReceptacleName;
            internal DbEmployee AssignedToEmployee;
            internal string Reference;
            internal ITranslatableString Reason;
            internal int DrawerNumber;
            internal int AssignedToWorkstationID;
            internal List<ICMCountClassDetail> ClassDetails;
            internal List<ICMCountUnitDetail> UnitDetails;
            internal EJournalIds JournalId;
            internal JournalType JournalType;
            /// <summary>
            /// Compared with the receptacle's failed count: with 3 here and mFailedCount 1 the
            /// entry shows 3 attempts allowed and 2 left; with no failed count neither line is
            /// written.
            /// </summary>
            internal int MaxAttemptCount;
        }

        /// <summary>
        /// One class in a count entry; DecimalPlaces is the precision used for Amount,
        /// ExpectedAmount and Variance when they are formatted.
        /// </summary>
        internal struct ICMCountClassDetail
        {
            internal string ClassName;
            internal decimal Amount;
            internal decimal ExpectedAmount;
            internal decimal Variance;
            internal int DecimalPlaces;
        }

        /// <summary>
        /// One unit in a count entry; Quantity is printed only when Reference is null or empty.
        /// </summary>
        internal struct ICMCountUnitDetail
        {
            internal string ItemName;
            internal decimal Amount;
            internal string Reference;
            internal long Quantity;
            internal int DecimalPlaces;
        }

        /// <summary>
        /// Input to LogICMTillTransaction through its wrappers, which set JournalId and JournalType
        /// themselves; a null name, receptacle detail or employee list is replaced by an empty
        /// value before formatting.
        /// </summary>
        internal struct ICMTillTransactionData 
        {
            internal CGwReceptacleDetail RecepacleDetail;

            internal List<DbEmployee> AssignedToEmployees;

            internal ITranslatableString ReceptacleName;

            internal int DrawerNumber;

            internal int AssignedToWorkstationID;

            internal EJournalIds JournalId;

            internal JournalType JournalType ;
        }

        /// <summary>
        /// Input to LogICMChangeOrder. ChangeOrder, SafeRecepacleDetail and UnitDetailList must be
        /// set because they are read directly; the change-order receptacle, bank and class sections
        /// appear only when their detail or class is non-null.
        /// </summary>
        internal struct ICMChangeOrderData
        {
            internal CGwChangeOrder ChangeOrder;

            internal CGwReceptacleDetail ChangeOrderReceptacleDetail;

            internal ITranslatableString ChangeOrderReceptacleName;

            internal CGwReceptacleDetail SafeRecepacleDetail;

            internal List<CGwChangeOrderItems> UnitDetailList;

            internal string Reference;
            
            /// <summary>
            /// Already formatted by the caller and printed as given, preceded by the class name
            /// when CmClass is set.
            /// </summary>
            internal string Total;

            internal string DayOfWeek;

            internal DbCmReceptacle Receptacle;

            internal CGwReceptacleDetail BankRecepacleDetail;

            internal ITranslatableString BankReceptacleName;

            internal ITranslatableString Reason;

            internal DbCmItem CmClass;

            internal int DecimalPlaces;

        }

        /// <summary>
        /// Input to LogICMTransferFunds. Both receptacle details must be non-null because their
        /// session ids are read; DecimalPlaces sets Amount's precision, and JournalId with
        /// journalType choose the entry's title and type.
        /// </summary>
        internal struct ICMTransferData
        {
            internal CGwReceptacleDetail FromReceptacleDetail;
            internal CGwReceptacleDetail ToReceptacleDetail;
            internal ITranslatableString FromName;
            internal ITranslatableString ToName;
            internal int FromDrawerNumber;
            internal int ToDrawerNumber;
            internal DbStringEntry ClassName;
            internal decimal Amount;
            internal Descriptor Reason;
            internal EJournalIds JournalId;
            internal JournalType journalType ;
            internal int DecimalPlaces;
        }

        /// <summary>
        /// Input to LogICMAdjustReceptacleReference: the old reference comes from
        /// FromReceptacleDetail, while the session id and new reference come from
        /// AdjustmentDetail.mReceptacleDetail.
        /// </summary>
        internal struct ICMAdjustReceptacle
        {
            internal CGwReceptacleDetail FromReceptacleDetail;

            internal CGwICMSetReceptacleDetailReq AdjustmentDetail;

            internal Descriptor Reason;

            internal ITranslatableString ReceptacleName;
        }

        /// <summary>
        /// Read from the transaction state on every use rather than cached, so a language change on
        /// the state applies to the next line formatted.
        /// </summary>
        int mLangId { get { return mTransState.Languages.DefaultLangID; } }

        /// <summary>
        /// Header lines are always emitted before data lines in the final text, so a method may add
        /// data first and let GetSimpleEntry or LogSalesEntry add the header afterwards.
        /// </summary>
        List<string> mHeaderLines = new List<string>();
        /// <summary>
        /// Body of the entry under construction; lines shorter than 40 characters are right-padded
        /// at assembly, longer ones are kept whole.
        /// </summary>
        List<string> mDataLines = new List<string>();

        /// <summary>
        /// Leaves JournalPrinter and Intercept unset, so entries are posted and not printed until a
        /// caller assigns them.
        /// </summary>
        internal JournalFormatter(TransactionState transState)
        {
            mTransState = transState;
        }

        /// <summary>
        /// Journal column width. Centering uses PadLeft((40 + length) / 2), so a 10-character text
        /// gets 15 leading spaces, and final assembly right-pads each line to 40.
        /// </summary>
        const int LINE_WIDTH = 40;
        /// <summary>
        /// Resets both buffers. Entries must start from empty lists because SendToJournal emits
        /// whatever they hold; the Build cash-management methods call this and then leave their
        /// lines for a later Log call.
        /// </summary>
        private void ClearLists()
        {
            mHeaderLines.Clear();
            mDataLines.Clear();
        }

        #region Journal log entry generation
        /// <summary>
        /// Asks the gateway for the workstation's next transaction number and caches it in
        /// UwsDef.NextTransNumber. Without a transaction state it returns the fixed value 9999 and
        /// sends no request.
        /// </summary>
        internal static int GetNextTransNum(TransactionState transState)
        {
            if (transState == null)
            {
                return 9999;
            }

            CGwGetNextTransNumRequest request = new CGwGetNextTransNumRequest();
            request.mWorkstationID = transState.WorkstationId;
            
            CGwGetNextTransNumResponse response = new CGwGetNextTransNumResponse();

            // Sent locally; the gateway's return code is written into response.mReturnCode through
            // the ref argument.
            PosCoreResult result = transState.PostingInterface.SendLocally(EMsgTypes.MSG_GW_GET_NEXT_TRANS_NUM, request, response, ref response.mReturnCode);

            // If error on Egateway request for the TransNum
            if (result.IsFailed || response == null)
            {
                // On a failed request the cached counter is advanced locally, so a cached 41
                // yields 42 and numbering keeps moving while the gateway cannot answer.
                transState.UwsDef.NextTransNumber += 1;
                return transState.UwsDef.NextTransNumber;
            }

            // Keeps the cache in step with the gateway so a later local fallback continues from
            // the gateway's last value.
            transState.UwsDef.NextTransNumber = response.TransactionNumber;

            return response.TransactionNumber;
        }

        /// <summary>
        /// Stamps workstation, revenue center, employee (only when someone is signed in), the
        /// current UTC time as both transaction and check-open time, the journal type, a one-byte
        /// status of 0 and a new request GUID. SetCMEntryFromTransState writes the same fields for
        /// the cash-management entry type, so a change here usually belongs there too.
        /// </summary>
        private static void SetEntryFromTransState(CGwJournalLogEntry cgwJnlLogEntry, TransactionState transState, JournalType type)
        {
            //NOTE: jlog entries filled by this routine should have these 6 fields filled/updated in the same manner

            // Set the Entry Data
            cgwJnlLogEntry.mUwsDbId = transState.WorkstationId;
            cgwJnlLogEntry.mRvcDbId = transState.RvcId;

            if (transState.EmployeeSession.EmployeeSignedIn)
            {
                cgwJnlLogEntry.mEmplDbId = transState.EmployeeId;
            }

            cgwJnlLogEntry.mTransTime = DateTime.UtcNow;
            cgwJnlLogEntry.mCheckOpenTime = cgwJnlLogEntry.mTransTime;
            cgwJnlLogEntry.mType = (byte)type;
            cgwJnlLogEntry.mStatus = new byte[1];
            cgwJnlLogEntry.mStatus[0] = 0;
            cgwJnlLogEntry.mRequestGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Cash-management twin of SetEntryFromTransState; the two fill the same fields in the same
        /// way and order.
        /// </summary>
        private static void SetCMEntryFromTransState(CGwCMJournalLogEntry cgwJnlLogEntry, TransactionState transState, JournalType type)
        {
            //NOTE: jlog entries filled by this routine should have these 6 fields filled/updated in the same manner

            // Set the Entry Data
            cgwJnlLogEntry.mUwsDbId = transState.WorkstationId;
            cgwJnlLogEntry.mRvcDbId = transState.RvcId;

            if (transState.EmployeeSession.EmployeeSignedIn)
            {
                cgwJnlLogEntry.mEmplDbId = transState.EmployeeId;
            }

            cgwJnlLogEntry.mTransTime = DateTime.UtcNow;
            cgwJnlLogEntry.mCheckOpenTime = cgwJnlLogEntry.mTransTime;
            cgwJnlLogEntry.mType = (byte)type;
            cgwJnlLogEntry.mStatus = new byte[1];
            cgwJnlLogEntry.mStatus[0] = 0;
            cgwJnlLogEntry.mRequestGuid = Guid.NewGuid();
        }

        /// <summary>
        /// A null check sets the zero GUID; otherwise the check's revenue center, number, open time
        /// and GUID replace the state values. It must run after SetEntryFromTransState, which would
        /// otherwise overwrite mRvcDbId and mCheckOpenTime.
        /// </summary>
        private static void SetEntryFromCheck(CGwJournalLogEntry cgwJnlLogEntry, GuestCheck check)
        {
            if (check == null)
                cgwJnlLogEntry.mGuid = Druid.ZeroDruid().ConvertToCGwDruid();
            else
            {
                cgwJnlLogEntry.mRvcDbId = check.RevenueCenterID;
                cgwJnlLogEntry.mCheckNum = check.CheckNumber;
                cgwJnlLogEntry.mCheckOpenTime = check.CheckOpenTime;

                // An unset open time (DateTime.MinValue) becomes the current UTC time.
                if (check.CheckOpenTime == DateTime.MinValue)
                    cgwJnlLogEntry.mCheckOpenTime = DateTime.UtcNow;

                Druid check_guid = new Druid(check.Guid);
                cgwJnlLogEntry.mGuid = check_guid.ConvertToCGwDruid();
            }
        }
         
        /// <summary>
        /// Non-sales stamping: the given number becomes mJournalID, state fields follow, and the
        /// zero GUID marks that no check is involved.
        /// </summary>
        private void GenerateNonSalesJournalEntry(CGwJournalLogEntry cgwJnlLogEntry, JournalType type, int transactionNumber)
        {

            cgwJnlLogEntry.mJournalID = transactionNumber;

            SetEntryFromTransState(cgwJnlLogEntry, mTransState, type);

            cgwJnlLogEntry.mGuid = Druid.ZeroDruid().ConvertToCGwDruid();
        }

        /// <summary>
        /// Same steps for the cash-management entry type; GetCMJournalEntry is its caller.
        /// </summary>
        private void GenerateCMNonSalesJournalEntry(CGwCMJournalLogEntry cgwJnlLogEntry, JournalType type, int transactionNumber)
        {

            cgwJnlLogEntry.mJournalID = transactionNumber;

            SetCMEntryFromTransState(cgwJnlLogEntry, mTransState, type);

            cgwJnlLogEntry.mGuid = Druid.ZeroDruid().ConvertToCGwDruid();
        }

        /// <summary>
        /// Static stamping for callers without an instance, such as LogCheckDiscardedJournal.
        /// Because it calls GetNextTransNum(null), mJournalID is always 9999 here; an exception is
        /// logged and leaves the entry partly filled.
        /// </summary>
        private static void GenerateNonSalesJournalEntry(CGwJournalLogEntry cgwJnlLogEntry,
                                                           RevCtrID rvcDbId,
                                                           EmployeeID emplDbId,
                                                           WorkstationID wsId,
                                                          JournalType type, byte status,
                                                          int checkNum, DateTime checkOpenTime,
                                                          CGwDruid checkGuid)
        {
            try
            {
                cgwJnlLogEntry.mJournalID = GetNextTransNum(null);

                // Set the Entry Data
                cgwJnlLogEntry.mUwsDbId = wsId;
                cgwJnlLogEntry.mRvcDbId = rvcDbId;
                cgwJnlLogEntry.mEmplDbId = emplDbId;

                // The check GUID is used only together with a positive check number; otherwise the
                // zero GUID marks the entry as not tied to a check.
                if (checkNum > 0 && checkGuid != null)
                    cgwJnlLogEntry.mGuid = checkGuid;
                else
                    cgwJnlLogEntry.mGuid = Druid.ZeroDruid().ConvertToCGwDruid();

                SetCommonDataInEntry(cgwJnlLogEntry, type, status, checkNum, checkOpenTime);
            }
            catch (Exception e)
            {
                LogException(e, "non sales");
            }
        }

        /// <summary>
        /// Shared tail of the static path: check number, UTC transaction time, type, a one-byte
        /// status taken from the caller and a new request GUID.
        /// </summary>
        private static void SetCommonDataInEntry(CGwJournalLogEntry cgwJnlLogEntry, JournalType type, byte status, int checkNum, DateTime checkOpenTime)
        {
            cgwJnlLogEntry.mCheckNum = checkNum;
            cgwJnlLogEntry.mTransTime = DateTime.UtcNow;
            cgwJnlLogEntry.mType = (byte)type;
            // Open times in year 2000 or earlier, including DateTime.MinValue, fall back to the
            // transaction time just set.
            cgwJnlLogEntry.mCheckOpenTime = (checkOpenTime.Year > 2000) ? checkOpenTime : cgwJnlLogEntry.mTransTime;
            cgwJnlLogEntry.mStatus = new byte[1];
            cgwJnlLogEntry.mStatus[0] = status;
            cgwJnlLogEntry.mRequestGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Sales stamping: state fields first, then SetEntryFromCheck overrides revenue center and
        /// open time with the check's values; exceptions are logged and the entry is left partly
        /// filled.
        /// </summary>
        private void GenerateSalesJournalEntry(CGwJournalLogEntry cgwJnlLogEntry, JournalType type, int transactionNumber, GuestCheck check)
        {
            try
            {
                cgwJnlLogEntry.mJournalID = transactionNumber;

                SetEntryFromTransState(cgwJnlLogEntry, mTransState, type);

                // For this type of transaction, the check information comes
                //  from the GuestCheck sent into this routine. This method
                //  appends the required information onto the rest of the structure
                SetEntryFromCheck(cgwJnlLogEntry, check);
            }
            catch (Exception e)
            {
                LogException(e, "sales");
            }
        }
        #endregion

        /// <summary>
        /// Builds a no-sale entry into a new object handed back through entry; nothing is posted
        /// here, so the caller sends it.
        /// </summary>
        internal void LogNoSaleJournal(ref CGwJournalLogEntry entry, string reasonName, string sessionID, int drawerNumber)
        {
            ClearLists();
            entry = new CGwJournalLogEntry();

            // No check is passed, so GetSimpleEntry writes a non-sales header and appends the
            // signed-in operator after the reason, session and drawer lines.
            GetNoSaleEntry(entry, null, EJournalIds.JOURNAL_ID_NO_SALE_DRAWER, JournalType.NoSale, reasonName, sessionID, drawerNumber);
        }

        /// <summary>
        /// Static overload for static callers; uses base-currency decimal places and the
        /// transaction culture's number format, like the instance overload below.
        /// </summary>
        private static string CurrencyToString(decimal data, TransactionState transState)
        {
            return MathUtils.CurrencyToString(data, transState.BaseCurrencyDP, transState.TransCultureInfo.NumberFormat);
        }

        private string CurrencyToString(decimal data)
        {
            return MathUtils.CurrencyToString(data, this.mTransState.BaseCurrencyDP, this.mTransState.TransCultureInfo.NumberFormat);
        }

        /// <summary>
        /// For cash-management lines whose class carries its own precision instead of the base
        /// currency's.
        /// </summary>
        private string CurrencyToString(decimal data, int decimalPlaces)
        {
            return MathUtils.CurrencyToString(data, decimalPlaces, this.mTransState.TransCultureInfo.NumberFormat);
        }

        /// <summary>
        /// Builds, without posting, a transaction-cancel entry: an optional closed-check-edit
        /// banner, the cancel label with the amount right-aligned, then a sales header and stamping
        /// through GetSimpleEntry.
        /// </summary>
        internal void LogTransCancelJournal(GuestCheck check, decimal amount, ref CGwJournalLogEntry entry)
        {
            ClearLists();
            entry = new CGwJournalLogEntry();

            // edit check?
            if (check.TF_CLSD_CHK_EDIT)
            {
                this.AddCenteredLine(PosCoreTransText.Text.GetString(ECheckStatesIds.ClosedCheckEdit));
            }

            string str1 = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_TRANS_CANCEL);
            string str2 = CurrencyToString(amount);

            // Data lines are added before GetSimpleEntry writes the header; the text still starts
            // with the header because the two lists are emitted separately.
            AddLineLeftAndRight(str1, str2);

            GetSimpleEntry(entry, check, EJournalIds.None, JournalType.TransCancel);
        }

        #region Journal Log for Round Cancel
        /// <summary>
        /// Handles all the work for Round Cancel journaling
        /// </summary>
        /// <param name="check">check being acted upon</param>
        /// <param name="amount">amount of the check</param>
        internal void LogRoundCancelJournal(GuestCheck check, decimal amount)
        {
            ClearLists();

            if (check.TF_CLSD_CHK_EDIT)
            {
                string strEditText = PosCoreTransText.Text.GetString(EPrintingIds.EditMessage).ToUpper();
                AddCenteredLine(strEditText);
            }

            string roundCancelText = GetText(EJournalIds.JOURNAL_ID_ROUND_CANCEL);
            // Label and amount share one 40-column line when together they fit, otherwise they
            // take two lines.
            AddLineLeftAndRight(roundCancelText, CurrencyToString(amount));

            // Posted under the TransCancel journal type, the same type a full transaction cancel
            // uses.
            LogSalesEntry(EJournalIds.None, JournalType.TransCancel, check, true, null);

            ClearLists();
        }
        #endregion Journal Log for Round Cancel

        internal void LogTransactionJournal(GuestCheck check, DbEmployee employee, IPrintInfo printInfo, DbTenderMedia tenderMedia)
        {
            // Delegates with the formatter's default language and no fired-item filter.
            LogTransactionJournal(this.mLangId, check, employee, printInfo, tenderMedia, null);
        }

        internal void LogTransactionJournal(GuestCheck check, DbEmployee employee, IPrintInfo printInfo, DbTenderMedia tenderMedia, List<int> firedHeldItemOrTimedFiredDetailLinks)
        {
            this.LogTransactionJournal(this.mLangId, check, employee, printInfo, tenderMedia, firedHeldItemOrTimedFiredDetailLinks);
        }

        /// <summary>
        /// Journals the check image for the current round and posts it under the check. Two early
        /// returns skip the entry, and the finally block clears the lists on every exit, including
        /// those returns.
        /// </summary>
        internal void LogTransactionJournal(int langID, GuestCheck check, DbEmployee employee, IPrintInfo printInfo, DbTenderMedia tenderMedia, List<int> firedHeldItemOrTimedFiredDetailLinks)
        {
            try
            {
                ClearLists();

                if (!check.TF_CLSD_CHK_EDIT && check.RvcParmDef.Confirm.JnlDoNotPrntSales)
                {
                    return;
                }

                // The entry is skipped only when all hold: no current round detail, no
                // service-charge on/off change, no split-out checks, not split off by transfer, no
                // split check added, not a closed-check edit and not a new check.
                if (check.Detail.GetReverseActiveCurrentRoundDetailList() == null && !check.OriginalCheckAsvcOnThenOff &&
                    check.SplitOutCheckCount == 0 && (check.SplitFromCheckNum == 0 || !check.ChkSplitXfer) && !check.SplitCheckAdded
                    && !check.TF_CLSD_CHK_EDIT && !check.TF_NEW_CHK)
                {
                    return;
                }

                if (check.TF_CLSD_CHK_EDIT)
                {
                    this.AddCenteredHeaderLine(PosCoreTransText.Text.GetString(ECheckStatesIds.ClosedEdit, this.mLangId));
                }

                // Journal formatting makes GuestCheckPrinting write the check body straight into
                // mDataLines below.
                GuestCheckPrintParameters printParameters = new GuestCheckPrintParameters(printInfo, tenderMedia, 0, null, null);
                printParameters.FormatForJournal = true;
                // With fired held or timed items the image starts at round 0 and the link list
                // limits it to those items; otherwise only the current round is printed, unless
                // the check is a closed-check edit or posts no totals, when all rounds from 0 are
                // included.
                if (firedHeldItemOrTimedFiredDetailLinks != null && firedHeldItemOrTimedFiredDetailLinks.Count > 0)
                {
                    // only print fired held items, so we ignore the start round number
                    printParameters.StartRoundNumber = 0;
                }
                else
                {
                    // start from the first round with items not yet sent to the journal
                    printParameters.StartRoundNumber = (!check.TF_CLSD_CHK_EDIT && !check.DoNotPostTtl) ? check.RoundNumber : 0;
                }
                // The image always ends at the current round, so when StartRoundNumber equals
                // RoundNumber only that round appears.
                printParameters.EndRoundNumber = check.RoundNumber;
                GuestCheckPrinting.GetCheckImage(printParameters, this.mLangId, check.CheckTransactionIsActive, this.mDataLines, firedHeldItemOrTimedFiredDetailLinks); 

                // addCheckHeader true adds the sales header and takes a new transaction number
                // before sending.
                LogSalesEntry(EJournalIds.None, JournalType.Transaction, check, true, null);

                return;
            }
            catch (Exception e)
            {
                LogException(e, "Transaction");
            }
            finally
            {
                ClearLists();
            }

        }

        /// <summary>
        /// For a transfer the message naming both check numbers is written into two entries, one
        /// stamped with each check; adds and add-cancels produce a single entry stamped with the
        /// current check.
        /// </summary>
        internal void LogCheckAddTransferJournal(GuestCheck addTransCheck, GuestCheck curCheck, DbEmployee orgEmpl, DbEmployee employee, ECheckStatesIds state)
        {
            ClearLists();


            string addCheckMsg = string.Empty;
            if (state == ECheckStatesIds.Transferred)
            {
                // The transfer text is a format taking the added check's number first and the
                // current check's number second.
                addCheckMsg = StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CHK_ADD_TRANS_TRANSFER_1),
                                                            addTransCheck.CheckNumber, curCheck.CheckNumber);
                ExecuteLogCheckAddTransferJournal(addTransCheck, curCheck, orgEmpl, employee, state, addCheckMsg);

                ExecuteLogCheckAddTransferJournal(curCheck, addTransCheck, orgEmpl, employee, state, addCheckMsg);
            }
            else
            {
                ExecuteLogCheckAddTransferJournal(addTransCheck, curCheck, orgEmpl, employee, state, addCheckMsg);
            }
        }

        /// <summary>
        /// Creates journal entry when adding a new check or canceling a check addition
        /// </summary>
        /// <param name="addTransCheck">check being added or cancelled</param>
        /// <param name="curCheck">currently selected check</param>
        /// <param name="orgEmpl">employee who created the order being added</param>
        /// <param name="employee">logged in employee</param>
        private void ExecuteLogCheckAddTransferJournal(GuestCheck addTransCheck, GuestCheck curCheck, DbEmployee orgEmpl, DbEmployee employee, ECheckStatesIds state, string addCheckMessage)
        {
            // Each call builds one complete entry; the finally block clears the lists, so the
            // second transfer call starts empty.
            try
            {

                // An add-cancel records only the check the current one was reopened from and skips
                // the table/check/amount line below.
                if (state == ECheckStatesIds.AddCanceled)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1}", PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CHK_ADD_TRANS_NEW_CHECK),
                                                            curCheck.ReopenedFromCheckNum.ToString()));
                }
                else if (state == ECheckStatesIds.Transferred)
                {
                    if (!string.IsNullOrEmpty(addCheckMessage))
                    {
                        mDataLines.Add(addCheckMessage);
                    }
                }
                else
                {
                    AddLine(EJournalIds.JOURNAL_ID_CHK_ADD_TRANS_ADDED);
                }

                if (state != ECheckStatesIds.AddCanceled)
                {
                    string str1 = string.Empty;
                    // Table text uses the table object number when the revenue center is set for
                    // it and the number is positive, else the table name; with neither, str1 stays
                    // empty.
                    if (addTransCheck.RvcParmDef.General.UseTblObjNum && addTransCheck.DiningTableNum > 0)
                    {
                        string objectNumberAsStr = addTransCheck.DiningTableNum.ToString();
                        str1 = StringUtils.SafeStringFormat("{0} {1}/{2}", PosCoreTransText.Text.GetString(EPrintingIds.PrintingTable), objectNumberAsStr, addTransCheck.GroupNum.ToString());
                    }
                    else if (!string.IsNullOrEmpty(addTransCheck.DiningTableName))
                    {
                        str1 = StringUtils.SafeStringFormat("{0} {1}/{2}", PosCoreTransText.Text.GetString(EPrintingIds.PrintingTable), addTransCheck.DiningTableName, addTransCheck.GroupNum.ToString());
                    }
                    string str2 = StringUtils.SafeStringFormat("{0} {1}", PosCoreTransText.Text.GetString(EPrintingIds.PrintingCheck), addTransCheck.CheckNumber.ToString());
                    // With table text the columns are 20 table, 10 check and 10 original due;
                    // without it, check left in 20 and amount right in 20, both giving 40
                    // characters for short values.
                    if (str1.Length > 0)
                    {
                        mDataLines.Add(StringUtils.SafeStringFormat("{0,-20}{1,-10}{2,10}", str1, str2, CurrencyToString(addTransCheck.OrigDue)));
                    }
                    else
                    {
                        mDataLines.Add(StringUtils.SafeStringFormat("{0,-20}{1,20}", str2, CurrencyToString(addTransCheck.OrigDue)));
                    }
                }

                if (state == ECheckStatesIds.Added)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat("{0}:", PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CHK_ADD_TRANS_ADDITION_EMP)));
                }

                string str3;
                string str4;
                // Left side is the order's original employee (blank when unknown), right side the
                // current revenue center's name; the pair splits onto two lines when it passes 40
                // characters.
                str3 = ((orgEmpl != null) ? orgEmpl.NumPlusFirstName : string.Empty);
                str4 = mTransState.RvcParm.Name.GetString(mLangId);
                AddLineLeftAndRight(str3, str4);

                // For an add, a second labelled pair names the added check's own employee beside
                // the same revenue-center name.
                if (state == ECheckStatesIds.Added)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat("{0}:", PosCoreTransText.Text.GetString(EJournalIds.CheckAddCurentCheckEmployee)));
                    str3 = ((addTransCheck.CheckEmployee != null) ? addTransCheck.CheckEmployee.NumPlusFirstName : string.Empty);
                    AddLineLeftAndRight(str3, str4);
                }

                // Stamped with curCheck, which on the second transfer call is the added check
                // because the arguments were swapped.
                LogSalesEntry(EJournalIds.None, JournalType.CheckAddTransfer, curCheck, true, null);

                return;
            }
            catch (Exception e)
            {
                LogException(e, "Check Add Transfer");
            }
            finally
            {
                ClearLists();
            }
        }

        /// <summary>
        /// Takes identifiers from the transaction state; employee id 0 is used when nobody is
        /// signed in, and the total is padded to 40 characters before the static overload runs.
        /// </summary>
        public static void LogCheckDiscardedJournal(GuestCheck check, TransactionState transState, string journalInfo)
        {
            try 
	        {
                EmployeeID employeeID = EmployeeID.FromValue(0);
                if (transState.EmployeeSession.EmployeeSignedIn)
                    employeeID = transState.EmployeeId;

                string total = CurrencyToString(check.TotalDue, transState).PadRight(LINE_WIDTH);
                string dummyJournalText;
                LogCheckDiscardedJournal(EJournalIds.JOURNAL_ID_CHECK_DISCRD, check.CheckNumber, transState.RvcId, employeeID, total, ConvertUtils.StringToCGwDruid(check.Guid), transState.WorkstationId, check.CheckOpenTime, journalInfo, transState.PostingInterface, out dummyJournalText);
	        }
	        catch (Exception ex)
	        {
                LogException(ex, "LogCheckDiscardedJournal (transstate)");
	        }
        }

        /// <summary>
        /// Formats and posts a discarded-check entry without an instance, returning the text
        /// through journalText, which stays empty when formatting fails. Layout: centered title,
        /// the message word-wrapped at 40 columns, then the total line.
        /// </summary>
        public static void LogCheckDiscardedJournal(EJournalIds extraJournalId, int checkNumber,
                                                    RevCtrID rvcDbId, EmployeeID employeeId,
                                                    string total, CGwDruid checkGuid, 
                                                    WorkstationID wsId, DateTime checkOpenTime,
                                                    string journalInfo,
                                                    PostingInterface pi,
                                                    out string journalText)
        {

            journalText = "";
            try
            {
                CGwJournalLogEntry entry = new CGwJournalLogEntry();

                GenerateNonSalesJournalEntry(entry, rvcDbId, employeeId, wsId, JournalType.CheckDiscarded,
                    0, checkNumber,
                    checkOpenTime, checkGuid);

                StringBuilder sb = new StringBuilder();

                string s = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_RECEIPT_10);
                // A 10-character title gets (40 + 10) / 2 = 25 width, that is 15 leading spaces,
                // and is then right-padded to 40.
                sb.AppendLine(s.PadLeft((LINE_WIDTH + s.Length) / 2).PadRight(LINE_WIDTH));

                // The message text is a format receiving workstation, check number, revenue center
                // and journalInfo in that order.
                string sOut = StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(extraJournalId), wsId.ToString(), checkNumber.ToString(), rvcDbId.ToString(), journalInfo);
                string[] words = sOut.Split(' ');
                int currentX = 0;
                // Greedy word wrap: currentX counts characters on the current line, including the
                // space written after each word.
                for (int i = 0; i < words.Length; i++)
                {
                    string sWord = words[i];
                    // A word longer than a line is cut to 40 characters rather than split across
                    // lines.
                    if (sWord.Length > LINE_WIDTH)
                        sWord = sWord.Substring(0, LINE_WIDTH);

                    // if the string is too long to fit in this line, start a new one
                    if ((currentX + sWord.Length) > LINE_WIDTH)
                    {
                        // PadLeft(40 - currentX + 1) on a one-character string writes 40 -
                        // currentX spaces then the newline, filling the line to 40; e.g. currentX
                        // 35 and a 6-letter word give 41 > 40, so 5 spaces and a newline come
                        // first.
                        sb.Append("\n".PadLeft(LINE_WIDTH - currentX + 1));
                        currentX = 0;
                    }

                    // append to the string
                    sb.Append(sWord + " ");
                    currentX += sWord.Length + 1;
                }
                // Closes the last wrapped line the same way before the total line.
                sb.Append("\n".PadLeft(LINE_WIDTH - currentX + 1));
                sb.AppendLine(StringUtils.SafeStringFormat("{0} {1}",
                    PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DSCNT_TOT), total));

                entry.mJournalText = sb.ToString();

                journalText = entry.mJournalText;

                // Posting happens only when the assembled text is non-empty.
                if (entry != null && !StringUtils.IsEmpty(entry.mJournalText))
                {
                    PostTotals.SendJournalLog(pi, entry);
                }
            }
            catch (Exception e)
            {
                LogException(e, "LogCheckDiscardedJournal");
            }
        }

        // SplitCheck journals
        internal void LogSplitCheckJournal(GuestCheck mainCheck, GuestCheck splitCheck, DbEmployee employee, IPrintInfo printInfo)
        {
            // Writes two entries: the split check's image under a header naming the main check,
            // using a number taken here, then a main-check entry with the split check's number and
            // total due, numbered by LogSalesEntry.
            try
            {
                ClearLists();

                int transNum = GetNextTransNum(mTransState);

                // This header is built by hand instead of through AddSalesHeader: employee left,
                // revenue-center name centered, optional filtering notice, a 40-dash rule and the
                // main check line.
                AddHeaderLineLeftAndRight(employee.NumPlusFirstName.ToString(), " ");
                AddCenteredHeaderLine(mainCheck.RvcCfg.Name.ToString());
                if (mainCheck.FilteringActive)
                {
                    AddCenteredLine(PosCoreTransText.Text.GetString(EPrintingIds.PrintingOrderFiltering).ToUpper());
                }
                AddCenteredLine("----------------------------------------");
                mHeaderLines.Add(this.GetCheckLine(EJournalIds.JOURNAL_ID_CHK_SPLIT_1, mainCheck.CheckNumber));

                //Get the Guest Check Contents
                GuestCheckPrintParameters printParameters = new GuestCheckPrintParameters(printInfo, null, 0, null, null);
                printParameters.FormatForJournal = true;
                printParameters.StartRoundNumber = 0;
                printParameters.EndRoundNumber = splitCheck.RoundNumber;
                // All rounds of the split check, from 0 to its current round, go into the data
                // lines.
                GuestCheckPrinting.GetCheckImage(printParameters, this.mLangId, splitCheck.CheckTransactionIsActive, this.mDataLines);
                // Posted under splitCheck without the operator line; the lists are cleared next so
                // the main-check entry starts empty.
                SendToJournal(JournalType.CheckSplitTo, transNum, splitCheck, false);
                ClearLists();

                //Write a split check transaction for main check
                string checkLineAndAmount = StringUtils.SafeStringFormat("{0,-30}{1,10}",
                        this.GetCheckLine(EJournalIds.JOURNAL_ID_CHK_SPLIT_2, splitCheck.CheckNumber),
                        this.CurrencyToString(splitCheck.TotalDue));
                LogSalesEntry(EJournalIds.None, JournalType.CheckSplitTo, mainCheck, true, checkLineAndAmount);
            }
            catch (Exception exc)
            {
                LogException(exc, "Split Check");
            }
        }

        /// <summary>
        /// Formats the number with fmt_chk_field (label in 3, number in 4) and inserts that field
        /// into the localized text for journalId.
        /// </summary>
        private string GetCheckLine(EJournalIds journalId, int checkNumber)
        {
            string chkField = string.Empty;
            fmt_chk_field(checkNumber, ref chkField);
            return StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId), chkField);
        }

        // Loan Pickup End
        internal void LogPickupLoanJournal(DbTenderMediaDetail tmedDtl,
                                                                                     DbTenderMedia tmedDef, string referenceString,
            string tipsPaidEmp, ref CGwJournalLogEntry entry)
        {
            // Builds, without posting, a pickup/loan entry with tender name, reference, total and
            // tip-paying employees, and stores referenceString in entry.mRefInfo for the caller.
            ClearLists();
                          

            entry = new CGwJournalLogEntry();
           
                // Lines are added only when both tender detail and definition exist; otherwise the
                // entry holds just the header and operator line.
                if ((null != tmedDtl) && (null != tmedDef))
                {
                    string name = tmedDef.Name.GetText(mLangId);
                    string total = CurrencyToString(tmedDtl.Total);
                    AddNameAndTotal(mDataLines, name, referenceString, total, tipsPaidEmp);
                }
                GetSimpleEntry(entry, null, EJournalIds.JOURNAL_ID_PICKUP_LOAN, JournalType.PickupLoan );

                entry.mRefInfo = referenceString;
        }

        #region Journal log for CA Voucher Print

        /// <summary>
        /// Handles all the work for CA Voucher journaling
        /// </summary>
        /// <param name="check">check being acted upon</param>
        internal void LogCaVoucherJournal(GuestCheck check, DbEmployee employee, Elmetor.PosCore.Common.Classes.IVoucherData vData)
        {
            // Builds labelled voucher lines, each label padded to 12 and followed by ': ' and a
            // value, then posts them under the check with a sales header; the finally block clears
            // the lists.
            try
            {
                ClearLists();

                string tempStr = string.Empty;

                //- Training mode and /or training data check
                if (mTransState.TrainingModeActive)
                {
                    tempStr = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_WARNING).ToUpper();
                    // In training mode a warning heads the block, cut to 40 characters or centered
                    // when shorter.
                    if (tempStr.Length > LINE_WIDTH)
                        tempStr = tempStr.Substring(0, LINE_WIDTH);
                    else
                        tempStr = tempStr.PadLeft((LINE_WIDTH + tempStr.Length) / 2);
                    this.mDataLines.Add(tempStr);
                }

                // Need to check if this check is valid for reprint below
                if (check != null)
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_CHECK_NUMBER).ToUpper(),
                        check.CheckNumber.ToString()));
                }
                // A second line carries the table number and group when fmt_tbl_num_grp finds
                // table text.
                if (check != null && fmt_tbl_num_grp(check, ref tempStr))
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_CHECK_NUMBER).ToUpper(),
                        tempStr));
                }
                if (employee != null)
                {
                    tempStr = StringUtils.SafeStringFormat("{0,-12}: {1}",
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_EMPLOYEE).ToUpper(),
                        employee.NumPlusCheckName);

                    // Cut to 40 characters because the employee check name can be long.
                    if (tempStr.Length > LINE_WIDTH)
                        tempStr = tempStr.Substring(0, LINE_WIDTH);

                    this.mDataLines.Add(tempStr);
                }
                // Current UTC time formatted by timetoa with the property's date and 24-hour
                // settings.
                timetoa(DateTime.UtcNow, ref tempStr, mTransState);
                this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                                                    PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_TIME).ToUpper(),
                                                    tempStr));
                if (vData != null && !StringUtil.IsBlank(vData.CardName))
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_TENDER_NAME).ToUpper(),
                                        vData.CardName));
                }
                if (vData != null && !StringUtil.IsBlank(vData.MaskedCardNumber))
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_ACCOUNT_NUMBER).ToUpper(),
                                        vData.MaskedCardNumber));
                }
                if (vData != null)
                {
                    // ExpDate splits into two numbers by /100 and %100, so 1225 prints as 12/25
                    // and 905 as 9/5, without zero padding.
                    if (vData.ExpDate != 0)
                    {
                        this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1:D}/{2:D}",
                                            PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_EXPIRES).ToUpper(),
                                            (vData.ExpDate / 100),
                                            (vData.ExpDate % 100)));
                    }
                }
                if (vData != null && !StringUtil.IsBlank(vData.AuthCode))
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}",
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_AUTH_CODE).ToUpper(),
                                        vData.AuthCode));
                }
                if (vData != null && vData.DriverData != null && vData.DriverData.Count > 0)
                {
                    // With FullDriverData on, every non-blank driver line is printed; otherwise
                    // the loop stops after the first non-blank one, which is printed twice, the
                    // second time behind the mag card data label.
                    foreach (string driverData in vData.DriverData)
                    {
                        if (!StringUtils.IsBlank(driverData))
                        {
                            this.mDataLines.Add(driverData);
                            // Without the full driver data option only the first
                            //  entry is printed, followed by the mag card data line
                            if (!mTransState.RvcParm.Credit.FullDriverData)
                            {
                                this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}{1}",
                                    PosCoreTransText.Text.GetString(EPrintingIds.PrintingMagCardData),
                                    driverData));

                                break;
                            }
                        }
                    }
                }

                if (vData != null && mTransState.RvcParm.Credit._3cSvcCodeOnVoucher)
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}{1}",
                                            PosCoreTransText.Text.GetString(EPrintingIds.PrintingSvcCode),
                                            vData.SvcCode));
                }

                // The property setting picks total or amount wording; the value printed is
                // AuthAmount in both cases.
                if (mTransState.PropertyParm.Credit.TotalOnVoucher)
                {
                    tempStr = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_TOTAL).ToUpper();
                }
                else
                {
                    tempStr = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CA_VOUCHER_AMOUNT).ToUpper();
                }

                if (vData != null)
                {
                    this.mDataLines.Add(StringUtils.SafeStringFormat("{0,-12}: {1}", tempStr, this.CurrencyToString(vData.AuthAmount)));
                }

                LogSalesEntry(EJournalIds.None, JournalType.CaVoucher, check, true, null);

            }
            catch (Exception e)
            {
                LogException(e, "CA Voucher");
            }
            finally
            {
                ClearLists();
            }
        }
        #endregion Journal log for CA Voucher Print

        #region Journal log for Cash Drawer

        /// <summary>
        /// Handles all the work for Cash Drawer Journalling
        /// </summary>
        /// <param name="info">info for transaction</param>
        /// <param name="drawerNumber">drawer number for transaction</param>
        /// <param name="employee">employee for the drawer assignment</param>
        /// <param name="journalType">journal type for transaction</param>
        /// <param name="journalId">journal id for transaction</param>
        internal PosCoreResult LogCashDrawerJournal(IAppOfflineInfo info, int drawerNumber, DbEmployee employee, JournalType journalType, EJournalIds journalId)
        {
            
            try
            {
                // The non-sales header comes first; assignment types then add the drawer line and
                // the employee's number and check name.
                AddNonSalesHeader();

                // Assign and unassign use journalId as a format with the drawer number; PMC opens
                // use the PMC and drawer labels; every other type adds only the journalId text.
                if (journalType.Equals(JournalType.AssignCashDrawer) || journalType.Equals(JournalType.UnassignCashDrawer))
                {
                    AddLine(journalId, drawerNumber);
                    mDataLines.Add(employee.NumPlusCheckName);
                }
                else if (journalType.Equals(JournalType.PmcCashDrawerOpen))
                {
                    //PmcCashDrawerOpen
                    mDataLines.Add(
                        StringUtils.SafeStringFormat("{0}:{1} {2}",
                            PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CASHDRAW_PMC),
                            PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CASHDRAW_DRAWER),
                            drawerNumber.ToString())
                        );

                }
                else
                {
                    AddLine(journalId);
                }

                // Uses a fresh transaction number and adds the signed-in operator; the send result
                // is returned, while an exception turns into a FAIL result.
                return SendToJournal(journalType, GetNextTransNum(mTransState), null, true);

            }
            catch (Exception e)
            {
                LogException(e, "Cash Drawer");
            }

            return new PosCoreResult(EPosCoreResultIds.FAIL);
        }
        #endregion Journal log for Cash Drawer

        #region Journal log for Cashier
        /// <summary>
        /// Log cashier (Assign Cashier/Clear Cashier) information to the journal
        /// </summary>
        /// <param name="cashier">cashier selected</param>
        /// <param name="type">journal type</param>
        /// <param name="journalId">journal text id</param>
        internal void LogCashierJournal(DbCashier cashier, JournalType type, EJournalIds journalId)
        {
            ClearLists();

            string customText = PosCoreTransText.Text.GetString(journalId, mLangId);
            // Include cashier number for Assign Cashier message per requirement CC-67
            if (cashier != null && type == JournalType.AssignCashier)
            {
                // Only assigning a cashier appends the cashier's object number to the text.
                customText += " " + cashier.ObjectNumber.ToString();
            }
            // The text becomes the single data line, followed by the signed-in operator.
            LogNonSalesEntry(EJournalIds.None, type, customText, true);

            ClearLists();
        }
        #endregion Journal log for Cashier

        #region - Journal log for Clock in/Clock Out -
        /// <summary>
        /// Handles all the work for Clock in/Clock out journal
        /// </summary>
        /// <param name="jnlType">journal type</param>
        internal void LogClockJournal(JournalType jnlType, PrintJob printJob)
        {
            ClearLists();

            // The print job's 40-column strings form the body; false leaves out the operator line.
            LogNonSalesEntry(EJournalIds.None, jnlType, printJob, false);

            ClearLists();
        }
        #endregion - Journal log for Clock in/Clock Out -

        #region - Journal log for print staydown Team List Information -
        /// <summary>
        /// Logs the staydown team list to the journal
        /// </summary>
        /// <param name="jId">journal id</param>
        internal void PrintliststaydownTeams(DbEmployee employeePrintList, EJournalIds jId, List<string> teamDetail, List<System.Collections.IList> teamMemberDetail)
        {
            // Lists each team name with its members using fixed English labels. teamMemberDetail
            // is indexed in step with teamDetail, so it needs at least as many entries; a team
            // without members gets a notice line.
            ClearLists();

            mDataLines.Add("StayDown Team List");
            mDataLines.Add(mTransState.RvcParm.Name.ToString());
            // Local time in the current culture's default format, not the timetoa format used in
            // headers.
            mDataLines.Add(DateTime.Now.ToString());

            for (int i = 0; i < teamDetail.Count; i++)
            {
                mDataLines.Add("Team Name: " + teamDetail[i].ToString());

                if (teamMemberDetail[i].Count == 0)
                {
                    mDataLines.Add("No employees are assigned to this team");
                }

                for (int j = 0; j < teamMemberDetail[i].Count; j++)
                {
                    mDataLines.Add(teamMemberDetail[i][j].ToString());
                }
            }

            LogNonSalesEntry(jId, JournalType.PrintliststaydownTeams, null, false);
        }
        #endregion - Journal log for print staydown Team List information -

        #region Journal log for Declare Tip
        /// <summary>
        /// Logs declare tip to journal
        /// </summary>
        /// <param name="employee">DbEmployee for which tip is being declared</param>
        /// <param name="tip">tip amount</param>
        internal void LogDeclareTipJournal(DbEmployee employee, decimal tip, EJournalIds jId, DbEmployee xferToEmployee, DbEmployee tipSentToEmpl, decimal? adjustTipTotal)
        {
            // Builds the employee line, tip lines and transfer-to lines, then posts without the
            // operator line; the finally block clears the lists.
            try
            {
                ClearLists();

                string journalId = PosCoreTransText.Text.GetString(jId);
                mDataLines.Add(FormatEmployeeLine(employee));

                // For the tax-adjust id an extra line with the absolute tip precedes the signed
                // one, and the two employee lines below swap places.
                bool taxTipAdjust = ((jId) == EJournalIds.Declare_Tip_Tax_Adjust);
                if (taxTipAdjust)
                {
                    // Label cut or padded to 16 and amount right-aligned in 10 with two decimals,
                    // so a tip of -3.5 prints as five spaces followed by -3.50.
                    mDataLines.Add(StringUtils.SafeStringFormat(
                                    "{0,-16}{1,10:F2}",
                                    journalId.Length > 16 ? journalId.Substring(0, 16) : journalId,
                                    System.Math.Abs(tip)));
                }
                mDataLines.Add(StringUtils.SafeStringFormat(
                                    "{0,-16}{1,10:F2}",
                                    journalId.Length > 16 ? journalId.Substring(0, 16) : journalId,
                                    tip));
                // Tax adjust shows tipSentToEmpl here and xferToEmployee after the adjusted total;
                // other ids show them the other way round.
                DbEmployee declareTxPrmpTipToEmpl = taxTipAdjust ? tipSentToEmpl : xferToEmployee;
                if (null != declareTxPrmpTipToEmpl)
                {
                    string declareTxPrmpTipToEmpl_Render =  PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_XFERRING_TO_EMPLOYEE);
                    string formatTipEmp = FormatEmployeeLine(declareTxPrmpTipToEmpl);
                    mDataLines.Add(StringUtils.SafeStringFormat(declareTxPrmpTipToEmpl_Render, formatTipEmp));
                }

                // The adjusted total, when given, reuses the same label and column layout.
                if (adjustTipTotal != null && adjustTipTotal.HasValue)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat(
                                    "{0,-16}{1,10:F2}",
                                    journalId.Length > 16 ? journalId.Substring(0, 16) : journalId,
                                    adjustTipTotal.Value));
                }
                declareTxPrmpTipToEmpl = taxTipAdjust ? xferToEmployee : tipSentToEmpl;
                if (null != declareTxPrmpTipToEmpl)
                {
                    string declareTxPrmpTipToEmpl_Render = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_XFERRING_TO_EMPLOYEE);
                    string formatTipEmp = FormatEmployeeLine(declareTxPrmpTipToEmpl);
                    mDataLines.Add(StringUtils.SafeStringFormat(declareTxPrmpTipToEmpl_Render, formatTipEmp));
                }

                LogNonSalesEntry(EJournalIds.None, JournalType.DeclareTips, null, false);

                return;
            }
            catch (Exception e)
            {
                LogException(e, "Declare Tip");
            }
            finally
            {
                ClearLists();
            }
        }
        #endregion Journal log for Declare Tip

        #region Journal reporting for Covers/Seat Changed
        /// <summary>
        /// Handles all the work for Covers changed journaling
        /// </summary>
        /// <param name="check">check being acted upon</param>
        internal void LogGuestCountChangedJournal(GuestCheck check)
        {
            ClearLists();
            // Only the sales header and the covers-changed title are written; the new count shows
            // in the header's covers field.
            LogSalesEntry(EJournalIds.COVER_GUEST_COUNT_CHANGED, JournalType.CoversChanged, check, true, null);
        }
        /// <summary>
        /// Handles all the work for Seat changed journaling
        /// </summary>
        /// <param name="check">check being acted upon</param>
        internal void LogSeatChangedJournal(GuestCheck check)
        {
            ClearLists();

            int transNum = GetNextTransNum(mTransState);
            // The header is built here so that SendToJournal below uses the same transaction
            // number printed in it.
            this.AddSalesHeader(transNum, check);
            foreach (CheckDetailItem parentItem in check.Detail.GetActiveParentList())
            {
                // Only active parent items whose seat changed are listed, each with name, original
                // seat and new seat as the localized format places them.
                if (parentItem.IsSeatChanged)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat(
                                    (PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_SEAT_CHANGED)),
                                      parentItem.Name.ToString(),
                                      parentItem.OriginalSeat,
                                      parentItem.Seat
                        ));
                }
            }

            this.SendToJournal(JournalType.SeatChange, transNum, check, false);
            ClearLists();
        }
        #endregion Journal reporting for Covers Changed

        #region Journal log for Check Reprint
        /// <summary>
        /// Reports the check image to the Journal
        /// </summary>
        /// <param name="type">journal type</param>
        /// <param name="check">check involved</param>
        /// <param name="printJob">print job to report</param>
        internal void LogCheckImageJournal(JournalType type, GuestCheck check, PrintJob printJob)
        {
            ClearLists();

            // The image comes from printJob; addCheckHeader false means no sales header is written
            // and the journal number stays 0.
            LogSalesEntry(EJournalIds.None, type, check, false, printJob);
         
            ClearLists();
        }
        #endregion Journal log for Check Reprint
        #region Journal reporting for Order Type Changes

        /// <summary>
        /// Log a change in Daypart/OrderType for a check to the journal
        /// </summary>
        /// <param name="check">check involved</param>
        /// <param name="prevType">original order type</param>
        /// <param name="newType">new order type</param>
        internal void LogOrderTypeChangeJournal(GuestCheck check, RvcOrderType prevType, RvcOrderType newType)
        {
            // Nothing is journaled when the new order type equals the previous one.
            if (newType != prevType)
            {
                try
                {
                    ClearLists();
                    string typeName = this.mTransState.PropertyParm.OrderTypes.GetName(newType.OrdTypeIndex).ToString();
                    // Line shows label, new order type index and the property-level name for that
                    // index.
                    mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1} {2}",
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_ORDERTYPE_CHANGED),
                        newType.OrdTypeIndex, typeName));
                    // The header title uses the daypart-changed text while the entry type is
                    // OrderTypeChange.
                    LogSalesEntry(EJournalIds.JOURNAL_ID_DAYPART_CHANGED, JournalType.OrderTypeChange, check, true, null);
                }
                catch (Exception e)
                {
                    LogException(e, "Order Type Changed");
                }

            }
        }
        #endregion Journal reporting for Order Type Changes

        #region Journal reporting for Power Cycle
        /// <summary>
        /// Reports a Power Cycle event to the journal
        /// </summary>
        internal void LogPowerCycleJournal()
        {
            ClearLists();
            DbEmployee employee = this.mTransState.EmployeeSession.Employee;

            // With nobody signed in only the power-cycle title is written; otherwise the second
            // title is used and an employee line is added.
            EJournalIds journalId = (employee == null)
                                    ? EJournalIds.JOURNAL_ID_UWS_POWER_CYCLE
                                    : EJournalIds.JOURNAL_ID_UWS_POWER_CYCLE_1;
            string description = null;
            if (employee != null)
            {
                description = StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_3), employee.NumPlusLastName);
            }
            LogNonSalesEntry(journalId, JournalType.UwsPowerCycle, description, false);

            ClearLists();
        }
        #endregion Journal reporting for Power Cycle

        #region Journal reporting for Team Service Team Member Changes

        /// <summary>
        /// Reports the change of Team Service Team Members
        /// </summary>
        /// <param name="journalTeamId">JournalID of the team Added or Removed</param>
        /// <param name="teamsInfo">Team Data String</param>
        /// <param name="addedTeamMembersLastName">Last Name of the Employees that were added</param>
        /// <param name="removedTeamMembersLastName">Last Name of the Employees that were removed</param>
        /// <param name="employee">Employee involved</param>
        internal void LogTeamServiceTeamMemberJournal(EJournalIds journalTeamId, List<string> teamsInfo,
            List<string> addedTeamMembersLastName, List<string> removedTeamMembersLastName, DbEmployee employee)
        {
            try
            {
                this.ClearLists();
                // Team lines, member changes and the employee line are written only when an
                // employee is supplied; without one the entry holds only header and title.
                if (employee != null)
                {
                    if (teamsInfo != null)
                    {
                        foreach (string teamInfo in teamsInfo)
                            mDataLines.Add(teamInfo);
                    }


                    if (addedTeamMembersLastName != null && addedTeamMembersLastName.Count > 0)
                    {
                        this.mDataLines.Add(GetText(EJournalIds.JOURNAL_ID_ADDED_EMPS));
                        foreach (string lastName in addedTeamMembersLastName)
                        {
                            this.mDataLines.Add(lastName);
                        }
                    }

                    if (removedTeamMembersLastName != null && removedTeamMembersLastName.Count > 0)
                    {
                        this.mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_REMOVED_EMPS));
                        foreach (string lastName in removedTeamMembersLastName)
                        {
                            this.mDataLines.Add(lastName);
                        }
                    }

                    this.mDataLines.Add(StringUtils.SafeStringFormat(
                                PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_3), employee.NumPlusLastName));
                }

                this.LogNonSalesEntry(journalTeamId, JournalType.TeamService, null, false);
            }
            catch (Exception e)
            {
                LogException(e, "TeamServiceTeamMemberJournal");
            }
            finally
            {
                this.ClearLists();
            }
        }
        #endregion

        #region Journal reporting for Serving Period
        /// <summary>
        /// Reports a change in Serving Period to the journal
        /// </summary>
        /// <param name="rvcParm">Revenue center parameters identifying the servingperiod</param>
        /// <param name="servingPeriod">New serving period details</param>
        internal void LogServingPeriodChange(DbRevenueCenterParameter rvcParm, DbServingPeriod servingPeriod)
        {
            ClearLists();

            // Each line is label, object number, a hyphen and the localized name.
            mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_RVC) + rvcParm.ObjectNumber + "-" + rvcParm.Name.GetText(mLangId));
            mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_SERVINGPERIOD) + servingPeriod.ObjectNumber + "-" + servingPeriod.Name.GetText(mLangId));

            LogNonSalesEntry(EJournalIds.JOURNAL_ID_SERVING_PERIOD_CHANGED, JournalType.ServingPeriodChanged, null, true);

            ClearLists();
        }
        #endregion Journal reporting for Serving Period

        #region Journal reporting for Workstation Reports execution
        internal void LogWorkstationReportsExecuted(string reportName)
        {
            ClearLists();

            // Report name follows its label and ' : '; the entry is posted with the operator line.
            string details = StringUtils.SafeStringFormat("{0} : {1}",
                    PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_REPORT_NAME, mLangId), reportName);
            this.LogNonSalesEntry(EJournalIds.JOURNAL_ID_WKST_REPORT_EXECUTION, JournalType.WorkstationReport,
                                        details, true);
        }
        #endregion Journal Action logs for Workstation Reports

        #region Event journal logging
        /// <summary>
        /// Maps the command to journal id, type and title, then posts a non-sales entry whose title
        /// sits in the header and whose body names the authorizing employee, any default-event
        /// details and the signed-in operator.
        /// </summary>
        internal void LogEventCommand(EventCommandLogType eclt, DbGroupEventDef eventDef, DbEmployee authEmp, DbGroupEventArea areaDtl)
        {
            ClearLists();

            EJournalIds journalId;
            string journalString;
            JournalType journalType;
            switch (eclt)
            {
                case EventCommandLogType.EndEvent:
                    journalId = EJournalIds.JOURNAL_ID_EVENTS_END_EVENT;
                    journalType = JournalType.EventsEndEvent;
                    // Start and end titles take the event code as their single format argument.
                    journalString = StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId),
                                                            eventDef.EventCode);
                    break;
                case EventCommandLogType.SetDefaultEvent:
                    journalId = EJournalIds.JOURNAL_ID_EVENTS_SET_DEFAULT;
                    journalType = JournalType.EventsSetDefaultEvent;
                    journalString = PosCoreTransText.Text.GetString(journalId);
                    break;
                case EventCommandLogType.StartEvent:
                default:
                    journalId = EJournalIds.JOURNAL_ID_EVENTS_START_EVENT;
                    journalType = JournalType.EventsStartEvent;
                    journalString = StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId),
                                                                eventDef.EventCode);
                    break;
            }

            try
            {
                int transNum = GetNextTransNum(mTransState);

                AddNonSalesHeader();
                // The title is a header line so it stays above the body in the final text.
                mHeaderLines.Add(journalString);

                if (authEmp != null)
                {
                    mDataLines.Add(StringUtils.SafeStringFormat(
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_3), authEmp.NumPlusLastName));
                }

                // Only set-default reports event and area: a null event means the default event
                // was cleared, a null area means the default area was cleared.
                if (eclt == EventCommandLogType.SetDefaultEvent)
                {
                    if (eventDef != null)
                    {
                        mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_NAME), eventDef.EventCode));
                        if (areaDtl != null)
                        {
                            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_AREA_NAME), areaDtl.GetName()));
                        }
                        else
                        {
                            mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_DEFAULT_AREA_CLEARED));
                        }
                    }
                    else
                    {
                        mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_DEFAULT_CLEARED));
                    }
                }

                if (this.mTransState.EmployeeSession != null && mTransState.EmployeeSession.Employee != null)
                {
                    mDataLines.Add(this.mTransState.EmployeeSession.Employee.NumPlusFullName);
                }

                // false because the operator line was already added above.
                SendToJournal(journalType, transNum, null, false);
            }
            catch (Exception e)
            {
                LogException(e, journalId.ToString());
            }
            finally
            {
                ClearLists();
            }
        }

        internal void LogEventStart(DbGroupEventDef eventDef, DbEmployee authEmp)
        {
            LogEventCommand(EventCommandLogType.StartEvent, eventDef, authEmp, null);
        }

        internal void LogEventEnd(DbGroupEventDef eventDef, DbEmployee authEmp)
        {
            LogEventCommand(EventCommandLogType.EndEvent, eventDef, authEmp, null);
        }

        internal void LogEventDefault(DbGroupEventDef eventDef, DbEmployee authEmp, DbGroupEventArea areaDtl)
        {
            LogEventCommand(EventCommandLogType.SetDefaultEvent, eventDef, authEmp, areaDtl);
        }

        /// <summary>
        /// Collects event details in a list passed to LogSalesEntry as data, so they follow the
        /// sales header and any title.
        /// </summary>
        internal void LogEventSales(EventSalesLogType eslt, DbGroupEventDef eventDef, DbEmployee authEmp, DbGroupEventArea areaDtl, GuestCheck check, bool eventMandatory)
        {
            ClearLists();

            List<string> eventSpecInfo = new List<string>();
            EJournalIds journalId = EJournalIds.None;
            JournalType journalType;
            switch (eslt)
            {
                case EventSalesLogType.BeginWithoutEvent:
                    journalType = JournalType.EventsBeginCheckWithoutEvent;
                    // The manual-begin prompt and authorizing employee are recorded only when
                    // events are mandatory and someone authorized; otherwise the title becomes the
                    // default-cleared text.
                    if (eventMandatory && (null != authEmp))
                    {
                        eventSpecInfo.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_PROMPT_BEGIN_CHECK_MANUAL));
                        eventSpecInfo.Add(StringUtils.SafeStringFormat(
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_3), authEmp.NumPlusLastName));
                    }
                    else
                    {
                        journalId = EJournalIds.JOURNAL_ID_EVENTS_DEFAULT_CLEARED;
                    }
                    break;
                case EventSalesLogType.ClosedEvent:
                    journalType = JournalType.EventsBeginCheckWithClosedEvent;
                    // With an authorizing employee the closed-event prompt and employee are body
                    // lines; without one the same prompt becomes the header title instead.
                    if (authEmp != null)
                    {
                        eventSpecInfo.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_PROMPT_BEGIN_CHECK_CLOSED));
                        eventSpecInfo.Add(StringUtils.SafeStringFormat(
                                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_3), authEmp.NumPlusLastName));
                    }
                    else
                    {
                        journalId = EJournalIds.JOURNAL_ID_EVENTS_PROMPT_BEGIN_CHECK_CLOSED;
                    }
                    break;
                case EventSalesLogType.BeginCheck:
                default:
                    // Beginning a check with an event reuses the EventsStartEvent type and adds no
                    // title.
                    journalType = JournalType.EventsStartEvent;
                    break;
            }

            // Event and area lines follow whenever an event is given, whichever branch chose the
            // type.
            if (eventDef != null)
            {
                eventSpecInfo.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_NAME), eventDef.EventCode));
                if (areaDtl != null)
                {
                    eventSpecInfo.Add(StringUtils.SafeStringFormat(
                            PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_AREA_NAME), areaDtl.GetName()));
                }
                else
                {
                    eventSpecInfo.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EVENTS_DEFAULT_AREA_CLEARED));
                }
            }

            this.LogSalesEntry(journalId, journalType, check, true, eventSpecInfo);
        }

        internal void LogEventBegin(DbGroupEventDef eventDef, DbEmployee authEmp, DbGroupEventArea areaDtl, GuestCheck check)
        {
            LogEventSales(EventSalesLogType.BeginCheck, eventDef, authEmp, areaDtl, check, false);
        }

        internal void LogEventBeginNoEvent(DbEmployee authEmp, GuestCheck check, bool eventMandatory)
        {
            LogEventSales(EventSalesLogType.BeginWithoutEvent, null, authEmp, null, check, eventMandatory);
        }

        internal void LogEventClosed(DbGroupEventDef eventDef, DbEmployee authEmp, DbGroupEventArea areaDtl, GuestCheck check)
        {
            LogEventSales(EventSalesLogType.ClosedEvent, eventDef, authEmp, areaDtl, check, false);
        }

        /// <summary>
        /// Builds the event description and posts it as a non-sales entry without the operator
        /// line.
        /// </summary>
        internal void LogEventsCreateEvent(EventsCreateJournalData eventData)
        {
            ClearLists();

            EJournalIds journalId = EJournalIds.JOURNAL_ID_EVENTS_CREATE_EVENT;
            // Start and end labels switch to the automatic wording when the matching Auto flag is
            // set.
            string startTimeStr = PosCoreTransText.Text.GetString(eventData.StartAuto ? EPrintingIds.PrintingEventsAutoObjectStart : EPrintingIds.PrintingEventsObjectStart);
            string endTimeStr = PosCoreTransText.Text.GetString(eventData.EndAuto ? EPrintingIds.PrintingEventsAutoObjectEnd : EPrintingIds.PrintingEventsObjectEnd);
            JournalType journalType = JournalType.EventsCreateEvent;

            AddCenteredLine(eventData.EventName);
            AddCenteredLine(eventData.EventCode);

            AddLineLeftAndRight(startTimeStr, eventData.StartDateString);
            AddLineLeftAndRight(endTimeStr, eventData.EndDateString);
            AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.PrintingEventsObjectType), eventData.EventType);
            AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.PrintingEventsObjectSubType), eventData.EventSubType);

            // The first area shares a line with the section label and further names are
            // right-justified beneath it; an empty or null list prints the all-objects text.
            if (eventData.AreaNameList != null && eventData.AreaNameList.Count > 0)
            {
                bool firstTime = true;
                foreach (string name in eventData.AreaNameList)
                {
                    if (firstTime)
                    {
                        this.AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.AREAS_SECTION), name);
                        firstTime = false;
                    }
                    else
                    {
                        AddRightJustified(name);
                    }
                }
            }
            else
            {
                AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.AREAS_SECTION), PosCoreTransText.Text.GetString(EPrintingIds.PrintingEventsObjectAll));
            }

            // Revenue centers use the same layout as areas.
            if (eventData.RVCNameList != null && eventData.RVCNameList.Count > 0)
            {
                bool firstTime = true;
                foreach (string name in eventData.RVCNameList)
                {
                    if (firstTime)
                    {
                        this.AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.RVCS_SECTION), name);
                        firstTime = false;
                    }
                    else
                    {
                        AddRightJustified(name);
                    }
                }
            }
            else
            {
                AddLineLeftAndRight(PosCoreTransText.Text.GetString(EPrintingIds.RVCS_SECTION), PosCoreTransText.Text.GetString(EPrintingIds.PrintingEventsObjectAll));
            }

            LogNonSalesEntry(journalId, journalType, null, false);
        }
        #endregion

        #region Advanced order taking journaling functions
        /// <summary>
        /// Log change in Check pickup date & time to journal
        /// </summary>
        /// <param name="check">check involved</param>
        /// <param name="prevDateTime">original pickup date & time</param>
        /// <param name="newDateTime">new pickup date & time</param>
        internal void LogPickupDateTimeChangeJournal(GuestCheck check, DateTime prevDateTime, DateTime newDateTime)
        {
            if (newDateTime != prevDateTime)
            {
                try
                {
                    ClearLists();
                    string localDtAsString = string.Empty;
                    // A DateTime.MinValue new time is written as the as-soon-as-possible text
                    // instead of a formatted date; the delivery method below follows the same
                    // rule.
                    if (newDateTime == DateTime.MinValue)
                    {
                        localDtAsString = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DATE_TIME_ASAP);
                    }
                    else
                    {
                        timetoa(newDateTime, ref localDtAsString, mTransState);
                    }
                    string pickupDateInfo = StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_PICKUP_DT_TIME_CHANGED), localDtAsString);
                    LogSalesEntry(EJournalIds.JOURNAL_ID_PICKUP_DATE_TIME_CHANGE, JournalType.PickupDateTimeChange,
                                                                                check, true, pickupDateInfo);
                }
                catch (Exception e)
                {
                    LogException(e, "Pickup Date and Time Changed");
                }

            }
        }

        /// <summary>
        /// Log change in Check delivery date & time to journal
        /// </summary>
        /// <param name="check">check involved</param>
        /// <param name="prevDateTime">original delivery date & time</param>
        /// <param name="newDateTime">new delivery date & time</param>
        internal void LogDeliveryDateTimeChangeJournal(GuestCheck check, DateTime prevDateTime, DateTime newDateTime)
        {
            if (newDateTime != prevDateTime)
            {
                try
                {
                    ClearLists();
                    string localDtAsString = string.Empty;
                    if (newDateTime == DateTime.MinValue)
                    {
                        localDtAsString = PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DATE_TIME_ASAP);
                    }
                    else
                    {
                        timetoa(newDateTime, ref localDtAsString, mTransState);
                    }
                    string deliveryDateInfo = StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DELIVERY_DT_TIME_CHANGED), localDtAsString);
                    LogSalesEntry(EJournalIds.JOURNAL_ID_DELIVERY_DATE_TIME_CHANGE,
                                    JournalType.DeliveryDateTimeChange,
                                    check, true, deliveryDateInfo);
                }
                catch (Exception e)
                {
                    LogException(e, "Delivery Date and Time Changed");
                }

            }
        }

        /// <summary>
        /// Log change in Check preparation time quote to journal
        /// </summary>
        /// <param name="check">check involved</param>
        /// <param name="prevQuoteMins">original preparation time quote MINS</param>
        /// <param name="newQuoteMins">new preparation time quote MINS</param>
        internal void LogCheckPrepQuoteOverrideJournal(GuestCheck check, int prevQuoteMins, int newQuoteMins)
        {
            // Prep quote lines are written only when the minutes differ.
            if (prevQuoteMins != newQuoteMins)
            {
                try
                {
                    ClearLists();
                    mDataLines.Add(StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_PREP_TIME_QUOTE_ORIGINAL), prevQuoteMins.ToString()));
                    mDataLines.Add(StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_PREP_TIME_QUOTE_UPDATED), newQuoteMins.ToString()));
                    LogSalesEntry(EJournalIds.JOURNAL_ID_CHECK_PREP_QUOTE_OVERRIDE,
                                    JournalType.CheckPrepQuoteOverride,
                                    check, true, null);
                }
                catch (Exception e)
                {
                    LogException(e, "Check Prep Quote Override");
                }
            }
        }

        /// <summary>
        /// Log change in daily prep quote to journal
        /// </summary>
        /// <param name="orderTypeName">Order Type involved</param>
        /// <param name="prevQuoteMins">original preparation time quote MINS</param>
        /// <param name="newQuoteMins">new preparation time quote MINS</param>
        internal void LogDailyPrepQuoteOverrideJournal(string orderTypeName, int prevQuoteMins, int newQuoteMins)
        {
            if (prevQuoteMins != newQuoteMins)
            {
                try
                {
                    ClearLists();

                    // Order-type label, a hyphen and the name form the first line; this non-sales
                    // entry reuses the CheckPrepQuoteOverride type.
                    mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_ORDERTYPE_CHANGED) + "-" + orderTypeName);
                    mDataLines.Add(StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DAILY_QUOTE_ORIGINAL), prevQuoteMins.ToString()));
                    mDataLines.Add(StringUtils.SafeStringFormat(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_DAILY_QUOTE_UPDATED), newQuoteMins.ToString()));
                    LogNonSalesEntry(EJournalIds.JOURNAL_ID_DAILY_PREP_QUOTE_OVERRIDE,
                                    JournalType.CheckPrepQuoteOverride,
                                    null, true);
                }
                catch (Exception e)
                {
                    LogException(e, "Daily Prep Quote Override");
                }
            }
        }

        /// <summary>
        /// Log confirming an order to journal. This is done when we call EMP_ORDER_CONFIRM
        /// via Quote Time
        /// </summary>
        /// <param name="check">check involved</param>
        /// <param name="orderConfirmedDateTime">Order Confirmed Time (Local)</param>
        internal void LogConfirmOrderJournal(GuestCheck check, DateTime orderConfirmedDateTime)
        {
            try
            {
                ClearLists();

                string localDtAsString = string.Empty;
                // The confirmed time is formatted as given; timetoa applies no time-zone change.
                timetoa(orderConfirmedDateTime, ref localDtAsString, mTransState);
                string confirmedDateTimeInfo = StringUtils.SafeStringFormat(
                    PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CONFIRM_ORDER_DT_TIME), localDtAsString);
                LogSalesEntry(EJournalIds.JOURNAL_ID_ORDER_CONFIRMED, JournalType.ConfirmOrder,
                                                                            check, true, confirmedDateTimeInfo);
            }
            catch (Exception e)
            {
                LogException(e, "Confirm Order");
            }
        }
        #endregion Advanced order taking journaling functions

        #region Non-sales journal entry methods
        /// <summary>
        /// Shared non-sales path: reserve a number, add the non-sales header, add title, data and
        /// operator, then send. Lines already in the buffers stay ahead of the data added here,
        /// which the Build/Add cash-management methods rely on; the finally block clears both
        /// lists.
        /// </summary>
        internal void LogNonSalesEntry(EJournalIds journalId, JournalType journalType, object data, bool showTransactionOperator)
        {
            try
            {
                int transNum = GetNextTransNum(mTransState);

                AddNonSalesHeader();

                FormatSimpleEntry(journalId, data, showTransactionOperator);

                // Check is null, so the entry is stamped non-sales with the zero GUID; false
                // because FormatSimpleEntry has already handled the operator line.
                SendToJournal(journalType, transNum, null, false);
            }
            catch (Exception e)
            {
                LogException(e, journalId.ToString());
            }
            finally
            {
                ClearLists();
            }
        }
        #endregion

        #region Sales journal entry methods
        /// <summary>
        /// Shared sales path. It does not clear the lists, so callers fill data first and this adds
        /// header and title around it; with addCheckHeader false the journal number stays 0 and no
        /// header is added.
        /// </summary>
        internal void LogSalesEntry(EJournalIds journalId, JournalType journalType, GuestCheck check, bool addCheckHeader, object data)
        {
            try
            {
                int journalNum = 0;

                if (addCheckHeader)
                {
                    // Without Intercept a number comes from the gateway; with Intercept it is
                    // predicted as the cached counter plus 1 (9999 without state) and not stored,
                    // so intercepted entries do not advance numbering.
                    if (Intercept == null)
                    {
                        journalNum = GetNextTransNum(this.mTransState);
                    }
                    else if ((this.mTransState == null) || (this.mTransState.UwsDef == null))
                    {
                        journalNum = 9999;
                    }
                    else
                    {
                        journalNum = this.mTransState.UwsDef.NextTransNumber + 1;
                    }

                    AddSalesHeader(journalNum, check);
                }

                // The title is added after the sales header in the header list.
                if (journalId != EJournalIds.None)
                {
                    mHeaderLines.Add(GetText(journalId));
                }

                AddData(data);

                SendToJournal(journalType, journalNum, check, false);
            }
            catch (Exception e)
            {
                LogException(e, journalId.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Adds the title to the header, the data, and optionally the operator's number and full
        /// name last.
        /// </summary>
        private void FormatSimpleEntry(EJournalIds journalId, object data, bool showTransactionOperator)
        {
            if (journalId != EJournalIds.None)
            {
                mHeaderLines.Add(GetText(journalId));
            }
            AddData(data);
            // The operator line is added only when the session has an employee, after any data.
            if (showTransactionOperator
               && this.mTransState.EmployeeSession != null
               && this.mTransState.EmployeeSession.Employee != null)
            {
                mDataLines.Add(this.mTransState.EmployeeSession.Employee.NumPlusFullName);
            }
        }

        /// <summary>
        /// Accepts a string, a List&lt;string&gt; or a PrintJob; any other type, including null,
        /// adds nothing. A string is one line even when it contains newlines or exceeds 40
        /// characters.
        /// </summary>
        private void AddData(object data)
        {
            if (data is string)
            {
                mDataLines.Add(data as string);
            }
            else if (data is List<string>)
            {
                foreach (string line in (data as List<string>))
                {
                    mDataLines.Add(line);
                }
            }
            else if (data is PrintJob)
            {
                foreach (string line in (data as PrintJob).Get40ColumnStrings())
                {
                    mDataLines.Add(line);
                }
            }
        }

        /// <summary>
        /// Report check authorization requirements to the journal.
        /// </summary>
        /// <param name="check">GuestCheck to report</param>
        /// <param name="signedIn_Emp">signedin employee</param>
        /// <param name="moduleRequiredAuth">list of authorization required</param>
        /// <param name="authType">authorization type</param>
        /// <param name="auth_Emp">authorized employee</param>
        internal void LogAuthorizationType(GuestCheck check, DbEmployee signedIn_Emp, ITranslatableString moduleRequiredAuth, string authType, DbEmployee auth_Emp, out string journalText)
        {
            // Builds one authorization block under the check with a sales header and returns the
            // data lines as text through journalText, which stays empty on failure.
            ClearLists();
            journalText = "";
            try
            {

                if (check.TF_CLSD_CHK_EDIT)
                {
                    AddCenteredLine(PosCoreTransText.Text.GetString(EPrintingIds.EditMessage).ToUpper());
                }
                string emplFirstName = "";
                string emplLastName = "";
                string emplID = "";
                string mDataToJournal = "";

                if (auth_Emp != null)
                {
                    emplFirstName = auth_Emp.FirstName;
                    emplLastName = auth_Emp.LastName;
                    emplID = auth_Emp.IdNumber.ToString();

                    // Employee block, type and privilege are joined into one string with newline
                    // and tab characters and added as a single data line, so it is padded only at
                    // its end.
                    mDataToJournal = mDataToJournal + "--Authorized Employee--" + "\n\t" + "First Name: " + emplFirstName + "\n\t" + "Last Name: " + emplLastName + "\n";
                }

                mDataToJournal = mDataToJournal + "--Authorization type--" + "\n\t" + "Type: " + authType + "\n" +
                                                "--Transaction--" + "\n\t" + "Privilege Name: " + moduleRequiredAuth;

                mDataLines.Add(mDataToJournal);

                LogSalesEntry(EJournalIds.None, JournalType.AuthorizationRequirement, check, true, null);
                // LogSalesEntry does not clear the lists, so the data lines are still present and
                // are returned padded to 40 columns; header lines are not part of journalText.
                journalText = this.GetText(mDataLines);
            }
            catch (Exception e)
            {
                LogException(e, "Authorization Requirement");
            }
        }

        /// <summary>
        /// Each line is right-padded to 40 and ended with a newline; longer lines are kept whole.
        /// </summary>
        private string GetText(List<string> lines)
        {
            StringBuilder stringBuilder = new StringBuilder((lines.Count + 1) * LINE_WIDTH);
            foreach (var line in lines)
            {
                stringBuilder.AppendLine(line.PadRight(LINE_WIDTH));
            }
            return stringBuilder.ToString();
        }

        #region KDS related journal functions
        internal void LogSetActiveKitchenThemeJournal(DbKdsTheme kdsTheme)
        {
            ClearLists();
            // A null theme journals object number 0 and an empty name.
            int objNum = (null == kdsTheme) ? 0 : kdsTheme.ObjectNumber;
            string themeName = (null == kdsTheme) ? "" : kdsTheme.Name.GetText(mLangId);
            string journalText = StringUtils.SafeStringFormat("{0}: {1} {2}",
                                                                PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_ACT_KIT_THEME),
                                                                objNum, themeName);
            LogNonSalesEntry(EJournalIds.None, JournalType.SetActiveKitchenTheme, journalText, true);
        }

        internal void LogUpdateActiveKdsJournal(DbKdsController kds, bool backupIsActive, bool autoActivated)
        {
            ClearLists();
            int objNum = kds.ObjectNumber;
            string kdsName = kds.Name.GetText(mLangId);
            string journalText = string.Empty;
            // Automatic activation takes precedence; otherwise backupIsActive picks the
            // backup-active or restored text.
            if (autoActivated)
            {
                journalText = StringUtils.SafeStringFormat("{0}: {1} {2}",
                                                PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_KDS_AUTO_ACTIVATED),
                                                objNum,
                                                kdsName);
            }
            else
            {
                journalText = StringUtils.SafeStringFormat("{0}: {1} {2}",
                                                PosCoreTransText.Text.GetString(backupIsActive ? EJournalIds.JOURNAL_ID_BACKUP_KDS_ACTIVE :
                                                       EJournalIds.JOURNAL_ID_RESTORE_KDS_ACTIVE), objNum, kdsName);
            }
            LogNonSalesEntry(EJournalIds.None, JournalType.BackupRestoreKds, journalText, true);
        }
        #endregion KDS

        /// <summary>
        /// Logs the refired menu items of a check
        /// </summary>
        /// <param name="DetailLinks">detail links of the refired items</param>
        /// <param name="check">check involved</param>
        internal void LogReFire(List<int> DetailLinks, GuestCheck check)
        {
            this.ClearLists();

            //Get the Transaction Number
            int transNum = GetNextTransNum(this.mTransState);
            this.AddSalesHeader(transNum, check);
            this.AddCenteredLine((PosCoreTransText.Text.GetString(EPrintingIds.PrintingRefire)));
            foreach (int item in DetailLinks)
            {
                // Each link is resolved on the check; only menu item details add a name line,
                // other detail kinds are skipped.
                CheckDetailItem FiredItem = check.Detail.GetItemFromDetailLink(item);

                if (FiredItem is DbMenuItemDetail)
                {
                    mDataLines.Add(FiredItem.Name.ToString());
                }
            }

            this.SendToJournal(JournalType.ReFire, transNum, check, false);
            this.ClearLists();
        }

        /// <summary>
        /// Log facility failure exception to the xlog, this is not a real exception
        /// </summary>
        /// <param name="e">exception</param>
        /// <param name="msg">message</param>
        private static void LogException(Exception e, string msg)
        {
            // Logs the message and stack trace at error level and does not rethrow, so callers
            // carry on after a failed entry.
            CoreLogging.Log(ELogLevel.ERROR, StringUtils.SafeStringFormat("{0}:{1}{2}{3}", "Journal exception: ", msg,
                System.Environment.NewLine, e.StackTrace));
        }

        #region - Journal log for Loyalty -
        /// <summary>
        /// Handles all the work for Loyalty journal
        /// </summary>
        internal void LogLoyaltyJournal(GuestCheck guestCheck, string loyaltyMessage)
        {

            ClearLists();

            string journalMessage = null;
            // An empty message leaves journalMessage null, which AddData ignores, so only header
            // and operator are written.
            if (!string.IsNullOrEmpty(loyaltyMessage))
            {
                journalMessage = StringUtils.SafeStringFormat("Loyalty Message: {0}",loyaltyMessage);
            }

            LogNonSalesEntry(EJournalIds.None, JournalType.Loyalty, journalMessage, true);

            ClearLists();


        }
        #endregion - Journal log for Loyalty Journal Log -

        /// <summary>
        /// Log check suspend/resume to the journal
        /// </summary>
        /// <param name="gstCheck">check involved</param>
        /// <param name="isSuspend">wether suspended or resumed</param>
        internal void LogCheckSuspendResume(GuestCheck gstCheck, bool isSuspend)
        {
            ClearLists();

            EJournalIds journalId = isSuspend ? EJournalIds.JOURNAL_ID_CHK_GRD_SUSPEND : EJournalIds.JOURNAL_ID_CHK_GRD_RESUMED;
            JournalType journalType = isSuspend ? JournalType.CheckSuspended : JournalType.CheckResumed;

            // The suspend/resume text is directly followed by the workstation id with no
            // separator.
            string wsNum = PosCoreTransText.Text.GetString(journalId) + mTransState.WorkstationId.ToString();
            LogSalesEntry(EJournalIds.None, journalType, gstCheck, true, wsNum);
        }

        internal void LogEmployeeShiftChange(DbRevenueCenterParameter rvcParm, Elmetor.PosCore.Common.Classes.ShiftInfo shiftInfo,
                                                DbEmployee employee)
        {
            ClearLists();

            string emplNumAndLastName = string.Empty;
            // Employee number then last name left-aligned in 16 and cut to 16, followed by the job
            // id; the shift number goes on a second line.
            fmt_empl_num_and_last_name(employee, mLangId, ref emplNumAndLastName);

            mDataLines.Add(emplNumAndLastName + " - " +
                (PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_SHIFT_JOB_ID))
                + shiftInfo.JobID);

            mDataLines.Add((PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_EMP_SHIFT_NUMBER))
                + shiftInfo.ShiftNumber.ToString());

            LogNonSalesEntry(EJournalIds.JOURNAL_ID_EMPLOYEE_SHIFT_CHANGE,
                                JournalType.ShiftChange, null, false);
        }
        internal void LogCashierShiftChange(DbRevenueCenterParameter rvcParm, Elmetor.PosCore.Common.Classes.ShiftInfo shiftInfo,
                                                DbCashier cashier)
        {
            if (cashier != null)
            {
                ClearLists();
                string name = cashier.Name.GetText(mLangId);
                int objNum = (cashier == null) ? 0 : cashier.ObjectNumber;
                // Cashier number, a space, then the name left-aligned in 16 and cut to 16 when
                // longer.
                name = StringUtils.SafeStringFormat("{0} {1,-16}",
                    objNum,
                    name.Length > 16 ? name.Substring(0, 16) : name);

                mDataLines.Add(name + " - " +
                    (PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_SHIFT_JOB_ID))
                    + shiftInfo.JobID);

                mDataLines.Add((PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CASHIER_SHIFT_NUMBER))
                    + shiftInfo.ShiftNumber.ToString());

                LogNonSalesEntry(EJournalIds.JOURNAL_ID_CASHIER_SHIFT_CHANGE,
                                    JournalType.ShiftChange, null, false);
            }
        }

        /// <summary>
        /// Logs the tablet state entry to the journal
        /// </summary>
        /// <param name="jrnlEntry">text of the journal entry</param>
        internal void LogMTabletState(DbEmployee employee, string jrnlEntry)
        {
            ClearLists();

            // The tablet text is the single data line, followed by the operator.
            LogNonSalesEntry(EJournalIds.None, JournalType.MTabletState, jrnlEntry, true);
        }

        /// <summary>
        /// The struct arrives by value, so setting type and id here changes only this copy; the
        /// caller's struct is untouched.
        /// </summary>
        internal void LogICMAssignUserToTill(ICMTillTransactionData data)
        {
            data.JournalType = JournalType.ICMAssignEmployee;
            data.JournalId = EJournalIds.ICM_JOURNAL_ID_BALANCE_TRANSFERED_FROM;
            LogICMTillTransaction(data);
        }

        /// <summary>
        /// Logs the till name receiving or giving the transferred balance and the details of the till receiving the transfer
        /// </summary>
        /// <param name="receptacleName">The till that is transferring the balance</param>
        /// <param name="drawerNumber">the drawer number of the till that is receiving the transferred balance</param>
        public void BuildICMAssignToTill(ITranslatableString receptacleName, int drawerNumber)
        {
            // Only clears and fills the data lines; nothing is sent until
            // LogICMAssignUnassignTillOrUser, whose LogNonSalesEntry keeps these lines ahead of
            // its own.
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, receptacleName);
            AddLine(EJournalIds.ICM_JOURNAL_ID_DRAWER, drawerNumber);
        }

        /// <summary>
        /// Logs the assigning or unassigning of the workstation running the application to the till or of the user to the till
        /// </summary>
        /// <param name="journalId">Journal detail for the assign and unassing</param>
        /// <param name="journalType">The journal type for the Assign and Unassign</param>
        public void LogICMAssignUnassignTillOrUser(EJournalIds journalId, JournalType journalType)
        {
            // Does not clear the lists, so lines left by BuildICMAssignToTill are included;
            // without a prior build the entry has only header, title and operator.
            LogNonSalesEntry(journalId, journalType, null, true);
        }

        internal void LogICMReopenedReceptacle(ICMTillTransactionData data)
        {
            data.JournalType = JournalType.ICMReopenReceptacle;
            data.JournalId = EJournalIds.ICM_JOURNAL_ID_REOPENED_RECEPTACLE;
            LogICMTillTransaction(data);
        }

        /// <summary>
        /// Adds a class/balance pair only for a non-zero balance; called between a Build method and
        /// its matching Log method.
        /// </summary>
        internal void AddICMClassBalances(ITranslatableString className, decimal balance, int decimalPlaces)
        {
            if (balance != decimal.Zero)
            {
                this.mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1}", EJournalIds.JOURNAL_ID_CLASS_NAME,  className));
                this.mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1} ", EJournalIds.ICM_BALANCE, this.CurrencyToString(balance, decimalPlaces)));
            }
        }

        /// <summary>
        /// Logs the receptacle name and reference on activation of a till
        /// </summary>
        /// <param name="receptacleName">The name of the receptacle that is activated</param>
        /// <param name="reference">The receptacle reference (if any)</param>
        /// <param name="mReceptacleType">The receptacle type</param>
        /// <param name="startingAmountFlag">Whether the starting amount line is added</param>
        internal void BuildICMActivateReceptacle(ITranslatableString receptacleName, string reference, CMReceptacleType mReceptacleType, bool startingAmountFlag)
        {
            // First of three steps: clear and write name, optional starting-amount notice and
            // reference; AddICMStartingAmount or AddICMBankDepositsClass may add lines;
            // LogICMActivateReceptacle then posts them.
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, receptacleName);
            if (startingAmountFlag)
                AddLine(EJournalIds.ICM_JOURNAL_ID_SET_TILL_SATRT_AMT);
            if (!string.IsNullOrEmpty(reference))
                AddLine(EJournalIds.ICM_REFERENCE, reference);
        }

        internal void AddICMBankDepositsClass(string bankDepositClass)
        {
            AddLine(EJournalIds.ICM_JOURNAL_ID_CLASS_NAME, bankDepositClass);
        }

        /// <summary>
        /// Unlike AddICMClassBalances, a zero starting amount is still written.
        /// </summary>
        internal void AddICMStartingAmount(ITranslatableString className, decimal startAmount, int decimalPlaces)
        {
            this.mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1}", EJournalIds.JOURNAL_ID_CLASS_NAME, className));
            this.mDataLines.Add(StringUtils.SafeStringFormat("{0}: {1} ", EJournalIds.ICM_BALANCE, this.CurrencyToString(startAmount, decimalPlaces)));
        }

        /// <summary>
        /// Posts whatever the preceding build and add calls left in the lists.
        /// </summary>
        internal void LogICMActivateReceptacle()
        {
            LogNonSalesEntry(EJournalIds.ICM_JOURNAL_ID_TILL_ACTIVATED, JournalType.ICMActivateReceptacle, null, true);
        }

        internal void LogICMDeactivateReceptacle(ITranslatableString name)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, name);
            LogNonSalesEntry(EJournalIds.ICM_JOURNAL_ID_TILL_DEACTIVATED, JournalType.ICMDeactivateReceptacle, null, true);
        }

        /// <summary>
        /// Drawer line omitted for drawer 0; the amount uses base-currency precision.
        /// </summary>
        internal void LogICMSetStartingAmount(ITranslatableString name, decimal startAmount, int drawerNumber)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_NAME, name);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, drawerNumber);
            AddLine(EJournalIds.ICM_JOURNAL_ID_AMOUNT, startAmount);
            LogNonSalesEntry(EJournalIds.None, JournalType.ICMSetStartingAmount, null, true);
        }

        internal void LogICMClassStartingAmount(ITranslatableString receptacleName, ITranslatableString className, decimal startAmount, int drawerNumber)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, receptacleName);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, drawerNumber);
            AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, className);
            AddLine(EJournalIds.ICM_JOURNAL_ID_NAME, startAmount);
            LogNonSalesEntry(EJournalIds.None, JournalType.ICMClassStartingAmount, null, true);
        }

        /// <summary>
        /// Previous and new amounts use the class precision from data; the source name and session
        /// appear only when both source name and detail are present, and the reason text ends the
        /// body.
        /// </summary>
        internal void LogICMAdjustReceptacleStartingAmount(CMAdjustStartingAmountInfo data)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, data.ReceptacleName);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.DrawerNumber);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_SESSION, data.ReceptacleDetail.mSessionID);
            AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, data.AdjustedClass.Name);
            AddLine(EJournalIds.ICM_JOURNAL_ID_PREV_AMOUNT, data.PreviousAmount, data.DecimalPlaces);
            AddLine(EJournalIds.ICM_JOURNAL_ID_NEW_AMOUNT, data.StartAmount, data.DecimalPlaces);
            if (data.SourceName != null && data.SourceDetail != null)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_SOURCE_NAME, data.SourceName);
                AddLine(EJournalIds.ICM_JOURNAL_ID_SOURCE_SESSION, data.SourceDetail.mSessionID);
            }
            AddLine(data.Reason);
            LogNonSalesEntry(EJournalIds.JOURNAL_REASON_FOR_CASH_MOV, JournalType.ICMAdjustTillStartAmount, null, true);
        }

        internal void LogICMAdjustCashDepositAmount(string fromAmount, string toAmount, string className)
        {
            ClearLists();
            this.mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CLASS_NAME, this.mLangId), className));
            this.mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_CHANGE_FROM_TO_AMT, this.mLangId), fromAmount, toAmount));
            LogNonSalesEntry(EJournalIds.ICM_CASH_DEPOSIT_ADJUSTED, JournalType.ICMAdjustCashDeposit, null, true);
        }

        /// <summary>
        /// From side, then to side, each with name and, when non-zero, drawer and session, then
        /// class, amount at the class precision and reason; title and type come from data.
        /// </summary>
        internal void LogICMTransferFunds(ICMTransferData data)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_TRANSFER_NAME, data.FromName);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.FromDrawerNumber);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_SESSION, data.FromReceptacleDetail.mSessionID);
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEP_TRANS, data.ToName);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.ToDrawerNumber);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_SESSION, data.ToReceptacleDetail.mSessionID);
            AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, data.ClassName);
            AddLine(EJournalIds.ICM_JOURNAL_ID_AMOUNT, this.CurrencyToString(data.Amount, data.DecimalPlaces));
            AddLine(EJournalIds.JOURNAL_ID_REASON, data.Reason);
            LogNonSalesEntry(data.JournalId, data.journalType, null, true);
        }

        /// <summary>
        /// The session line is always written, even for 0, while the drawer line is omitted for 0
        /// and follows the amount.
        /// </summary>
        internal void LogICMCashPull(ITranslatableString name, string ClassName, decimal cashPullAmount, int drawerNumber, long sessionId, int decimalPlaces)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, name);
            AddLine(EJournalIds.ICM_JOURNAL_ID_SESSION, sessionId);
            AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, ClassName);
            AddLine(EJournalIds.ICM_JOURNAL_ID_AMOUNT, this.CurrencyToString(cashPullAmount, decimalPlaces));
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, drawerNumber);
            LogNonSalesEntry(EJournalIds.ICM_JOURNAL_ID_CASH_PULL, JournalType.ICMCashPull, null, true);
        }

        internal void LogICMQuickStart(ICMTillTransactionData data)
        {
            data.JournalType = JournalType.ICMQuickStart;
            data.JournalId = EJournalIds.JOURNAL_ID_ICM_QUICK_START;
            LogICMTillTransaction(data);
        }

        internal void LogICMAdjustReceptacleReference(ICMAdjustReceptacle data)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, data.ReceptacleName);
            AddLine(EJournalIds.ICM_JOURNAL_ID_SESSION, data.AdjustmentDetail.mReceptacleDetail.mSessionID);
            AddLine(EJournalIds.ICM_JOURNAL_ID_FROM_REFERENCE, data.FromReceptacleDetail.mReference);
            AddLine(EJournalIds.ICM_JOURNAL_ID_TO_REFERENCE, data.AdjustmentDetail.mReceptacleDetail.mReference);
            AddLine(data.Reason);
            LogNonSalesEntry(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_REFERENCE, JournalType.ICMAdjustReceptacle, null, true);
        }

        /// <summary>
        /// Logs the till count adjustment transaction to the journal
        /// </summary>
        /// <param name="data">Data from the till count or change/bank order transactions</param>
        public void LogICMAdjustCountJournal(CMAdjustCountInfo data)
        {
            // Receptacle name, optional type, reason, then the changed count and reference pairs,
            // posted with the operator line.
            ClearLists();

            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, data.ReceptacleName);
            if (data.CmItem != null)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_TYPE, data.CmItem.Name);
            }
            
            AddLine(EJournalIds.JOURNAL_ID_REASON, data.Reason.Name);
            
            // Count lines appear only when the count changed and reference lines only when the
            // reference changed; both pairs may appear.
            if (data.CountAdjusted)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_PREV_COUNT, this.CurrencyToString(data.PreviousCount, data.DecimalPlaces));
                AddLine(EJournalIds.ICM_JOURNAL_ID_NEW_COUNT, this.CurrencyToString(data.NewCount, data.DecimalPlaces));
            }
            
            if (data.ReferenceAdjusted)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_PREV_REFERENCE, data.PreviousReference);
                AddLine(EJournalIds.ICM_NEW_REFERENCE, data.NewReference);
            }

            LogNonSalesEntry(EJournalIds.JOURNAL_ID_ACT_ADJ_CNT, JournalType.ICMAdjustCountReceptacle, null, true);

        }

        /// <summary>
        /// Failed attempts and successful counts share the layout and the count-till title,
        /// differing only in journal type.
        /// </summary>
        internal void LogICMFailedCountJournal(ICMTillCountData data)
        {
            data.JournalType = JournalType.ICMFailedCountAttempt;
            data.JournalId = EJournalIds.ICM_COUNT_TILL;
            LOGICMCountTransaction(data);
        }

        internal void LogICMCountJournal(ICMTillCountData data)
        {
            data.JournalType = JournalType.ICMCountReceptacle;
            data.JournalId = EJournalIds.ICM_COUNT_TILL;
            LOGICMCountTransaction(data);
        }

        internal void LogICMChangeOrder(ICMChangeOrderData data)
        {
            ClearLists();

            // A missing receptacle becomes an empty name, which AddLine(ITranslatableString) then
            // leaves out.
            ITranslatableString receptacleName = (null != data.Receptacle) ? (ITranslatableString)data.Receptacle.GetName() : new FixedString(string.Empty);
            AddLine(EJournalIds.ICM_JOURNAL_ID_CHG_RECEPTACLE_NAME, receptacleName);
            if (!string.IsNullOrEmpty(data.Reference))
            {
                this.mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.ICM_REFERENCE), data.Reference));
            }

            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_CHG_SESSION, data.SafeRecepacleDetail.mSessionID);

            // Statuses other than these four add no status line.
            switch (data.ChangeOrder.mChangeOrderStatus)
            {
            case CMChangeOrderStatus.CM_CHANGE_ORDER_STATUS_COMPLETE:
                AddLine(EJournalIds.ICM_JOURNAL_ID_COMPLETE_CHG_ORDER);
                break;
            case CMChangeOrderStatus.CM_CHANGE_ORDER_STATUS_SUBMITTED:
                AddLine(EJournalIds.ICM_JOURNAL_ID_SUBMITTED_CHG_ORDER);
                break;
            case CMChangeOrderStatus.CM_CHANGE_ORDER_STATUS_REJECTED:
                AddLine(EJournalIds.ICM_JOURNAL_ID_REJECTED_CHG_ORDER);
                break;
            case CMChangeOrderStatus.CM_CHANGE_ORDER_STATUS_NEW:
                AddLine(EJournalIds.ICM_JOURNAL_ID_NEW_CHG_ORDER);
                break;
            }

            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_CHG_ORDER_NUM, data.ChangeOrder.mCmChangeOrderID);

            if (data.ChangeOrderReceptacleDetail != null)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_CHG_ORDER_RECEPTACLE_NAME, data.ChangeOrderReceptacleName);
                AddLine(EJournalIds.ICM_JOURNAL_ID_CHG_ORDER_SESSION, data.ChangeOrderReceptacleDetail.mSessionID);
            }

            if (data.BankRecepacleDetail != null)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_BANK_RECEPTACLE_NAME, data.BankReceptacleName);
                AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_BANK_SESSION, data.BankRecepacleDetail.mSessionID);

            }
            if (data.CmClass != null)
            {
                AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, data.CmClass.Name);
            }
            this.mDataLines.Add(PosCoreTransText.Text.GetString(EJournalIds.ICM_JOURNAL_ID_UNIT_DETAILS, this.mLangId));
            // Each unit line holds the unit name, its amount at data.DecimalPlaces and its
            // quantity converted to a long.
            foreach (CGwChangeOrderItems detail in data.UnitDetailList)
            {
                StringBuilder itemInfo = new StringBuilder();
                string quantity = string.Empty;
                itemInfo.Append(detail.mCmItemUnitName + " ");
                itemInfo.Append(GetText(EJournalIds.ICM_BALANCE, this.CurrencyToString(detail.mAmount, data.DecimalPlaces)) + " ");
                itemInfo.Append(GetText(EJournalIds.ICM_COUNT, (long)detail.mQuantity) + " ");
                this.mDataLines.Add(itemInfo.ToString());
            }
            // With a class, the total is the class name, a space and the preformatted total.
            if (data.CmClass != null)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_TOTAL, data.CmClass.Name + " " + data.Total);
            }
            else
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_TOTAL, data.Total);
            }
            AddLine(EJournalIds.ICM_JOURNAL_ID_REASON, data.Reason);
            LogNonSalesEntry(EJournalIds.JOURNAL_CREATE_A_CHG_ORDER, JournalType.ICMChangeOrder, null, true);
        }

        /// <summary>
        /// Null collections, reference and detail are replaced with empty values so the layout is
        /// always written: name, attempts after failures, non-zero session, workstation and drawer,
        /// the reference line even when empty, class details, unit details and reason.
        /// </summary>
        private void LOGICMCountTransaction(ICMTillCountData data)
        {
            ClearLists();

            List<ICMCountClassDetail> classDetails = (null == data.ClassDetails) ? new List<ICMCountClassDetail>() : data.ClassDetails;
            List<ICMCountUnitDetail> unitDetails = (null == data.UnitDetails) ? new List<ICMCountUnitDetail>() : data.UnitDetails;
            string reference = (null == data.Reference) ? string.Empty : data.Reference;

            CGwReceptacleDetail recepacleDetail = (null == data.RecepacleDetail) ? new CGwReceptacleDetail() : data.RecepacleDetail;

            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, data.ReceptacleName);
            
            if (recepacleDetail.mFailedCount > 0)
            {
                // The subtraction is printed as is, so 3 allowed and 1 failed shows 2 left.
                int attemptsLeft = data.MaxAttemptCount - recepacleDetail.mFailedCount;
                AddLine(EJournalIds.ICM_ATTEMPTS_ALLOWED, data.MaxAttemptCount);
                AddLine(EJournalIds.ICM_ATTEMPTS_LEFT, attemptsLeft);
            }
            
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_SESSION, recepacleDetail.mSessionID);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_ASSIGNED_WORKSTATION_ID, data.AssignedToWorkstationID);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.DrawerNumber);
            this.mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.ICM_REFERENCE), reference));
            AddLine(EJournalIds.ICM_JOURNAL_ID_ITEM_DETAILS);

            // Each class gives two lines: its name, then balance, expected balance and variance at
            // the class precision.
            foreach (ICMCountClassDetail detail in classDetails)
            {
                StringBuilder classInfo = new StringBuilder();
                classInfo.Append(GetText(EJournalIds.ICM_BALANCE, this.CurrencyToString(detail.Amount, detail.DecimalPlaces)) + " ");
                classInfo.Append(GetText(EJournalIds.ICM_EXPECTED_BALANCE, this.CurrencyToString(detail.ExpectedAmount, detail.DecimalPlaces)) + " ");
                classInfo.Append(GetText(EJournalIds.ICM_VARIANCE, this.CurrencyToString(detail.Variance, detail.DecimalPlaces)) + " ");
                this.mDataLines.Add(detail.ClassName);
                this.mDataLines.Add(classInfo.ToString());
            }
            
            AddLine(EJournalIds.ICM_JOURNAL_ID_UNIT_DETAILS);

            foreach (ICMCountUnitDetail detail in unitDetails)
            {
                StringBuilder unitInfo = new StringBuilder();
                string quantity = string.Empty;
                unitInfo.Append(detail.ItemName + " ");
                unitInfo.Append(GetText(EJournalIds.ICM_BALANCE, this.CurrencyToString(detail.Amount, detail.DecimalPlaces)) + " ");

                // Units carrying a reference show no count.
                if (string.IsNullOrEmpty(detail.Reference))
                {
                    unitInfo.Append(GetText(EJournalIds.ICM_COUNT, detail.Quantity) + " ");
                }
                this.mDataLines.Add(unitInfo.ToString());
            }

            AddLine(EJournalIds.ICM_JOURNAL_ID_REASON, data.Reason);
            LogNonSalesEntry(data.JournalId, data.JournalType, null, true);
        }

        /// <summary>
        /// Employees with an empty full name are skipped; workstation, session and drawer lines
        /// appear only for non-zero values.
        /// </summary>
        private void LogICMTillTransaction(ICMTillTransactionData data)
        {
            ClearLists();
            ITranslatableString receptacleName = (null != data.ReceptacleName) ? data.ReceptacleName : new FixedString(string.Empty);
            CGwReceptacleDetail recepacleDetail = (null == data.RecepacleDetail) ? new CGwReceptacleDetail() : data.RecepacleDetail;
            List<DbEmployee> assignedToEmployees = (null == data.AssignedToEmployees) ? new List<DbEmployee>() : data.AssignedToEmployees;

            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, receptacleName);
            
            foreach (DbEmployee employee in assignedToEmployees)
            {
                if (!string.IsNullOrEmpty(employee.FullName))
                {
                    AddLine(EJournalIds.ICM_JOURNAL_ID_ASSIGNED_TO_EMPLOYEE, new FixedString(employee.FullName ));
                }
            }

            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_ASSIGNED_WORKSTATION_ID, data.AssignedToWorkstationID);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_SESSION, recepacleDetail.mSessionID);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.DrawerNumber);
            LogNonSalesEntry(data.JournalId, data.JournalType, null, true);
        }

        /// <summary>
        /// Logs the paid in/paid out transactions to the journal
        /// </summary>
        /// <param name="data">Data from the paid in/paid out transaction screens</param>
        internal void LogICMPaidInOut(Elmetor.PosCore.Printing.PaidInPaidOutData data, EJournalIds journalId, JournalType journalType)
        {
            ClearLists();

            AddLine(EJournalIds.ICM_JOURNAL_ID_RECEPTACLE_NAME, data.ReceptacleName);

            // data.CmClass must be set because its name is printed unconditionally.
            AddLine(EJournalIds.JOURNAL_ID_CLASS_NAME, data.CmClass.Name);

            AddLine(EJournalIds.ICM_JOURNAL_ID_AMOUNT, this.CurrencyToString(data.Amount, data.CurrencyDecimalPlaces));

            // Drawer, vendor, account, invoice fields and reference are each optional; the reason
            // line is always added.
            if (data.DrawerNumber > 0)
            {
                AddLine(EJournalIds.ICM_JOURNAL_ID_DRAWER, data.DrawerNumber);
            }

            if (data.Vendor != null)
            {
                AddLine(EJournalIds.JOURNAL_ID_VENDOR_NAME, data.Vendor.Name);
            }

            if (data.Account != null)
            {
                AddLine(EJournalIds.JOURNAL_ID_ACCOUNT_NAME, data.Account.Name);
            }

            AddLine(EJournalIds.JOURNAL_ID_REASON, data.Reason);

            if (!string.IsNullOrEmpty(data.InvoiceNumber))
            {
                AddLine(EJournalIds.JOURNLA_ID_INVOICE_NUM, data.InvoiceNumber);
            }

            if (!string.IsNullOrEmpty(data.InvoiceDescription))
            {
                AddLine(EJournalIds.JOURNLA_ID_INVOICE_DESC, data.InvoiceDescription);
            }

            // An unset invoice date (DateTime.MinValue) is left out; otherwise it prints as a
            // short date in the current culture.
            if (data.InvoiceDateLocal != DateTime.MinValue)
            {
                AddLine(EJournalIds.JOURNLA_ID_INVOICE_DATE, data.InvoiceDateLocal.ToShortDateString());
            }

            if (!string.IsNullOrEmpty(data.Reference))
            {
                AddLine(EJournalIds.ICM_REFERENCE, data.Reference);
            }

            LogNonSalesEntry(journalId, journalType, null, true);
        }

        /// <summary>
        /// Session line always written; drawer only when non-zero.
        /// </summary>
        internal void LogICMAdjustCountSheet(ITranslatableString name, long previousCountSheetId, long countSheetId, int drawerNumber, long sessionId)
        {
            ClearLists();
            AddLine(EJournalIds.ICM_JOURNAL_ID_COUNT_SHEET_NAME, name);
            AddLine(EJournalIds.ICM_ORIGINAL_COUNT_SHEET_ID, previousCountSheetId);
            AddLine(EJournalIds.ICM_NEW_COUNT_SHEET_ID, countSheetId);
            AddLineIfNonZero(EJournalIds.ICM_JOURNAL_ID_DRAWER, drawerNumber);
            AddLine(EJournalIds.ICM_JOURNAL_ID_SESSION, sessionId);
            LogNonSalesEntry(EJournalIds.None, JournalType.ICMAdjustCountSheet, null, true);
        }

        /// <summary>
        /// Clears the lists and hands back a new, empty entry through entry.
        /// </summary>
        internal void LogICMNoReceptacleSession(ref CGwICMTransactionDetail transDetail, ref CGwJournalLogEntry entry)
        {
            ClearLists();

            entry = new CGwJournalLogEntry();
        }

        /// <summary>
        /// Localized text in the formatter's language for any enum id, journal or printing.
        /// </summary>
        private string GetText(Enum journalId)
        {
            return PosCoreTransText.Text.GetString(journalId, mLangId);
        }

        /// <summary>
        /// The localized text for journalId acts as a format with one argument, as in the overloads
        /// below.
        /// </summary>
        private string GetText(EJournalIds journalId, string value)
        {
            return StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), value);
        }

        private string GetText(EJournalIds journalId, long number)
        {
            return StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number);
        }

        /// <summary>
        /// The AddLine family appends only to the data lines; each looks up journalId in the
        /// formatter's language and, when a value is given, uses that text as a one-argument
        /// format.
        /// </summary>
        private void AddLine(EJournalIds journalId)
        {
            mDataLines.Add(PosCoreTransText.Text.GetString(journalId, mLangId));
        }

        private void AddLine(EJournalIds journalId, string value)
        {
            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), value));
        }

        private void AddLine(EJournalIds journalId, int number)
        {
            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number));
        }

        /// <summary>
        /// Used for drawer, session and workstation numbers, where 0 means none and the line is
        /// left out.
        /// </summary>
        private void AddLineIfNonZero(EJournalIds journalId, int number)
        {
            if (number != 0)
            {
                mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number));
            }
        }

        private void AddLineIfNonZero(EJournalIds journalId, long number)
        {
            if (number != 0)
            {
                mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number));
            }
        }


        private void AddLine(EJournalIds journalId, long number)
        {
            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number));
        }

        /// <summary>
        /// The line is left out when the name yields null or empty text in the formatter's
        /// language.
        /// </summary>
        private void AddLine(EJournalIds journalId, ITranslatableString name)
        {
            string str = name.GetString(mLangId);

            // string.IsNullOrEmpty keeps leading space characters of the name
            if (!string.IsNullOrEmpty(str))
                mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), str));
        }

        /// <summary>
        /// Base-currency precision; the three-argument overload below takes an explicit precision.
        /// </summary>
        private void AddLine(EJournalIds journalId, decimal amount)
        {
            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), this.CurrencyToString(amount)));
        }

        private void AddLine(EJournalIds journalID, decimal amount, int decimalPlaces)
        {
            mDataLines.Add(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalID, mLangId), this.CurrencyToString(amount, decimalPlaces)));
        }

        /// <summary>
        /// Adds the name itself as a line, again skipping null or empty text; used for reasons.
        /// </summary>
        private void AddLine(ITranslatableString name)
        {
            string str = name.GetString(mLangId);
            // string.IsNullOrEmpty keeps leading space characters of the name
            if (!string.IsNullOrEmpty(str))
                mDataLines.Add(str);
        }

        private void AddHeaderLineCentered(ITranslatableString s)
        {
            AddCenteredHeaderLine(s.GetString(mLangId));
        }

        private void AddHeaderLineCentered(EPrintingIds printingId)
        {
            AddCenteredHeaderLine(GetText(printingId));
        }

        /// <summary>
        /// Text of 40 characters or more is added unchanged and not cut; shorter text gets (40 -
        /// length) / 2 leading spaces rounded down, so 7 characters get 16 spaces.
        /// </summary>
        private void AddCenteredHeaderLine(string s)
        {
            if (s.Length >= LINE_WIDTH)
            {
                mHeaderLines.Add(s);
            }
            else
            {
                mHeaderLines.Add(s.PadLeft((LINE_WIDTH + s.Length) / 2));
            }
        }

        /// <summary>
        /// Data-line version of AddCenteredHeaderLine with the same rule.
        /// </summary>
        private void AddCenteredLine(string s)
        {
            if (s.Length >= LINE_WIDTH)
            {
                mDataLines.Add(s);
            }
            else
            {
                mDataLines.Add(s.PadLeft((LINE_WIDTH + s.Length) / 2));
            }
        }

        /// <summary>
        /// Right-aligns rhs so the pair fills 40 columns, e.g. a 12-character label and an
        /// 8-character amount get 20 spaces between them; when together they exceed 40, each takes
        /// its own line.
        /// </summary>
        private void AddLineLeftAndRight(string lhs, string rhs)
        {
            if ((lhs.Length + rhs.Length) > LINE_WIDTH)
            {
                mDataLines.Add(lhs);
                mDataLines.Add(rhs);
            }
            else
            {
                mDataLines.Add(StringUtils.SafeStringFormat("{0}{1}",
                    lhs, rhs.PadLeft(LINE_WIDTH - lhs.Length)));
            }
        }

        /// <summary>
        /// Header-line version of AddLineLeftAndRight.
        /// </summary>
        private void AddHeaderLineLeftAndRight(string lhs, string rhs)
        {
            if ((lhs.Length + rhs.Length) > LINE_WIDTH)
            {
                mHeaderLines.Add(lhs);
                mHeaderLines.Add(rhs);
            }
            else
            {
                mHeaderLines.Add(StringUtils.SafeStringFormat("{0}{1}",
                    lhs, rhs.PadLeft(LINE_WIDTH - lhs.Length)));
            }
        }


        /// <summary>
        /// Right-aligns to column 40; longer text is left unchanged.
        /// </summary>
        private void AddRightJustified(string rhs)
        {
            mDataLines.Add(rhs.PadLeft(LINE_WIDTH));
        }

        private void AddHeaderRightJustified(string rhs)
        {
            mHeaderLines.Add(rhs.PadLeft(LINE_WIDTH));
        }

        private string GetText(EJournalIds journalId, decimal number)
        {
            return StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(journalId, mLangId), number);
        }

        /// <summary>
        /// Final step for most entries: header then data lines, each padded to 40 and ended with a
        /// newline, stamped as sales or non-sales, then raised or posted. Returns the posting
        /// result, OK when the event was raised or the text was empty, and FAIL on an exception in
        /// assembly or posting. The lists are left for the caller to clear.
        /// </summary>
        private PosCoreResult SendToJournal(JournalType journalType, int transactionNumber, GuestCheck check, bool showTransactionEmployee)
        {
            // BSP #94630 - if the check is null, it's a none-sales transaction and we want to show
            //  the signed-in employee instead of having the transaction be anonymous
            bool closedEdit = false;
            // The operator line is added only for non-check entries and only on request; check
            // entries rely on their header for employee information.
            if (check == null)
            {
                if (showTransactionEmployee
                    && this.mTransState.EmployeeSession != null
                    && this.mTransState.EmployeeSession.Employee != null)
                {
                    mDataLines.Add(closedEdit ? mTransState.EmployeeSession.Employee.NumPlusCheckName : 
                                                mTransState.EmployeeSession.Employee.NumPlusFullName);
                }
            }

            // Printing happens first and includes the operator line just added.
            if (JournalPrinter != null)
            {
                SendToPrinter();
            }

            try
            {
                StringBuilder sb = new StringBuilder((mHeaderLines.Count + mDataLines.Count + 1) * LINE_WIDTH);
                foreach (string line in mHeaderLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }
                foreach (string line in mDataLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }

                CGwJournalLogEntry entry = new CGwJournalLogEntry();
                // A non-null check gives the entry the check's number, GUID, revenue center and
                // open time; otherwise the zero GUID marks a non-sales entry.
                if (check != null)
                    GenerateSalesJournalEntry(entry, journalType, transactionNumber, check);
                else
                    GenerateNonSalesJournalEntry(entry, journalType, transactionNumber);


                entry.mJournalText = sb.ToString();

                // Empty text is neither raised nor posted.
                if (!StringUtils.IsEmpty(entry.mJournalText))
                {
                    if (Intercept != null)
                    {
                        // The journal text is passed as the sender with empty event args.
                        Intercept(entry.mJournalText, new EventArgs());
                    }
                    else
                    {
                        return PostTotals.SendJournalLog(mTransState.PostingInterface, entry);
                    }
                }
            }
            catch (Exception e)
            {
                LogException(e, "LogICMActivity");
                return new PosCoreResult(EPosCoreResultIds.FAIL);
            }

            return new PosCoreResult(EPosCoreResultIds.OK);
        }

        /// <summary>
        /// Same assembly and stamping as SendToJournal but into the caller's entry, with no
        /// posting, no Intercept and no operator line; the lists are cleared afterwards even on
        /// error.
        /// </summary>
        private void GetJournalEntry(CGwJournalLogEntry entry, JournalType journalType, GuestCheck check, int transactionNumber)
        {
            if (JournalPrinter != null)
            {
                SendToPrinter();
            }

            try
            {
                StringBuilder sb = new StringBuilder((mHeaderLines.Count + mDataLines.Count + 1) * LINE_WIDTH);
                foreach (string line in mHeaderLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }
                foreach (string line in mDataLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }

                if (check != null)
                    GenerateSalesJournalEntry(entry, journalType, transactionNumber, check);
                else
                    GenerateNonSalesJournalEntry(entry, journalType, transactionNumber);

                entry.mJournalText = sb.ToString();
            }
            catch (Exception e)
            {
                LogException(e, journalType.ToString());
            }
            finally
            {
                ClearLists();
            }
        }

        /// <summary>
        /// Cash-management variant of GetJournalEntry; it always stamps a non-sales entry with the
        /// zero GUID.
        /// </summary>
        private void GetCMJournalEntry(CGwCMJournalLogEntry entry, JournalType journalType, GuestCheck check, int transactionNumber)
        {
            if (JournalPrinter != null)
            {
                SendToPrinter();
            }

            try
            {
                StringBuilder sb = new StringBuilder((mHeaderLines.Count + mDataLines.Count + 1) * LINE_WIDTH);
                foreach (string line in mHeaderLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }
                foreach (string line in mDataLines)
                {
                    sb.AppendLine(line.PadRight(LINE_WIDTH));
                }

                GenerateCMNonSalesJournalEntry(entry, journalType, transactionNumber);

                entry.mJournalText = sb.ToString();
            }
            catch (Exception e)
            {
                LogException(e, journalType.ToString());
            }
            finally
            {
                ClearLists();
            }
        }

        #region Journal support functions
        /// <summary>
        /// Takes a number, writes a sales header for a check or a non-sales header otherwise, adds
        /// the title and, only without a check, the operator line, then fills entry through
        /// GetJournalEntry. Data lines added beforehand stay ahead of the operator line.
        /// </summary>
        internal void GetSimpleEntry(CGwJournalLogEntry entry, GuestCheck check, EJournalIds journalId, JournalType journalType)
        {
            int transNum = GetNextTransNum(mTransState);

            if (check != null)
            {
                AddSalesHeader(transNum, check);
            }
            else
            {
                AddNonSalesHeader();
            }

            bool showTransactionEmployeeUnlessCheck = (check == null);

            FormatSimpleEntry(journalId, null, showTransactionEmployeeUnlessCheck);

            GetJournalEntry(entry, journalType, check, transNum);
        }

        /// <summary>
        /// Adds English-labelled reason and session lines when non-empty and always a drawer line,
        /// then completes the entry through GetSimpleEntry; the lists are not cleared first, so
        /// callers such as LogNoSaleJournal do it.
        /// </summary>
        internal void GetNoSaleEntry(CGwJournalLogEntry entry, GuestCheck check, EJournalIds journalId, JournalType journalType,
            string reasonName, string sessionID, int drawerNumber)
        {
            if (!string.IsNullOrEmpty(reasonName))
            {
                mDataLines.Add("Reason Name: " + reasonName);
            }
            if (!string.IsNullOrEmpty(sessionID))
            {
                mDataLines.Add("Session ID: " + sessionID);
            }
            mDataLines.Add("Drawer #:" + drawerNumber);

            GetSimpleEntry(entry, check, journalId, journalType);
        }

        /// <summary>
        /// Prints a 40-character separator, then header and data lines as one unsupervised job with
        /// one leading line feed and none trailing; it runs before assembly, so print and journal
        /// text share the same lines.
        /// </summary>
        private void SendToPrinter()
        {

            PrintGeneric printJob = new PrintGeneric(JournalPrinter, null, mTransState.UwsDef, 1, "Journal");
            printJob.SetNumberLeadingLineFeeds(1);
            printJob.SetNumberTrailingLineFeeds(0);
            printJob.Add("========================================");
            printJob.Add(mHeaderLines);
            printJob.Add(mDataLines);
            PrintManager.SubmitUnsupervisedJob(printJob, false);

        }
        #endregion Journal support functions

        /// <summary>
        /// Log FSP / Folio 
        /// </summary>
        /// <param name="dateTime">FSP / Folio Start</param>
        internal void LogStartOfDayFromOps(DateTime dateTime)
        {
            // The start-of-day time uses DateTime.ToString in the current culture, not timetoa.
            ClearLists();
            LogNonSalesEntry(EJournalIds.JOURNAL_ID_SOD_FROM_OPS, JournalType.SODFromOps, dateTime.ToString(), true);
            ClearLists();
        }

        /// <summary>
        /// Log WorkstationControl Action 
        /// </summary>
        /// <param name="action">action</param>
        internal void LogWorkstationControlFromOps(string action)
        {
            ClearLists();
            // The action line is the action label, a space, the action and a trailing space.
            LogNonSalesEntry(EJournalIds.WORKSTATION_CONTROL_FOLIO, JournalType.WorkstationControlFromOps, string.Format("{0} {1} ", GetText(EPrintingIds.PrintingAction), action), true);
            ClearLists();
        }

        #region NoOpenReceptacle
        /// <summary>
        /// Builds a cash-management entry for a transaction that found no open receptacle session.
        /// The whole text block is one data line, so its inner newlines are kept and only its end
        /// is padded.
        /// </summary>
        internal void GetNoOpenReceptacleEntry(ref CGwCMJournalLogEntry entry, CGwICMTransactionDetail transDetail)
        {
            entry = new CGwCMJournalLogEntry();

            StringBuilder sb = BuildNoOpenReceptacleJournalText(transDetail.mReceptacleGuid, (byte)transDetail.mTransactionType,
                                                                transDetail.mPosTransactionID, transDetail.mAccountName,
                                                                transDetail.mVendorName, transDetail.mAmount);
            mDataLines.Add(sb.ToString());
            int transNum = GetNextTransNum(mTransState);
            // No header is added on this path, so the entry text is just the block built above.
            GetCMJournalEntry(entry, JournalType.ICMNoReceptacleSession, null, transNum);
        }

        /// <summary>
        /// Same block for the general entry type, without account and vendor lines.
        /// </summary>
        internal void GetNoOpenReceptacleEntry(ref CGwJournalLogEntry entry, string receptacleGUID,
                                byte transactionType, long posTransactionID, decimal amount)
        {
            entry = new CGwJournalLogEntry();

            StringBuilder sb = BuildNoOpenReceptacleJournalText(receptacleGUID, transactionType,
                                                                posTransactionID, null, null, amount);
            mDataLines.Add(sb.ToString());
            int transNum = GetNextTransNum(mTransState);
            GetJournalEntry(entry, JournalType.ICMNoReceptacleSession, null, transNum);
        }

        /// <summary>
        /// Writes the no-session notice and receptacle GUID, one line naming the transaction type,
        /// account and vendor for cash in and cash out, and the amount with a warning when it is
        /// non-zero. Type codes without a case add no type line.
        /// </summary>
        private StringBuilder BuildNoOpenReceptacleJournalText(string receptacleGUID, byte transactionType, long posTransactionID,
                                                                                        string accountName, string vendorName, decimal amount)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.NO_OPEN_RECEPTACLE_SESSION, this.mLangId)));
            sb.AppendLine(StringUtils.SafeStringFormat(string.Format(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_RECEPTACLE_GUID, this.mLangId),
                                                        receptacleGUID)));

            // Each case maps a transaction type code to its text id; only the tender-count case
            // also prints the POS transaction id.
            switch (transactionType)
            {
                case 6:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_CLASSDISBURSE, this.mLangId)));
                    break;
                case 7:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_NOSALETRANSFERFUNDS, this.mLangId)));
                    break;
                case CMTransactionType.CM_CASH_IN_TRANSACTION:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_CASHIN, this.mLangId)));
                    break;
                case CMTransactionType.CM_CASH_OUT_TRANSACTION:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_CASHOUT, this.mLangId)));
                    break;
                case 10:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_CASHPULL, this.mLangId)));
                    break;
                case 11:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_COUNT, this.mLangId)));
                    break;
                case 12:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_ADJUSTCOUNT, this.mLangId)));
                    break;
                case 13:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_COUNTSHEET, this.mLangId)));
                    break;
                case 14:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_ACTRECEPTACLESTRAMT, this.mLangId)));
                    break;
                case 15:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_TENDERCOUNT, this.mLangId)));
                    sb.AppendLine(StringUtils.SafeStringFormat(string.Format(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_POS_TRANS_ID, this.mLangId),
                        posTransactionID)));
                    break;
                case 26:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_ADDCLASS, this.mLangId)));
                    break;
                case 27:
                    sb.AppendLine(StringUtils.SafeStringFormat(PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_CHNGAMT, this.mLangId)));
                    break;
            }
            // Account and vendor apply only to cash in and cash out, and each appears only when
            // non-empty.
            if (transactionType == CMTransactionType.CM_CASH_IN_TRANSACTION ||
                transactionType == CMTransactionType.CM_CASH_OUT_TRANSACTION)
            {
                if (!string.IsNullOrEmpty(accountName))
                {
                    sb.AppendLine(StringUtils.SafeStringFormat(string.Format(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_ACCOUNT, this.mLangId),
                        accountName)));
                }

                if (!string.IsNullOrEmpty(vendorName))
                {
                    sb.AppendLine(StringUtils.SafeStringFormat(string.Format(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_VENDOR, this.mLangId),
                        vendorName)));
                }
            }

            // The amount goes through string.Format with default decimal formatting, not
            // CurrencyToString.
            if (amount != decimal.Zero)
            {
                sb.AppendLine(StringUtils.SafeStringFormat(string.Format(
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_AMOUNT, this.mLangId),
                        amount)));
                sb.AppendLine(StringUtils.SafeStringFormat(
                    PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_NO_SESSION_OPEN_TRANS_AMOUNT_WARN, this.mLangId)));
            }

            return sb;
        }

        #endregion

        /// <summary>
        /// Old and new status are written in that order using their ToString form; equal values
        /// journal nothing.
        /// </summary>
        internal void LogOrderStatusChangeJournal(ProductionEvent oldOrderStatus, ProductionEvent newOrderStatus)
        {
            if (newOrderStatus != oldOrderStatus)
            {
                try
                {
                    ClearLists();
                    string orderStatusInfo = StringUtils.SafeStringFormat("{0}: {1} {2}",
                        PosCoreTransText.Text.GetString(EJournalIds.JOURNAL_ID_ORDER_STATUS_CHANGED),
                        oldOrderStatus, newOrderStatus);
                    LogNonSalesEntry(EJournalIds.JOURNAL_ID_ORDER_STATUS_CHANGE, JournalType.OrderStatusChange,
                                                                                orderStatusInfo, true);
                }
                catch (Exception e)
                {
                    LogException(e, "Order Status Changed");
                }

            }
        }

        /// <summary>
        /// Returns number, last name, comma and first name when that fits 40 columns (lengths plus
        /// 3 separator characters). Otherwise the first name is dropped, and when even number plus
        /// last name overflow, the last name is cut to 40 minus the number's length. E.g. number
        /// 105, a 12-character last name and a 30-character first name give 48, so only number and
        /// last name print.
        /// </summary>
        private static string FormatEmployeeLine(DbEmployee employee)
        {
            string empl_num = employee.ObjectNumber.ToString();
            string firstName = employee.FirstName;
            string lastName = employee.LastName;
            int lineLen = empl_num.Length + firstName.Length + lastName.Length + 3;

            if ((empl_num.Length + lastName.Length + 1) > LINE_WIDTH)
                return StringUtils.SafeStringFormat("{0} {1}", empl_num, lastName.Substring(0, LINE_WIDTH - empl_num.Length));
            else if (lineLen > LINE_WIDTH)
                return StringUtils.SafeStringFormat("{0} {1}", empl_num, lastName);
            else
                return StringUtils.SafeStringFormat("{0} {1}, {2}", empl_num, lastName, firstName);
        }

        /// <summary>
        /// Lays out pickup/loan lines behind a 3-space indent: wrapped paid-by employees, then the
        /// wrapped tender name with the total right-aligned in 10 on its last line, then the
        /// centered reference. With a total the text width is 40 - 3 - 3 - 10 = 24; without one it
        /// is 34.
        /// </summary>
        private void AddNameAndTotal(List<string> linesX, string name, 
                            string reference, string total, string tipsPaidEmp)
        {
            // print harcoded magic offsetes  
            // (see 'private static void fmt_pu_and_loan_name_and_total') ...
            const string hdrOffset = "   ";
            const string menuItemOffset = "   ";
            // this field width & right-justification must match...
            string txtTotal = string.Empty;
            if (!StringUtils.IsBlank(total))
                txtTotal = total.PadLeft(10);
            int widthAvailable = LINE_WIDTH - hdrOffset.Length - menuItemOffset.Length
                                    - txtTotal.Length;

            char[] delimiters = {' ','\r','\n'};

            StringBuilder sb = new StringBuilder();

            // 'Paid by' list
            if (!StringUtils.IsBlank(tipsPaidEmp))
            {
                // Format the 'Paid By' like this:
                // cMagicOffset+2 (Name) [repeat this..]
                //                cWidthAvailable (EmployeeInfo)
                //                                cMagicOffset+2 (Name)
                List<string> paid_by_lines = WrapLines(tipsPaidEmp, widthAvailable, delimiters, true);
                for (int i = 0; i < paid_by_lines.Count; i++)
                {
                    sb.Length = 0;
                    sb.Append(hdrOffset);
                    sb.Append(paid_by_lines[i]);
                    linesX.Add(sb.ToString());
                }
            }

            // 'loan name and pickup' list
            if (!StringUtils.IsBlank(name))
            {
                List<string> lines = WrapLines(name, widthAvailable, delimiters, true);
                // submit lines to list
                for (int i = 0; i < lines.Count; i++)
                {
                    sb.Length = 0;
                    sb.Append(hdrOffset);
                    // no padding -- for all but the last line -- see below
                    sb.Append(lines[i]);
                    // All but the last name line are added here; the last waits so the total can
                    // be appended to it.
                    if (i != lines.Count - 1)
                        linesX.Add(sb.ToString());
                }
                // final line must have val balance
                sb.Append(txtTotal);
                linesX.Add(sb.ToString());
            }

            // reference is centered - go thru all the motions regardless of if name/total valid
            //  allow the last line to not end with padding since it is not used - everything is
            //  right padded, so it isn't needed, only used for the center-padding calculation
            if (!StringUtils.IsBlank(reference))
            {
                List<string> lines = WrapLines(reference, widthAvailable, delimiters, false);
                // submit lines to list
                for (int i = 0; i < lines.Count; i++)
                {
                    sb.Length = 0;
                    sb.Append(hdrOffset);
                    // center each line, plus pad before and after on each line
                    sb.Append(lines[i].PadLeft((widthAvailable + lines[i].Length) / 2).PadRight(widthAvailable));
                    linesX.Add(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Greedy wrap on the given separators. Empty content gives an empty list and content that
        /// fits gives one line. Tokens longer than a line are cut, a space follows each token while
        /// the line is short of lineWidth, and with pad every line is padded to lineWidth. E.g. 'aa
        /// bbb cccc' at width 6 with pad gives 'aa bbb' and 'cccc  '.
        /// </summary>
        public static List<string> WrapLines(string content, int lineWidth, char[] sep, bool pad)
        {
            // **DO NOT CHANGE**
            // this list of strings (or words, although the word is split when over line width)
            // will be searched for 'pu name & total' or 'pu ref no' - some other functions rely
            // on this not changing - do not change delimiting without consulting these areas:
            // 'private static void fmt_pu_and_loan_name_and_total'

            List<string> lines = new List<string>();

            if (content.Length <= 0)
                return lines;

            // nothing to wrap?
            if (content.Length <= lineWidth)
            {
                // return the single line, but pad to the right size
                lines.Add((pad) ? content.PadRight(lineWidth) : content);
                return lines;
            }

            lines.Add(string.Empty);

            // An empty separator array falls back to a space.
            if (sep.Length == 0)
            {
                // default to space
                sep = new char[] { ' ' };
            }

            string[] tokens = content.Split(sep);

            // A new line starts only when the current one is non-empty and the token would
            // overflow it, so an over-long token lands on an empty line and is cut there.
            foreach (string tok in tokens)
            {
                // assigned this string to the current string, and it's too
                //  long to fit in this and still keep within line width?
                // ... but only if the line is populated
                if (((lines[lines.Count - 1].Length + tok.Length) > lineWidth)
                    && (lines[lines.Count - 1].Length > 0))
                {
                    // yes, too long --- creating a new line --- right-pad the
                    //  current line with spaces to line width bounds,
                    //  but only if requested pad - the last line doesn't
                    //  need padding, it is not used? Just for centering calculation
                    if (pad)
                        lines[lines.Count - 1] = lines[lines.Count - 1].PadRight(lineWidth);

                    lines.Add(string.Empty);
                }

                // append this string to the current line
                // if the string is itself too long for a single line, force it to fit
                lines[lines.Count - 1] += (tok.Length > lineWidth)
                                            ? tok.Substring(0, lineWidth)
                                            : tok;
                if (lines[lines.Count - 1].Length < lineWidth)
                {
                    lines[lines.Count - 1] += " ";
                }
            }

            // pad the last line, only requested if padding args sets true - the last
            //  line doesn't need to be padded since right font is used, only
            //  the center padding formula relies on it
            if (pad)
                lines[lines.Count - 1] = lines[lines.Count - 1].PadRight(lineWidth);

            return lines;
        }

        /// <summary>
        /// Header order: check/table/covers, operator with cashier, check owner when different,
        /// workstation and transaction number with time, property, revenue center, training,
        /// no-totals and waste notices, a dash rule and the order type. A null check falls back to
        /// the non-sales header.
        /// </summary>
        private void AddSalesHeader(int transNum, GuestCheck check)
        {
            if (check == null)
            {
                AddNonSalesHeader();
                return;
            }

            string checkStr = string.Empty;
            string tableStr = string.Empty;
            string lineStr = string.Empty;
            string tmpBuf = string.Empty;

            // write the table, check and cover count if active
            if (check.CheckTransactionIsActive)
            {
                checkStr = string.Empty;
                fmt_chk_field(check.CheckNumber, ref lineStr);
                if (check.TF_TABLE_ENTERED == true)
                {
                    fmt_tbl_field(check, ref tableStr);
                    // Table field left-aligned in 12, a space, then the trimmed check field
                    // right-aligned in 12.
                    checkStr = StringUtils.SafeStringFormat("{0,-12} {1,12}", tableStr, lineStr.Trim());
                }
                else
                {
                    checkStr = lineStr;
                }

                fmt_cov_field(check.Covers, ref tmpBuf);

                // Left part padded to 33 plus covers right-aligned in 7 makes 40, so a 5-character
                // covers field gets 2 leading spaces.
                checkStr = checkStr.PadRight(33);
                checkStr += StringUtils.SafeStringFormat("{0,7}", tmpBuf);

                this.mHeaderLines.Add(checkStr);
            }

            // write the employee number & name if active
            if (mTransState.EmployeeSession.EmployeeSignedIn == true)
            {
                fmt_empl_num_and_last_name(mTransState.EmployeeSession.Employee,
                    mTransState.Languages.DefaultLangID, ref tableStr);
                // With a cashier active on an active check, the employee text is padded to 32 and
                // the cashier number right-aligned in 8.
                if ((check.CheckTransactionIsActive)
                    && (mTransState.EmployeeSession.CashierActive == true))
                {
                    checkStr = StringUtils.SafeStringFormat("{0,-1}{1,8}", tableStr.PadRight(32),
                                                            mTransState.EmployeeSession.CashierNumber);
                }
                else
                {
                    checkStr = tableStr;
                }

                this.mHeaderLines.Add(checkStr);
            }

            // check employee
            if ((check.CheckTransactionIsActive) &&
                    (check.CheckEmployeeNum != mTransState.EmployeeSession.Employee.ObjectNumber))
            {
                // The check's owner is added when it differs from the operator; the owner's
                // cashier number is appended only when both cashier numbers are positive and
                // different.
                fmt_empl_num_and_last_name(check.CheckEmployee, mTransState.Languages.DefaultLangID,
                    ref tableStr);

                if (mTransState.EmployeeSession.CashierActive == true
                        && check.CheckCashier != null 
                        && check.CheckCashier.ObjectNumber > 0 
                        && mTransState.EmployeeSession.CashierNumber > 0
                        && check.CheckCashier.ObjectNumber != mTransState.EmployeeSession.CashierNumber) 
                {                    
                    var cashierInfo = StringUtils.SafeStringFormat("{0} {1,8}",
                                tableStr.PadRight(32),
                                check.CheckCashier.ObjectNumber
                                );
                    checkStr = cashierInfo;
                }
                else
                {
                    checkStr = tableStr;
                }

                this.mHeaderLines.Add(checkStr);
            }

            // write the workstation/transaction number line
            lineStr = StringUtils.SafeStringFormat("{0} {1}/{2}", GetText(EPrintingIds.PrintingWorkstationID),
                mTransState.UwsDef.ObjectNumber, transNum);
                // Local clock time, right-aligned against the workstation/number text.
                timetoa(System.DateTime.Now, ref tmpBuf, mTransState);
            AddHeaderLineLeftAndRight(lineStr, tmpBuf);

            // write the property name line
            AddHeaderLineCentered(mTransState.PropertyParm.Name);

            // write the RVC name line - show RVC if employee signed in on workstation with multiple RVCs
            if (mTransState.EmployeeSession.EmployeeSignedIn
                || (mTransState.UwsDef.RevenueCenters.Count == 1))
            {
                // The revenue-center name appears when an employee is signed in or the workstation
                // has exactly one revenue center, and the revenue center does not suppress it on
                // the journal.
                if (!mTransState.RvcParm.Format.NoRvcOnJnl)
                {
                    AddHeaderLineCentered(mTransState.RvcParm.Name);
                }
            }

            //- Training mode and /or training data check
            if (mTransState.TrainingModeActive)
            {
                AddHeaderLineCentered(EPrintingIds.TrainingMessage);
            }

            if (check.DoNotPostTtl)
            {
                this.AddCenteredHeaderLine(GetText(EPrintingIds.PrintingNoTotals));
            }

            if (check.IsWasteActive)
            {
                AddHeaderLineCentered(EPrintingIds.PrintingWaste);
            }

            // write a dashed line
            string dash_line = string.Empty;
            // A rule of 40 dashes closes the header block before the order type.
            this.mHeaderLines.Add(dash_line.PadLeft(LINE_WIDTH, '-'));

            // write the order type line to the check if its active
            if (check.CheckTransactionIsActive && fmt_ordr_type_line(check, ref tableStr))
            {
                mHeaderLines.Add(tableStr);
            }
        }

        #region Journal helper functions
        /// <summary>
        /// Check label cut or padded to 3, a space, then the number left-aligned in 4, so 56 with
        /// label Abc gives 'Abc 56  '; numbers longer than 4 digits are not cut.
        /// </summary>
        static private void fmt_chk_field(Int32 checkNum, ref string bfr_ptr)
        {
            const int width = 4;
            string str = PosCoreTransText.Text.GetString(EPrintingIds.PrintingCheck);

            string temp = checkNum.ToString();
            bfr_ptr = StringUtils.SafeStringFormat("{0,-3} {1,-4}",
                str.Length > 3 ? str.Substring(0, 3) : str.PadRight(3),
                temp.ToString().PadRight(width));
        }

        /// <summary>
        /// Time right-justified, property name, revenue-center name under the same rule as the
        /// sales header, training notice, then a 40-dash rule.
        /// </summary>
        private void AddNonSalesHeader()
        {
            string tmpBuf = string.Empty;

            timetoa(System.DateTime.Now, ref tmpBuf, mTransState);
            AddHeaderRightJustified(tmpBuf);

            // write the property name line
            AddHeaderLineCentered(mTransState.PropertyParm.Name);

            // write the RVC name line - show RVC if employee signed in on workstation with multiple RVCs
            if (mTransState.EmployeeSession.EmployeeSignedIn
                || (mTransState.UwsDef.RevenueCenters.Count == 1))
            {
                if (!mTransState.RvcParm.Format.NoRvcOnJnl)
                {
                    AddHeaderLineCentered(mTransState.RvcParm.Name);
                }
            }

            //- Training mode and /or training data check
            if (mTransState.TrainingModeActive)
            {
                AddCenteredHeaderLine(PosCoreTransText.Text.GetString(EPrintingIds.TrainingMessage));
            }

            // write a dashed line
            string dash_line = string.Empty;
            this.mHeaderLines.Add(dash_line.PadLeft(LINE_WIDTH, '-'));
        }

        /// <summary>
        /// Empty when the check has neither table number nor name, or no table text is found;
        /// otherwise the table label and up to 8 characters of number/group, left-aligned in 8.
        /// </summary>
        static private void fmt_tbl_field(GuestCheck chk_ptr, ref string bfr_ptr)
        {
            bfr_ptr = string.Empty;
            if (0 == chk_ptr.DiningTableNum && string.IsNullOrEmpty(chk_ptr.DiningTableName))
                return;
            string tablenumgrpstr = string.Empty;
            if (!fmt_tbl_num_grp(chk_ptr, ref tablenumgrpstr))
                return;

            bfr_ptr = StringUtils.SafeStringFormat("{0} {1,-8}",
                PosCoreTransText.Text.GetString(EPrintingIds.PrintingTable),
                tablenumgrpstr.Length > 8 ? tablenumgrpstr.Substring(0, 8) : tablenumgrpstr);
        }

        /// <summary>
        /// Table text cut to 5, a slash and the group left-aligned in 2, so table 12 and group 3
        /// give '12/3 '. Returns false and leaves bfr_ptr untouched when there is no table text.
        /// </summary>
        static private bool fmt_tbl_num_grp(GuestCheck check, ref string bfr_ptr)
        {
            bool bOk = true;
            string tablenum = string.Empty;
            fmt_tbl_num(check, ref tablenum, check.RvcParmDef.General.UseTblObjNum);
            if (StringUtil.IsBlank(tablenum))
                bOk = false;
            else
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0}/{1,-2}", tablenum.Length > 5 ? tablenum.Substring(0, 5) : tablenum, check.GroupNum);
            }
            return bOk;
        }

        /// <summary>
        /// Object-number mode writes positive table numbers and otherwise leaves bfr as passed;
        /// name mode uses the first 4 characters of the table name, trimmed.
        /// </summary>
        static private void fmt_tbl_num(GuestCheck check, ref string bfr, bool useObjNum)
        {
            if (true == useObjNum)
            {
                if (0 >= check.DiningTableNum)
                {
                    return;
                }
                bfr = StringUtils.SafeStringFormat("{0,-5}", check.DiningTableNum).Trim();
            }
            else
            {
                bfr = string.Empty;
                if (string.IsNullOrEmpty(check.DiningTableName))
                    return;
                string str = check.DiningTableName;
                bfr = StringUtils.SafeStringFormat("{0,-4}", str.Length > 4 ? str.Substring(0, 4) : str).Trim();
            }
        }

        /// <summary>
        /// The label shrinks as the count grows: 0 to 99 use the three-letter label, a space and
        /// the count; 100 to 999 drop the space; from 1000 only the first letter is kept. Negatives
        /// follow similar steps. With label 'Cvrs', 7 gives 'Cvr 7', 250 gives 'Cvr250' and 1200
        /// gives 'C 1200'; the result is trimmed.
        /// </summary>
        static private void fmt_cov_field(Int32 cov_cnt, ref string bfr_ptr)
        {
            String pagerTxt = PosCoreTransText.Text.GetString(EPrintingIds.PrintingCovers);
            String coverLetter = pagerTxt;
            String coverLetter3 = pagerTxt;

            // Labels of three characters or fewer are used whole as the three-letter form.
            if (!StringUtil.IsBlank(pagerTxt))
            {
                coverLetter = pagerTxt.Substring(0, 1);
                if (pagerTxt.Length > 3)
                {
                    coverLetter3 = pagerTxt.Substring(0, 3);
                }
            }

            if (cov_cnt > 999)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-1} {1,-4}", coverLetter, cov_cnt);
            }
            else if (cov_cnt > 99)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-3}{1,-3}", coverLetter3, cov_cnt);
            }
            else if (cov_cnt >= 0)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-3} {1,-2}", coverLetter3, cov_cnt);
            }
            else if (cov_cnt < -999)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-1} {1,-3}", coverLetter, cov_cnt);
            }
            else if (cov_cnt < -99)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-1} {1,-4}", coverLetter, cov_cnt);
            }
            else if (cov_cnt < -9)
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-3}{1,-3}", coverLetter3, cov_cnt);
            }
            else
            {
                bfr_ptr = StringUtils.SafeStringFormat("{0,-3} {1,-3}", coverLetter3, cov_cnt);
            }
            bfr_ptr = bfr_ptr.Trim();
        }

        /// <summary>
        /// Object number, a space and the last name left-aligned in 16 and cut to 16; a null
        /// employee gives 0 and a blank name.
        /// </summary>
        static private void fmt_empl_num_and_last_name(DbEmployee ed_ptr, int langId, ref string bfr)
        {
            string lname = (null == ed_ptr) ? string.Empty : (null == ed_ptr.LastName) ? string.Empty : ed_ptr.LastName;
            int objNum = (ed_ptr == null) ? 0 : ed_ptr.ObjectNumber;
            bfr = StringUtils.SafeStringFormat("{0} {1,-16}", objNum, lname.Length > 16 ? lname.Substring(0, 16) : lname);
        }

        /// <summary>
        /// Format the date & time given into the string specified to print on journalprint function
        /// 
        /// UwsParm FmtEurEditDates modifies it to:        03jan'07 4:35
        /// UwsParm FmtEurEditDates modifies it to:        3jan'07 16:35
        /// UwsParm Format24HrTime modified it to:         2007 Jan 03 4:35 PM
        /// UwsParm Format24HrTime modified it to:         2007-Jan-03 16:35
        /// </summary>
        /// <param name="ptr_tm">date/time to format</param>
        /// <param name="date_str">formatted time/date</param>
        private static void timetoa(DateTime ptr_tm, ref string date_str, TransactionState TransState)
        {
            // get correct month string
            string mon = PosCoreTransText.Text.GetString((Enum)Enum.ToObject(typeof(EMonthsIds), ptr_tm.Month - 1)).ToUpper();

            string hrs = string.Empty;
            string ampm = string.Empty;

            string min_str;

            // Minutes always have two digits, so 5 becomes 05; the month text is the upper-cased
            // month entry looked up by month minus 1.
            min_str = ptr_tm.Minute.ToString().PadLeft(2, '0');

            // format string
            if (!StringUtil.IsBlank(hrs) && !StringUtil.IsBlank(ampm))
            {
                if (TransState.PropertyParm.General._24HrTimeFmt == false)
                {
                    date_str = StringUtils.SafeStringFormat("{0}{1} {2} {3}{4} {5}M{6}:{7}",
                        ptr_tm.Year, hrs, mon, ptr_tm.Day, ampm,
                        ((ptr_tm.Hour >= 12) ? "P" : "A"),
                        (ptr_tm.Hour == 0) ? 12 :
                        ((ptr_tm.Hour > 12) ? ptr_tm.Hour - 12 : ptr_tm.Hour),
                        min_str);
                }
                else
                {
                    date_str = StringUtils.SafeStringFormat("{0}{1} {2} {3}{4} {5}:{6}",
                        ptr_tm.Year, hrs, mon, ptr_tm.Day, ampm, ptr_tm.Hour, min_str);
                }
            }
            else
            {
                // Month comes first unless the property uses European dates, which put the day
                // first. In 12-hour mode hour 0 prints as 12 AM, 12 as 12 PM and 13 to 23 as 1 to
                // 11 PM.
                if (!TransState.PropertyParm.General.EuroDateFmt)
                {
                    if (TransState.PropertyParm.General._24HrTimeFmt == false)
                    {
                        // Month text, day, an apostrophe and the year, then hour:minutes followed
                        // by A or P and M.
                        date_str = StringUtils.SafeStringFormat("{0}{1}'{2} {3}:{4}{5}M",
                            mon, ptr_tm.Day, ptr_tm.Year,
                            (ptr_tm.Hour == 0) ? 12
                                : ((ptr_tm.Hour > 12) ? ptr_tm.Hour - 12 : ptr_tm.Hour),
                            min_str, ((ptr_tm.Hour >= 12) ? "P" : "A"));
                    }
                    else
                    {
                        date_str = StringUtils.SafeStringFormat("{0}{1}'{2} {3}:{4}",
                            mon, ptr_tm.Day, ptr_tm.Year, ptr_tm.Hour, min_str);
                    }
                }
                else
                {
                    if (TransState.PropertyParm.General._24HrTimeFmt == false)
                    {

                        date_str = StringUtils.SafeStringFormat("{0}{1}'{2} {3}:{4}{5}M",
                            ptr_tm.Day, mon, ptr_tm.Year,
                            (ptr_tm.Hour == 0) ? 12
                            : ((ptr_tm.Hour > 12) ? ptr_tm.Hour - 12 : ptr_tm.Hour),
                             min_str, ((ptr_tm.Hour >= 12) ? "P" : "A"));

                    }
                    else
                    {
                        date_str = StringUtils.SafeStringFormat("{0}{1}'{2} {3}:{4}",
                            ptr_tm.Day, mon, ptr_tm.Year, ptr_tm.Hour, min_str);
                    }
                }
            }
        }

        /// <summary>
        /// Determine if order type info is to be printed on the output and if so, write it to an output buffer.
        /// </summary>
        /// <param name="bfr">output buffer</param>
        /// <param name="check">check header</param>
        /// <returns>true if order type info is to be printed</returns>
        static private bool fmt_ordr_type_line(GuestCheck check, ref string bfr)
        {
            if ((check != null) && check.TF_ORDR_TYPE_ACTIVE)
            {
                // The name is looked up in the property's order types by the check's index; a
                // blank name returns false so no line is added.
                string orderTypeName = check.PropParmDef.OrderTypes.GetName(check.OrderType.OrdTypeIndex).ToString();
                if (StringUtil.IsBlank(orderTypeName))
                    return false;

                //Center the ordertypelabel on the header of the journal
                bfr = orderTypeName.PadLeft((LINE_WIDTH + orderTypeName.Length) / 2);

                return true;
            }

            return false;
        }
        #endregion
    }
}
