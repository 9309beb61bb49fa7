/*
 * Holds one guest check in memory and runs its life cycle: header fields, a 48-bit Status array
 * exposed as boolean properties, the CheckDetail item tree, seat filtering for memo checks, and
 * totals that BaseTotaler fills. New checks go through StartNewCheck, CreateAndInitializeNewCheck
 * or GetALocalCheckNumber, and each of these runs StartNewCheckCommon and raises TF_NEW_CHK and
 * CheckTransactionIsActive. Stored checks are loaded by GetCheckDetail and PickUpCheck, and
 * AddCheck merges another check in; these copy data in, fix up the detail, recalculate totals and
 * record previous-round totals. UpdateAfterFlush closes a round. TransState supplies the RVC,
 * currency and tax parameters that most members read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using EMC.Data.Constants;
using Elmetor.EGatewayDB;
using Elmetor.PosCore;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.State;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Transaction;
using DbKey = Elmetor.PosCore.DataStore.DbRecords.DbKey;
using ELogZone = Elmetor.LES.EGateway.EGatewayAppParams.LOG_ZONE_INDEX;
using Elmetor.TotalsPosting;
using Elmetor.PosCore.Logging;
using Elmetor.LES.MWS.Utils;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.FiscalInterface;
using Elmetor.PosCore.CashManagement;
using Elmetor.CashManagement;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.GuestProfile;
using SimphonyDataStore;
using Elmetor.PosCore.MenuManagement;
using Elmetor.LES.EGateway;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.EGateway.Constants;
using SimphonyUtilities.Common;
using System.Threading;
using SimphonyUtilities;
using Elmetor.PosCore.CheckSharing;
using Elmetor.Ops;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Each instance is tied to one TransactionState, and all parameter lookups go through it. The
    /// parameterless constructor keeps the fresh TransactionState from the field initializer, so a
    /// check built that way reads empty RVC, currency and tax settings until another state is
    /// supplied.
    /// </summary>
    public class GuestCheck
    {
        /// <summary>
        /// Read once, when the type is initialized, from the POS client registry value for discount
        /// debugging, with 0 passed as the fallback. The field is static and all checks share it,
        /// so a registry change is seen only in a new process.
        /// </summary>
        public static int DiscountDebugMode = RegistryUtils.GetPosClientIntValue(RegistryKeyConstants.DEBUG_DISCOUNTS, 0);

        #region public delgates and functions

        /// <summary>
        /// Callback signature that takes a dining table id and returns a cover count.
        /// SetEnhancedTable stores the result in DiningTableEhancedCoverCount, and only for tables
        /// whose class is enhanced.
        /// </summary>
        public delegate int RecalculateGuestCount( int diningTableID );

        // used to notify the GMS so that it can update the user of the number of covers on the check
        // after calling AddNewParentItem and ReplaceParentItem
        public RecalculateGuestCount CalculateGuestCount;

        /// <summary>
        /// This gets fired anytime the detail gets changed for any object within the detail
        /// </summary>
        public CheckDetailChangedHandler CheckDetailChanged;

        /// <summary>
        /// Counters for the current round. ResetTotals and UpdateAfterFlush both replace the whole
        /// object with a new one, so the values accumulate only between flushes.
        /// </summary>
        public class GeneralTtls
        {
            public bool TableTurnFlag;
            public int TableDiningTimeSeconds;
            public int ErrorCorrectCount;
            public decimal ErrorCorrectTotal;
            public decimal AutoSvcMemoTenderTotal;
            public decimal PaymentMemoTenderTotal;
            public int CoverMemoTenderCount;
            /// <summary>
            /// One slot per tax rate. The size 64 matches the tax-rate loops in this class, which
            /// run indices 0 to 63 and test bits 1 to 64.
            /// </summary>
            public decimal[] TaxMemoTenderTotal = new decimal[64];
            public int SplitCheckOpenCount;
            public int SplitCheckClosedCount;
        }

        #endregion

        #region Fields

        /// <summary>
        /// The Orig totals are plain storage. Nothing in this class writes them, so they hold
        /// whatever a caller that copies check totals has put there.
        /// </summary>
        public decimal OrigSubtotal;
        public decimal OrigTax;
        public decimal OrigCheckInclusiveTax;
        public decimal OrigItemInclusiveTax;
        public decimal OrigAutoGratuity;
        public decimal OrigOther;
        public decimal OrigPayment;
        public decimal OrigDue;
        public int MemoCheckNum;
        public bool DoNotResetPreviousBalance;
        public bool MenuItemTaxIsExempted;
        internal bool HasActiveDeposit;
        internal bool WasTaxExemptStateChange;
        /// <summary>
        /// TaxExempt and OrigTaxExempt are written together, bit for bit, by SetTmedExtraDetail
        /// during fixup. TaxExemptStateChanged reports any later divergence between them, and
        /// TaxRateIsExempt reads TaxExempt alone.
        /// </summary>
        public TaxRates TaxExempt;
        public TaxRates OrigTaxExempt;
        public TaxRates ConfiguredTenderMediaTaxExemptStatus;
        internal CMAccountingMethod AccountingMethod;
        public List<string> chkImageBlock;
        /// <summary>
        /// Backing list for TeamInformation. Its setter can replace a list it has just been given
        /// with null when the check employee is not a member.
        /// </summary>
        private List<DbTeamMemberDef> _teamInformation;
        /// <summary>
        /// Raised by the first PutSeatInFilter after a reset, so the filter is emptied once before
        /// the first chosen seat goes in. ResetSeatFilter lowers it again.
        /// </summary>
        private bool isSeatsinFilter;
        public int CheckNumber;
        /// <summary>
        /// Backing value for Covers. The getter hides it and returns 0 while IsWasteActive is set.
        /// </summary>
        private int m_Covers;
        /// <summary>
        /// Backing value for TransferToEmployeeId. Any write through that property also raises
        /// TF_CHECK_TRANSFER_ACTIVE, including a write of 0.
        /// </summary>
        private long m_TransferToEmployee;
        /// <summary>
        /// Backing value for CheckOpenTime. The setter also seeds TransBegunTimeUtc when it is
        /// unset, and copies the time to TableOpenTime when a table is attached.
        /// </summary>
        private DateTime m_CheckOpenTime;
        /// <summary>
        /// Set together with CheckServingPeriodTaxMask by SetCheckServingPeriod.
        /// PostingServingPeriodID falls back to the ServingPeriod object's id when this id is not
        /// valid.
        /// </summary>
        internal DbKey.ServingPeriodID CheckServingPeriodID;
        internal TaxRates CheckServingPeriodTaxMask;
        public int GroupNum;
        /// <summary>
        /// AddedInCheckCount is incremented once for each AddCheck. SplitOutCheckCount above zero
        /// makes IsSplit true. SaveReopenedCheck zeroes both.
        /// </summary>
        public int AddedInCheckCount;
        public int SplitOutCheckCount;
        public int LineFind;
        public int PageNumber;
        /// <summary>
        /// Incremented by IncrementCheckPrintedCount, raised by each added check's count in
        /// AddCheck, and zeroed by SaveReopenedCheck.
        /// </summary>
        public int PrintCount;
        /// <summary>
        /// TF_CHK_ID_ENTERED tests this field only against null. InitializeBeforeCreatingNewCheck
        /// assigns an empty string, not null.
        /// </summary>
        public string AlternateId;
        public decimal MaxTotal;
        public decimal Deposit;
        public decimal PendingAutoDiscount;
        /// <summary>
        /// A zero id means no table is attached, and TF_TABLE_ENTERED reads false. The id is set by
        /// the lookup by number, copied from the parent check on a split, and restored to default
        /// by ResetDiningTable.
        /// </summary>
        public DbKey.DiningTableID DiningTableID;
        public int DiningTableNum;
        /// <summary>
        /// isDiningTableEnhanced, isIgnoreCoverCount and DiningTableEhancedCoverCount are filled by
        /// SetEnhancedTable. CopyForTotalCalculationsFromSource copies them between checks.
        /// </summary>
        public bool isDiningTableEnhanced;
        public bool isIgnoreCoverCount;
        public int DiningTableEhancedCoverCount;
        public DbKey.EmployeeID EmployeeID;
        /// <summary>
        /// A nonzero value makes PickUpCheck reload the team. SetCheckTeam and the TeamInformation
        /// setter put it back to 0 when the employee is not on the team or the team has no members.
        /// </summary>
        public int TeamObjectNum;
        public DbKey.EmployeeID LastEmployeeID;
        public DbKey.CashierID CashierID;
        public DbKey.WorkstationID OpenOnSystemWorkstationID;
        public DbKey.RevCtrID AddedToRevCtrID;
        public DbKey.RevCtrID SplitFromRevCtrID;
        public DbKey.OrdTypeID OrderTypeID;
        public DbKey.WorkstationID LastWorkstationID;
        public int LangID_DO_NOT_USE_AS_NEVER_SET;
        /// <summary>
        /// Set to 1 for a new check. On pickup it is advanced past the highest round in the detail,
        /// and FixupCheckDetail compares it with each item's round to set PrevRnd and LastRnd.
        /// </summary>
        public short RoundNumber;
        /// <summary>
        /// Set to 1 for a new check and incremented once per pickup, after the stored totals have
        /// been copied in.
        /// </summary>
        public short CheckVersion;
        public short PrintedRoundNumber;
        public bool VoidedCheck;
        public DataEncryptorDelegate EncryptWithSessionKey;
        /// <summary>
        /// Backing value for EventDefDtlID. The setter resets every event field whenever the value
        /// actually changes.
        /// </summary>
        private long m_EventDefDtlID;
        public DateTime RequestedPickupDateTime;
        public DateTime QuotedPickupDateTime;
        public DateTime ActualPickupDateTime;
        public int PickupQuoteTime;
        public DTOPreparationQuoteType PickupQuoteType;
        public DateTime QuotedDeliveryDateTime;
        public DateTime ActualDeliveryDateTime;
        public int DeliveryQuoteTime;
        public DTODeliveryQuoteType DeliveryQuoteType;
        public DateTime PickupPersonArrivalDateTime;
        public DTOPaymentMethodType IntendedPaymentMethod;
        public DateTime OrderConfirmedDateTime;
        public string DeliveryEmployeeName;
        private string m_OrderNotes;
        private Customer m_CustomerDetails;
        public DbEmployee CheckEmployee;
        public DbTeamDef CheckTeam;
        public DbCashier CheckCashier;
        public bool OriginalCheckAsvcActive;
        public bool OriginalCheckAsvcOnThenOff;
        public DbKey.OrdTypeID OriginalCheckOrderTypeId;
        public int OriginalCheckCoverCount;
        public bool CalculateTransTotalsPending;
        internal int PrimaryCheckManualCovers;
        internal int TempPrimaryCheckManualCovers;
        internal bool IsMemoSplit;
        /// <summary>
        /// Environment.TickCount taken as an unsigned value when a check is started or picked up.
        /// GetMenuItemDeltaTime subtracts it with unchecked unsigned arithmetic, so a single wrap
        /// of the tick counter still gives the right elapsed time.
        /// </summary>
        private uint mTickCountWhenCheckStartedOrPickedUp;

        public string CustomerId { get; set; }
        public string CustomerXML { get; set; }

        /// <summary>
        /// The request object that issues CreateCheck for new, split and reopened checks. Each
        /// GuestCheck owns its own instance.
        /// </summary>
        private DataStoreRequest dbCmd = new DataStoreRequest();
        /// <summary>
        /// MinValue means the start time is not yet set. The CheckOpenTime setter fills it only in
        /// that case, so a later open time does not move the start of the transaction.
        /// </summary>
        public DateTime TransBegunTimeUtc = DateTime.MinValue;
        internal string ServerBankReceptacleGuid = string.Empty;
        internal string ServerBankName = string.Empty;
        /// <summary>
        /// ResetTotals replaces this object. Every replacement must subscribe OnCheckDetailChanged
        /// again, as InitializeOnCreation and ResetTotals both do, or CheckDetailChanged stops
        /// reaching this check's listeners.
        /// </summary>
        public CheckDetail Detail = new CheckDetail();
        /// <summary>
        /// Filled by AddErrorCorrectMenuItem and AddErrorCorrectServiceCharge with copies retyped
        /// as error-correct details. Nothing in this class clears these lists.
        /// </summary>
        public List<DbMenuItemDetail> ErrorCorrectMenuItemList = new List<DbMenuItemDetail>();
        public List<DbServiceChargeDetail> ErrorCorrectServiceChargeList = new List<DbServiceChargeDetail>();
        /// <summary>
        /// When its id is not valid, ActiveOrderType falls back to OrderType.
        /// ReturnOverriddenOrderTypeName also uses it as the displayed order type of items not yet
        /// moved to a previous round.
        /// </summary>
        public RvcOrderType TransactionOrderType = new RvcOrderType();
        /// <summary>
        /// Set to the current order type object by SavePreviousRoundData. An id of 0 makes
        /// PreviousOrderTypeTaxEnabled treat every tax rate as enabled.
        /// </summary>
        public RvcOrderType PreviousOrderType = new RvcOrderType();
        /// <summary>
        /// Backing object for OrderType. It is never null, because the setter swaps a null value
        /// for a new empty RvcOrderType.
        /// </summary>
        private RvcOrderType _OrderType = new RvcOrderType();
        /// <summary>
        /// Holds the auto service charge definition, its tax rates and its active state. It is
        /// changed only through SetAutogratuity and SetAutogratuityOff.
        /// </summary>
        private AutoGratutity mAutogratutity = new AutoGratutity();
        public GeneralTtls GeneralTotals = new GeneralTtls();
        /// <summary>
        /// Scratch totals reused by CalculateDetailTaxTotal, which clears them at the start of each
        /// call. Two calls therefore cannot keep separate results in it.
        /// </summary>
        private BaseTotals _LocalDetailTaxTotal = new BaseTotals();
        /// <summary>
        /// Maps a seat number to its guest count. RemoveSeatFromFilter subtracts the stored count
        /// from Covers, and ResetSeatFilter clears the map.
        /// </summary>
        public Dictionary<int, int> SeatFilterWithGuestCount = new Dictionary<int, int>();
        public byte[] AutofirePrinterMask = new byte[2];
        public string KdsOrderId = string.Empty;
        /// <summary>
        /// Eight bytes hold 64 bits, one per seat 1 to 64. Seat N uses bit N-1, and seat 0 has no
        /// bit, so it always reads as not closed and not printed.
        /// </summary>
        public byte[] SeatsClosed = new byte[8];
        public byte[] SeatsPrinted = new byte[8];
        /// <summary>
        /// Six bytes hold 48 status bits. CheckStatus and SetStatus address them by the integer
        /// value of a CheckStatusBits member.
        /// </summary>
        public byte[] Status = new byte[6];
        /// <summary>
        /// After any call to SetCheckServingPeriod this is never null, because that method swaps a
        /// null period for an empty one.
        /// </summary>
        internal DbServingPeriod ServingPeriod = new DbServingPeriod();
        public string DiningTableName = "";
        public string RoundGuid = string.Empty;
        public PosAuthenticationState AuthState = new PosAuthenticationState();
        /// <summary>
        /// Only the keys matter here. ApplyTax stores true and WasTaxApplied tests whether the key
        /// exists, so a stored false would still count as applied.
        /// </summary>
        private SortedList<int, bool> mAppliedTaxes = new SortedList<int, bool>();
        /// <summary>
        /// Maps an itemizer index to its per-tax-rate sums. AddSalesItemizerTotal fills it, and
        /// ResetSalesItemizerByTaxRateMap clears it together with AppliedSalesItemizerTaxRates.
        /// </summary>
        internal SortedList<int, TaxByRateMap> SalesItemizerByTaxRateMap = new SortedList<int, TaxByRateMap>();
        internal List<int> AppliedSalesItemizerTaxRates = new List<int>();
        /// <summary>
        /// The constructor that takes a state replaces this object. The RVC, property and
        /// workstation accessors below read through it without a null test.
        /// </summary>
        public TransactionState TransState = new TransactionState();

        #endregion

        //PCR: Constructor
        public GuestCheck()
        {
            // Field initializers have already run at this point, so Detail exists and
            // InitializeOnCreation can subscribe to it.
            InitializeOnCreation();
        }

        /// <summary>
        /// InitializeOnCreation runs against the default TransactionState from the field
        /// initializer, and only then is the given state stored. Nothing in that setup may rely on
        /// the caller's state.
        /// </summary>
        public GuestCheck(TransactionState transState)
        {
            InitializeOnCreation();
            TransState = transState;
        }

        /// <summary>
        /// Sets up seat filtering, forwarding of detail changes and the three empty totals.
        /// ResetSeatFilter assigns Covers, so a new instance already has TF_COVERS_ENTERED raised.
        /// </summary>
        private void InitializeOnCreation()
        {
            this.PrintedSeatsInCurrentSession = new Dictionary<int, bool>();
            this.ResetSeatFilter();
            this.Detail.CheckDetailChanged += this.OnCheckDetailChanged;
            this.CurrentBaseTotals = new BaseTotals();
            this.PreviousBaseTotals = new BaseTotals();
            this.SplitBaseTotals = new BaseTotals();
            this.Simphony2Check = true;
        }

        /// <summary>
        /// Clears identity fields before a new check. A check number of 0 lets GetALocalCheckNumber
        /// pick one, the event link is dropped, the table is detached, and the session's employee
        /// and cashier become the check's.
        /// </summary>
        internal void InitializeBeforeCreatingNewCheck( EmployeeSession emplSession )
        {
            this.CheckNumber = 0;
            this.AlternateId = string.Empty;
            this.TransBegunTimeUtc = DateTime.UtcNow;
            // Going to 0 resets the event fields and marks the event data as loaded, but only if
            // the link was nonzero before, because the setter acts only on a change.
            this.EventDefDtlID = 0;
            this.ResetDiningTable();
            // Passing true makes SetCheckEmployee also copy the employee and cashier ids and push
            // them into TransState.
            this.SetCheckEmployee( emplSession, true );
        }

        internal void InitializeBeforeCreatingNewCheckTeam( EmployeeSession emplSession, DbTeamDef team, Elmetor.PosCore.DataStore.DataStoreClient ds )
        {
            // The employee is set before the team, so SetCheckTeam reads the new EmployeeID and
            // no team list from an earlier check.
            this.InitializeBeforeCreatingNewCheck( emplSession );
            // The setter runs its membership test against the EmployeeID that was just assigned.
            // Given null, it simply stores null.
            this.TeamInformation = null;
            this.SetCheckTeam( team, ds );
        }

        // PCR: OnCheckDetailChanged
        public void OnCheckDetailChanged()
        {
            // Forwards a detail change to this check's own subscribers. With no subscriber
            // attached, nothing happens.
            if (CheckDetailChanged != null)
            {
                CheckDetailChanged();
            }
        }

        /// <summary>
        /// Raises the event from the detail side, so it reaches this check's subscribers through
        /// OnCheckDetailChanged as well as any other handler attached to Detail.
        /// </summary>
        public void DetailChanged()
        {
            Detail.OnCheckDetailChanged();
        }

        #region Business Logic methods and properties

        private bool _checkTransactionIsActive;
        /// <summary>
        /// Acts only when the value really changes, so setting the same value twice does not enter
        /// or leave the transaction twice. Entering copies the check employee's instance id and the
        /// cashier id into TransState before OnEnteredTransaction. Leaving calls OnLeftTransaction
        /// and, if the session key was used, gets new session keys; a failure there is logged and
        /// rethrown as a plain Exception.
        /// </summary>
        public bool CheckTransactionIsActive
        {
            get { return _checkTransactionIsActive; }
            set
            {
                if (_checkTransactionIsActive != value)
                {
                    // The new value is stored before TransState is notified. A handler therefore
                    // reads the new state, and an exception from key renewal leaves the flag
                    // already false.
                    _checkTransactionIsActive = value;

                    if (TransState != null)
                    {
                        if (_checkTransactionIsActive)
                        {
                            if (this.CheckEmployee != null)
                            {
                                TransState.CheckEmployeeID = (long)this.CheckEmployee.EmployeeInstanceID;
                            }
                            if (this.CheckCashier != null)
                            {
                                TransState.CheckCashierID = (int)this.CheckCashier.CashierID;
                            }
                            TransState.OnEnteredTransaction();
                        }
                        else
                        {
                            TransState.OnLeftTransaction();

                            if (AuthState.KeyUsed)
                            {
                                try
                                {
                                    Elmetor.PosCore.Checks.CheckUtility.GetNewSessionKeys(AuthState);
                                }
                                catch (Exception ex)
                                {
                                    CoreLogging.LogAlways(string.Format("couldn't get Session Keys, Exception {0}", ex.Message));
                                    throw new Exception(string.Format("couldn't get Session Keys, Exception {0}", ex.Message));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks each item that wants to fire as fired, stamps its send time, and clears its
        /// autofire time. For a check that is not an autofire check, it also sets TimeToFire to the
        /// earliest AutoFireTime among the items still waiting. Example: waiting items due 12:10
        /// and 12:05 give 12:05. With no such items, TimeToFire stays at MinValue.
        /// </summary>
        public void SetOrderDeviceSentTimeOnDetail()
        {
            // Only a check that is not an autofire check has TimeToFire reset and rebuilt. An
            // autofire check keeps its scheduled time.
            if (AutoFireCheck == false)
            {
                TimeToFire = DateTime.MinValue;
            }

            foreach (DbMenuItemDetail item in Detail.GetFlattenedMenuItemList())
            {
                if (item != null)
                {
                    if (item.WantsToBeFired)
                    {
                        item.SetHoldAndFireStatus(HOLD_N_FIRE_STATUS.ItemHasFired);
                        item.OrderDeviceSentTime = DateTime.UtcNow;
                        // Clearing the autofire time keeps a fired item out of the earliest-time
                        // search on later calls.
                        item.AutoFireTime = DateTime.MinValue;
                    }
                    else if (AutoFireCheck == false && item.AutoFireTime != DateTime.MinValue)
                    {
                        // The first waiting time found seeds TimeToFire, and later items replace
                        // it only when they are earlier.
                        if (TimeToFire == DateTime.MinValue)
                        {
                            TimeToFire = item.AutoFireTime;
                        }
                        else if (item.AutoFireTime < TimeToFire)
                        {
                            TimeToFire = item.AutoFireTime;
                        }
                    }
                }
            }
        }

        private PosCoreResult NotUsed_StartNewCheckAsynchronously( DbEmployee checkEmpl, DbKey.CashierID cashierID, DbKey.ServingPeriodID sprdKey,
                                                                   bool emplCanCreateMultipleGroups, IAppOfflineInfo info )
        {

            // The worker reads this list by position, so the order of the Add calls is part of the
            // contract between the two methods.
            List<object> listParams = new List<object>();

            listParams.Add( checkEmpl );
            listParams.Add( cashierID );
            listParams.Add( sprdKey );
            listParams.Add( emplCanCreateMultipleGroups );
            listParams.Add( info );
            ThreadPool.QueueUserWorkItem( new WaitCallback( NotUsed_StartNewCheckAsynchronously ), listParams );

            // This turns on things that would ordinarily get turned on if StartNewCheck() was called.
            TF_NEW_CHK = true;
            // The flags are raised right away, without waiting for the queued work to finish.
            CheckTransactionIsActive = true;

            return PosCoreResult.Success;
        }

        private void NotUsed_StartNewCheckAsynchronously( object listParams )
        {
            ThreadTracker.RunThreadPool( "NotUsed_StartNewCheckAsynchronously", () => this.RunNotUsed_StartNewCheckAsynchronously( listParams ) );
        }

        /// <summary>
        /// Runs StartNewCheck on a thread pool thread with the queued parameters.
        /// </summary>
        /// <param name="listParams"></param>
        private void RunNotUsed_StartNewCheckAsynchronously( object listParams )
        {
            // An exception that escapes a thread-pool callback ends the process, so this catch
            // logs it and returns instead.
            try
            {
                List<object> listOfParams = listParams as List<object>;
                this.StartNewCheck( (DbKey.CashierID)listOfParams[1],
                        (DbServingPeriod)listOfParams[2],
                        (bool)listOfParams[3],
                        listOfParams[4] as IAppOfflineInfo );
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways( String.Format( "StartNewCheckAsynchronously() exception {0}", ex.Message ) );
            }
        }

        /// <summary>
        /// Opens a check for the current CheckEmployee: common setup, empty totals and detail, then
        /// CreateCheck. The third argument is the negation of the option that allows only one check
        /// per table. On failure the result is returned before the new-check flags are raised, so
        /// the check does not become active.
        /// </summary>
        public PosCoreResult StartNewCheck( DbKey.CashierID cashierID,
                                            DbServingPeriod sprd, bool emplCanCreateMultipleGroups, IAppOfflineInfo info )
        {
            this.StartNewCheckCommon(sprd,
                                    this.CheckEmployee,
                                    cashierID );

            // ResetTotals runs after StartNewCheckCommon and replaces Detail, so any item added
            // before this point is dropped.
            this.ResetTotals();
            PosCoreResult result = dbCmd.CreateCheck( this.TransState,
                                                      this,
                                                      !RvcParmDef.Confirm.OnlyOneChkAtTbl,
                                                      emplCanCreateMultipleGroups,
                                                      info );
            if (result.IsFailed)
            {
                return result;
            }

            // This turns on things that would ordinarily get turned on if StartNewCheck() was called.
            TF_NEW_CHK = true;
            CheckTransactionIsActive = true;

            return PosCoreResult.Success;
        }

        /// <summary>
        /// Copies the source check's subtotal discounts that apply to one item onto this check.
        /// This is done for the item itself and then for each of its combo sides and condiments.
        /// The method returns the discounts on this check that were created or extended.
        /// </summary>
        internal List<DbDiscountDetail> AddSubtotalDetailItem( GuestCheck sourceCheck, CheckDetailItem sourceCheckItem,
                                                               CopyItemParameters detailCopyParameters )
        {
            List<DbDiscountDetail> subtotalDiscountItems = sourceCheck.Detail.GetSubtotalDiscountDetails( sourceCheckItem );
            List<DbDiscountDetail> returnDiscountList = new List<DbDiscountDetail>();
            this.AddSubtotalDetailItem( sourceCheckItem, detailCopyParameters, subtotalDiscountItems, returnDiscountList );

            // Precondition: the source item must be a DbMenuItemDetail, because the result of the
            // as-cast is used without a null test.
            List<DbMenuItemDetail> sidesCondimentsList = ( sourceCheckItem as DbMenuItemDetail ).GetFlattenedListOfComboSidesAndCondiments().Cast<DbMenuItemDetail>().ToList();
            foreach (DbMenuItemDetail comboSideOrCondiment in sidesCondimentsList)
            {
                this.AddSubtotalDetailItem( comboSideOrCondiment, detailCopyParameters, subtotalDiscountItems, returnDiscountList );
            }
            return returnDiscountList;
        }

        /// <summary>
        /// For each source discount, if this check has no matching manual subtotal discount, a copy
        /// is added and returned. Otherwise the existing discount gets an allocation for this item,
        /// and it is listed once.
        /// </summary>
        private void AddSubtotalDetailItem( CheckDetailItem sourceCheckItem,
                                            CopyItemParameters detailCopyParameters,
                                            List<DbDiscountDetail> subtotalDiscountItems,
                                            List<DbDiscountDetail> returnDiscountList )
        {
            foreach (DbDiscountDetail subtotalDiscountItem in subtotalDiscountItems)
            {
                if (!Detail.HasManualSubtotalDiscount( subtotalDiscountItem ))
                {
                    DbDiscountDetail newSubtotalDiscountDetailItem = Detail.AddCopyOfParentItem( subtotalDiscountItem, this, detailCopyParameters );

                    returnDiscountList.Add( newSubtotalDiscountDetailItem );
                }
                else
                {
                    DbDiscountDetail existingSubtotalDiscountItem = Detail.GetSubtotalDiscount( subtotalDiscountItem );

                    existingSubtotalDiscountItem.AddDiscountAllocation( sourceCheckItem, subtotalDiscountItem );

                    // The Contains test guards only the existing-discount branch, which can be
                    // reached once for each source item and side.
                    if (!returnDiscountList.Contains( existingSubtotalDiscountItem ))
                    {
                        returnDiscountList.Add( existingSubtotalDiscountItem );
                    }
                }
            }
        }

        internal void AddDiscountAllocation( DbMenuItemDetail item, int oldDetailLink )
        {
            // ToList takes a snapshot of the active discounts before any of them gets a new
            // allocation.
            List<CheckDetailItem> discounts = Detail.GetActiveDiscountList().ToList();

            foreach (DbDiscountDetail discount in discounts)
            {
                discount.AddDiscountAllocation( item, oldDetailLink );
            }
        }

        /// <summary>
        /// Scales each manual subtotal discount to the split quantities of its items, then rebuilds
        /// each discount total as the negated sum of its allocations. Example: unit price 9.00 on
        /// an item now 1/3 of its size gives 3.00; together with a second allocation of 1.50, the
        /// discount total becomes -4.50.
        /// </summary>
        internal void CalculateManualSubtotalDiscountsForSplitCheck()
        {
            foreach (CheckDetailItem item in Detail.GetFlattenedMenuItemList())
            {
                foreach (DbDiscountDetail discount in Detail.GetManualSubtotalDiscountList())
                {
                    // Find returns only the first allocation linked to the item, so at most one
                    // allocation per item and discount is rescaled.
                    DiscountAllocation allocation = discount.DiscAllocations.Find( delegate( DiscountAllocation d ) { return d.MenuItemDetailLink == item.DetailLink; } );

                    if (allocation != null)
                    {
                        allocation.Numerator = item.Numerator;
                        allocation.Denominator = item.Denominator;

                        // Skipped when the denominator is 0 (no division), when numerator equals
                        // denominator (a whole item), or when the unit price is 0. Truncation
                        // drops the fraction of a cent: 20.00 × 1/3 gives 6.66, not 6.67.
                        if (allocation.Denominator != 0 && allocation.Numerator != allocation.Denominator && allocation.UnitPrice != 0)
                            allocation.Total = CurrencyUtil.TruncateCurrency( ( allocation.UnitPrice * allocation.Numerator ) / allocation.Denominator, TransState.BaseCurrencyDP );
                    }
                }
            }

            // Runs after all allocations are rescaled, so each discount total reflects every item
            // on the split check.
            foreach (DbDiscountDetail discount in Detail.GetManualSubtotalDiscountList())
            {
                List<DiscountAllocation> allocations = discount.DiscAllocations;
                discount.Total = 0;

                foreach (DiscountAllocation allocation in allocations)
                {
                    discount.Total -= allocation.Total;
                }
            }
        }

        /// <summary>
        /// Creates the split check like any child check, without resetting totals. On success it
        /// records the parent's guid, number and revenue center as the split source.
        /// </summary>
        public PosCoreResult InitNewSplitCheck( DbEmployee checkEmpl, DbCashier cashier, DbServingPeriod sprd, GuestCheck parentCheck, IAppOfflineInfo info )
        {
            PosCoreResult result = CreateAndInitializeNewCheck( checkEmpl, cashier, sprd, parentCheck, info, false );

            if (result.IsSuccess)
            {
                this.SplitFromCheckGuid = parentCheck.Guid;
                this.SplitFromCheckNum = parentCheck.CheckNumber;
                this.SplitFromRevCtrID = parentCheck.RevenueCenterID;
            }
            return result;
        }

        /// <summary>
        /// Builds a new check that takes the parent's order type and dining table, and, once
        /// creation succeeds, its event link. Totals are reset only when resetTotalsAllowed is
        /// true, and only after CreateCheck.
        /// </summary>
        public PosCoreResult CreateAndInitializeNewCheck( DbEmployee checkEmpl, DbCashier cashier, DbServingPeriod sprd, GuestCheck parentCheck,
                                                          IAppOfflineInfo info, bool resetTotalsAllowed )
        {
            this.StartNewCheckCommon( sprd,
                                    checkEmpl,
                                    cashier == null ? default( DbKey.CashierID ) : cashier.CashierID );

            this.ChangeOrderType( parentCheck.OrderType );
            // Both objects are assigned directly, so TransState learns the check employee and
            // cashier ids only when CheckTransactionIsActive turns true below.
            this.CheckEmployee = checkEmpl;
            this.CheckCashier = cashier;

            DiningTableID = parentCheck.DiningTableID;

            PosCoreResult result = dbCmd.CreateCheck( TransState,
                                                      this,
                                                      true,     // Close other active checks on this table
                                                      true,     // employee is allowed to create multiple checks
                                                      info );

            if (result.IsSuccess)
            {
                // Assigning EventDefDtlID resets the event fields unless the parent's id equals
                // the current one.
                EventDefDtlID = parentCheck.EventDefDtlID;
                if (resetTotalsAllowed)
                {
                    this.ResetTotals();
                }
                // This turns on things that would ordinarily get turned on if StartNewCheck() was called.
                TF_NEW_CHK = true;
                CheckTransactionIsActive = true;
            }
            return result;
        }

        public void GetALocalCheckNumber( PostingInterface postingInterface, DbEmployee checkEmpl, DbKey.CashierID cashierID,
                                          DbServingPeriod sprd, int minCheckNum, int maxCheckNum )
        {
            this.StartNewCheckCommon( sprd,
                                    checkEmpl,
                                    cashierID );

            // Get a check number that does not conflict with existing checks
            if (this.CheckNumber == 0)
            {
                // Keeps an existing check number. Otherwise it asks the posting interface for a
                // free local number between the bounds. If no offline numbers are left, the method
                // returns here with CheckNumber still 0, the old detail in place and no flags
                // raised.
                PosCoreResult result = postingInterface.GetNextCheckNumberLocal( this, minCheckNum, maxCheckNum );
                if (result.IsFailed)
                {
                    CoreLogging.LogAlways( "Error " + result.ToString() + " trying to get a local check number" );

                    if (result.Id == EPosCoreResultIds.FailedNoOfflineCheckNumbersAvailable)
                        return;

                    CoreLogging.LogAlways( "Error " + result.ToString() + " trying to get a local check number will choose a random one" );
                    // We can't get a number from EG, just pick a random one and hope that there isn't
                    // a check in the database that has that number
                    Random rnd = new Random();
                    // Random.Next excludes its upper bound, so with bounds 1 and 9999 the result
                    // lies in 1 to 9998. A lower bound above the upper one throws
                    // ArgumentOutOfRangeException.
                    this.CheckNumber = rnd.Next( minCheckNum, maxCheckNum );
                }
            }

            // The check is never created in the database on this path. NeedsRecordInDatabase below
            // marks that, and UpdateAfterFlush clears it again.
            this.ResetTotals();

            // This turns on things that would ordinarily get turned on if StartNewCheck() was called.
            TF_NEW_CHK = true;
            NeedsRecordInDatabase = true;
            CheckTransactionIsActive = true;
        }

        /// <summary>
        /// Setup shared by every new-check path: serving period, employee and cashier, a reset seat
        /// filter, ids, open time, round 1, version 1, pickup time, timing and workstation.
        /// </summary>
        private void StartNewCheckCommon( DbServingPeriod sprd, DbEmployee checkEmpl, DbKey.CashierID cashierID )
        {
            this.SetCheckServingPeriod( sprd );

            // Precondition: checkEmpl must not be null, because its EmployeeID is read without a
            // test.
            this.EmployeeID = checkEmpl.EmployeeID;

            this.CashierID = cashierID;

            this.ResetSeatFilter();

            this.IsMemoSplit = false;

            // A Guid that is already present is kept, so a check that has one is created under the
            // same id.
            if (string.IsNullOrEmpty( Guid ))
            {
                Guid = new Druid().ToString();
            }

            // Goes through the CheckOpenTime setter, which also fills TransBegunTimeUtc if it is
            // unset and TableOpenTime if a table is already attached.
            CheckOpenTime = DateTime.UtcNow;

            RoundNumber = 1;            // This will be updated when we add the parent items
            RoundGuid = this.Guid;      // This will be updated when we add the parent items
            this.CheckVersion = 1; 

            PickupTime = Utils.CreateCheckPickupTime();
            /*Menu_Management -Start : End : To track menu item processing time*/
            this.mTickCountWhenCheckStartedOrPickedUp = (uint)Environment.TickCount;

            // Set this to zero in case we had a check open and then cancelled it.
            this.mOriginalMenuItemCount = 0;

            // The current workstation becomes both the opening and the last workstation.
            OpenOnSystemWorkstationID = WorkstationDef.WorkstationID;
            this.LastWorkstationID = this.OpenOnSystemWorkstationID;
        }
        /*Menu_Management -Start : End : To track menu item processing time*/

        public PosCoreResult GetCheckDetail( IAppOfflineMgr om, CGwDruid checkId, DbKey.WorkstationID ownerWsID, DbKey.RevCtrID rvcDbId,
                                             bool isOpenCheck, DataStoreClient DS,
                                             int currencyDp, DbRevenueCenterParameter rvcParm, DbCurrencyParameters currencyParam,
                                             DbTaxParameters taxParam, DbServingPeriod sprd, int langId )
        {
            CStartAndEndLogger cstae = new CStartAndEndLogger( "Reading check detail for check " + checkId, ELogZone.Transaction );

            CGwCheck check = null;
            // Reads the stored check through P2PCheckInfoRepository. A failed read is logged and
            // its result returned, and this check is left as it was.
            PosCoreResult result = P2PCheckInfoRepository.Instance.ReadCheckOnly( om, checkId, ownerWsID, rvcDbId, isOpenCheck,
                                                                                    out check );
            if (result.IsFailed)
            {
                CoreLogging.LogAlways( "Error " + result.ToString() + " reading check " + checkId );
            }
            else
            {
                // Only a successful read reaches PickUpCheck. The timing logger is ended on both
                // paths.
                result = PickUpCheck( om.AppOfflineInfo, check, rvcParm, DS, currencyParam, taxParam, sprd, langId );
            }
            cstae.End();
            return result;
        }

        /// <summary>
        /// Runs on a check that is being merged into this one. It reloads the auto service charge
        /// from TransState when the charge is active and was not turned off. It then sets Covers,
        /// and copies it into the manual cover counts when covers come from the cover key or from
        /// GMS seating.
        /// </summary>
        private void SetAutogratuityAndCoverCountOnPickedUpCheck( int covers )
        {
            if (AutoServiceChargeActive && AutoSvcTurnedOff == false)
            {
                SetAutogratuityFromTransState();
            }

            Covers = covers;

            if (TF_COVER_KEY_USED || TF_GMS_SEATING)
            {
                ManualCovers = Covers;
                PrimaryCheckManualCovers = Covers;
            }
        }

        /// <summary>
        /// Merges the added check's manual covers into this one. When both checks use manual
        /// covers, the counts add: 2 here and 3 there give 5. When this check has 0 covers and the
        /// other uses manual covers, this check takes over the other's count. In every other case
        /// nothing changes.
        /// </summary>
        private void FixupManualCover( GuestCheck gc )
        {
            if (TF_COVER_KEY_USED || TF_GMS_SEATING)
            {
                if (gc.TF_COVER_KEY_USED || gc.TF_GMS_SEATING)
                {
                    ManualCovers += gc.ManualCovers;
                    return;
                }
            }

            if (Covers == 0)
            {
                if (gc.TF_COVER_KEY_USED || gc.TF_GMS_SEATING)
                {
                    ManualCovers = gc.ManualCovers;
                    Covers = gc.ManualCovers;
                    PrimaryCheckManualCovers = gc.ManualCovers;
                }
            }
        }

        public void AddCheck( GuestCheck gc, DbRevenueCenterParameter rvcParm, DataStoreClient DS, DbCurrencyParameters currencyParam,
                              DbTaxParameters taxParam, int langId, bool assignNewSeat, bool keepOldSeat )
        {
            CStartAndEndLogger cstae = new CStartAndEndLogger( "Setting check data for check " + gc.CheckNumber.ToString(), ELogZone.Transaction );
            int timingId = StopWatch.GetInstance().DtlTimingStart( "GuestCheck.AddCheck" );

            // The detail is combined first, so the added check's totals below are computed from
            // its own detail.
            ConvertCheck.CombineCheckDetail( this, gc, assignNewSeat, keepOldSeat );

            gc.SetAutogratuityAndCoverCountOnPickedUpCheck( gc.Covers );
            gc.CalculateTotals( currencyParam, taxParam );
            gc.CalcFoodAndBeveragePercent();
            // Tip receipts of the added check are computed into its own current totals, so they
            // are included when those totals are added to PreviousBaseTotals.
            gc.ComputeTipTotals( out gc.CurrentBaseTotals.GrossReceipts, out gc.CurrentBaseTotals.ChargedReceipts,
                                 out gc.CurrentBaseTotals.AllChargedReceipts, false );

            // The added check's totals are added to this check's previous-round totals, not to its
            // current ones.
            PreviousBaseTotals += gc.CurrentBaseTotals;
            Detail.SaveOriginalInclusiveTaxes();

            // When seats supply covers and the seats were kept rather than reassigned, this
            // overwrites the guest count summed in just above with this check's current count.
            if (!TF_COVER_KEY_USED && rvcParm.General.UseSeatsForCov && !assignNewSeat)
            {
                PreviousBaseTotals.GuestCount = CurrentBaseTotals.GuestCount;
            }

            Detail.InitializeNextItemIdAndComboMealNum();
            // Only the detail is fixed up here; the dining table is not read again as it is in
            // FixupCheck.
            FixupCheckDetail( DS, currencyParam.BaseCurrency.ScaleFactor, langId );
            FixupManualCover( gc );
            CalculateTotals( currencyParam, taxParam );

            // The added check's amount due is added to the balance carried from earlier rounds.
            PreviousBalance += gc.TotalDue;

            if (IsSplit)
            {
                SplitCheckAdded = true;
            }

            PrintCount += gc.PrintCount;
            // Keeps the later of the two first-print times. When both are MinValue, the result
            // stays MinValue.
            if (FirstPrintTime < gc.FirstPrintTime)
            {
                FirstPrintTime = gc.FirstPrintTime;
            }
            AddedInCheckCount++;

            StopWatch.GetInstance().DtlTimingStop( timingId, "GuestCheck.AddCheck" );
            cstae.End();
        }

        /// <summary>
        /// Loads a stored check into this instance as its next round. The order matters: reset,
        /// copy the stored totals, resolve the serving period and order type, copy the detail,
        /// advance the round, fix up names and round flags, recalculate, then snapshot everything
        /// as the previous round.
        /// </summary>
        public PosCoreResult PickUpCheck( IAppOfflineInfo info, CGwCheck check, DbRevenueCenterParameter rvcParm, DataStoreClient DS,
                                          DbCurrencyParameters currencyParam, DbTaxParameters taxParam, DbServingPeriod sprd, int langId )
        {
            CStartAndEndLogger cstae = new CStartAndEndLogger( "Setting check data for check " + check.total.CheckNumber.ToString(), ELogZone.Transaction );
            int timingId = StopWatch.GetInstance().DtlTimingStart( "GuestCheck.PickUpCheck" );

            // Totals and Detail are replaced before anything is copied in, so nothing is left over
            // from an earlier check.
            ResetTotals();
            // Raising the flag here tells TransState about the transaction before any stored data
            // is copied in. It records the employee and cashier that are known at this point.
            CheckTransactionIsActive = true;

            ConvertCheck.CopyCheckTotals( this, check.total );
            // One more than whatever version CopyCheckTotals just stored.
            CheckVersion++;

            SetCheckServingPeriod( sprd );
            // With UseBeginningServingPeriod set, the period stored on the check replaces the
            // current one if it can still be read. Otherwise the current period stays.
            if (RvcParmDef.Posting.UseBeginningServingPeriod)
            {
                DbServingPeriod beginningPeriod = DS.ReadServingPeriodByID( check.rvcDbId, new DbKey.ServingPeriodID( (int)check.total.ServingPeriodID ) );
                if (beginningPeriod != null)
                {
                    SetCheckServingPeriod( beginningPeriod );
                }
            }

            // A check flagged by TmsNewChk is treated as new and gets the auto service charge
            // unless the RVC defaults it to off. Any other check gets it again only if it was
            // active and not turned off.
            if (TmsNewChk)
            {
                TF_NEW_CHK = true;
                if (!rvcParm.General.AutoSvcDefltToOff)
                {
                    SetAutogratuityFromTransState();
                }
            }
            else if (AutoServiceChargeActive && AutoSvcTurnedOff == false)
            {
                SetAutogratuityFromTransState();
            }

            // The stored order type id is resolved against the RVC's order types before the detail
            // is copied.
            DbKey.OrdTypeID orderTypeId = new DbKey.OrdTypeID( check.total.OrderTypeID );
            RvcOrderType orderType = rvcParm.OrderTypes.GetById( DS, orderTypeId );
            ChangeOrderType( orderType );

            ConvertCheck.CopyCheckDetail( this, check );

            // A suspended check keeps its round, raised only if the detail already holds a higher
            // one. Any other check moves to one past both its stored round and the highest round
            // in the detail. Example: stored round 3 with detail max 5 gives max(4, 6) = 6.
            if (SuspendedCheck)
            {
                RoundNumber = Math.Max( RoundNumber, (short)Detail.GetMaxRoundNumber( false ) );
            }
            else
            {
                RoundNumber++;
                short nextRoundNumber = (short)( 1 + Detail.GetMaxRoundNumber( false ) );
                RoundNumber = Math.Max( RoundNumber, nextRoundNumber );
            }

            Detail.InitializeNextItemIdAndComboMealNum();
            FixupCheck( DS, currencyParam.BaseCurrency.ScaleFactor, langId );

            // Stored covers are applied after fixup. They are copied into the manual counts only
            // when covers were entered by hand and seats do not supply covers.
            Covers = check.total.Covers;
            if (TF_COVER_KEY_USED || TF_GMS_SEATING)
            {
                if (!rvcParm.General.UseSeatsForCov)
                {
                    ManualCovers = Covers;
                    PrimaryCheckManualCovers = Covers;
                }
            }

            // Totals must be current before SavePreviousRoundData clones them as the previous
            // round.
            CalculateTotals( currencyParam, taxParam );
            SavePreviousRoundData();

            // A stored team number triggers a reload of the team. If the employee is refused, that
            // failure is returned with the check already loaded and the transaction already
            // active.
            if (TeamObjectNum != 0)
            {
                PosCoreResult result = SetCheckTeam( DS.ReadTeamByObjectNumber( TeamObjectNum ), DS );
                if (result.IsFailed)
                {
                    return result;
                }
            }

            SetFulfillmentMethodDetail( DS );

            // Restarts the timing used by GetMenuItemDeltaTime from the moment of pickup.
            mTickCountWhenCheckStartedOrPickedUp = (uint)Environment.TickCount;
            DeliveryEmployeeID = new DbKey.EmployeeID( check.total.DeliveryEmployeeID );

            StopWatch.GetInstance().DtlTimingStop( timingId, "GuestCheck.PickUpCheck" );
            cstae.End();
            return PosCoreResult.Success;
        }

        /// <summary>
        /// Restores the customer from the hidden customer extensibility entry. The entry is hidden
        /// from display, its XML is deserialized, and an OrderNotes custom property becomes the
        /// order notes; when several match, the last one wins. A failure is logged and leaves the
        /// earlier customer fields in place.
        /// </summary>
        private void SetCustomerFromExtensibility()
        {
            DbExtensibilityDataDetail customerDetails = FindExtensibilityItem( "Elmetor.Ops.Customer" );
            if (customerDetails != null)
            {
                customerDetails.CanDisplay = false;
                try
                {
                    // Assigns the backing field directly, bypassing the CustomerDetails setter, so
                    // the stored XML is neither serialized again nor added a second time.
                    m_CustomerDetails = (Customer)Serializer.XmlToObject( customerDetails.StringData, typeof( Elmetor.PosCore.GuestProfile.Customer ) );
                    if (m_CustomerDetails != null)
                    {
                        CustomerXML = customerDetails.StringData;
                        foreach (CustomProperty customProperty in m_CustomerDetails.CustomProperties)
                        {
                            // The name is compared case-sensitively, and empty names are skipped.
                            if (!string.IsNullOrEmpty( customProperty.Name ) && customProperty.Name.Equals( "OrderNotes" ))
                            {
                                m_OrderNotes = customProperty.Value;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    CoreLogging.LogAlways( string.Format( "Customer Object Failed to deserialize exception {0}", ex.ToString() ) );
                }
            }
        }

        /// <summary>
        /// Snapshots the current state as the previous round: the balance due, a Clone of the
        /// current totals, the order type, the menu item count for KDS deltas, and tip receipts
        /// recomputed into the snapshot.
        /// </summary>
        private void SavePreviousRoundData()
        {
            PreviousBalance = TotalDue;
            PreviousBaseTotals = CurrentBaseTotals.Clone();
            PreviousOrderType = _OrderType;
            mOriginalMenuItemCount = GetMenuItemCount();
            // The food and beverage percent must be current before ComputeTipTotals scales
            // receipts by it. Recomputing it may recalculate CurrentBaseTotals, but the clone has
            // already been taken.
            CalcFoodAndBeveragePercent();
            ComputeTipTotals( out PreviousBaseTotals.GrossReceipts, out PreviousBaseTotals.ChargedReceipts,
                              out PreviousBaseTotals.AllChargedReceipts, false );
            Detail.SaveOriginalInclusiveTaxes();
        }

        /// <summary>
        /// Ends a round once the check has been written. It clears the new-check and needs-record
        /// flags and the per-round totals, and moves every item not on hold into the previous
        /// round. It then snapshots the previous round again, and pulls items that asked for a
        /// temporary hold back into the current round.
        /// </summary>
        public void UpdateAfterFlush()
        {
            TF_NEW_CHK = false;
            NeedsRecordInDatabase = false;
            GeneralTotals = new GeneralTtls();
            SplitBaseTotals.Clear();

            List<CheckDetailItem> moveToCurrentRoundList = new List<CheckDetailItem>();
            // ToList iterates over a snapshot. The moves are done after the loop, because
            // MoveToCurrentRound changes the detail.
            foreach (CheckDetailItem item in Detail.GetFlattenedList().ToList())
            {
                if (!item.MiHold)
                {
                    // LastRnd is computed from PrevRnd before PrevRnd is raised. An item entered
                    // this round (PrevRnd false) gets LastRnd true, and an older item gets false.
                    item.LastRnd = !item.PrevRnd;
                    item.PrevRnd = true;
                }

                DbMenuItemDetail miDtl = item as DbMenuItemDetail;
                // Items in TemporaryHoldRequested are collected here and moved back after the
                // snapshot, so the snapshot counts them as previous-round items.
                if (miDtl != null && miDtl.HoldAndFireStatus == HOLD_N_FIRE_STATUS.TemporaryHoldRequested)
                {
                    moveToCurrentRoundList.Add( item );
                }
            }

            SavePreviousRoundData();

            // Moving any held item back also marks detail as fired this round.
            if (moveToCurrentRoundList.Any())
            {
                TF_DETAIL_FIRED_THIS_ROUND = true;
                foreach (CheckDetailItem item in moveToCurrentRoundList)
                {
                    Detail.MoveToCurrentRound( item, this );
                }
            }
        }

        /// <summary>
        /// Resolves the dining table first, then fixes every detail item.
        /// </summary>
        public void FixupCheck( DataStoreClient DS, int decimalPlaces, int langId )
        {
            SetDiningTable( DS, langId );
            FixupCheckDetail( DS, decimalPlaces, langId );
        }

        /// <summary>
        /// Looks up the table by id within this RVC. When it is not found, the name, number and
        /// enhanced settings keep their old values.
        /// </summary>
        internal void SetDiningTable( DataStoreClient DS, int langId )
        {
            DbDiningTable diningTable = DS.ReadDiningTableByID( (int)RvcCfg.RevCtrID, DiningTableID );
            if (diningTable != null)
            {
                SetEnhancedTable( DS, diningTable );
                DiningTableName = diningTable.Name.GetText( (long)langId );
                DiningTableNum = diningTable.ObjectNumber;
            }
        }

        /// <summary>
        /// Looks up the table by number and also sets DiningTableID. When it is not found, every
        /// table field stays as it was.
        /// </summary>
        internal void SetDiningTable( DataStoreClient DS, DbKey.RevCtrID rvcId, int table, int langId )
        {
            DbDiningTable diningTable = DS.ReadDiningTableByNum( (int)rvcId, table );
            if (diningTable != null)
            {
                SetEnhancedTable( DS, diningTable );
                DiningTableID = diningTable.DiningTableID;
                DiningTableNum = diningTable.ObjectNumber;
                DiningTableName = diningTable.Name.GetText( (long)langId );
            }
        }

        /// <summary>
        /// A default id makes TF_TABLE_ENTERED read false.
        /// </summary>
        internal void ResetDiningTable()
        {
            DiningTableID = default( DbKey.DiningTableID );
            DiningTableNum = 0;
            DiningTableName = "";
            isDiningTableEnhanced = false;
            DiningTableEhancedCoverCount = 0;
        }

        /// <summary>
        /// Recomputes the held-items status bit over the flattened list, so nested items count too.
        /// </summary>
        internal void SetHoldCheckStatusBit()
        {
            HasHeldItems = Detail.GetFlattenedMenuItemList().Where( item => item.MiHold ).Any();
        }

        /// <summary>
        /// Voided and returned items are left as they are. ResetAllMenuItemsOnHold below does not
        /// skip them.
        /// </summary>
        internal void SetAllMenuItemsOnHold()
        {
            foreach (DbMenuItemDetail item in Detail.GetMenuItemList())
            {
                if (!item.Void && !item.Return)
                {
                    item.SetItemHoldStatus( true );
                }
            }
        }

        internal void ResetAllMenuItemsOnHold()
        {
            foreach (DbMenuItemDetail item in Detail.GetMenuItemList())
            {
                item.SetItemHoldStatus( false );
            }
        }

        /// <summary>
        /// Schedules the check: it stores the fire time and flags the check both as autofire and as
        /// not posting totals until it fires.
        /// </summary>
        internal void SetAutofireFields( DateTime fireTimeUTC, DbKey.WorkstationID workstationID )
        {
            TimeToFire = fireTimeUTC;
            DoNotPostTtl = true;
            AutoFireCheck = true;
        }

        /// <summary>
        /// Reverses SetAutofireFields. It records that the check was an autofire check, brings all
        /// detail into the current round, clears the schedule and the missed flag, and releases
        /// every hold.
        /// </summary>
        internal void ResetAutoFireFields()
        {
            WasAutoFireCheck = true;
            Detail.SetAllDtlCurrentRound();
            DoNotPostTtl = false;
            AutoFireCheck = false;
            AutofireMissed = false;
            TimeToFire = DateTime.MinValue;
            ResetAllMenuItemsOnHold();
        }

        /// <summary>
        /// Only a check flagged not to post totals is tested, and every other check passes. The
        /// fire time must fall within [LocalStartTime, LocalEndTime) of the current business day.
        /// Without calendar data, local midnight to the next midnight is used, so 23:59 today
        /// passes and 00:00 tomorrow fails.
        /// </summary>
        internal bool IsFireTimeCurrentBusinessDate( DataStoreClient DS, DbKey.PropertyID propertyID, DateTime fireTimeLocal )
        {
            if (DoNotPostTtl)
            {
                long rvcHierStrucId = DS.RevCtrID_To_HierStrucID( (int)RevenueCenterID );
                long propertyHierStrucId = DS.Property_HierStrucID();
                DbProperty property = DS.ReadPropertyByID( (int)propertyID );
                // -1 is passed as the time zone index when the property record cannot be read.
                int tzIndex = -1;
                if (property != null)
                {
                    tzIndex = property.TZIndex;
                }

                FinancialCalendarData calendarData = new FinancialCalendarData( DS );
                calendarData.InitHierStrucIDs( rvcHierStrucId, propertyHierStrucId, tzIndex );
                BusinessDateTimes businessDateTimes = calendarData.GetBusinessDateTime( DateTime.MinValue );
                // The fallback day is built from the local clock, and its UTC bounds come from
                // ToUniversalTime.
                if (businessDateTimes == null)
                {
                    businessDateTimes = new BusinessDateTimes();
                    DateTime startOfDay = DateTime.Now.Date;
                    DateTime endOfDay = DateTime.Now.Date.AddDays( 1 );
                    businessDateTimes.BusinessDate = startOfDay;
                    businessDateTimes.StartTime = startOfDay.ToUniversalTime();
                    businessDateTimes.LocalStartTime = startOfDay;
                    businessDateTimes.EndTime = endOfDay.ToUniversalTime();
                    businessDateTimes.LocalEndTime = endOfDay;
                }

                if (fireTimeLocal < businessDateTimes.LocalStartTime || fireTimeLocal >= businessDateTimes.LocalEndTime)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a closed check in memory into a new open one. It gets a new Guid and this
        /// workstation; the add, split and reopen-to links and counts are cleared, print and paging
        /// counters zeroed, and the cancel, transfer and auth-pending bits cleared. The open time
        /// becomes now, then CreateCheck runs. CheckTransactionIsActive is not changed here.
        /// </summary>
        public PosCoreResult SaveReopenedCheck( IAppOfflineInfo info )
        {
            Guid = new Druid().ToString();
            OpenOnSystemWorkstationID = WorkstationDef.WorkstationID;
            LastWorkstationID = OpenOnSystemWorkstationID;
            GroupNum = 0;
            ReopenedToCheckNum = 0;
            CheckCloseTime = DateTime.MinValue;
            AddedToRevCtrID = default( DbKey.RevCtrID );
            AddedToCheckNum = 0;
            SplitFromCheckNum = 0;
            SplitFromRevCtrID = default( DbKey.RevCtrID );
            SplitOutCheckCount = 0;
            AddedInCheckCount = 0;
            PageNumber = 0;
            LineFind = 0;
            PrintCount = 0;
            ChkCancelled = false;
            ChkSplitXfer = false;
            ChkAddXfer = false;
            AuthPending = false;
            CheckOpenTime = DateTime.UtcNow;
            TF_NEW_CHK = true;

            // The third argument is the negation of the only-one-check-per-table option, as in
            // StartNewCheck.
            PosCoreResult result = dbCmd.CreateCheck( TransState, this, !RvcParmDef.Confirm.OnlyOneChkAtTbl, true, info );
            if (result.IsFailed)
            {
                return result;
            }
            return PosCoreResult.Success;
        }

        /// <summary>
        /// Fills the master ids and object numbers. Items modified by the No prefix get a zero
        /// price sequence and total. A valid per-item order type id is resolved to its object.
        /// </summary>
        private void SetMenuItemExtraDetail( DbMenuItemDetail dtl, DataStoreClient DS )
        {
            dtl.SetMasterIDsAndObjNums( DS, (int)RvcCfg.RevCtrID );

            if (dtl.ModifiedByTheNoPrefix)
            {
                dtl.PriceSeqNum = 0;
                dtl.Total = 0;
            }

            if (dtl.OrderTypeID.Valid)
            {
                dtl.OrderType = RvcParmDef.OrderTypes.GetById( DS, dtl.OrderTypeID );
            }
        }

        /// <summary>
        /// Runs after stored detail is loaded. It recomputes the round flags and reloads names and
        /// definitions from the data store, falling back to a localized generic name when a
        /// definition is missing.
        /// </summary>
        private void FixupCheckDetail( DataStoreClient DS, int decimalPlaces, int langId )
        {
            foreach (CheckDetailItem dtl in Detail.GetFlattenedList())
            {
                // On a normal check every item becomes previous-round, and LastRnd marks items
                // from the round just before RoundNumber: with RoundNumber 6, items of round 5. A
                // suspended check marks everything as posted at the last suspend, but keeps items
                // of the current round in the current round.
                if (!SuspendedCheck)
                {
                    dtl.PrevRnd = true;
                    dtl.LastRnd = ( RoundNumber - 1 == dtl.RoundNumber );
                }
                else
                {
                    dtl.alreadyPostedLastSuspend = true;
                    if (RoundNumber != dtl.RoundNumber)
                    {
                        dtl.PrevRnd = true;
                    }
                }

                if (dtl is DbMenuItemDetail)
                {
                    DbMenuItemDetail miDtl = dtl as DbMenuItemDetail;
                    DbMenuItemDefinition miDef = miDtl.GetDbMenuItemDefinition( DS, (int)RvcCfg.RevCtrID );
                    miDtl.Name = miDef != null ? miDef.Name1 : new DbStringEntry( PosCoreTransText.Text.GetString( EDetailNamesIds.MenuItem, langId ) );
                    miDtl.SetExpandedName( langId, RvcDesc, RvcCfg, DS, miDtl.Name2OnTs, miDtl.Name3OnTs );
                    miDtl.SetItemizerIndexesAndOriginalTaxRates( TransState.RvcId, DS );
                    SetMenuItemExtraDetail( miDtl, DS );

                    // Held items stay held. Otherwise, items on an autofire check, and
                    // current-round items on a suspended check, are requested to fire; all others
                    // are marked as fired.
                    if (miDtl.MiHold)
                    {
                        miDtl.SetItemHoldStatus( true );
                    }
                    else if (AutoFireCheck || ( SuspendedCheck && !miDtl.PrevRnd ))
                    {
                        miDtl.SetHoldAndFireStatus( HOLD_N_FIRE_STATUS.FireRequested );
                    }
                    else
                    {
                        miDtl.SetHoldAndFireStatus( HOLD_N_FIRE_STATUS.ItemHasFired );
                    }

                    // Weighed items recompute their unit price using the value passed in as
                    // decimalPlaces, which callers supply from the currency scale factor.
                    if (miDtl.WeighedItem)
                    {
                        miDtl.SetUnitPrice( DS, decimalPlaces );
                    }
                }
                else if (dtl is DbDiscountDetail)
                {
                    DbDiscountDetail dscDtl = dtl as DbDiscountDetail;
                    DbDiscount dscDef = DS.ReadDiscountByID( dscDtl.DscntID );
                    dscDtl.Name = dscDef != null ? dscDef.Name : new DbStringEntry( PosCoreTransText.Text.GetString( EDetailNamesIds.Discount, langId ) );
                }
                else if (dtl is DbServiceChargeDetail)
                {
                    DbServiceChargeDetail svcDtl = dtl as DbServiceChargeDetail;
                    DbKey.SvcChgID svcChgId = new DbKey.SvcChgID( svcDtl.SvcChgID );
                    DbServiceCharge svcDef = DS.ReadServiceChargeByID( svcChgId );
                    svcDtl.Name = svcDef != null ? svcDef.Name : new DbStringEntry( PosCoreTransText.Text.GetString( EDetailNamesIds.ServiceCharge, langId ) );
                    SetSvcChgExtraDetail( svcDtl, svcDef, DS );
                }
                else if (dtl is DbTenderMediaDetail)
                {
                    DbTenderMediaDetail tmedDtl = dtl as DbTenderMediaDetail;
                    DbKey.TendMedID tendMedId = new DbKey.TendMedID( tmedDtl.TendMedID );
                    DbTenderMedia tmedDef = DS.ReadTenderMediaByID( tendMedId );
                    tmedDtl.Name = tmedDef != null ? tmedDef.Name : new DbStringEntry( PosCoreTransText.Text.GetString( EDetailNamesIds.TenderMedia, langId ) );
                    SetTmedExtraDetail( tmedDtl, tmedDef, DS );
                }
                else if (dtl is DbExtensibilityDataDetail)
                {
                    DbExtensibilityDataDetail extDtl = dtl as DbExtensibilityDataDetail;
                    if (extDtl.DisplayName != null)
                    {
                        extDtl.Name = new DbStringEntry( extDtl.DisplayName );
                    }
                }
            }
        }

        /// <summary>
        /// Reads the table's class within this RVC. An enhanced class sets the flag, reads the GMS
        /// ignore-cover option and, if the callback is set, stores the table's cover count. A
        /// missing or ordinary class clears the flag but leaves the old cover count in place.
        /// </summary>
        private void SetEnhancedTable( DataStoreClient DS, DbDiningTable diningTable )
        {
            if (diningTable != null)
            {
                DbDiningTableClass tableClass = DS.ReadDiningTableClassByNum( (int)RevenueCenterID, diningTable.DiningTableClassNum );
                if (tableClass != null && tableClass.IsEnhancedTable)
                {
                    isDiningTableEnhanced = tableClass.IsEnhancedTable;
                    SetGMSParameters( DS );
                    if (CalculateGuestCount != null)
                    {
                        DiningTableEhancedCoverCount = CalculateGuestCount( diningTable.DiningTableID.Value );
                    }
                }
                else
                {
                    isDiningTableEnhanced = false;
                }
            }
        }

        private void SetGMSParameters( DataStoreClient DS )
        {
            isIgnoreCoverCount = RvcParmDef.GMS.IgnoreCoverCount;
        }

        public bool RemoveCurrentRoundAutomaticDiscounts()
        {
            return Detail.RemoveCurrentRoundAutomaticDiscounts();
        }

        /// <summary>
        /// Looks only at current-round discounts; HaveAutomaticDiscounts looks at every active
        /// discount. Both casts assume each listed item is a DbDiscountDetail.
        /// </summary>
        public bool HasCurrentRoundAutomaticDiscount()
        {
            foreach (CheckDetailItem discount in Detail.GetCurrentRoundDiscountList())
            {
                if (( (DbDiscountDetail)discount ).AutoDiscount)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HaveAutomaticDiscounts()
        {
            foreach (CheckDetailItem discount in Detail.GetActiveDiscountList())
            {
                if (( (DbDiscountDetail)discount ).AutoDiscount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects every allocation, across all active discounts, that points at the item's detail
        /// link, each paired with its discount id. An item with no discounts gives an empty list.
        /// </summary>
        public void FindApplicableDiscounts( DbMenuItemDetail miDtl, out List<DiscountAllocationPlus> list )
        {
            list = new List<DiscountAllocationPlus>();
            foreach (DbDiscountDetail discount in Detail.GetActiveDiscountList())
            {
                foreach (DiscountAllocation allocation in discount.DiscAllocations)
                {
                    if (allocation.MenuItemDetailLink == miDtl.DetailLink)
                    {
                        DiscountAllocationPlus allocationPlus = new DiscountAllocationPlus();
                        allocationPlus.Allocation = allocation;
                        allocationPlus.DscntID = discount.DscntID;
                        list.Add( allocationPlus );
                    }
                }
            }
        }

        /// <summary>
        /// Only a check that is paid in full and was not reopened has its team written into the
        /// detail, so a reopened check keeps the list it stored at its first close.
        /// </summary>
        public void SaveTeamAtFinalTender()
        {
            if (ReopenedFromCheckNum == 0 && PaidInFull)
            {
                AddReplaceTeamInDetail( TeamInformation );
            }
        }

        /// <summary>
        /// Serializes the team into the existing team entry, or into a new top-level extensibility
        /// entry. A null team writes nothing, but an empty list still writes an entry.
        /// </summary>
        private void AddReplaceTeamInDetail( List<DbTeamMemberDef> team )
        {
            if (team != null)
            {
                DbExtensibilityDataDetail teamDetail = FindTeamInDetail();
                bool isNewDetail = false;
                if (teamDetail == null)
                {
                    teamDetail = new DbExtensibilityDataDetail();
                    isNewDetail = true;
                }

                // An existing entry is changed in place, so only a new entry needs adding below.
                teamDetail.StringData = DbTeamMemberDef.TeamMemberDefsToXml( team );
                teamDetail.ExtensibilityAppName = "Elmetor.Ops.TeamInformation";

                if (isNewDetail)
                {
                    AddNewExtensibilityData( null, teamDetail );
                }
            }
        }

        public void RestoreTeamOnReopenOrAdjust()
        {
            TeamInformation = GetTeamListFromDetail();
        }

        /// <summary>
        /// A failed deserialization is logged and returns null, the same as when no entry exists.
        /// </summary>
        public List<DbTeamMemberDef> GetTeamListFromDetail()
        {
            DbExtensibilityDataDetail teamDetail = FindTeamInDetail();
            if (teamDetail != null)
            {
                try
                {
                    return DbTeamMemberDef.XmlToTeamMemberDefs( teamDetail.StringData );
                }
                catch (Exception ex)
                {
                    CoreLogging.LogAlways( string.Format( "GetTeamListFromDetail() exception {0}", ex.Message ) );
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first extensibility entry with the team app name, or null. The foreach cast
        /// assumes the extensibility list holds only DbExtensibilityDataDetail items.
        /// </summary>
        public DbExtensibilityDataDetail FindTeamInDetail()
        {
            foreach (DbExtensibilityDataDetail extDtl in Detail.GetExtensibilityList())
            {
                if (extDtl.ExtensibilityAppName == "Elmetor.Ops.TeamInformation")
                {
                    return extDtl;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a fixed generic-message result without touching the check. VoidTransaction does
        /// the same.
        /// </summary>
        public PosCoreResult AbortCheckPickup()
        {
            return new PosCoreResult( EPosCoreResultIds.NextGenericMessage );
        }

        public PosCoreResult VoidTransaction()
        {
            return new PosCoreResult( EPosCoreResultIds.NextGenericMessage );
        }

        /// <summary>
        /// Returns the default id when TransState has no RVC config. With a null TransState this
        /// throws NullReferenceException.
        /// </summary>
        public DbKey.RevCtrID RevenueCenterID
        {
            get
            {
                if (TransState.RvcConfig != null)
                {
                    return TransState.RvcConfig.RevCtrID;
                }
                return default( DbKey.RevCtrID );
            }
        }

        /// <summary>
        /// Records an error-corrected item and then, recursively, its combo sides and condiments,
        /// adding each total to amount. Example: a 10.00 item with a 1.50 condiment adds 11.50 and
        /// two list entries.
        /// </summary>
        public void AddErrorCorrectMenuItem( DbMenuItemDetail miDtl, ref decimal amount )
        {
            amount += miDtl.Total;

            DbMenuItemDetail ecItem = new DbMenuItemDetail();
            ecItem.CopyFrom( miDtl, new CopyItemParameters() );
            ecItem.DetailType = DtlType.DtlMiErrorCorrectType;
            ErrorCorrectMenuItemList.Add( ecItem );

            foreach (DbMenuItemDetail sideOrCondiment in miDtl.GetFlattenedListOfComboSidesAndCondiments())
            {
                AddErrorCorrectMenuItem( sideOrCondiment, ref amount );
            }
        }

        /// <summary>
        /// Service charges have no children, so only the one copy is recorded.
        /// </summary>
        public void AddErrorCorrectServiceCharge( DbServiceChargeDetail svcDtl, ref decimal amount )
        {
            amount += svcDtl.Total;

            DbServiceChargeDetail ecItem = new DbServiceChargeDetail();
            ecItem.CopyFrom( svcDtl, new CopyItemParameters() );
            ecItem.DetailType = DtlType.DtlSvcErrorCorrectType;
            ErrorCorrectServiceChargeList.Add( ecItem );
        }

        /// <summary>
        /// The setter stores the list, then drops it and clears TeamObjectNum if a check employee
        /// is set and is not among the members. An empty list, or a check with no employee, is kept
        /// as given.
        /// </summary>
        public List<DbTeamMemberDef> TeamInformation
        {
            get { return _teamInformation; }
            private set
            {
                _teamInformation = value;
                if ((long)EmployeeID != 0L && _teamInformation != null)
                {
                    bool employeeInTeam = false;
                    foreach (DbTeamMemberDef teamMember in _teamInformation)
                    {
                        if (teamMember.EmployeeID.Equals( (long)EmployeeID ))
                        {
                            employeeInTeam = true;
                            break;
                        }
                    }

                    // Because of the Count test, an empty list is kept even though no member
                    // matched.
                    if (!employeeInTeam && _teamInformation.Count > 0)
                    {
                        _teamInformation = null;
                        TeamObjectNum = 0;
                    }
                }
            }
        }

        public DbGuestInformationDetailList GuestInformation { get; set; }

        public void SetClosedTimeNow()
        {
            CheckCloseTime = DateTime.UtcNow;
        }

        public byte CloseStatus { get; set; }

        public DbTextDetailList CheckInfoLines { get; set; }

        public DbKey.WorkstationID CurrentWorkstationId
        {
            get { return WorkstationDef.WorkstationID; }
        }

        /// <summary>
        /// These accessors read through TransState on every call, so they follow whichever state
        /// the check currently holds.
        /// </summary>
        public DbPropertyParameter PropParmDef
        {
            get { return TransState.PropertyParm; }
        }

        public DbRevenueCenterParameter RvcParmDef
        {
            get { return TransState.RvcParm; }
        }

        public DbWorkstation WorkstationDef
        {
            get { return TransState.UwsDef; }
        }

        public DbRvcConfiguration RvcCfg
        {
            get { return TransState.RvcConfig; }
        }

        public DbRevenueCenterDescriptor RvcDesc
        {
            get { return TransState.RvcDesc; }
        }

        /// <summary>
        /// Returns the transaction order type when its id is valid, otherwise the check's own order
        /// type. OrderTypeTaxEnabled and SubtractTipTax read it.
        /// </summary>
        internal RvcOrderType ActiveOrderType
        {
            get
            {
                if (!TransactionOrderType.OrdTypeID.Valid)
                {
                    return OrderType;
                }
                return TransactionOrderType;
            }
        }

        /// <summary>
        /// The setter keeps OrderTypeID in step with the object. Null becomes an empty order type
        /// with the default id, so the getter never returns null.
        /// </summary>
        public RvcOrderType OrderType
        {
            get { return _OrderType; }
            private set
            {
                if (value == null)
                {
                    OrderTypeID = default( DbKey.OrdTypeID );
                    _OrderType = new RvcOrderType();
                    return;
                }
                OrderTypeID = value.OrdTypeID;
                _OrderType = value;
            }
        }

        /// <summary>
        /// Returns the order type name to show next to an item whose type differs from the check's.
        /// That is the item's own type if valid, otherwise the transaction type for items not yet
        /// moved to a previous round. Condiments, non-menu items and combo items that share their
        /// parent's type give an empty string.
        /// </summary>
        public string ReturnOverriddenOrderTypeName( CheckDetailItem item, long langID, bool printingByItself )
        {
            DbMenuItemDetail miDtl = item as DbMenuItemDetail;
            if (miDtl == null || miDtl.IsACondiment)
            {
                return string.Empty;
            }

            if (!IsComboMealSideAndItsOrderTypeNameShouldBeDisplayed( printingByItself, miDtl ))
            {
                return string.Empty;
            }

            RvcOrderType overriddenOrderType = null;
            // The item's own order type takes priority over the transaction-wide one.
            if (miDtl.OrderType != null && miDtl.OrderType.OrdTypeID.Valid)
            {
                overriddenOrderType = miDtl.OrderType;
            }
            else if (!miDtl.PrevRnd && TransactionOrderType != null && TransactionOrderType.OrdTypeID.Valid)
            {
                overriddenOrderType = TransactionOrderType;
            }

            if (overriddenOrderType != null && overriddenOrderType != OrderType)
            {
                return PropParmDef.OrderTypes.GetName( overriddenOrderType.OrdTypeIndex ).GetText( langID );
            }
            return string.Empty;
        }

        /// <summary>
        /// printingByItself always allows the name. For a combo main or side, the name is hidden
        /// when either type is missing or when the item's type equals the parent's; a parent
        /// without its own type uses the transaction type.
        /// </summary>
        private bool IsComboMealSideAndItsOrderTypeNameShouldBeDisplayed( bool printingByItself, DbMenuItemDetail miDtl )
        {
            if (printingByItself)
            {
                return true;
            }

            if (miDtl.IsComboMealMainOrSide)
            {
                DbMenuItemDetail parentItem = miDtl.Parent as DbMenuItemDetail;
                // Precondition: a combo main or side must have a DbMenuItemDetail parent, because
                // the result of the as-cast is used directly.
                RvcOrderType parentOrderType = parentItem.OrderType == null ? TransactionOrderType : parentItem.OrderType;
                RvcOrderType itemOrderType = miDtl.OrderType;
                if (parentOrderType == null || itemOrderType == null || parentOrderType.Equals( itemOrderType ))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clears OrderTypeID first. The OrderType setter then sets it from the new type, or leaves
        /// it at default for null.
        /// </summary>
        public void ChangeOrderType( RvcOrderType newOrderType )
        {
            OrderTypeID = default( DbKey.OrdTypeID );
            OrderType = newOrderType;
        }

        /// <summary>
        /// Copies the order type, the serving period with its tax mask, the enhanced-table cover
        /// settings, training and automatic-discount status from the source check. The
        /// ServingPeriod object is shared, not copied.
        /// </summary>
        public void CopyForTotalCalculationsFromSource(GuestCheck source)
        {
            ChangeOrderType( source.OrderType );
            CheckServingPeriodTaxMask = source.CheckServingPeriodTaxMask;

            // Assignment copies the reference, so both checks now point at the same
            // DbServingPeriod.
            ServingPeriod = source.ServingPeriod;
            DiningTableEhancedCoverCount = source.DiningTableEhancedCoverCount;
            isDiningTableEnhanced = source.isDiningTableEnhanced;
            isIgnoreCoverCount = source.isIgnoreCoverCount;
            Training = source.Training;

            AutomaticDiscountsDisabled = source.AutomaticDiscountsDisabled;
        }

        /// <summary>
        /// With no order type on the check, every tax rate counts as enabled. Otherwise the rate's
        /// bit in ActiveOrderType decides.
        /// </summary>
        public bool OrderTypeTaxEnabled( int taxRateNumber )
        {
            if (TF_ORDR_TYPE_ACTIVE == false)
                return true;

            // OrderTypeTaxEnabled is only used with base totaling and we want it to change based on
            // the current order type.
            return ActiveOrderType.TaxEnabled.CheckBit( taxRateNumber );
        }

        /// <summary>
        /// Same rule for the order type saved with the previous round. An id of 0 there enables
        /// every rate.
        /// </summary>
        public bool PreviousOrderTypeTaxEnabled( int taxRateNumber )
        {
            if((int) PreviousOrderType.OrdTypeID == 0 ) // if previous order type is invalid
                return true;

            return PreviousOrderType.TaxEnabled.CheckBit( taxRateNumber );
        }

        /// <summary>
        /// Voids.  item passed in if void in same round, new item created in current round if voided in different round.
        /// </summary>
        internal CheckDetailItem DoPartialVoid( CheckDetailItem item, int numberToVoid, VoidDataBase voidData )
        {
            // Menu items are moved to the current round with the void parameters; the
            // previous-round status comes from PrevRnd or TreatAsPreviousRound, and the item is
            // marked as a partial-void remainder. Other items move only if they belong to a
            // previous round. The returned item may be a new object.
            if (item is DbMenuItemDetail)
            {
                bool prevRndFlag = item.PrevRnd || item.TreatAsPreviousRound;

                CopyItemParameters voidParameters = new CopyItemParameters();
                voidParameters.SetForVoid( voidData.AuthorizingEmployeeId,
                                           voidData.AuthorizingEmployeeObjectNumber,
                                           voidData.VoidReason );
                item = Detail.MoveToCurrentRound( item as DbMenuItemDetail, this, voidParameters, false, prevRndFlag, numberToVoid );

                item.PartialVoidRemainder = true;
            }
            else
            {
                item = Detail.MoveToCurrentRoundIfPreviousRoundItem( item, this );
            }

            // Adjust the sales counts

            int newNumber = Math.Abs(item.SalesCount) - Math.Abs(numberToVoid);

            // Math.Abs on both values makes the sign irrelevant: a count of 5 or -5 with 2 to void
            // leaves 3.
            item.SetCount(newNumber);

            return item;
        }

        /// <summary>
        /// A rate applies only when the active order type enables it and the check is not exempt
        /// from it.
        /// </summary>
        public bool TaxRateActive(int taxRateNumber)
        {
            return (OrderTypeTaxEnabled(taxRateNumber) && !TaxRateIsExempt(taxRateNumber));
        }

        /// <summary>
        /// Sums the sales counts of beverage items that are not refills (RefillDetailId 0), nested
        /// ones included.
        /// </summary>
        public int GetBeverageCount()
        {
            int count = 0;

            foreach (DbMenuItemDetail item in Detail.GetFlattenedMenuItemList())
            {
                if (item.BeverageItem && item.RefillDetailId == 0)
                {
                    count += item.SalesCount;
                }
            }

            return count;
        }

        // PCR: AddNewParentItem
        /*291837: Start*/

        /// <summary>
        /// Determines insertion point automatically based on pre-check/in round. REALLY general method!
        /// NOTE: This is returning the added or returned DETAIL OBJECT VS AN INT.
        /// </summary>
        public CheckDetailItem AddNewParentItem( CheckDetailItem newItem )
        {
            // Adds a copy of newItem and returns that copy. The seat advances only outside seat
            // filtering. With filtering active, the prorated service charges are spread again over
            // the filtered seats.
            CheckDetailItem copy = this.Detail.AddNewParentItem(newItem, this, false);

            // The seat check is made on the returned copy, not on the argument.
            this.IncrementSeatIfNeeded( copy );
            if (FilteringActive)
            {
                UpdateManualServiceCharges();
            }
            return copy;
        }
        /*291837: End*/

        public void CreateAndAddNewReference( CheckDetailItem parent, string reference )
        {
            this.CreateAndAddNewReference( parent, reference, DbReferenceDetail.RefSubType.REF_TD_NORMAL );
        }

        /// <summary>
        /// Blank references are ignored. Otherwise a receipt reference of the given subtype is
        /// added under the parent.
        /// </summary>
        public void CreateAndAddNewReference( CheckDetailItem parent, string reference, DbReferenceDetail.RefSubType subType )
        {
            if (!StringUtils.IsBlank( reference ))
            {
                DbReferenceDetail newDetail = new DbReferenceDetail( reference,
                                                                   CheckDetailItem.StatusValue.DTL_TMED_RECEIPT,
                                                                   subType );
                this.AddNewReference( parent, newDetail );
            }
        }

        /// <summary>
        /// Returns the first reference of the tax-exempt reference-number subtype, or null. The
        /// as-cast turns any other entry type into null.
        /// </summary>
        public DbReferenceDetail GetTaxExemptReference( CheckDetailItem parent )
        {
            return parent.ReferenceEntries.Find( delegate( DbReferenceDetail entry )
            {
                return entry.SubTypeNum == (int)DbReferenceDetail.RefSubType.REF_TD_TXEX_REFNO;
            }
                ) as DbReferenceDetail;
        }

        public bool HasTaxExemptReference( CheckDetailItem parent )
        {
            return ( GetTaxExemptReference( parent ) != null );
        }

        /// <summary>
        /// Removes every entry of that subtype. Stepping indx back after RemoveAt keeps the next
        /// entry from being skipped.
        /// </summary>
        public void RemoveTaxExemptReference( CheckDetailItem parent )
        {
            for (int indx = 0; indx < parent.ReferenceEntries.Count; ++indx)
            {
                if (parent.ReferenceEntries[indx].SubTypeNum == (int)DbReferenceDetail.RefSubType.REF_TD_TXEX_REFNO)
                {
                    parent.ReferenceEntries.RemoveAt( indx );
                    --indx;
                }
            }
        }

        /// <summary>
        /// Removes every entry of the subtype whose text contains "instruct:". It returns the text
        /// of the last one removed, or an empty string when none matched.
        /// </summary>
        public string RemoveSpecificReference(CheckDetailItem parent, String instruct, DbReferenceDetail.RefSubType subType)
        {
            String entry = "";

            for (int indx = 0; indx < parent.ReferenceEntries.Count; ++indx)
            {
                DbReferenceDetail refDetail = parent.ReferenceEntries[indx];


                // A match is a substring test, so the instruction may sit anywhere in the
                // descriptor.
                if (refDetail.SubTypeNum == (int)subType &&
                    refDetail.Descriptor.Contains(String.Format("{0}:", instruct)))
                {
                    entry = refDetail.Descriptor;
                    parent.ReferenceEntries.RemoveAt(indx);
                    --indx;
                }
            }
            return entry;
        }

        /// <summary>
        /// Keeps one plating reference of the form "instruction:seat seat ..." and toggles seatNum
        /// in it. Instructions with a space or colon are refused, because those characters separate
        /// the parts of the entry.
        /// </summary>
        public void UpdateSeatRelatedPrepInstruction(CheckDetailItem parent, string instruct, int seatNum)
        {
            if ( instruct.Contains(" ") || instruct.Contains(":") ) // will cause parsing errors so skip it.
            {
                return;
            }

            // The old entry is removed first. Every path below that keeps the instruction adds a
            // rebuilt entry, and the early returns leave it removed.
            string refEntryText = this.RemoveSpecificReference(parent, instruct, DbReferenceDetail.RefSubType.REF_TD_ITM_PLATING);
            if (refEntryText != string.Empty)
            {
                bool seatRemoved = false;
                // Removal tries "N " first, then " N", then a bare "N". Example: "PLATE:2 5" with
                // seat 5 matches " 5" and becomes "PLATE:2".
                if (refEntryText.Contains(String.Format("{0} ", seatNum)))
                {
                    refEntryText = refEntryText.Replace(String.Format("{0} ", seatNum), "");
                    seatRemoved = true;
                }
                else if (refEntryText.Contains(String.Format(" {0}", seatNum)))
                {
                    refEntryText = refEntryText.Replace(String.Format(" {0}", seatNum), "");
                    seatRemoved = true;
                }
                else if (refEntryText.Contains(String.Format("{0}", seatNum)))
                {
                    refEntryText = refEntryText.Replace(String.Format("{0}", seatNum), "");
                    seatRemoved = true;
                }

                // An entry left holding only "instruct:", or only the parent's own seat, is not
                // added back. Example: "PLATE:3 5" on parent seat 3, minus seat 5, gives
                // "PLATE:3", which is dropped.
                if (seatRemoved && refEntryText == String.Format("{0}:", instruct))
                {
                    return;
                }
                else if (seatRemoved && refEntryText == String.Format("{0}:{1}", instruct, parent.Seat))
                {
                    return;
                }

                // Any other removal result is stored as the new entry.
                if (seatRemoved)  // if seats were removed
                {
                    DbReferenceDetail removeSeatRef = new DbReferenceDetail( refEntryText, CheckDetailItem.StatusValue.DTL_TMED_RECEIPT,
                                                                 DbReferenceDetail.RefSubType.REF_TD_ITM_PLATING);
                    this.AddNewReference(parent, removeSeatRef);
                    return;
                }

                // if seats were added - add seat in sorted order
                char[] delimiterChars = {' ',':'};
                // Splits on space and colon. Token 0 is the instruction and the rest must parse as
                // integers; an empty or non-numeric token makes Convert.ToInt32 throw
                // FormatException.
                String[] tokens = refEntryText.Split(delimiterChars);

                refEntryText = String.Format("{0}", instruct);

                bool seatInserted = false;
                char add_char = ':';
                // Inserts seatNum before the first larger seat. Example: "PLATE:2 7" plus seat 5
                // gives "PLATE:2 5 7". The first separator written is a colon and every later one
                // a space.
                for (int indx = 1; indx < tokens.Length; ++indx)
                {
                    if (!seatInserted && seatNum < Convert.ToInt32( tokens[indx] ) )
                    {
                        refEntryText = String.Format("{0}{1}{2}", refEntryText, add_char, seatNum);
                        add_char = ' ';
                        seatInserted = true;
                    }
                    refEntryText = String.Format("{0}{1}{2}", refEntryText, add_char,  Convert.ToInt32(tokens[indx]));
                    add_char = ' ';
                }
                // if seat not added yet add it now. happens if it was a highest seat number.
                if (!seatInserted)
                {
                    // Example: "PLATE:2 7" plus seat 9 finds no larger seat and ends as "PLATE:2 7
                    // 9".
                    refEntryText = String.Format("{0}{1}{2}", refEntryText, add_char, seatNum);
                }

                DbReferenceDetail oldSeatRef = new DbReferenceDetail(refEntryText, CheckDetailItem.StatusValue.DTL_TMED_RECEIPT,
                                                             DbReferenceDetail.RefSubType.REF_TD_ITM_PLATING);
                this.AddNewReference(parent, oldSeatRef);
            }
            else
            {
                // No instruction yet, create one with both seats in order
                int seat_one = parent.Seat;
                // With no entry yet, the parent's seat and seatNum are written in ascending order:
                // parent seat 4 and seatNum 2 give "PLATE:2 4".
                int seat_two = seatNum;
                if (seat_one > seat_two)
                {
                    seat_one = seatNum;
                    seat_two = parent.Seat;
                }
                DbReferenceDetail seatRef = new DbReferenceDetail(string.Format("{0}:{1} {2}", instruct, seat_one, seat_two), 
                    CheckDetailItem.StatusValue.DTL_TMED_RECEIPT, 
                    DbReferenceDetail.RefSubType.REF_TD_ITM_PLATING);
                this.AddNewReference(parent, seatRef);
            }
        }

        // PCR: AddNewReference - NOT IN AddParentItem
        public int AddNewReference( CheckDetailItem parent, DbReferenceDetail reference )
        {
            // Applies the RVC option for storing references as plain text and, under a tender
            // parent, that tender's account masking flag, before handing the reference to Detail.
            if (reference != null && RvcParmDef != null)
            {
                reference.SaveDataInPlainText = RvcParmDef.Confirm.StoreReferenceEntriesAsPlainText;
            }

            // Copy the tender media number into the reference data so when
            // the reference is displayed we know if it should be masked or not.
            if (reference != null && parent is DbTenderMediaDetail)
            {
                DbTenderMediaDetail tmItem = parent as DbTenderMediaDetail;
                reference.MaskReferenceEntry = tmItem.MaskAcctNum;
            }

            return Detail.AddNewReference( parent, reference, this, false);
        }

        //PCR: AddNewExtensibilityData
        public CheckDetailItem AddNewExtensibilityData( CheckDetailItem parent, DbExtensibilityDataDetail ext )
        {
            // These Add methods pass this check and false through to the matching CheckDetail
            // method and return its result.
            return Detail.AddNewExtensibilityData( parent, ext, this, false);
        }

        // PCR: AddNewCondiment
        public int AddNewCondiment( DbMenuItemDetail parent, DbMenuItemDetail condiment )
        {
            return Detail.AddNewCondiment( parent, condiment, this, false);
        }

        // PCR: AddNewComboSide
        public int AddNewComboSide( DbMenuItemDetail parent, DbMenuItemDetail comboSide )
        {
            return Detail.AddNewComboSide( parent, comboSide, this, false);
        }

        // PCR: AddNewFee
        public int AddNewFee( DbMenuItemDetail parent, DbServiceChargeDetail fee )
        {
            return Detail.AddNewFee( parent, fee, this, false);
        }

        public CRMLink GetCRMLink( short SeatNum)
        {
            return Detail.GetCRMLink(SeatNum);
        }

        public void UpdateCRMLink(CRMLink lnk)
        {
            Detail.UpdateCRMLink(this, lnk);
        }

        /// <summary>
        /// CRM function that will take all items at a given seat number and move them to a new seat number
        /// </summary>
        /// <param name="lnk">all details with this CRMLinkage Number</param>
        /// <param name="SeatNum">new seat number</param>
        public void UpdateCRMLinkSeat( CRMLink lnk, short SeatNum )
        {
            Detail.UpdateCRMLinkSeat(this, lnk, SeatNum);
        }

        // PCR: AddParentItem
        public CheckDetailItem AddParentItem( CheckDetailItem newItem )
        {
            // Unlike AddNewParentItem, this calls Detail.AddParentItem without the check, but it
            // applies the same seat advance and service charge spreading.
            CheckDetailItem copy = this.Detail.AddParentItem(newItem);
            this.IncrementSeatIfNeeded( copy );
            if (FilteringActive)
            {
                UpdateManualServiceCharges();
            }
            return copy;
        }

        /// <summary>
        /// Copies with default copy parameters, then advances the seat and spreads service charges
        /// as the other add paths do.
        /// </summary>
        public DbMenuItemDetail AddCopyOfParentItem( DbMenuItemDetail parentDetail )
        {
            DbMenuItemDetail copiedItem = Detail.AddCopyOfParentItem( parentDetail, this, new CopyItemParameters() );
            IncrementSeatIfNeeded( copiedItem );
            if (FilteringActive)
            {
                UpdateManualServiceCharges();
            }
            return copiedItem;
        }

        //PCR: InsertNewParentItem
        public void InsertNewParentItem( CheckDetailItem oldItem, CheckDetailItem newItem, bool before )
        {
            // The seat check uses newItem itself, since no copy is made here.
            this.Detail.InsertNewParentItem(oldItem, newItem, before);

            this.IncrementSeatIfNeeded( newItem );
            if (FilteringActive)
            {
                UpdateManualServiceCharges();
            }
        }

        //PCR: AddReference
        public int AddReference( CheckDetailItem parent, DbReferenceDetail reference )
        {
            // Applies the plain-text storage option when TransState and the RVC parameters are
            // present.
            if (reference != null && TransState != null && RvcParmDef != null)
            {
                reference.SaveDataInPlainText = RvcParmDef.Confirm.StoreReferenceEntriesAsPlainText;
            }

            // With no parent, the reference is added as a top-level item and 0 is returned in
            // place of an index.
            if (parent != null)
            {
                return Detail.AddReference( parent, reference );
            }
            else
            {
                Detail.AddParentItem(reference);
                return 0;
            }
        }

        /// <summary>
        /// Precondition: reference must not be null, because its ParentDetailLink is read to find
        /// the parent.
        /// </summary>
        public int AddReference( DbReferenceDetail reference )
        {
            if (reference != null && TransState != null && RvcParmDef != null)
            {
                reference.SaveDataInPlainText = RvcParmDef.Confirm.StoreReferenceEntriesAsPlainText;
            }

            CheckDetailItem parent = Detail.GetItemFromDetailLink( reference.ParentDetailLink );
            return AddReference( parent, reference );
        }

        //PCR: AddExtensibilityData
        public CheckDetailItem AddExtensibilityData( CheckDetailItem parent, DbExtensibilityDataDetail ext )
        {
            return Detail.AddExtensibility( parent, ext );
        }

        //PCR: AddCondiment
        public int AddCondiment( DbMenuItemDetail parent, DbMenuItemDetail condiment )
        {
            return Detail.AddCondiment( parent, condiment );
        }

        //PCR: ReplaceParentItem
        /// <summary>
        /// replaces the oldItem in our parentList with the newItem and resets values on the newItem to our current state,
        /// then appends the newItem to our list.
        /// </summary>
        /// <param name="oldParentItem">Old item we wish to replace in our DETAIL List</param>
        /// <param name="newParentItem">New item we would like to put in our place</param>
        /// <param name="keepChildren">If you wish to carry children over from the old item to the new</param>
        /// <returns>returns the index of the newItem in our list</returns>
        public int ReplaceParentItem( DbMenuItemDetail oldParentItem, DbMenuItemDetail newParentItem, bool keepChildren )
        {
            // Returns the new item's index. The seat check and service charge spreading use the
            // new item.
            int indx = this.Detail.ReplaceParentItem(oldParentItem, newParentItem, keepChildren, this);

            this.IncrementSeatIfNeeded( newParentItem );
            if (FilteringActive)
            {
                UpdateManualServiceCharges();
            }

            return indx;
        }

        //PCR: ***NEW*** ReplaceCondiment
        internal int ReplaceCondiment( DbMenuItemDetail parentItem, DbMenuItemDetail oldCondiment, DbMenuItemDetail newCondiment )
        {
            return Detail.ReplaceCondiment( parentItem, oldCondiment, newCondiment, this );
        }

        //PCR: ***NEW*** InsertCondiment
        internal int InsertCondiment( DbMenuItemDetail parentItem, DbMenuItemDetail insertPosition, DbMenuItemDetail newCondiment )
        {
            return Detail.InsertCondiment( parentItem, insertPosition, newCondiment, this );
        }

        //PCR: RemoveCondiment
        public void RemoveCondiment( DbMenuItemDetail parentItem, DbMenuItemDetail condiment )
        {
            Detail.RemoveCondiment( parentItem, condiment );
        }

        //PCR: RemoveFee
        public void RemoveFee( DbMenuItemDetail parentItem, DbServiceChargeDetail fee)
        {
            Detail.RemoveFee(parentItem, fee);
        }

        // PCR: AddDiscount
        public PosCoreResult AddDiscount( DbDiscountDetail discount )
        {
            return new PosCoreResult( EPosCoreResultIds.NextGenericMessage );
        }

        /// <summary>
        /// A charge that posts to covers raises TF_COVERS_ENTERED before the charge is added.
        /// </summary>
        public CheckDetailItem AddServiceCharge( DbServiceChargeDetail svcCharge )
        {
            if (svcCharge.PostToCovers)
            {
                TF_COVERS_ENTERED = true;
            }

            return Detail.AddNewParentItem( svcCharge, this, false);
        }

        public PosCoreResult AddCaVoucherDetail( CheckDetailItem caVoucher, bool reprint, bool cancelled )
        {
            return new PosCoreResult( EPosCoreResultIds.NextGenericMessage );
        }

        public PosCoreResult AddCreditAuthorization( CheckDetailItem creditAuthType )
        {
            return new PosCoreResult( EPosCoreResultIds.NextGenericMessage );
        }

        public void SetAllDtlToTransNum( int trans_num)
        {
        }

        /// <summary>
        /// Copies the tips-paid percent and itemizers from the definition, and resolves its
        /// tips-paid tender when one is configured. A missing definition leaves the detail as it
        /// was loaded.
        /// </summary>
        private void SetSvcChgExtraDetail( DbServiceChargeDetail dtl, DbServiceCharge def, DataStoreClient ds )
        {
            if (def != null)
            {
                dtl.PercentTipsPaid = def.PercentTipsPaid;
                dtl.SvcItemizers = def.SvcItemizers;

                if (def.TipsPaidTendMedNumber != 0)
                {
                    dtl.TipsPaidTendMediaDef = ds.ReadTenderMediaByNum( def.TipsPaidTendMedNumber );
                }
            }
        }

        /// <summary>
        /// Finishes a tender detail from its definition: the charged-tip service charge, object
        /// number, pay type and configured exempt taxes, then the check-level exemption bits.
        /// </summary>
        private void SetTmedExtraDetail( DbTenderMediaDetail dtl, DbTenderMedia tmedDef, DataStoreClient ds )
        {
            if (tmedDef != null)
            {
                // For a tender with a charged tip, the service charge number stored on the detail
                // is used if present. Otherwise the tender definition's number is used, and then
                // its tips-paid tender is loaded as well.
                if (dtl.ChargeTip != 0)
                {
                    // Check to see if there is an charged tip service charge number stored, If there is
                    // read the defintion and use it.
                    if (dtl.ChargeTipSvcChgNum != 0)
                    {
                        dtl.ChargeTipServiceDef = ds.ReadServiceChargeByNum( dtl.ChargeTipSvcChgNum );
                    }
                    else // Make sure we have a value for the charge amount.
                    {
                        // It wasn't stored, use the charge number on the tender.
                        dtl.ChargeTipServiceDef = ds.ReadServiceChargeByNum( tmedDef.ChargedTipNumber );

                        if (dtl.ChargeTipServiceDef != null && dtl.ChargeTipServiceDef.TipsPaidTendMedNumber != 0)
                        {
                            dtl.ChargeTipServiceDef.TipsPaidTenderMedia =
                                 ds.ReadTenderMediaByNum( dtl.ChargeTipServiceDef.TipsPaidTendMedNumber );
                        }
                    }
                }

                dtl.ObjectNumber = tmedDef.ObjectNumber;
                dtl.SRMPayType = tmedDef.SRMPayType;

                dtl.ConfiguredExemptTaxes = tmedDef.TaxExempt;
            }

            // Every tender that is neither a tax-exempt coupon nor change overwrites all 64
            // exemption bits, in TaxExempt and OrigTaxExempt alike, so the last such tender
            // processed decides. Bits are numbered 1 to 64, hence indx + 1. This runs even when
            // the definition is missing.
            if (dtl.IsTaxExemptCoupon == false && dtl.IsChange() == false)
            {
                for (int indx = 0; indx < 64; ++indx)
                {
                    if (dtl.ExemptTaxes.CheckBit( indx + 1 ))
                    {
                        TaxExempt.SetBit( indx + 1 );
                        OrigTaxExempt.SetBit( indx + 1 );
                    }
                    else
                    {
                        TaxExempt.ResetBit( indx + 1 );
                        OrigTaxExempt.ResetBit( indx + 1 );
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first rate from 1 to 64 whose current and original exemption bits
        /// differ.
        /// </summary>
        public bool TaxExemptStateChanged()
        {
            // We don't really need to check all the taxes here since its
            // the tender media that sets the tax exempt flags but we 
            // check all taxes anyway to make sure they are the same.
            for (int indx = 0; indx < 64; ++indx)
            {
                if (TaxExempt.CheckBit( indx + 1 ) != OrigTaxExempt.CheckBit( indx + 1 ))
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyItemsInCurrentRound()
        {
            // True when any item, nested ones included, is still in the current round.
            return Detail.GetFlattenedList().Any(dtl => dtl.PrevRnd == false);
        }

        /// <summary>
        /// True when any menu item forgives its inclusive tax.
        /// </summary>
        public bool HasAnyInclusiveTaxExemptedItems()
        {
            return Detail.GetFlattenedMenuItemList().Any(dtl => dtl is DbMenuItemDetail && ((DbMenuItemDetail) dtl).ForgiveItemInclTax);
        }
        /// <summary>
        /// Only the first print sets FirstPrintTime; later prints only raise the count.
        /// </summary>
        public void IncrementCheckPrintedCount()
        {
            ++PrintCount;

            if (FirstPrintTime == DateTime.MinValue)
            {
                FirstPrintTime = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Only the most recent active tender is examined, since every path leaves the loop after
        /// the first element. The flag is raised when that tender is change. This method never
        /// lowers it.
        /// </summary>
        public void CheckForChangeOnCheck()
        {
            // Check to see if last payment tendered is greater than total due.
            foreach (CheckDetailItem item in Detail.GetReverseActiveTenderDetailList())
            {
                DbTenderMediaDetail dtl = item as DbTenderMediaDetail;
                if (dtl == null)
                {
                    // Ignore it
                    break;
                }
                if (dtl.IsChange() == false)
                {
                    break;
                }

                TF_CHANGE_ON_CHK = true;
                break;
            }
        }

        /// <summary>
        /// Unlike the change flag, this one is cleared first. It is raised when any active payment
        /// item is a tender marked as a payment.
        /// </summary>
        public void CheckForPaymentOnCheck()
        {
            TF_PAYMENT_ON_CHK = false;

            foreach (CheckDetailItem item in Detail.GetActivePaymentList())
            {
                DbTenderMediaDetail tmdtl = item as DbTenderMediaDetail;

                if (tmdtl != null && tmdtl.IsPayment == true)
                {
                    TF_PAYMENT_ON_CHK = true;
                    break;
                }
            }
        }

        /// <summary>
        /// True when any menu item in the list is on hold.
        /// </summary>
        public bool MenuItemOnHold()
        {
            return Detail.GetMenuItemList().Any(item => item.OnHold);
        }

        /// <summary>
        /// True when every menu item is line-voided, and also when there are none.
        /// </summary>
        public bool ZeroItemOnCheck()
        {
            foreach (DbMenuItemDetail item in Detail.GetMenuItemList())
            {
                if (item.LineNumVoid == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// On an existing check, any current-round parent item counts. On a new check, info items
        /// and seat markers are ignored. An empty current round gives false.
        /// </summary>
        public bool CheckItemEnteredThisRound()
        {
            foreach (CheckDetailItem item in Detail.GetCurrentRoundParentList())
            {
                if (TF_NEW_CHK == false ||
                        (item.IsInfoType() == false && item.DetailType != DtlType.DTL_TYPE_SEAT))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when any active discount that is not an item discount is still not line-voided.
        /// </summary>
        public bool AnyAllocatedDiscount()
        {
            foreach (CheckDetailItem discount in Detail.GetActiveDiscountList())
            {
                if (!discount.ItemDsc)
                {
                    if (discount.LineNumVoid == false)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Menu items count only when not line-voided. Service charges count whenever they post to
        /// covers.
        /// </summary>
        public bool HasItemAddingToCovers()
        {
            // Check to see if any menu items  add to cover 
            foreach (DbMenuItemDetail item in Detail.GetMenuItemList())
            {
                if (item.LineNumVoid == false && item.PostToCovers)
                {
                    return true;
                }
            }

            // Check to see if any service charges add to cover 
            foreach (DbServiceChargeDetail item in Detail.GetServiceChargeList())
            {
                if (item.PostToCovers)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For a menu item flagged to advance the seat, moves the current seat to the next
        /// available one, unless the item is voided or seat filtering is active.
        /// </summary>
        private void IncrementSeatIfNeeded( CheckDetailItem item )
        {
            DbMenuItemDetail miDtl = item as DbMenuItemDetail;
            // GetNextAvailableSeat is called even for voided items, but its result is used only
            // when the seat may change.
            if (miDtl != null && miDtl.IncSeat)
            {
                // This will not increment if we are in seat filter mode
                int nextSeat = this.GetNextAvailableSeat();

                // When no seat after the current one is free, the next seat is 0, and
                // SetCurrentSeat accepts 0.
                if (miDtl.Void == false && FilteringActive == false)
                {
                    this.SetCurrentSeat( nextSeat );
                }
            }
        }

        /// <summary>
        /// Seats 1 to 64 map to bits 0 to 63. Anything else, seat 0 included, reads as open.
        /// </summary>
        public bool SeatClosed( int SeatNum )
        {
            if (ValidateSeatNumber( SeatNum ))
            {
                return BitUtils.CheckBit( SeatsClosed, SeatNum - 1 );
            }

            return false;
        }

        public void SetSeatClosedValue( int SeatNum, bool closed )
        {
            if (ValidateSeatNumber( SeatNum ))
            {
                BitUtils.SetBitValue( SeatsClosed, SeatNum - 1, closed );
            }
        }

        public bool SeatPrinted( int SeatNum )
        {
            if (ValidateSeatNumber( SeatNum ))
            {
                return BitUtils.CheckBit( SeatsPrinted, SeatNum - 1 );
            }

            return false;
        }
        public void SetSeatPrintedValue( int SeatNum, bool printed )
        {
            if (ValidateSeatNumber( SeatNum ))
            {
                BitUtils.SetBitValue( SeatsPrinted, SeatNum - 1, printed );
            }
        }

        /// <summary>
        /// Filtering counts as off only while the filter holds exactly 65 entries, one for each
        /// seat from 0 to 64. Any other count, an empty filter included, reads as active.
        /// </summary>
        public bool FilteringActive
        {
            get
            {
                return Detail.SeatFilter.Count != 65;
            }
        }

        /// <summary>
        /// Valid for the bit arrays: 1 to 64. Seat 0 is accepted elsewhere but has no bit.
        /// </summary>
        private bool ValidateSeatNumber( int Seat )
        {
            return (Seat > 0 && Seat <= 64);
        }

        // Used to create multiple checks (memo checks)
        public void PutSeatInFilter( int seatNumber )
        {
            // Adds a seat to the memo-check filter. The first call after a reset empties the full
            // filter so it holds only chosen seats, and the first seat chosen becomes current.
            // Example: after a reset, adding 3 then 5 gives filter [3, 5] with current seat 3.
            // Seats outside 0 to 64 are ignored.
            if (!FilteringActive)
            {
                Detail.SeatFilter.Clear();
            }

            // The range check comes after the first Clear, so an out-of-range seat on an
            // unfiltered check still empties the filter.
            if (seatNumber >= 0 && seatNumber <= 64)
            {
                if (!isSeatsinFilter)
                {
                    isSeatsinFilter = true;
                    Detail.SeatFilter.Clear();
                }
                if (Detail.SeatFilter.Count == 0)
                {
                    SetCurrentSeat( seatNumber );
                }
                if (!Detail.SeatFilter.Contains( seatNumber ))
                {
                    Detail.SeatFilter.Add( seatNumber );
                }

                UpdateManualServiceCharges();
            }
        }

        /// <summary>
        /// Removes the seat, subtracts its recorded guests from Covers, sets ManualCovers and the
        /// current guest count to the result, recalculates manual discounts and makes the first
        /// remaining seat current. Example: 6 covers with seat 2 recorded at 2 guests gives 4.
        /// Removing the last seat leaves an empty filter, which still reads as active.
        /// </summary>
        public void RemoveSeatFromFilter( int seatNumber )
        {
            Detail.SeatFilter.Remove( seatNumber );
            if ( this.SeatFilterWithGuestCount.ContainsKey( seatNumber ) )
            {
                this.Covers = this.Covers - this.SeatFilterWithGuestCount[seatNumber];
                CurrentBaseTotals.GuestCount = this.ManualCovers = this.Covers;               
                this.SeatFilterWithGuestCount.Remove( seatNumber );
            }
            // Discounts are recalculated before the current seat changes, so
            // GetSeatForManualDiscount sees the reduced filter.
            RecalculateManualDiscountsForMemoCheck();
            if (Detail.SeatFilter.Count > 0)
            {
                SetCurrentSeat( Detail.SeatFilter [0] );
            }

            UpdateManualServiceCharges();
        }

        public bool SeatInFilter( int seatNumber )
        {
            return Detail.SeatFilter.Exists(item => item == seatNumber);
        }

        /// <summary>
        /// Restores the full filter, lifts per-seat coupon limits and restores the check's own
        /// manual covers, then recalculates manual discounts and service charges over all seats.
        /// </summary>
        public void ResetSeatFilter()
        {
            Detail.ClearSeatFilter();
            this.SeatFilterWithGuestCount.Clear();
            isSeatsinFilter = false;

            // ToList snapshots the coupons before their flags are changed.
            foreach (CheckDetailItem discount in Detail.GetDiscountCouponList().ToList())
            {
                ((DbDiscountDetail)discount).CouponApplicableToFilteredSeatsOnly = false;
            }

            // We need to read the covers from the check here as when we transfer items it may be overwritten by the covers field
            // Covers is the covers we are using now in this check, it's initially set to be the original covers on the check. In the case
            // of a transfer, we don't set the covers on the receiving check, and therefore need to re-set it to the original amount here.
            Covers = PrimaryCheckManualCovers;

            ManualCovers = PrimaryCheckManualCovers;

            RecalculateManualDiscountsForMemoCheck();
            
            UpdateManualServiceCharges();
        }

        /// <summary>
        /// Returns the highest seat that GetOpenSeats lists, or 0 when it lists none.
        /// </summary>
        public int GetHighestSeatNumber()
        {
            List<int> openSeats = GetOpenSeats();

            openSeats.Sort();

            if (openSeats.Count == 0)
            {
                return 0;
            }

            return openSeats[openSeats.Count - 1];
        }

        /// <summary>
        /// Scans upward from the highest listed seat for the first seat not in the list, which is
        /// highest + 1. Example: seats 1, 2 and 4 give 5. No seats, or a highest seat of 64, give
        /// 0; with defaultSeatNumberIsOne, 0 becomes 1.
        /// </summary>
        public int GetNextOpenSeat( bool defaultSeatNumberIsOne )
        {
            int nextSeat = this.GetFirstOpenSeat( GetHighestSeatNumber() );
            if (nextSeat == 0 && defaultSeatNumberIsOne)
            {
                nextSeat = 1;
            }

            return nextSeat;
        }

        /// <summary>
        /// Seat and OriginalSeat are written together, only by SetCurrentSeat.
        /// </summary>
        public int Seat { get; private set; }
        public int OriginalSeat { get; private set; }

        /// <summary>
        /// Accepts 0 to 64 unless the seat is closed. Otherwise it returns false and keeps the old
        /// seat. Seat 0 has no closed bit, so it is always accepted.
        /// </summary>
        public bool SetCurrentSeat( int seat )
        {
            if (seat >= 0 && seat <= 64 && !SeatClosed( seat ))
            {
                Seat = seat;
                OriginalSeat = seat;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Under filtering, returns the last nonzero seat in the filter. Otherwise it returns the
        /// first seat after the current one that is not closed, or 0 once it passes 64. Example:
        /// current seat 3 with seat 4 closed gives 5.
        /// </summary>
        public int GetNextAvailableSeat()
        {
            if (FilteringActive)
            {
                // A filter that holds only seat 0 falls through to the normal scan below.
                foreach (int seat in GenericListUtils.GetItemsInReverse(Detail.SeatFilter))
                {
                    if (seat != 0)
                    {
                        return seat;
                    }
                }
            }

            int nextSeat = Seat;
            ++nextSeat;

            for (; nextSeat <= 64; nextSeat++)
            {
                if (!SeatClosed( nextSeat ))
                {
                    break;
                }
            }
            if (nextSeat > 64)
            {
                return 0;
            }
            return nextSeat;
        }

        /// <summary>
        /// Returns the first seat at or above the given one that GetOpenSeats does not list. When
        /// it lists nothing, the given seat is returned unchecked. Going past 64 gives 0. Example:
        /// seats 1 to 3 listed, start 1, gives 4.
        /// </summary>
        public int GetFirstOpenSeat( int seat )
        {
            List<int> openSeats = GetOpenSeats();

            int openSeat = seat;
            if (openSeats.Count > 0)
            {
                for (; openSeat <= 64; openSeat++)
                {
                    if (!openSeats.Contains( openSeat ))
                    {
                        break;
                    }
                }
            }

            if (openSeat > 64)
            {
                return 0;
            }

            return openSeat;
        }

        /// <summary>
        /// A seat is active when it is in range, not closed and in the current filter.
        /// </summary>
        public bool SeatActive( int seatNumber )
        {
            return seatNumber >= 0 &&
                seatNumber <= 64 &&
                !SeatClosed( seatNumber ) &&
                SeatInFilter( seatNumber );
        }

        /// <summary>
        /// Acts only when no seat is current and seat one is the default. It then picks the first
        /// seat from 1 upward that is not already listed.
        /// </summary>
        public void SetDefaultSeat( bool defaultSeatNumberIsOne )
        {
            if (this.Seat == 0)
            {
                if (defaultSeatNumberIsOne)
                {
                    SetCurrentSeat( this.GetFirstOpenSeat( 1 ) );
                }
            }
            return;
        }

        /// <summary>  
        /// Sets Current Seat, Find first open seat, try to find next unprinted otherwise first open seat.
        /// </summary>
        public void SetCurrentRoundSeat( bool defaultSeatNumberIsOne )
        {
            // Starts at seat 1 or 0. When seat one is the default, it then moves to the first
            // listed seat, in sorted order, that has not printed. Example: seats 1, 2 and 3 with
            // seat 1 printed give 2; if all have printed, it stays at 1.
            if (defaultSeatNumberIsOne)
            {
                SetCurrentSeat( 1 );
            }
            else
            {
                SetCurrentSeat( 0 );
            }

            List<int> openSeats = GetOpenSeats();
            if (openSeats.Count > 0 && defaultSeatNumberIsOne)
            {
                IEnumerable<int> seatsFiltered = GenericListUtils.Filter( openSeats, seat => !SeatPrinted( seat ) );

                foreach (int filteredSeat in seatsFiltered)
                {
                    SetCurrentSeat( filteredSeat );
                    return;
                }
            }
        }

        // PCR: GetOpenSeats
        public List<int> GetOpenSeats()
        {
            // Builds a sorted list of distinct seats from parent items that are not line-voided
            // and whose seat is not closed. Only menu items, tenders, charged tips, payments and
            // seat markers count, and seat markers only when they support seats. The seat filter
            // is ignored, and seat 0 can appear.
            List<int> seats = new List<int>();

            IEnumerable<CheckDetailItem> detailsFilteredWithOpenSeatTypes =
                  from d in Detail.GetParentListIgnoringSeatFilter()
                  where !SeatClosed( d.Seat ) && !d.LineNumVoid &&
                     ( d.DetailType == DtlType.DtlMiType ||
                       d.DetailType == DtlType.DtlTmedType ||
                       d.DetailType == DtlType.DTL_TYPE_CHRG_TIP ||
                       d.DetailType == DtlType.DTL_TYPE_PAY ||
                       d.DetailType == DtlType.DTL_TYPE_SEAT )
                  select d;

            foreach (CheckDetailItem item in detailsFilteredWithOpenSeatTypes)
            {
                if (!seats.Contains( item.Seat ))
                {
                    // A seat already in the list is skipped, so each seat appears once.
                    if (item.DetailType != DtlType.DTL_TYPE_SEAT || item.SupportsSeats)
                    {
                        seats.Add( item.Seat );
                    }
                }
            }
            seats.Sort();
            return seats;
        }

        /// <summary>
        /// Same list as GetOpenSeats, without seat 0.
        /// </summary>
        public List<int> GetSeatsInDetail()
        {
            List<int> seatsInDetail = GetOpenSeats();

            if (seatsInDetail.Contains( 0 ))
            {
                seatsInDetail.Remove( 0 );
            }

            return seatsInDetail;
        }

        /// <summary>
        /// Tax rates are numbered 1 to 64 in this bit set.
        /// </summary>
        public bool TaxRateIsExempt( int TaxRate )
        {
            return TaxExempt.CheckBit( TaxRate );
        }

        public void ResetLineItemState()
        {
        }

        public bool PaidInFull { get; set; }

        #region Autogratuity

        public DbServiceCharge AutoServiceCharge
        {
            get { return mAutogratutity.Definition; }
        }

        /// <summary>
        /// AutoServiceChargeActive follows whatever the autogratuity object reports after Set.
        /// </summary>
        public void SetAutogratuity( DbServiceCharge autoSvc, DbTaxClass autoSvcTaxClass )
        {
            mAutogratutity.Set( autoSvc, autoSvcTaxClass );
            this.AutoServiceChargeActive = mAutogratutity.IsActive;
        }

        public void SetAutogratuityFromTransState()
        {
            SetAutogratuity( TransState.AutoSvcDef, TransState.AutoSvcTaxDef );
        }

        public TaxRates AutoGratutityTaxRate { get { return mAutogratutity.Taxes; } }

        /// <summary>
        /// Records the turned-off bit, which the pickup and merge paths test before applying the
        /// charge again, then turns the charge off.
        /// </summary>
        public void DisableAutogratuity()
        {
            this.AutoSvcTurnedOff = true;
            SetAutogratuityOff();
        }

        // MCoreSvcs::SetAutgratuityOff
        public void SetAutogratuityOff()
        {
            // Clears the active bit without recording a turn-off, so a later pickup may apply the
            // charge again.
            this.AutoServiceChargeActive = false;
            mAutogratutity.Disable();
        }
        #endregion

        // MCoreSvcs::GetTransactionEmployee
        public DbEmployee TransactionEmployee
        {
            // The employee signed into the session, which can differ from CheckEmployee.
            get { return TransState.EmployeeSession.Employee; }
        }

        #region Totals

        /// <summary>
        /// Amount due carried from earlier rounds and added checks. SavePreviousRoundData sets it,
        /// AddCheck adds to it, and ResetTotals and ResetPreviousTotals zero it.
        /// </summary>
        public decimal PreviousBalance { get; set; }

        public decimal SalesTotal { get { return CurrentBaseTotals.SalesTotal; } }

        // tends and service charges don't add to the subtotal.
        public decimal Subtotal
        {
            // Discount totals are added here. Discounts in this class carry negative totals, so
            // sales of 50.00 with discounts of -5.00 give 45.00.
            get { return CurrentBaseTotals.SalesTotal + CurrentBaseTotals.DiscountTotal; }
        }

        public decimal Tax { get { return CurrentBaseTotals.TaxTotal; } }

        public decimal TotalTaxForgiven { get { return CurrentBaseTotals.TaxForgivenTotal; } }

        internal decimal CheckInclusiveTaxTotal { get { return CurrentBaseTotals.CheckInclusiveTaxTotal; } }

        internal decimal ItemInclusiveTaxTotal { get { return CurrentBaseTotals.ItemInclusiveTaxTotal; } }

        internal decimal TaxExemptAmount { get { return CurrentBaseTotals.TaxExemptAmount; } }

        public decimal Other { get { return CurrentBaseTotals.ServiceChargeTotal; } }

        public decimal Discount { get { return CurrentBaseTotals.DiscountTotal; } }

        public decimal Payment { get { return CurrentBaseTotals.Payments; } }

        public decimal AutoServiceChargeTtl { get { return CurrentBaseTotals.AutoSvcTotal; } }

        public bool WasAutoFireCheck { get; set; }
        public bool WasSeatFilterActive { get; set; }

        /// <summary>
        /// Example: subtotal 45.00, tax 3.60, no auto service charge, other 2.00, rounding 0.01 and
        /// payments 20.00 give 30.61.
        /// </summary>
        public decimal TotalDue
        {
            get { return Subtotal + Tax + AutoServiceChargeTtl + Other + CurrentBaseTotals.RoundingTotal - Payment; }
        }

        // This allows us to avoid rounding twice.
        public decimal NonRoundedAmountDue
        {
            // Removes the rounding part so that rounding can be applied again once to the true
            // amount.
            get { return TotalDue - CurrentBaseTotals.RoundingTotal; }
        }

        public decimal ChangeDue { get; set; }

        public decimal ForeignAmountDue { get; set; }

        public decimal ForeignChangeDue { get; set; }

        /// <summary>
        /// Clears the change amounts, all three totals and PreviousBalance, and replaces Detail and
        /// GeneralTotals with new objects. Anyone still holding the old Detail holds a detached
        /// object.
        /// </summary>
        private void ResetTotals()
        {
            ChangeDue = 0;
            ForeignChangeDue = 0;

            CurrentBaseTotals.Clear();
            PreviousBaseTotals.Clear();
            SplitBaseTotals.Clear();

            PreviousBalance = 0;

            // The new detail must be subscribed again, or detail changes no longer reach this
            // check's listeners.
            Detail = new CheckDetail();
            Detail.CheckDetailChanged += this.OnCheckDetailChanged;

            GeneralTotals = new GeneralTtls();
        }

        public void ResetPreviousTotals()
        {
            PreviousBaseTotals.Clear();
            PreviousBalance = 0;
        }

        // MCoreSwcs::CalculateTotals( double rate1 ... double rate10 )
        public BaseTotals CurrentBaseTotals { get; set; }

        public BaseTotals PreviousBaseTotals { get; private set; }

        public BaseTotals SplitBaseTotals { get; set; }

        /// <summary>
        /// These overloads use the Normal calculation with the RVC and property parameters from
        /// TransState, and 0 as the seat unless one is given.
        /// </summary>
        public void CalculateTotals( DbCurrencyParameters currency, DbTaxParameters taxParam )
        {
            CalculateTotals( BaseTotals.ECalcType.Normal, RvcParmDef, PropParmDef, currency, taxParam, 0 );
        }

        public void CalculateTotals( DbCurrencyParameters currency, DbTaxParameters taxParam, int seat )
        {
            CalculateTotals( BaseTotals.ECalcType.Normal, RvcParmDef, PropParmDef, currency, taxParam, seat );
        }


        /// <summary>
        /// Takes the currency and tax parameters from TransState.
        /// </summary>
        public void CalculateTotals()
        {
            CalculateTotals( TransState.CurrencyParm, TransState.TaxParm );
        }

        /// <summary>
        /// Overwrites CurrentBaseTotals with food and beverage figures. The caller must recalculate
        /// normally afterwards, as CalcFoodAndBeveragePercent does.
        /// </summary>
        private void CalculateFoodAndBeverageTotals()
        {
            CalculateTotals( BaseTotals.ECalcType.FoodAndBeverage, RvcParmDef, PropParmDef,
                             TransState.CurrencyParm, TransState.TaxParm, 0 );
        }

        /// <summary>
        /// Also overwrites CurrentBaseTotals, with charged tips left out.
        /// </summary>
        public void CalculateTotalsWithoutChargeTip()
        {
            CalculateTotals( BaseTotals.ECalcType.ExcludeChargeTip, RvcParmDef, PropParmDef,
                             TransState.CurrencyParm, TransState.TaxParm, 0 );
        }

        /// <summary>
        /// Computes into a separate BaseTotals object, so CurrentBaseTotals is left untouched.
        /// </summary>
        public BaseTotals CalculateTotalsWithNoTenders()
        {
            BaseTotals nonPostedTotals = new BaseTotals();

            BaseTotaler btr = new BaseTotaler( RvcParmDef, PropParmDef, TransState.CurrencyParm, TransState.TaxParm );
            nonPostedTotals.CalcType = BaseTotals.ECalcType.ExcludeTenderMedia;
            btr.CalculateAllTransactionTotals( nonPostedTotals, this, 0 );
            BaseTotaler.CalculateCoverCountForCurrentBaseTotals( nonPostedTotals, this, RvcParmDef );

            return nonPostedTotals;
        }

        /// <summary>
        /// Clears the current totals, stamps the calculation type, has BaseTotaler fill them from
        /// this check, then computes the cover count into the same totals.
        /// </summary>
        public void CalculateTotals( BaseTotals.ECalcType calcType, DbRevenueCenterParameter rvcParm,
                                     DbPropertyParameter propParm,
                                     DbCurrencyParameters currency, DbTaxParameters taxParam, int seat )
        {
            BaseTotaler btr = new BaseTotaler( rvcParm, propParm, currency, taxParam );

            this.CurrentBaseTotals.Clear();
            this.CurrentBaseTotals.CalcType = calcType;
            btr.CalculateAllTransactionTotals( this.CurrentBaseTotals, this, seat );
            BaseTotaler.CalculateCoverCountForCurrentBaseTotals( this.CurrentBaseTotals, this, rvcParm ); // 92634
        }

        /// <summary>
        /// Computes one item's tax into the reused scratch totals, against a new empty check. With
        /// IncludeVATTaxes under VAT, the per-rate tax of each active rate is added to the result.
        /// </summary>
        public decimal CalculateDetailTaxTotal( CheckDetailItem dtl, bool IncludeVATTaxes )
        {
            _LocalDetailTaxTotal.Clear();

            GuestCheck tCheck = new GuestCheck();

            BaseTotaler btr = new BaseTotaler( RvcParmDef, PropParmDef, TransState.CurrencyParm, TransState.TaxParm );

            BaseTotals detailTotals = this._LocalDetailTaxTotal;
            detailTotals.CalcType = BaseTotals.ECalcType.Normal;

            decimal taxTotal = btr.CalculateDetailTax( detailTotals, dtl, tCheck );

            if (IncludeVATTaxes == true && TransState.TaxParm.TaxOpVat == true)
            {
                foreach (int taxrateNum in btr.ActiveTaxRates)
                {
                    taxTotal += detailTotals.Tax[taxrateNum];
                }
            }
            return taxTotal;
        }

        public decimal FoodAndBeveragePercent { get; private set; }

        /// <summary>
        /// Resets the percent to 1, which means all receipts count.
        /// </summary>
        public void InitFoodAndBeveragePercent()
        {
            FoodAndBeveragePercent = 1;
        }

        /// <summary>
        /// The percent is 1 when every item is food and beverage, or when there are none, and 0
        /// when none are. Otherwise it is the food and beverage amount due divided by the full
        /// amount due, and totals are recalculated normally afterwards. Example: 80.00 out of
        /// 100.00 gives 0.8. A full amount of 0 leaves it at 1.
        /// </summary>
        public void CalcFoodAndBeveragePercent()
        {
            bool foodAndBev = false;
            bool nonFoodAndBev = false;

            MenuItemFoodAndBeverageBreakdown( ref foodAndBev, ref nonFoodAndBev );

            FoodAndBeveragePercent = 1;

            if (nonFoodAndBev == true)
            {
                if (foodAndBev == false)
                {
                    FoodAndBeveragePercent = 0;
                }
                else
                {
                    decimal total = GetCheckTotalMinusPayments();

                    if (total != 0)
                    {
                        CalculateFoodAndBeverageTotals();

                        decimal foodAndBevDue = GetCheckTotalMinusPayments();

                        // Both amounts come from GetCheckTotalMinusPayments, once on normal totals
                        // and once on food and beverage totals, so they follow the same tax rule.
                        FoodAndBeveragePercent = foodAndBevDue / total;

                        //Reset Totals.
                        CalculateTotals( TransState.CurrencyParm, TransState.TaxParm );
                    }
                }
            }
        }

        // MCoreSvcs::TEST_CMoreSvcs_CopyTransTotalsToGcf
        public static GuestCheck ConvertCGwCheckToGuestCheck( CGwCheck check, TransactionState trState )
        {
            // Builds a detached check from stored data, with no fixup, totaling or round handling.
            GuestCheck newCheck = new GuestCheck(trState);

            ConvertCheck.CopyCheckTotals( newCheck, check.total );
            ConvertCheck.CopyCheckDetail( newCheck, check );

            newCheck.Detail.InitializeNextItemIdAndComboMealNum();

            return newCheck;
        }

        // MCoreSvcs::CopyOneGcfDtlToTransDtl
        public static CGwCheckDetail ConvertCheckDetailToCGwCheckDetail( CheckDetailItem src )
        {
            // Converts one detail item back into the stored item format.
            CGwCheckDetail newCheckDetail = new CGwCheckDetail();

            ConvertCheck.CopyOneCheckDetail( newCheckDetail, src );

            return newCheckDetail;
        }
        #endregion

        //PCR: SetReprocessFlag
        /// <summary>
        /// Used to denote that this check has an item that requires reprocessing
        /// Can be account transfer, account inquiry, or epos download
        /// </summary>
        public void SetReprocessFlag()
        {
            // Raised when any item in the detail needs reprocessing, and cleared otherwise.
            Reprocess = Detail.HasItemRequiringReprocessing();
        }

        /// <summary>
        /// Runs only with shift tracking on. It validates the employees and cashier through
        /// TransState, then copies any positive shift number it produced onto the matching record.
        /// </summary>
        internal void ValidateShifts()
        {
            if ((this.RvcParmDef != null) && (this.RvcParmDef.Confirm != null) && (this.RvcParmDef.Confirm.EnableShiftTracking == true) && (this.TransState != null))
            {
                this.TransState.Validate(this.CheckEmployee, this.TransactionEmployee, this.CheckCashier, null);

                if (this.TransactionEmployee != null)
                {
                    ShiftInfo transEmployeeShiftInfo = this.TransState.TransEmployeeShiftInfo;
                    if ((transEmployeeShiftInfo != null) && (transEmployeeShiftInfo.ShiftNumber > 0))
                    {
                        this.TransactionEmployee.ShiftNumber = transEmployeeShiftInfo.ShiftNumber;
                    }
                }
                if (this.CheckEmployee != null)
                {
                    ShiftInfo checkEmployeeShiftInfo = this.TransState.CheckEmployeeShiftInfo;
                    if ((checkEmployeeShiftInfo != null) && (checkEmployeeShiftInfo.ShiftNumber > 0))
                    {
                        this.CheckEmployee.ShiftNumber = checkEmployeeShiftInfo.ShiftNumber;
                    }
                }
                if (this.CheckCashier != null)
                {
                    ShiftInfo checkCashierShiftInfo = this.TransState.CheckCashierShiftInfo;
                    if ((checkCashierShiftInfo != null) && (checkCashierShiftInfo.ShiftNumber > 0))
                    {
                        this.CheckCashier.ShiftNumber = checkCashierShiftInfo.ShiftNumber;
                    }
                }
             
            }
        }

        #region Private Methods

        /// <summary>
        /// Returns subtotal plus service charges plus auto service charge. Tax is left out only
        /// when tax is add-on and tip receipts exclude tax.
        /// </summary>
        private decimal GetCheckTotalMinusPayments()
        {
            decimal total = Subtotal + Other + AutoServiceChargeTtl;

            if (!TransState.TaxParm.TaxOpAddOn || !TransState.RvcParm.Tax.ExtractTipRcptsTax)
            {
                total += Tax;
            }

            return total;
        }

        /// <summary>
        /// Stops as soon as both kinds are seen. An empty list leaves both false. The cast assumes
        /// the list holds only menu items.
        /// </summary>
        private void MenuItemFoodAndBeverageBreakdown( ref bool foodAndBev, ref bool nonFoodAndBev )
        {
            foodAndBev = false;
            nonFoodAndBev = false;

            foreach (CheckDetailItem item in Detail.GetFlattenedMenuItemList())
            {
                DbMenuItemDetail miDtl = (DbMenuItemDetail)item;
                if (miDtl.DontAddToFAndB == true)
                {
                    nonFoodAndBev = true;
                }
                else
                {
                    foodAndBev = true;
                }

                if (foodAndBev == true && nonFoodAndBev == true)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A null period becomes an empty one, so ServingPeriod is never null after this call. The
        /// tax mask is built as a new TaxRates from the period's mask.
        /// </summary>
        internal void SetCheckServingPeriod( DbServingPeriod period )
        {
            if (period == null)
            {
                period = new DbServingPeriod();
            }

            ServingPeriod = period;
            this.CheckServingPeriodID = period.ServingPeriodID;
            CheckServingPeriodTaxMask = new TaxRates(period.TaxMask);
        }

        #endregion

        #region PropertyFlags

        /// <summary>
        /// Returns true if autogratuity is turned on.
        /// </summary>
        public bool AutoSvcConfigured
        {
            // True whenever TransState holds an auto service charge definition, whether or not it
            // is active on this check.
            get { return TransState.AutoSvcDef != null; }
        }


        public bool TF_CLSD_CHK_EDIT { get; set; } // closedcheckEdit(Check.OpenCheckTransaction)

        /// <summary>
        /// Gets sets the property flag to override a check's party check status.
        /// </summary>
        public bool TF_PARTY_CHK
        {
            // Another name for the party-check status bit.
            get { return PartyChk; }
            set { PartyChk = value; }
        }

        public bool TF_PMS_CHG_POSTED { get; set; }
        public bool TF_REOPENED_CHECK { get; set; }
        public bool TF_REOPENED_THIS_RND { get; set; }
        public bool TF_INSUFF_BEVERAGE { get; set; }
        public bool TF_NON_REVENUE_SVC_POSTING { get; set; }
        public bool TF_RUSH_ORDER { get; set; }
        /*228018: Start*/
        public bool TF_BEVERAGE_PROMPTED { get; set; }
        /*228018: End*/

        /*227482 : Start*/
        public bool TF_CLSD_CHK_MODIFIED { get; set; }
        /*227482 : End*/

        public bool TF_COVER_KEY_USED
        {
            get { return CoverKey; }
            set { CoverKey = value; }
        }

        public bool TF_SPRD_JAPAN_THR_ACTIVE
        {
            get { return JapanThreshActive; }
            set { JapanThreshActive = value; }
        }

        /// <summary>
        /// Duplicata
        /// </summary>
        public bool TF_DUPLICATA_QUEBECSRM { get; set; }


        /// <summary>
        /// Gets/Sets the value of the check flag that indicates that
        /// that check has been cancelled. The ability to access closed
        /// checks is required to perform error correct between log out
        /// and log in.
        /// </summary>
        public bool TF_CANCEL_ORDER { get; set; }

        public bool TF_SRM_NEGATIVE_CHECK_HAS_PRINTED { get; set; }

        public bool TF_SRM_ADJ_CLSD_CHECK { get; set; }

        //PCR: TF_RENTAL_DEPOSIT_SVC_POSTING
        public bool TF_RENTAL_DEPOSIT_SVC_POSTING { get; set; }

        //PCR: TF_GMS_SEATING
        public bool TF_GMS_SEATING
        {
            get { return GMSSeating; }
            set { GMSSeating = value; }
        }

        /// <summary>
        /// Gets true if a dining table is attached to the check.
        /// </summary>
        public bool TF_TABLE_ENTERED
        {
            // True when a dining table id is attached.
            get { return (int)DiningTableID != 0; }
        }

        /// <summary>
        /// Get a new check flag that notes when a check is not in the RCF
        /// </summary>
        public bool TF_NEW_CHK
        {
            // Raised by the new-check paths, by SaveReopenedCheck and by a TmsNewChk pickup. Only
            // UpdateAfterFlush clears it.
            get;
            private set;
        }

        /// <summary>
        /// Raised by GetALocalCheckNumber, whose check exists only in memory. UpdateAfterFlush
        /// clears it.
        /// </summary>
        public bool NeedsRecordInDatabase { get; set; }

        /// <summary>
        /// Gets/Sets the flag that is to be set in the GCF check status bits
        /// for the CF_GCF_CHK_STAT_BIT_COVERS_ENTERED status bit.  The TF_NEW_CHK
        /// will not cause the status bit to be set in order to prepare for the
        /// day in which we potentially have a variable number of initial covers.
        /// </summary>
        public bool TF_COVERS_ENTERED { get; set; }

        ///<summary>
        /// Indicates whether or not POSTING needs to know to clear the table association between the destination check
        /// at time of check transfer.
        ///</summary>
        public bool TF_CHECK_TRANSFER_ACTIVE { get; set; }

        /// <summary>
        /// Gets the flag that indicates there is a Credit authorization which occurred within the current round.
        /// This is required to properly post chargedTip rcpts.
        /// </summary>
        public bool TF_CA_AUTH_IN_RND
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a flag that indicates an Alternate check ID has been entered.
        /// </summary>
        public bool TF_CHK_ID_ENTERED
        {
            get { return ( AlternateId != null ); }
        }

        public bool TF_PAYMENT_VOIDED { get; set; }
        /// <summary>
        /// Get/Set a flag that indicates, change has been tendered on a check.
        /// This is required to support tip capture for change.
        /// </summary>
        public bool TF_CHANGE_ON_CHK { get; set; }

        /// <summary>
        /// Gets and set the flag that indicates post should print a check transfer line of the check.
        /// </summary>
        public bool TF_PRINT_CHK_XFER_LINE { get; set; }

        public bool TF_PAYMENT_ON_CHK { get; set; }

        /// <summary>
        /// Gets true if an order type is selected for this check.
        /// 
        ///  This is used only to determine eligibility of order type change at POSTING.
        /// It's Not used for totaling.
        /// </summary>
        public bool TF_ORDR_TYPE_ACTIVE { get { return (int)_OrderType.OrdTypeID != 0; } }

        //PCR: TF_REFUND_DEPOSIT_ADDED
        public bool TF_REFUND_DEPOSIT_ADDED { get; set; }

        /// <summary>
        /// apply if true to non rev service charges, force last round in post data
        /// </summary>
        public bool TF_SKIP_COVER_AUTOSVC_CALC { get; set; }

        public bool TF_DETAIL_FIRED_THIS_ROUND { get; set; }

        public bool TF_AUTOFIRE_CHECK_BEGUN_THIS_ROUND { get; set; }

        public bool TF_TRANSACTION_VOID { get; set; }

        public bool TF_AUTOFIRE_CHECK_REOPENED_THIS_ROUND { get; set; }

        #endregion Property flags

        /// <summary>
        /// Returns true if check has been split
        /// </summary>
        public bool IsSplit
        {
            // A check counts as split when it split out checks, was split from another check with
            // the split-transfer bit set, or had a split check added.
            get { return (SplitOutCheckCount > 0 || (SplitFromCheckNum != 0 && ChkSplitXfer) || SplitCheckAdded); }
        }

        /// <summary>
        /// Returns true if transaction is in progress.
        /// </summary>
        public bool IsPickup
        {
            // True when a transaction is active on a check that was not newly created.
            get { return CheckTransactionIsActive && TF_NEW_CHK == false; }
        }

        public bool IsSendAndStay { get; set; }

        /// <summary>
        /// Filled by StartNewCheckCommon when empty and replaced by SaveReopenedCheck.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Mirrors Covers whenever covers come from the cover key or GMS seating, and is restored
        /// from PrimaryCheckManualCovers by ResetSeatFilter.
        /// </summary>
        public int ManualCovers { get; set; }

        /// <summary>
        /// Covers is the current guest count. When IsWasteActive is set, this is 0
        /// </summary>
        public int Covers
        {
            // Reads 0 while waste is active. Any write, even of 0, raises TF_COVERS_ENTERED.
            get { return IsWasteActive ? 0 : m_Covers; }
            set
            {
                m_Covers = value;
                TF_COVERS_ENTERED = true;
            }
        }

        /// <summary>
        /// Sets/Gets the new employee number to transfer the check to.
        /// </summary>
        public long TransferToEmployeeId
        {
            // Any write raises TF_CHECK_TRANSFER_ACTIVE.
            get { return m_TransferToEmployee; }
            set
            {
                m_TransferToEmployee = value;
                TF_CHECK_TRANSFER_ACTIVE = true;
            }
        }

        public DateTime CheckOpenTime
        {
            get { return m_CheckOpenTime; }
            // TableOpenTime follows only when a table is already attached at the moment of the
            // write.
            set
            {
                m_CheckOpenTime = value;
                if (TransBegunTimeUtc == DateTime.MinValue)
                {
                    TransBegunTimeUtc = value;
                }
                if (DiningTableID.Valid)
                {
                    TableOpenTime = CheckOpenTime;
                }
            }
        }

        public DateTime TableOpenTime { get; set; }

        public DateTime CheckCloseTime { get; set; }

        public DateTime FirstPrintTime { get; set; }

        public DateTime TimeToFire { get; set; }

        public DateTime ServiceTotalTime { get; set; }

        public DateTime PickupTime { get; set; }

        public int AddedToCheckNum { get; set; }

        public int SplitFromCheckNum { get; set; }

        public int ReopenedFromCheckNum { get ; set; }

        public int ReopenedToCheckNum { get; set; }

        public string AddedToCheckGuid { get; set; }

        public string SplitFromCheckGuid { get; set; }

        public string ReopenedFromCheckGuid { get; set; }

        public string ReopenedToCheckGuid { get; set; }

        public DbKey.ServingPeriodID PostingServingPeriodID
        {
            // The check's own serving period id when it is valid, otherwise the id of the
            // ServingPeriod object.
            get
            {
                if (!CheckServingPeriodID.Valid)
                {
                    return ServingPeriod.ServingPeriodID;
                }

                return CheckServingPeriodID;
            }
        }
        public bool FastTransactionIfPayInFull
        {
            // A fast transaction counts as pay-in-full only while the check is still new.
            get { return BegunAsFastTransaction && TF_NEW_CHK; }
        }

        public bool FastTransactionThatMustPayInFull
        {
            // Reads the RVC option through TransState on every call.
            get { return BegunAsFastTransaction && RvcParmDef.General.FastTransNoSvcTtl; }
        }
        #endregion Business Logic methods and properties

        #region Status

        /// <summary>
        /// Returns true if the flag at the specified index of the Status array is true.
        /// </summary>
        /// <param name="statusFlag"></param>
        /// <returns></returns>
        private bool CheckStatus(CheckStatusBits statusFlag)
        {
            // The bit index is the integer value of the enum member, within the 48 bits of Status.
            return BitUtils.CheckBit(Status, (int) statusFlag);
        }

        /// <summary>
        /// Sets the value of the flag at the specified index of the Status array to the specified value.
        /// </summary>
        /// <param name="statusFlag"></param>
        /// <param name="value"></param>
        private void SetStatus(CheckStatusBits statusFlag, bool value)
        {
            // Sets or clears one bit. The other bits of Status are left unchanged.
            BitUtils.SetBitValue(Status, (int) statusFlag, value);
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.HOLD_ITEM_ON_CHK is set.
        /// </summary>
        public bool HasHeldItems
        {
            // Each status property below reads or writes a single bit of Status. SaveReopenedCheck
            // clears several of them, and ResetTotals leaves all of them untouched.
            get { return CheckStatus(CheckStatusBits.HOLD_ITEM_ON_CHK); }
            set { SetStatus(CheckStatusBits.HOLD_ITEM_ON_CHK, value); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CHK_AUTO_FIRE_ON is set.
        /// </summary>
        public bool AutoFireCheck
        {
            get { return CheckStatus( CheckStatusBits.CHK_AUTO_FIRE_ON ); }
            set { SetStatus( CheckStatusBits.CHK_AUTO_FIRE_ON, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_DONOT_POST_TTLS is set.
        /// </summary>
        public bool DoNotPostTtl
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_DONOT_POST_TTLS ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_DONOT_POST_TTLS, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_OWNER_OVERRIDE is set.
        /// </summary>
        public bool ChkOwnerOverride
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_OWNER_OVERRIDE ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_OWNER_OVERRIDE, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_GEN_BY_TA is set.
        /// </summary>
        public bool ChkCreatedOffline
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_GEN_BY_TA ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_GEN_BY_TA, value ); }
        }

        /// <summary>
        /// Returns true if the GCF_CHK_STAT_BIT_CLOSED_BY_TA bit is set in the Status bits.
        /// </summary>
        public bool ChkClosedOffline
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLOSED_BY_TA ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLOSED_BY_TA, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_PWR_CYCLED is set.
        /// </summary>
        public bool ChkPwrCycled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_PWR_CYCLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_PWR_CYCLED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_LOCKED is set.
        /// </summary>
        public bool ChkLocked
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_LOCKED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_LOCKED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_PARTY_CHK is set.
        /// </summary>
        public bool PartyChk
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_PARTY_CHK ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_PARTY_CHK, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_AUTH_PENDING is set.
        /// </summary>
        public bool SvcAuthPending
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_AUTH_PENDING ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_AUTH_PENDING, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_CHG_TTLED is set.
        /// </summary>
        public bool ChkSvcTtled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_CHG_TTLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SVC_CHG_TTLED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_UNASSIGNED is set.
        /// </summary>
        public bool ChkUnassigned
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_UNASSIGNED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_UNASSIGNED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_VIP is set.
        /// </summary>
        public bool ChkVip
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_VIP ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_VIP, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_ADD_SPLIT_CHK is set
        /// </summary>
        public bool SplitCheckAdded
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_ADD_SPLIT_CHK ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_ADD_SPLIT_CHK, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_IS_SIM2_CHK is set.
        /// 
        /// This is set when the check is created to denote it is acheck generated by Simphony2.
        /// If it has not been set by the time the check should be saved, the check is converted
        /// if it comes from a different POS system. This would be false, if this check was
        /// created from Symphony 1.x.
        /// </summary>
        public bool Simphony2Check
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_IS_SIM2_CHK ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_IS_SIM2_CHK, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_INSERT_AFTER_LAST_PAID is set.
        /// </summary>
        public bool InsertAfterLastPaid
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_INSERT_AFTER_LAST_PAID ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_INSERT_AFTER_LAST_PAID, value ); }
        }

        public bool SumTtlsPrinted
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SUM_TTLS_PRINTED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SUM_TTLS_PRINTED, value ); }
        }

        public bool ChkCancelled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_CANCELLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_CANCELLED, value ); }
        }

        public bool ChkSplitXfer
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_SPLIT_XFER ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_SPLIT_XFER, value ); }
        }

        public bool ChkAddXfer
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_ADD_XFER ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_ADD_XFER, value ); }
        }

        public bool CaOutstanding
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CA_OUTSTANDING ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CA_OUTSTANDING, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_TRAINING is set.
        /// </summary>
        public bool Training
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_TRAINING ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_TRAINING, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_OPN_ON_SYS_OVRD is set.
        /// </summary>
        public bool OpnOnSysOverride
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_OPN_ON_SYS_OVRD ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_OPN_ON_SYS_OVRD, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TTLED is set.
        /// </summary>
        public bool AutoServiceChargeActive
        {
            // Set from the autogratuity object by SetAutogratuity, and cleared by
            // SetAutogratuityOff.
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TTLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TTLED, value ); }
        }

        public bool TmsNewChk //Tms new Check
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_TMS_NEW_CHK ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_TMS_NEW_CHK, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_BEGUN_AS_FAST_TRANS is set.
        /// </summary>
        public bool BegunAsFastTransaction
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_BEGUN_AS_FAST_TRANS ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_BEGUN_AS_FAST_TRANS, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLSD_CHK_ADJ is set.
        /// </summary>
        public bool ClosedChkAdj
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLSD_CHK_ADJ ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLSD_CHK_ADJ, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_JAPAN_THR_ACTIVE is set.
        /// </summary>
        public bool JapanThreshActive
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_JAPAN_THR_ACTIVE ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_JAPAN_THR_ACTIVE, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_COVER_KEY is set.
        /// </summary>
        public bool CoverKey
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_COVER_KEY ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_COVER_KEY, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTH_PEND_ON is set.
        /// </summary>
        public bool AuthPending
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTH_PEND_ON ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTH_PEND_ON, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TURN_OFF is set.
        /// </summary>
        public bool AutoSvcTurnedOff
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TURN_OFF ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTO_SVC_TURN_OFF, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_EXCH_VOID is set.
        /// </summary>
        public bool ClosedCheckVoid
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_EXCH_VOID ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_EXCH_VOID, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLOSED_CHK_REPRINT is set.
        /// </summary>
        public bool ClosedCheckReprint
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLOSED_CHK_REPRINT ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CLOSED_CHK_REPRINT, value ); }
        }

        /// <summary>
        /// Returns true when the CheckStatusBits.CF_GCF_CHK_STAT_BIT_REPROCESS_CHK is set.
        /// </summary>
        public bool Reprocess
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_REPROCESS_CHK ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_REPROCESS_CHK, value ); }
        }

        public bool MergedCheckNotPrinted
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_MERGED_CHECK_NOT_PRINTED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_MERGED_CHECK_NOT_PRINTED, value ); }
        }

        public bool CheckWasReOpened
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_REOPENED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_CHK_REOPENED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CHK_SUSPENDED is set.
        /// </summary>
        public bool SuspendedCheck
        {
            // Read by PickUpCheck and FixupCheckDetail to keep the round number and the
            // current-round items.
            get { return CheckStatus( CheckStatusBits.CHK_SUSPENDED ); }
            set { SetStatus( CheckStatusBits.CHK_SUSPENDED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_SRM_DISABLED is set.
        /// </summary>
        public bool PrintedWithSrmDisabled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SRM_DISABLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SRM_DISABLED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTOMATIC_DISCOUNTS_DISABLED is set.
        /// </summary>
        public bool AutomaticDiscountsDisabled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTOMATIC_DISCOUNTS_DISABLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTOMATIC_DISCOUNTS_DISABLED, value ); }
        }

        /// <summary>
        /// Returns true if the CheckStatusBits.CF_GCF_CHK_STAT_BIT_OUTSTANDING_DEPOSIT is set.
        /// </summary>
        public bool OutstandingDeposit
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_OUTSTANDING_DEPOSIT ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_OUTSTANDING_DEPOSIT, value ); }
        }

        /// <summary>
        /// 282437 : GMS Seating
        /// </summary>
        public bool GMSSeating
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_GMS_SEATING ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_GMS_SEATING, value ); }
        }

        /// <summary>
        /// AutofireMissed
        /// </summary>
        public bool AutofireMissed
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTOFIRE_MISSED ); }
            set { SetStatus(CheckStatusBits.CF_GCF_CHK_STAT_BIT_AUTOFIRE_MISSED, value);}
        }

        /// <summary>
        /// Check status bits 43 for waste management feature.
        /// </summary>
        public bool IsWasteActive
        {
            // While set, Covers reads 0.
            get { return CheckStatus(CheckStatusBits.CF_GCF_CHK_STAT_BIT_IS_WASTE_ME_ACT); }
            set { SetStatus(CheckStatusBits.CF_GCF_CHK_STAT_BIT_IS_WASTE_ME_ACT, value); }
        }

        public bool FulfillmentMethodFeeVoided
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_FULFILLMENT_METHOD_FEE_VOIDED ); }
            set { SetStatus(CheckStatusBits.CF_GCF_CHK_STAT_BIT_FULFILLMENT_METHOD_FEE_VOIDED, value); }
        }

        public bool SalesDisabled
        {
            get { return CheckStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SALES_DISABLED ); }
            set { SetStatus( CheckStatusBits.CF_GCF_CHK_STAT_BIT_SALES_DISABLED, value ); }
        }
        #endregion Status

        /// <summary>
        /// Resets the values of the applied tax array.
        /// </summary>
        internal void ResetAppliedTaxes()
        {
            // Clears every recorded tax index.
            this.mAppliedTaxes.Clear();
        }

        /// <summary>
        /// Adds the specified tax index to the applied tax ata array.
        /// </summary>
        /// <param name="index"></param>
        internal void ApplyTax(int index)
        {
            // The indexer adds or overwrites, so applying the same index twice is harmless.
            this.mAppliedTaxes[index] = true;
        }

        /// <summary>
        /// Returns true if the entry in the applied tax data array corresponding to the specified index is true.
        /// </summary>
        internal bool WasTaxApplied(int index)
        {
            // Only tests whether the index exists; the stored value is ignored.
            return this.mAppliedTaxes.ContainsKey(index);
        }

        /// <summary>
        /// Resets the values of the sales itemizer by tax rate map.
        /// </summary>
        internal void ResetSalesItemizerByTaxRateMap()
        {
            // Both collections are cleared together so the list of applied rates stays consistent
            // with the map.
            this.SalesItemizerByTaxRateMap.Clear();
            this.AppliedSalesItemizerTaxRates.Clear();
        }

        /// <summary>
        /// Adds a record to the sales itemizer by tax rate entry with a key pointing to a sorted list of taxes
        /// based on the info that has been passed in. This list contains a map of tax by rate so that we can
        /// post item taxes accordingly.
        /// </summary>
        internal void AddSalesItemizerTotal(int itmzrIndex, int taxIndex, decimal tax)
        {
            // Itemizer indices of 0 or below are ignored. Example: adding tax 0.50 and then 0.25
            // for itemizer 2 at rate 1 leaves 0.75 there, with rate 1 listed once.
            if (itmzrIndex > 0)
            {
                TaxByRateMap taxMap;

                if (!this.SalesItemizerByTaxRateMap.TryGetValue(itmzrIndex, out taxMap))
                {
                    taxMap = new TaxByRateMap();
                    this.SalesItemizerByTaxRateMap.Add(itmzrIndex, taxMap);
                }
                if (!taxMap.ContainsKey(taxIndex))
                {
                    taxMap[taxIndex] = tax;
                }
                else
                {
                    taxMap[taxIndex] += tax;
                }
                if (!this.AppliedSalesItemizerTaxRates.Contains(taxIndex))
                {
                    this.AppliedSalesItemizerTaxRates.Add(taxIndex);
                }
            }
        }

        /// <summary>
        /// Sorted by tax rate index, so posting walks the rates in order.
        /// </summary>
        internal class TaxByRateMap : SortedList<int, decimal> { }

        /// <summary>
        /// get pms amounts from exisitng paymenst on the check.
        /// </summary>
        /// <param name="PmsPrevPmt"></param>
        /// <param name="PmsPrevChgTip"></param>
        /// <param name="PmsCovCntRmng"></param>
        public void GetPmsPrevPmt( ref decimal PmsPrevPmt, ref decimal PmsPrevChgTip,
                                   ref int PmsCovCntRmng )
        {
            // Sums totals and charged tips of tenders with an interface index above 0 that are
            // neither change nor voided and sit on an active seat. The remaining cover count
            // starts at the full count and is not reduced here.
            PmsPrevPmt = 0.0M;
            PmsPrevChgTip = 0.0M;
            PmsCovCntRmng = this.Covers;

            // SeatActive requires the seat to be in the current filter as well as open.
            IEnumerable<CheckDetailItem> tenderMediaList = GenericListUtils.Filter
                (
                    Detail.Items,
                    item => item.IsTnd && item.IsChange() == false && item.Void == false && SeatActive( item.Seat )
                );

            // The cast assumes every tender item is a DbTenderMediaDetail.
            foreach (DbTenderMediaDetail item in tenderMediaList)
            {
                if (item.InterfaceIndex > 0)
                {
                    PmsPrevPmt += item.Total;
                    PmsPrevChgTip += item.ChargeTip;
                }
            }
        }

        #region Event Business Logic
        internal bool EventActive
        {
            // True while an event definition detail is linked.
            get { return EventDefDtlID != 0; }
        }

        public long EventDefDtlID
        {
            get { return m_EventDefDtlID; }
            // Only a real change resets the event fields. A nonzero id marks the event data as not
            // yet loaded, and 0 marks it as loaded.
            set
            {
                if (m_EventDefDtlID != value)
                {
                    m_EventDefDtlID = value;
                    EventMainMenuLevel = EventSubMenuLevel = 0;
                    EventDefObjNum = EventAreaObjNum = 0;
                    EventTypeId = EventSubTypeId = 0;
                    EventDataLoaded = ( m_EventDefDtlID > 0 ? false : true );
                }
            }
        }

        public bool EventDataLoaded { get; set; }

        public int EventDefObjNum { get; set; }

        public long EventTypeId { get; set; }

        public long EventSubTypeId { get; set; }

        public int EventAreaObjNum { get; set; }

        public int EventMainMenuLevel { get; set; }

        public int EventSubMenuLevel { get; set; }

        public bool UseEventMenuLevel { get; set; }

        /// <summary>
        /// Goes through the property, so a changed id resets the event fields.
        /// </summary>
        public void SetEventDefinitionLink( DataStoreClient DS, long eventDefDtlID )
        {
            EventDefDtlID = eventDefDtlID;
        }
        #endregion


        // MCOreSvcs::IsDTOCheck
        public bool IsDTOCheck
        {
            // A check counts as takeout, curbside or delivery from the flags of its OrderMethod.
            // With no order method, each of these reads false.
            get { return IsTakeoutCheck || IsCurbsideCheck || IsDeliveryCheck; }
        }

        // MCOreSvcs::IsTakeoutCheck
        public bool IsTakeoutCheck
        {
            get { return OrderMethod != null && OrderMethod.Takeout; }
        }

        // MCOreSvcs::IsCurbsideCheck
        public bool IsCurbsideCheck
        {
            get { return OrderMethod != null && OrderMethod.Curbside; }
        }

        // Extension of MCOreSvcs::IsDeliveryOrder
        public bool IsDeliveryCheck
        {
            get { return OrderMethod != null && OrderMethod.Delivery; }
        }

        // MCoreSvsc::GetOrderMethod
        public DbOrderMethod OrderMethod
        {
            get { return null; }
        }

        // MCoreSvsc::GetOrderMethod
        public int OrderMethodConfirmOrderTenderObjNum
        {
            // Returns 0 when there is no order method.
            get { return OrderMethod != null ? OrderMethod.ConfirmOrderTenderObjNum : 0; }
        }

        // MCoreSvsc::GetOrderConfirmationType
        public DTOOrderConfimationType OrderConfirmationType
        {
            // Maps 1, 2 and 3 to automatic, manual and minimum-total confirmation. 0, any other
            // value, or no order method give NotSet.
            get
            {
                if (OrderMethod != null)
                {
                    switch( OrderMethod.OrderConfirmationType)
                    {
                        case 1:
                            return DTOOrderConfimationType.AutomaticConfirmation;
                        case 2:
                            return DTOOrderConfimationType.ManualConfirmation;
                        case 3:
                            return DTOOrderConfimationType.MinimumTotalConfirmation;
                        case 0:
                            return DTOOrderConfimationType.NotSet;
                        default:
                            return DTOOrderConfimationType.NotSet;

                    }
                }

                return DTOOrderConfimationType.NotSet;
            }
        }

        // Extension of MCOreSvcs::IsOrderConfirmed
        public bool IsConfirmed
        {
            // Confirmed once a confirmation time is set. ProcessFulfillmentMethodChange and
            // ClearFulfillmentMethodDetail set it back to MinValue.
            get { return OrderConfirmedDateTime != DateTime.MinValue;  }
        }

        public DateTime RequestedPickupDateTimeLocal
        {
            // ToLocalTime treats values whose Kind is Unspecified as UTC.
            get { return RequestedPickupDateTime.ToLocalTime(); }
        }

        public DateTime QuotedPickupDateTimeLocal
        {
            get { return QuotedPickupDateTime.ToLocalTime(); }
        }

        public DateTime RequestedDeliveryDateTimeLocal
        {
            get { return RequestedDeliveryDateTime.ToLocalTime(); }
        }

        public DateTime QuotedDeliveryDateTimeLocal
        {
            get { return QuotedDeliveryDateTime.ToLocalTime(); }
        }

        // Extension of MCOreSvcs::OrderStatusID
        public int OrderStatusID { get; set; }

        // Extension of MCOreSvcs::GetDeliveryDateTimeRequested
        public DateTime RequestedDeliveryDateTime { get; set; }

        // Extension of MCOreSvcs::GetCustomerDetails
        public Customer CustomerDetails
        {
            // Returns the cached customer object. The setter below keeps it in step with the
            // stored extensibility entry.
            get
            {
                return m_CustomerDetails;
            }
            set
            {
                try
                {
                    // Serializes the new customer. It goes into a new hidden entry when no
                    // customer was set before, otherwise into the existing entry. Exceptions are
                    // logged and swallowed, and fields assigned before the failing step keep their
                    // new values.
                    string strData = Serializer.ObjectToXml( value, typeof( Elmetor.PosCore.GuestProfile.Customer ) );

                    if (m_CustomerDetails == null)
                    {
                        // true asks for property encryption of the stored customer data.
                        AddExtensibilityDtlNoDisplay( "Elmetor.Ops.Customer", strData, true );
                    }
                    else
                    {
                        DbExtensibilityDataDetail customerDetails = FindExtensibilityItem( "Elmetor.Ops.Customer" );
                        if (customerDetails != null)
                        {
                            strData = customerDetails.StringData = Serializer.ObjectToXml( value, typeof( Elmetor.PosCore.GuestProfile.Customer ) );
                        }
                    }

                    // The cached XML, provider id and object are updated only after storage
                    // succeeds.
                    CustomerXML = strData;
                    CustomerId = value.ProviderId;
                    m_CustomerDetails = value;
                }
                catch (System.Exception ex)
                {
                    CoreLogging.LogAlways( string.Format("CustomerDetails setter exception {0}", ex.ToString()));
                }
            }
        }

        // Extension of MCOreSvcs::GetOrderNotes
        public string OrderNotes
        {
            get { return m_OrderNotes; }
            set
            {
                // Works on a clone of the customer, or on a new one, so the current object changes
                // only when CustomerDetails is reassigned. The OrderNotes custom property is
                // updated or added.
                Customer customer = CustomerDetails != null ? CustomerDetails.Clone() : new Customer();

                if (customer.CustomProperties == null)
                {
                    customer.CustomProperties = new List<CustomProperty>();
                }

                CustomProperty notesCustomProperty =
                    customer.CustomProperties.Find(cp => cp.Name != null && cp.Name.Equals( "OrderNotes" ));

                if (notesCustomProperty != null)
                {
                    notesCustomProperty.Value = value;
                }
                else
                {
                    customer.CustomProperties.Add( new CustomProperty( "OrderNotes", value ) );
                }

                // The setter swallows its own failures, so the cached notes below are updated even
                // if storage failed.
                CustomerDetails = customer;

                m_OrderNotes = value;
            }
        }

        public List<StatusEvent> ProductionStatusEvents { get; private set; }

        // Extension of MCoreSvcs::SetOrderStatus
        public void SetOrderStatusAndOrderStatusHistory( ProductionEvent newOrderStatus, int reasonCodeID )
        {
            // The change is logged first, even when it is then ignored.
            LogUtils.Log( ELogLevel.DEBUG, string.Format( "Changing Order status: new order status {0} reasonCodeID {1}", newOrderStatus.ToString(), reasonCodeID.ToString() ), ELogZone.Main, ErrorCode.EGT_E_SUCCESS );

            // Non-DTO checks and the none status are ignored. Otherwise a production status event,
            // carrying the reason code and delivery employee as XML, is appended, and
            // OrderStatusID becomes the new status.
            if (!IsDTOCheck)
            {
                // It is not a DTO check
                return;
            }

            // The none status is not recorded as a production event.
            if (newOrderStatus == (ProductionEvent)OrderStatusCodes.ORDER_STATUS_NONE)
            {
                // Not a production event
                return;
            }

            if (ProductionStatusEvents == null)
            {
                ProductionStatusEvents = new List<StatusEvent>();
            }

            OrderStatusData orderStatusData = new OrderStatusData();
            orderStatusData.ReasonCodeId = reasonCodeID;
            orderStatusData.DeliveryEmployeeId = (long)DeliveryEmployeeID;
            ProductionStatus newProductionStatusHistory = new ProductionStatus( newOrderStatus );
            newProductionStatusHistory.CheckGuid = Guid;
            newProductionStatusHistory.EmployeeId = (long)EmployeeID;
            newProductionStatusHistory.HierStrucID = (long)RvcParmDef.HierStrucID;
            newProductionStatusHistory.StatusEventObject = Serializer.ObjectToXml( orderStatusData );
            ProductionStatusEvents.Add( newProductionStatusHistory );

            OrderStatusID = (int)newOrderStatus;
        }

        // Extension of MCoreSvcs::ClearAllFulfillmentMethodDetail
        public void ClearFulfillmentMethodDetail()
        {
            // Resets pickup and confirmation data and the fee-voided flag, then clears the
            // customer, the status history and the delivery data.
            RequestedPickupDateTime = DateTime.MinValue;
            QuotedPickupDateTime = DateTime.MinValue;
            ActualPickupDateTime = DateTime.MinValue;
            PickupQuoteTime = 0;
            PickupQuoteType = DTOPreparationQuoteType.NotSet;
            PickupPersonArrivalDateTime = DateTime.MinValue;
            IntendedPaymentMethod = DTOPaymentMethodType.NotSet;
            OrderConfirmedDateTime = DateTime.MinValue;
            FulfillmentMethodFeeVoided = false;

            ClearCustomerDetails();
            ClearOrderStatusAndOrderStatusHistory();
            ClearDeliveryDetail();
        }

        // Extension of MCoreSvcs::ClearCustomerDetailsDetail
        public void ClearCustomerDetails()
        {
            // Without a customer entry, nothing is cleared, not even the cached customer fields.
            DbExtensibilityDataDetail dtlCustomerDetails = FindExtensibilityItem( "Elmetor.Ops.Customer" );
            if (dtlCustomerDetails == null)
            {
                return;
            }

            Detail.RemoveItem( dtlCustomerDetails );
            m_CustomerDetails = null;
            m_OrderNotes = null;
            CustomerId = string.Empty;
        }

        // Extension of MCoreSvcs::ClearOrderStatusAndOrderStatusHistory and MCoreSvcs::ClearOrderStatus
        public void ClearOrderStatusAndOrderStatusHistory()
        {
            // Replaces the history with a single manual-override none event, not with an empty
            // list.
            OrderStatusID = 0;
            ProductionStatusEvents = new List<StatusEvent>();
            ProductionStatus newProductionStatusHistory =
                new ProductionStatus( (ProductionEvent)OrderStatusCodes.ORDER_STATUS_NONE );
            newProductionStatusHistory.ManualOverride = true;
            newProductionStatusHistory.CheckGuid = Guid;
            newProductionStatusHistory.EmployeeId = (long)EmployeeID;
            newProductionStatusHistory.HierStrucID = (long)RvcParmDef.HierStrucID;
            ProductionStatusEvents.Add( newProductionStatusHistory );
        }

        // Grouping of MCoreSvcs SetDeliveryQuoteTime, SetDeliveryDateTimeQuoted, SetDeliveryActualDateTime, SetDeliveryDateTimeRequested, and SetDeliveryQuoteType
        public void ClearDeliveryDetail()
        {
            RequestedDeliveryDateTime = DateTime.MinValue;
            QuotedDeliveryDateTime = DateTime.MinValue;
            ActualDeliveryDateTime = DateTime.MinValue;
            DeliveryQuoteTime = 0;
            DeliveryQuoteType = DTODeliveryQuoteType.NotSet;
        }

        // extension of MCoreSvcs::ClearDeliveryEmployee()
        public void ClearDeliveryEmployee()
        {
            DeliveryEmployeeID = new DbKey.EmployeeID( 0L );
            DeliveryEmployeeName = string.Empty;
        }

        // Extension of MCoreSvcs UpdateOrderMethodAndFulfillmentMethodMembers
        public void InitializeFulfillmentMethodDetail(Customer customer)
        {
            // A null customer is skipped. The status is always set to order entry, with -1 passed
            // as the reason code.
            if (customer != null)
            {
                CustomerDetails = SanitizeCustomerDetails( customer );
            }

            SetOrderStatusAndOrderStatusHistory( (ProductionEvent)OrderStatusCodes.ORDER_STATUS_ORDER_ENTRY, -1 );
        }

        //Extension of MCoreSvcs::SanitizeCustomerDetails
        public Customer SanitizeCustomerDetails(Customer customer)
        {
            // Changes and returns the same object: vehicle data is kept only for curbside,
            // location only for delivery, and then every field is trimmed.
            if (customer != null)
            {
                if (!IsCurbsideCheck)
                {
                    customer.ClearVehicle();
                }

                if (!IsDeliveryCheck)
                {
                    customer.ClearLocation();
                }

                customer.TrimAllFields();
            }
            return customer;
        }

        // Extension of MCoreSvcs::UpdateOrderMethodAndFulfillmentMethodMembers
        public void ProcessFulfillmentMethodChange(int prevOrderMethodObjNum)
        {
            // Handles four cases of old and new order method numbers. Both 0 does nothing. New 0
            // clears fulfillment data. Old 0 starts fresh with an empty customer. Both set cleans
            // the customer again and clears delivery data unless it is a delivery. Whenever a
            // method is set, confirmation and the fee-voided flag are reset.
            if (OrderType.OrderMethodObjectNumber == 0 && prevOrderMethodObjNum == 0)
            {
                return;
            }

            if (OrderType.OrderMethodObjectNumber == 0)
            {
                ClearFulfillmentMethodDetail();
            }
            else
            {
                if (prevOrderMethodObjNum == 0)
                {
                    InitializeFulfillmentMethodDetail(new Customer());
                }
                else
                {
                    CustomerDetails = SanitizeCustomerDetails(CustomerDetails);

                    if (!IsDeliveryCheck)
                    {
                        ClearDeliveryDetail();
                    }
                }
                OrderConfirmedDateTime = DateTime.MinValue;
                FulfillmentMethodFeeVoided = false;
            }
        }

        // extension of MCoreSvcs::RemoveFulfillmentMethodFee
        public void RemoveFulfillmentMethodFee(DbServiceChargeDetail fee)
        {
            Detail.RemoveFulfillmentMethodFee(fee);
        }

        // Extension of MCoreSvcs::UpdateDtoExtDetailDisplayStatus
        public void UpdateDTOExtDetailDisplayStatus()
        {
            foreach (DbExtensibilityDataDetail D in Detail.GetExtensibilityList().Where(D => D.IsDTOExtensibilityDetail))
            {
                D.CanDisplay = false;
            }
        }

        // Extension of MCoreSvcs::UpdatePickupDateTime
        public void UpdatePickupDateTime()
        {
            // Stamps the actual pickup time when the status ID is 110 on a takeout or curbside
            // check, or 60 on a delivery check.
            if (IsTakeoutCheck || IsCurbsideCheck)
            {
                if (OrderStatusID == 110)
                {
                    ActualPickupDateTime = DateTime.UtcNow;
                }
            }
            else if (IsDeliveryCheck && OrderStatusID == 60)
            {
                ActualPickupDateTime = DateTime.UtcNow;
            }
        }
        // Extension of Elmetor.PosCore.OrderMethodManagement.DtosExtensibilityDetails::CheckPreAuthMade
        public bool CheckPreAuthMade()
        {
            // Both checks compare the single IntendedPaymentMethod field, so at most one of them
            // is true.
            return IntendedPaymentMethod == DTOPaymentMethodType.PreAuthPayment;
        }

        // Extension of Elmetor.PosCore.OrderMethodManagement.DtosExtensibilityDetails::CheckPrepayMade
        public bool CheckPrepayMade()
        {
            return IntendedPaymentMethod == DTOPaymentMethodType.PrePay;
        }

        // Extension of Elmetor.PosCore.OrderMethodManagement.DtosExtensibilityDetails::UpdateCheckPreAuthMade
        public void UpdateCheckPreAuthMade()
        {
            IntendedPaymentMethod = DTOPaymentMethodType.PreAuthPayment;
        }

        // Extension of Elmetor.PosCore.OrderMethodManagement.DtosExtensibilityDetails::UpdateCheckPrepayMade
        public void UpdateCheckPrepayMade()
        {
            IntendedPaymentMethod = DTOPaymentMethodType.PrePay;
        }

        // Extension of MCoreSvcs normalization of Read and GCF methods
        public void SetFulfillmentMethodDetail(DataStoreClient DS)
        {
            // External observers of a check can only set information related to a customer. This check is done optimistically with the
            // hope of updating other areas. Some of those areas could be interpreted as sensitive and may not be allowed for modification
            // depending on the status of a client.
            SetCustomerFromExtensibility();
        }

        // Extension of MCoreSvcs::GetDeliveryEmployeeID/SetDeliveryEmployeeID
        public DbKey.EmployeeID DeliveryEmployeeID { get; private set; }

        /// <summary>
        /// An id of 0 is ignored and keeps the current delivery employee. Otherwise the name is
        /// built from the employee record, with 30 passed to FormatName, or left empty when the
        /// record is missing.
        /// </summary>
        public void SetDeliveryEmployee(DbKey.EmployeeID employee, DataStoreClient DS)
        {
            if ((long) employee != 0L)
            {
                DeliveryEmployeeID = employee;
                DbEmployee emp = DS.ReadEmployeeByID(DeliveryEmployeeID);
                DeliveryEmployeeName = emp != null ? CommonUtils.FormatName(emp.FirstName, emp.LastName, 30) : string.Empty;
            }
        }

        // Extension of MCoreSvcs::OrderMethodConfirmationServiceExempt
        public bool OrderMethodConfirmationServiceExempt(DataStoreClient DS)
        {
            // True only when the order method's confirm tender exists and is exempt from the auto
            // service charge.
            if (OrderMethodConfirmOrderTenderObjNum > 0)
            {
                DbTenderMedia tenderAsOrderMethodConfirmAsTender = DS.ReadTenderMediaByNum((int)new DbKey.TendMedID(OrderMethodConfirmOrderTenderObjNum));
                if (tenderAsOrderMethodConfirmAsTender != null)
                {
                    return tenderAsOrderMethodConfirmAsTender.AutoSvcExmpt;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first entry with that app name, or null.
        /// </summary>
        private DbExtensibilityDataDetail FindExtensibilityItem(string extensibilityAppName)
        {
            return Detail.GetExtensibilityList().Where(D => D.ExtensibilityAppName == extensibilityAppName).FirstOrDefault();

        }

        /// <summary>
        /// Adds a hidden top-level entry whose app name and data name are the same string.
        /// </summary>
        private void AddExtensibilityDtlNoDisplay(string extensibilityAppName, string data, bool secureLocalStorage)
        {
            DbExtensibilityDataDetail extData = new DbExtensibilityDataDetail();
            extData.ExtensibilityAppName = extensibilityAppName;
            extData.ExtensibilityDataName = extensibilityAppName;
            extData.StringData = data;
            extData.CanDisplay = false;
            extData.PropertyEncrypt = secureLocalStorage;
            AddNewExtensibilityData(null, extData);
        }

        /// <summary>
        /// Returns 0 when no check employee is set.
        /// </summary>
        public int CheckEmployeeNum
        {
            get
            {
                if (CheckEmployee != null)
                {
                    return CheckEmployee.ObjectNumber;
                }
                return 0;
            }
        }

        /// <summary>
        /// Attaches a team and loads its members. With a team given, the check employee must be a
        /// member, tested against TeamInformation if it is loaded, else asked of the data store. A
        /// non-member is allowed, with the team number cleared to 0, when they are the signed-in
        /// employee or may pick up others' checks. Otherwise an EmpyeeNotMemberOfTeam result is
        /// returned.
        /// </summary>
        public PosCoreResult SetCheckTeam( DbTeamDef team, DataStoreClient ds )
        {
            bool empPresentInTheTeam = false;
            this.CheckTeam = team;
            if (this.CheckTeam != null)
            {
                DbEmployee employee = ds.ReadEmployeeByID( this.EmployeeID );
                if (employee != null)
                {
                    // An earlier list is trusted without asking the data store, which is why the
                    // team version of InitializeBeforeCreatingNewCheck clears it first.
                    if (this.TeamInformation != null)
                    {
                        foreach (DbTeamMemberDef teamMember in this.TeamInformation)
                        {
                            if (teamMember.EmployeeID.Equals( employee.EmployeeID.Value ))
                            {
                                empPresentInTheTeam = true;
                                break;
                            }
                        }
                    }
                    else if (ds.IsEmployeeIDATeamMemberInATeam_ByTeamObjectNumber( this.CheckTeam.ObjectNumber, employee.EmployeeID ))
                    {
                        empPresentInTheTeam = true;
                    }

                    // A missing employee record skips this test, and the team is attached.
                    if (!empPresentInTheTeam)
                    {
                        if ((employee.EmployeeID.Equals( (long)this.TransState.EmployeeSession.Employee.EmployeeID )) || (this.TransState.EmployeeSession.RolePrivileges.PkupOtherEmplChk))
                        {
                            this.TeamObjectNum = 0;
                            this.CheckTeam.ObjectNumber = 0;
                        }
                        else
                        {
                            return new PosCoreResult( EPosCoreResultIds.EmpyeeNotMemberOfTeam, new object[] { employee.ObjectNumber + "-" + employee.FullName, this.CheckTeam.TeamName } );
                        }
                    }
                }

                // When the non-member branch zeroed ObjectNumber, this sets TeamObjectNum to 0 and
                // reads members for team 0. The TeamInformation setter may then drop the list
                // again.
                this.TeamObjectNum = this.CheckTeam.ObjectNumber;
                this.TeamInformation = ds.ReadTeamMemberByObjectNumber( this.TeamObjectNum );
                if (this.TeamInformation != null)
                {
                    // An empty member list clears the team number but is kept. Each member is
                    // stamped with the team's id, hierarchy, number and name.
                    if (this.TeamInformation.Count == 0)
                    {
                        this.TeamObjectNum = 0;
                        this.CheckTeam.ObjectNumber = 0;
                    }
                    foreach (DbTeamMemberDef teamMember in this.TeamInformation)
                    {
                        teamMember.TeamID = CheckTeam.TeamID;
                        teamMember.HierStrucID = CheckTeam.HierStrucID;
                        teamMember.TeamNumber = CheckTeam.TeamNumber;
                        teamMember.TeamName = CheckTeam.TeamName;
                    }
                }
            }
            else if (this.TeamObjectNum > 0) // When CAP is down.
            {
                DbEmployee employee = ds.ReadEmployeeByID( this.EmployeeID );
                // With no team given but a team number stored, the team is rebuilt from
                // TransState's per-RVC lookup. When the lookup finds nothing, the team is dropped
                // and success is returned.
                TeamMemberData teamMemberData = this.TransState.LookupTeamByObjectNumberAtCAPPerRvc( this.TeamObjectNum );
                if (teamMemberData != null)
                {
                    this.CheckTeam = new DbTeamDef();
                    this.CheckTeam.HierStrucID = teamMemberData.HierStrucID;
                    this.CheckTeam.ObjectNumber = teamMemberData.ObjectNumber;
                    this.CheckTeam.TeamID = teamMemberData.TeamID;
                    this.CheckTeam.TeamName = teamMemberData.TeamName;
                    this.CheckTeam.TeamNumber = teamMemberData.TeamNumber;

                    this.TeamInformation = new List<DbTeamMemberDef>();
                    foreach (long member in teamMemberData.TeamMemberList)
                    {
                        DbTeamMemberDef teamMember = new DbTeamMemberDef();
                        teamMember.EmployeeID = member;
                        teamMember.HierStrucID = teamMemberData.HierStrucID;
                        teamMember.ObjectNumber = teamMemberData.ObjectNumber;
                        teamMember.TeamID = teamMemberData.TeamID;
                        teamMember.TeamName = teamMemberData.TeamName;
                        teamMember.TeamNumber = teamMemberData.TeamNumber;
                        // Precondition: the lookup's tip percentage map must hold every listed
                        // member, or the indexer throws KeyNotFoundException.
                        teamMember.TipPercentage = (decimal)teamMemberData.TeamMemberTipPercentage[member];

                        if (employee != null && teamMember.EmployeeID.Equals( employee.EmployeeID.Value ))
                        {
                            empPresentInTheTeam = true;
                        }
                        this.TeamInformation.Add( teamMember );
                    }
                }
                else
                {
                    this.TeamObjectNum = 0;
                    this.CheckTeam = null;
                    return PosCoreResult.Success;
                }

                // Same membership rule as the path above, tested against the rebuilt list.
                if (employee != null && !empPresentInTheTeam)
                {
                    if ((employee.EmployeeID.Equals( (long)this.TransState.EmployeeSession.Employee.EmployeeID )) || (this.TransState.EmployeeSession.RolePrivileges.PkupOtherEmplChk))
                    {
                        this.TeamObjectNum = 0;
                        this.CheckTeam.ObjectNumber = 0;
                    }
                    else
                    {
                        return new PosCoreResult( EPosCoreResultIds.EmpyeeNotMemberOfTeam, new object[] { employee.ObjectNumber + "-" + employee.FullName, this.CheckTeam.TeamName } );
                    }
                }
            }
            return PosCoreResult.Success;
        }

        /// <summary>
        /// Precondition: employee must not be null, because EmployeeID is read before the null test
        /// below. CashierID is not changed.
        /// </summary>
        public void SetCheckEmployee( DbEmployee employee )
        {
            this.CheckEmployee = employee;
            this.EmployeeID = CheckEmployee.EmployeeID;


            if (TransState != null)
            {
                if (CheckEmployee != null)
                {
                    TransState.CheckEmployeeID = (long)CheckEmployee.EmployeeInstanceID;
                }
            }
        }

        /// <summary>
        /// The employee and cashier objects always change. The ids and TransState change only when
        /// checkEmployeeChanged is true.
        /// </summary>
        public void SetCheckEmployee( EmployeeSession employeeSession, bool checkEmployeeChanged )
        {
            this.CheckEmployee = employeeSession.Employee;
            this.CheckCashier = employeeSession.Cashier;

            if (checkEmployeeChanged)
            {
                this.EmployeeID = CheckEmployee.EmployeeID;
                this.CashierID = employeeSession.CashierId;

                if (TransState != null)
                {
                    TransState.CheckEmployeeID = (long)CheckEmployee.EmployeeInstanceID;
                    TransState.CheckCashierID = (int)CashierID;
                }
            }
        }

        /// <summary>
        /// True when TaxExempt has bits set beyond those the tender configuration set.
        /// </summary>
        public bool CanDisplayServiceTotalTaxExemptReference()
        {
            return ConfiguredTenderMediaTaxExemptStatus.LookForAdditionalSetBits(TaxExempt);
        }

        /// <summary>
        /// Rental deposit menu items add their discounted totals, and rental deposit service
        /// charges add their plain totals.
        /// </summary>
        public decimal GetRentalItemTotal()
        {
            decimal total = 0M;

            foreach (DbMenuItemDetail menuItem in Detail.GetActiveMenuItemList())
            {
                if (menuItem.RentalDeposit)
                {
                    total += menuItem.GetDiscountedTotal( this );
                }
            }

            foreach (DbServiceChargeDetail serviceChargeItem in Detail.GetServiceChargeList())
            {
                if (serviceChargeItem.RentalDeposit)
                {
                    total += serviceChargeItem.Total;
                }
            }

            return total;
        }

        #region Cash Management
        /// <summary>
        /// Tags current-round tenders, and discounts and service charges that affect cash
        /// management, with their cash management item and the cash balancing item.
        /// IsCashBalancingClass is true when the two ids match.
        /// </summary>
        internal void CmFinalizeBeforePosting( DataStoreClient DS, TransactionState transState )
        {
            if (DS == null)
            {
                return; // we should always have DS in this case, but some tests don't set it up.
            }

             // The filter already limits discounts and service charges to those that affect cash
             // management, and the loop tests the flag again.
             IEnumerable<CheckDetailItem> itemsForCm = Detail.GetFlattenedCurrentRoundList(this).Where
             (
                 delegate( CheckDetailItem item )
                 {
                     if (item is DbTenderMediaDetail)
                         return true;
                     if (item is DbDiscountDetail)
                         return ( (DbDiscountDetail)item ).AffectsCashManagement;
                     if (item is DbServiceChargeDetail)
                         return ( (DbServiceChargeDetail)item ).AffectsCashManagement;
                     return false;
                 }
             );

             foreach (CheckDetailItem item in itemsForCm)
             {
                 if (item is DbTenderMediaDetail)
                 {
                     DbTenderMediaDetail tender = item as DbTenderMediaDetail;
                     this.SetCashManagementData( DS, tender, transState );
                 }
                 else if (item is DbDiscountDetail)
                 {
                     DbDiscountDetail discount = item as DbDiscountDetail;

                     if (discount.AffectsCashManagement)
                     {
                         item.CmItemId = this.GetCmItemId( DS,
                                                     discount.ObjectNumber,
                                                     CMDbItemType.POS_TYPE_DISC );
                         item.CashCmItemId = this.GetCashBalancingClass( DS, transState );
                         // Compares the raw id values, so two default ids also count as a match.
                         item.IsCashBalancingClass = (item.CmItemId.Value == item.CashCmItemId.Value);
                     }
                 }
                 else if (item is DbServiceChargeDetail)
                 {
                     DbServiceChargeDetail svc = item as DbServiceChargeDetail;
                     if (svc.AffectsCashManagement)
                     {
                         item.CmItemId = this.GetCmItemId( DS,
                                                     svc.ObjectNumber,
                                                     CMDbItemType.POS_TYPE_SVC );
                         item.CashCmItemId = this.GetCashBalancingClass( DS, transState );
                         item.IsCashBalancingClass = (item.CmItemId.Value == item.CashCmItemId.Value);
                     }
                 }
             }
        }

        /// <summary>
        /// Only tenders flagged as affecting cash management are changed.
        /// </summary>
        internal void SetCashManagementData( DataStoreClient DS, DbTenderMediaDetail tender, TransactionState transState )
        {
            if (tender.AffectsCashManagement)
            {
                tender.CmItemId =
                            this.GetCmItemId( DS, tender.ObjectNumber, CMDbItemType.POS_TYPE_TEND );
                tender.CashCmItemId = this.GetCashBalancingClass( DS, transState );
                tender.IsCashBalancingClass = (tender.CmItemId.Value == tender.CashCmItemId.Value);
            }
        }

        /// <summary>
        /// Returns the RVC's first cash management item in the base currency. Failing that, the
        /// RVC's configured receptacle balancing item; failing both, the default id.
        /// </summary>
        internal DbKey.CmItemID GetCashBalancingClass( DataStoreClient DS, TransactionState transState )
        {
            DbCmItem cmItem =
                        DS.ReadAllCmItems((int)transState.GetRvcIdSafe()).Where(
                            i => i.CurrencyObjNum == transState.CurrencyParm.BaseCurrency.ObjectNumber).FirstOrDefault();
            if (cmItem == null)
            {
                cmItem = DS.ReadCmItemByNum( (int)this.RevenueCenterID, this.RvcParmDef.CmParameter.ReceptacleBalancingItemObjNum );
            }
            if (cmItem != null)
            {
                return cmItem.CmItemID;
            }
            return default( DbKey.CmItemID );
        }

        /// <summary>
        /// Searches every behavior's POS items linearly for a match on type and object number. The
        /// first match wins, and the default id is returned when none match.
        /// </summary>
        internal DbKey.CmItemID GetCmItemId( DataStoreClient DS, long objectNumber, CMDbItemType itemType )
        {
            List<DbCmItemBehavior> behaviorList = DS.ReadAllCmItemBehaviors( (int)this.RevenueCenterID );
            foreach (DbCmItemBehavior behaviorItem in behaviorList)
            {
                foreach (DbCmItemPosItems positem in behaviorItem.PosItems)
                {
                    if (positem.POSObjType == (byte)itemType && positem.POSObjNum == objectNumber)
                    {
                        return behaviorItem.CmItemID;
                    }
                }
            }
            return default( DbKey.CmItemID );
        }
        #endregion


        /// <summary>
        /// Computes gross, charged and all-charged tip receipts. Charged auto service charges are
        /// subtracted, and cash-tip auto service charges add to cash tips only when paid in full.
        /// Each tender adds its amount less tip tax, and a tender with a charged tip has the tip
        /// taken out. The results are rounded, scaled by the food and beverage percent and reduced
        /// by cash tips.
        /// </summary>
        internal void ComputeTipTotals( out decimal grossReceipts, out decimal chargedReceipts,
                                        out decimal allChargedReceipts, bool paidInFull )
        {
            grossReceipts = 0;
            chargedReceipts = 0;
            allChargedReceipts = 0;
            // All three results stay 0 for non-revenue service posting, or when tip totals are not
            // to be posted.
            if (TF_NON_REVENUE_SVC_POSTING || TransState.RvcParm.Posting.NoPostTipTtls ||
                 CurrentBaseTotals.NoPostingToTipGrossReceipts)
            {
                //Check if Tip totals Posting is allowed for this check. 
                return;
            }

            // Starts from the cash tips in the totals; the auto service branch may add to them.
            decimal cashTips = CurrentBaseTotals.CashTips;

            // Handle auto-gratuity
            if (AutoServiceChargeActive && AutoServiceCharge != null)
            {
                if (AutoServiceCharge.ChgTip)
                {
                    chargedReceipts -= CurrentBaseTotals.AutoSvcTotal;
                    grossReceipts -= CurrentBaseTotals.AutoSvcTotal;
                }
                else if (AutoServiceCharge.AddToTipSvc || AutoServiceCharge.CashTips)
                {
                    // Inclusive tax is taken out of the auto service amount before it counts as
                    // cash tips.
                    if (paidInFull)
                    {
                        // Apply both AutoSvc and Inclusive tax as tips.
                        cashTips += (CurrentBaseTotals.AutoSvcTotal - CurrentBaseTotals.AutoSvcInclusiveTaxTotal);
                    }
                }
            }

            // Handle tenders
            foreach (DbTenderMediaDetail tend in Detail.GetActivePaymentList())
            {
                if (tend.PostGrossRcpts)
                {
                    grossReceipts += SubtractTipTax( tend );
                }
                if (tend.PostChrgdRcpts)
                {
                    // && binds tighter than ||, so the branch runs for a nonzero charged tip on a
                    // tender that is not a tax-exempt coupon, or whenever a charged tip detail
                    // exists. Example: a 50.00 tender with an 8.00 tip adds 42.00 to each of the
                    // three totals.
                    if (tend.ChargeTip != 0 && tend.TxexCoupon == false || Detail.FindChargedTip( tend ) != null)
                    {
                        chargedReceipts += SubtractTipTax( tend );
                        chargedReceipts -= tend.ChargeTip;
                        grossReceipts -= tend.ChargeTip;
                        // This tender's charged receipts, less its tip, are added to all charged
                        // receipts.
                        allChargedReceipts += SubtractTipTax( tend ) - tend.ChargeTip;

                    }
                    else
                    {
                        allChargedReceipts += SubtractTipTax( tend );
                    }
                }
            }

            // Gross receipts are rounded here as well as in GetTipGrossTotal.
            grossReceipts = CurrencyUtil.RoundCurrency( grossReceipts, TransState.BaseCurrencyDP );

            grossReceipts = GetTipGrossTotal( grossReceipts, cashTips );

            chargedReceipts = GetTipGrossTotal( chargedReceipts, cashTips );

            allChargedReceipts = GetTipGrossTotal( allChargedReceipts, cashTips );
        }

        /// <summary>
        /// Scales by the food and beverage percent and rounds, then subtracts cash tips, stopping
        /// at 0 when the tips are larger. Example: 100.00 × 0.8 = 80.00, less 10.00 of cash tips,
        /// gives 70.00; with 90.00 of cash tips it gives 0.
        /// </summary>
        private decimal GetTipGrossTotal( decimal grossAmount, decimal cashTip )
        {
            decimal grossTotal = CurrencyUtil.RoundCurrency( grossAmount * FoodAndBeveragePercent,
                                                             TransState.BaseCurrencyDP );

            if (cashTip != 0)
            {
                if (Math.Abs( cashTip ) > Math.Abs( grossTotal ))
                {
                    grossTotal = 0;
                }
                else
                {
                    grossTotal -= cashTip;
                }
            }

            return grossTotal;
        }

        /// <summary>
        /// With tip tax extraction and add-on tax, removes the tender's share of each taxable
        /// rate's tax, where the share is the tender divided by the full check total. Example: a
        /// 40.00 tender on a 100.00 check with 8.00 of tax at one rate gives 40 − 0.4 × 8 = 36.80.
        /// In every other case the tender total is returned unchanged.
        /// </summary>
        internal decimal SubtractTipTax( DbTenderMediaDetail dtl )
        {
            // Store these in local variables to make the code a little easier to read.
            GuestCheck check = this;
            BaseTotals totals = check.CurrentBaseTotals;

            if (check.TransState.RvcParm.Tax.ExtractTipRcptsTax && check.TransState.TaxParm.TaxOpAddOn)
            {
                decimal taxableTend = dtl.Total;

                for (int indx = 0; indx < 64; ++indx)
                {
                    // A rate counts only when the tender is not exempt from it and the active
                    // order type enables it.
                    if (dtl.ExemptTaxes.RateIsActive( indx + 1 ) == false
                        && check.ActiveOrderType.TaxEnabled.CheckBit( indx + 1 ))
                    {
                        // Adding payments back to the amount due gives the full check total.
                        decimal due = check.TotalDue + check.Payment;

                        // Divide by zero check
                        if (due != 0)
                        {
                            decimal fraction = dtl.Total / due;

                            decimal tax = totals.Tax[indx];

                            fraction *= tax;

                            taxableTend -= fraction;
                        }
                    }
                }

                return taxableTend;
            }

            return dtl.Total;
        }



        #region Check changed methods
        /// <summary>
        /// "Determines whether the check has changed somehow, such as the order type changing, 
        /// or any items that have not been printed.  Used for determining whether ReopenedCheckRecostPostData
        /// should be called at POSTING."
        /// </summary>
        /// <returns></returns>
        public bool ReopenedCheckHasChanged()
        {
            // Compares the state with the snapshot from ReopenedCheckSaveState. Any difference in
            // auto service state, order type or covers, or any item in the current round, counts
            // as a change.
            if (this.OriginalCheckAsvcActive != this.AutoServiceChargeActive)
                return true;
            if (this.OriginalCheckAsvcOnThenOff != this.AutoSvcTurnedOff)
                return true;
            if (this.OriginalCheckOrderTypeId != this.OrderTypeID)
                return true;
            if (this.OriginalCheckCoverCount != this.Covers)
                return true;
            if (this.AnyItemsInCurrentRound())
                return true;

            return false;
        }

        /// <summary>
        /// Takes the snapshot that ReopenedCheckHasChanged compares against.
        /// </summary>
        public void ReopenedCheckSaveState()
        {
            this.OriginalCheckAsvcActive = this.AutoServiceChargeActive;
            this.OriginalCheckAsvcOnThenOff = this.AutoSvcTurnedOff;
            this.OriginalCheckOrderTypeId = this.OrderTypeID;
            this.OriginalCheckCoverCount = this.Covers;
        }
        #endregion

        #region Members
        /// <summary>
        /// Seats printed during this session. GetNextSeatForSeatFiltering skips them.
        /// </summary>
        internal Dictionary<int, bool> PrintedSeatsInCurrentSession { get; set; }
        #endregion

        /// <summary>
        /// Returns the first listed seat above the lowest filtered seat that is outside the filter
        /// and not printed this session. Until one is found, the result is the lowest listed seat.
        /// Example: filter [2] with seats 1, 2 and 3, seat 3 unprinted, gives 3; with seat 3
        /// printed, 1. An empty filter or no seats give 0.
        /// </summary>
        internal int GetNextSeatForSeatFiltering()
        {
            IList<int> seatFilter = Detail.SeatFilter;
            IList<int> openSeats = GetOpenSeats();
            int nextSeat = 0;
            if (seatFilter != null && seatFilter.Count > 0 && openSeats != null)
            {
                foreach (int seat in openSeats)
                {
                    // The conditions are tested in order, so openSeats.Min() is taken again for
                    // each seat that fails.
                    if (seat > seatFilter.Min() && !seatFilter.Contains(seat) && !PrintedSeatsInCurrentSession.ContainsKey(seat))
                    {
                        nextSeat = seat;
                        break;
                    }
                    else
                    {
                        nextSeat = openSeats.Min();
                    }

                }
            }

            return nextSeat;

        }
        #region Manual Discount handling in memo checks

        /// <summary>
        /// Rebuilds each manual discount's total from allocations on seats in the filter, or from
        /// all allocations when not filtering. It then moves the discount onto a visible open seat,
        /// and into the current round if it was in a previous one. Example: 2.00 on seat 1 and 3.00
        /// on seat 2 with filter [2] give -3.00.
        /// </summary>
        internal void RecalculateManualDiscountsForMemoCheck()
        {
            List<CheckDetailItem> manualDiscounts = this.Detail.GetManualDiscountListIgnoringSeatFilter().ToList();
            foreach (DbDiscountDetail discountItem in manualDiscounts)
            {
                discountItem.Total = 0.0M;

                foreach (DiscountAllocation allocationItem in discountItem.DiscAllocations)
                {
                    // Allocations are subtracted, so the discount total stays negative.
                    if (this.FilteringActive == false || this.Detail.SeatFilter.Contains( allocationItem.MenuItemDetail.Seat ))
                    {
                        discountItem.Total -= allocationItem.Total;
                    }
                }

                // The seat is chosen after the total, from the first allocation that is still
                // visible.
                discountItem.Seat = this.GetSeatForManualDiscount( discountItem );

                this.Detail.MoveToCurrentRoundIfPreviousRoundItem( discountItem, this );
            }
        }

        /// <summary>
        /// Returns the seat of the first allocation whose item sits in the filter on an open seat,
        /// otherwise the discount's current seat. Precondition: discountItem must not be null,
        /// because the final return reads its Seat.
        /// </summary>
        internal int GetSeatForManualDiscount( DbDiscountDetail discountItem )
        {
            if (discountItem != null)
            {
                if (discountItem.DiscAllocations.Count > 0)
                {
                    foreach (DiscountAllocation allocationItem in discountItem.DiscAllocations)
                    {
                        if (this.SeatInFilter( allocationItem.MenuItemDetail.Seat ) && !this.SeatClosed( allocationItem.MenuItemDetail.Seat ))
                            return allocationItem.MenuItemDetail.Seat;
                    }
                }
            }
            return discountItem.Seat;
        }

        /// <summary>
        /// Drops the allocations for filtered seats. A discount left with none is removed from the
        /// detail; otherwise it moves to the seat of its first remaining allocation.
        /// </summary>
        public void RemoveDiscountAllocationsForMemoChecks( CheckDetailItem discItem )
        {
            DbDiscountDetail discountItem = discItem as DbDiscountDetail;

            if (discountItem != null)
            {
                List<DiscountAllocation> allocationsToRemove =
                        discountItem.DiscAllocations.Where(
                                    t => Detail.SeatFilter.Contains( t.MenuItemDetail.Seat ) ).ToList();

                if (allocationsToRemove != null)
                {
                    foreach (DiscountAllocation allocationItem in allocationsToRemove)
                    {
                        discountItem.DiscAllocations.Remove( allocationItem );
                    }

                    // An empty allocation list means the discount no longer applies to any seat on
                    // this check.
                    if (discountItem.DiscAllocations.Count == 0)
                    {
                        // No more allocations for this discount on this check.  Remove it.
                        Detail.RemoveItem( discItem );
                    }
                    else
                    {
                        discItem.Seat = discountItem.DiscAllocations[0].MenuItemDetail.Seat;
                    }
                }
            }
        }

        #endregion

        #region Manual Service Charge handling in memo checks

        /// <summary>
        /// Returns the share of the charge's itemized sales that falls on filtered seats. Top-level
        /// items and nested sides and condiments count when the charge's itemizer for them is
        /// active. Example: 60.00 in total with 20.00 on filtered seats gives 1/3. No eligible
        /// sales gives 0.
        /// </summary>
        decimal GetSvcFraction( DbServiceChargeDetail svc )
        {
            decimal seatMenuItemTotal = 0M;
            decimal openMenuItemTotal = 0M;

            foreach (DbMenuItemDetail item in Detail.GetMenuItemListIgnoringSeatFilter())
            {
                // The item stores a 1-based itemizer index and the test takes a 0-based one, hence
                // the - 1.
                if (svc.SvcItemizers.ItemizerIndexActive( item.SvcChgItmzrIndex - 1 ))
                {
                    openMenuItemTotal +=item.Total;

                    if (Detail.SeatFilter.Contains( item.Seat ))
                    {
                        seatMenuItemTotal += item.Total;
                    }
                }

                foreach (DbMenuItemDetail subItem in item.GetFlattenedListOfComboSidesAndCondiments())
                {
                    if (svc.SvcItemizers.ItemizerIndexActive( subItem.SvcChgItmzrIndex - 1 ))
                    {
                        openMenuItemTotal += subItem.Total;

                        if (Detail.SeatFilter.Contains( subItem.Seat ))
                        {
                            seatMenuItemTotal += subItem.Total;
                        }
                    }
                }
            }

            // Guards the division. A charge with no eligible sales reports 0.
            if (openMenuItemTotal != 0M)
            {
                return seatMenuItemTotal / openMenuItemTotal;
            }

            return 0M;
        }

        /// <summary>
        /// For prorated charges whose own FilteringActive is false, sets the total to the original
        /// total times the fraction, rounded half up, and moves the charge to the current seat.
        /// Example: original 15.00 × 1/3 = 5.00.
        /// </summary>
        public void UpdateManualServiceCharges()
        {
            IEnumerable<DbServiceChargeDetail> svcItems = Detail.GetServiceChargeListIgnoringSeatFilter().Cast<DbServiceChargeDetail>();
            foreach (DbServiceChargeDetail svcItem in svcItems)
            {
                decimal fraction = this.GetSvcFraction( svcItem);

                // Charges that do not allow proration are left unchanged.
                if (svcItem.FilteringActive == false && svcItem.AllowProrate)
                {
                    if (fraction != 0M)
                    {
                        svcItem.Total = MathUtils.Round( svcItem.OriginalTotal * fraction, this.TransState.BaseCurrencyDP,
                                                         MathUtils.RoundingType.HalfUp);
                        svcItem.Seat = this.Seat;
                    }
                    else
                    {
                        // this service charge is meant for seats that are not part of this check.
                        int nextOutOfFilterSeat = this.GetSeatsInDetail().Where(s => !Detail.SeatFilter.Contains(s)).FirstOrDefault();
                        // With a zero fraction, the total is left as it is. Under filtering, the
                        // charge moves to the first detail seat outside the filter, if one exists.
                        svcItem.Seat = ( nextOutOfFilterSeat > 0 && this.FilteringActive == true ) ? nextOutOfFilterSeat : svcItem.Seat;
                    }
                }
            }
        }

        /// <summary>
        /// Records the current totals as the base for proration. It must run before
        /// UpdateManualServiceCharges scales them, or a scaled value becomes the new base.
        /// </summary>
        public void AssignOriginalServiceChargeTotals()
        {
            IEnumerable<DbServiceChargeDetail> svcItems = Detail.GetServiceChargeListIgnoringSeatFilter().Cast<DbServiceChargeDetail>();
            foreach (DbServiceChargeDetail svcItem in svcItems)
            {
                if (svcItem.AllowProrate)
                {
                    svcItem.OriginalTotal = svcItem.Total;
                }
            }
        }
        #endregion

        /*Menu_Management -Start : End : To track menu item processing time*/
        #region Menu Item processing time
        internal int GetMenuItemDeltaTime()
        {
            // Seconds spent entering menu items this round. It is 0 for memo or reopened checks,
            // with no start tick, or with no menu items this round. For the first round with items
            // it measures from the start or pickup tick; for later rounds, wall-clock seconds
            // since the last previous-round menu item was posted.
            if (FilteringActive || ReopenedToCheckNum != 0 || ReopenedFromCheckNum != 0)
                return 0;

            // A tick count of 0 is treated as not started.
            if (this.mTickCountWhenCheckStartedOrPickedUp == 0)
                return 0;

            bool itemInCurrentRound = false;
            foreach (CheckDetailItem dtl in Detail.GetCurrentRoundParentList())
            {
                if (dtl is DbMenuItemDetail)
                {
                    itemInCurrentRound = true;
                    break;
                }
            }

            if (!itemInCurrentRound)
                return 0;

            // Only the presence of any previous-round menu item matters, so the loop stops at the
            // first one.
            bool itemsInPreviousRound = false;
            foreach (CheckDetailItem dtl in Detail.GetPreviousRoundParentMenuItemList())
            {
                itemsInPreviousRound = true;
                break;
            }

            if (!itemsInPreviousRound)
            {
                // Unsigned subtraction survives one wrap of the tick counter: a start tick of
                // 4,294,967,000 and a current tick of 1,704 give 2,000 ms, so 2 seconds.
                int returnSeconds = (int)( unchecked( (uint)Environment.TickCount - this.mTickCountWhenCheckStartedOrPickedUp ) / 1000 );
                CoreLogging.LogDetailFlow( string.Format( "Posting a Menu Time of {0} seconds. First round with menu items", returnSeconds ) );
                return returnSeconds;
            }

            // For later rounds, the time comes from the posting time of the last previous-round
            // menu item.
            DateTime serviceTotalTime = GetServiceTotalForLastRoundWithMenuItems();
            if (serviceTotalTime != DateTime.MinValue)
            {
                // Subtracts raw ticks of DateTime.Now and the posting time; the Kind of either
                // value is not considered.
                TimeSpan timeSpan = new TimeSpan( DateTime.Now.Ticks - serviceTotalTime.Ticks );
                int returnSeconds = (int)timeSpan.TotalSeconds;

                CoreLogging.LogDetailFlow( string.Format( "Posting a Menu Time of {0} seconds. Last service total with menu items {1}, current time {2}", returnSeconds, serviceTotalTime.ToShortTimeString(), DateTime.Now.ToShortTimeString()) );
                return returnSeconds;
            }
            return 0;
        }

        /// <summary>
        /// Returns the posting time of the last menu item in list order, not the latest time, or
        /// MinValue when there is none.
        /// </summary>
        private DateTime GetServiceTotalForLastRoundWithMenuItems()
        {
            DateTime serviceTotalTime = DateTime.MinValue;
            foreach (CheckDetailItem checkDetailItem in Detail.GetFlattenedPreviousRoundList())
            {
                if (checkDetailItem is DbMenuItemDetail)
                {
                    serviceTotalTime = checkDetailItem.DetailPostingTime;
                }
            }

            return serviceTotalTime;
        }

        /// <summary>
        /// Seconds since the last previous-round menu item was posted, reported only for a check
        /// paid in full with no menu items in the current round. The memo, reopened and not-found
        /// cases give 0.
        /// </summary>
        internal int GetQueueTime()
        {
            if (!this.PaidInFull)
                return 0;

            if (FilteringActive || ReopenedToCheckNum != 0 || ReopenedFromCheckNum != 0)
                return 0;
            bool itemInCurrentRound = false;
            foreach (CheckDetailItem dtl in Detail.GetCurrentRoundParentList())
            {
                if (dtl is DbMenuItemDetail)
                {
                    itemInCurrentRound = true;
                    break;
                }
            }

            // Any menu item in the current round means there is no queue time to report.
            if (itemInCurrentRound)
                return 0;

            DateTime serviceTotalTime = GetServiceTotalForLastRoundWithMenuItems();

            if (serviceTotalTime != DateTime.MinValue)
            {
                TimeSpan timeSpan = new TimeSpan( DateTime.Now.Ticks - serviceTotalTime.Ticks );
                int returnSeconds = (int)timeSpan.TotalSeconds;
                CoreLogging.LogDetailFlow( string.Format( "Posting a Queue Time of {0} seconds. Last service total with menu items {1}, current time {2}", returnSeconds, serviceTotalTime.ToShortTimeString(), DateTime.Now.ToShortTimeString() ) );
                return returnSeconds;
            }
            return 0;
        }

        /// <summary>
        /// Sums the sales counts of items flagged to post counts to KDS reports, nested ones
        /// included.
        /// </summary>
        internal int GetMenuItemCount()
        {
            int count = 0;
            foreach (DbMenuItemDetail menuItemDetail in Detail.GetFlattenedMenuItemList())
            {
                if (menuItemDetail.PostCountToKdsReports)
                {
                    count += menuItemDetail.SalesCount;
                }
            }
            return count;
        }

        /// <summary>
        /// Set by SavePreviousRoundData and zeroed by StartNewCheckCommon.
        /// </summary>
        int mOriginalMenuItemCount; // When we last posted an update to the check

        /// <summary>
        /// Example: 7 items counted at the last save and 10 now give 3.
        /// </summary>
        internal int GetChangeInMenuItemCount()
        {
            return GetMenuItemCount() - mOriginalMenuItemCount;
        }
        #endregion
        /*Menu_Management -End : End : To track menu item processing time*/
    }
}
