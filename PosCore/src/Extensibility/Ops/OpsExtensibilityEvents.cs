/*
 * Defines the argument objects for many Ops events. Each passes its event type to
 * OpsEventMonitorArgs and stores the values that describe what happened, mostly as read-only
 * properties. Many also set mSimEventType, and several set mSimEventId to the Confirm string.
 * Classes that override SetSimVariables copy their fields into a SimGlobal instance, and the
 * discount override also reads a value back through SetFromSimVariables. Several classes start out
 * as a preview event; a Set...Event call switches EventType to the final event and clears
 * mSimEventId.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Elmetor.Payment;
using Elmetor.PosCore;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using static Elmetor.PosCore.Extensibility.EventMonitorArgs;
using Elmetor.PosCore.Extensibility.GlobalServices;
using Elmetor.PosCore.Extensibility.NfCal;
using Elmetor.PosCore.Extensibility.PluginBase;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.Extensibility.Utilities;
using Elmetor.PosCore.TotalPosting;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.Extensibility;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Carries a receipt count that any holder can change through the public setter, together with
    /// a tax-exempt flag that can only be set inside the assembly.
    /// </summary>
    [APIIgnoreClass]
    public class OpsQueryPrintReceiptCountEventArgs : OpsEventMonitorArgs
    {
        public OpsQueryPrintReceiptCountEventArgs(int count, bool isTaxExempt)
            : base(OpsEventType.OpsReceiptCountEvent, true)
        {
            this.Count = count;
            this.IsTaxExempt = isTaxExempt;
        }

        public int Count { get; set; }
        public bool IsTaxExempt { get; internal set; }
    }

    /// <summary>
    /// For each receipt section, holds a CustomPrintType action and an object payload, plus a cash
    /// drawer number. Only HeaderAction is a property; every other member is a public field.
    /// </summary>
    [APIIgnoreClass]
    public class OpsCustomReceiptEventArgs : OpsEventMonitorArgs
    {
        public OpsCustomReceiptEventArgs() : base(OpsEventType.OpsCustomReceiptEvent, true)
        {
            // All seven section actions start as None. The payload fields stay null and
            // CashDrawerNumber stays 0 until something assigns them.
            this.HeaderAction = CustomPrintType.None;
            this.SubHeaderAction = CustomPrintType.None;
            this.TeamHeaderAction = CustomPrintType.None;
            this.DetailAction = CustomPrintType.None;
            this.SummaryTotalsAction = CustomPrintType.None;
            this.PreTrailerAction = CustomPrintType.None;
            this.TrailerAction = CustomPrintType.None;
        }

        public CustomPrintType HeaderAction { get; set; }
        public object CustomHeader;
        public CustomPrintType SubHeaderAction;
        public object CustomSubHeader;
        public CustomPrintType TeamHeaderAction;
        public object CustomTeamHeader;
        public CustomPrintType DetailAction;
        public object CustomDetail;
        public CustomPrintType SummaryTotalsAction;
        public object CustomSummaryTotals;
        public CustomPrintType PreTrailerAction;
        public object CustomPreTrailer;
        public CustomPrintType TrailerAction;
        public object CustomTrailer;
        public int CashDrawerNumber;
    }

    /// <summary>
    /// Both the check number and the target device have public setters, so a handler can replace
    /// the number that was passed in.
    /// </summary>
    [APIIgnoreClass]
    public class OpsGenerateAlternateCheckNumberEventArgs : OpsEventMonitorArgs
    {
        public OpsGenerateAlternateCheckNumberEventArgs(long checkNumber, DeviceType target)
            : base(OpsEventType.OpsFormatCheckNumberEvent, true)
        {
            this.CheckNumber = checkNumber;
            this.Target = target;
        }

        public long CheckNumber { get; set; }
        public DeviceType Target { get; set; }
    }

    [APIIgnoreClass]
    public class OpsVoidReasonEventArgs : OpsEventMonitorArgs
    {
        [APIIgnoreFields]
        public enum ReasonType
        {
            ItemVoid,
            ItemReturn,
            DirectVoid,
            DirectReturn,
            TransactionReturn,
            TransactionVoid,
            VoidCheck,
            VoidClosedCheck,
            CancelOrder,
            None
        }

        public ReasonType Reason { get; private set; }

        /// <summary>
        /// Holds the integer value of Reason. With the declared order, ItemVoid gives 0, DirectVoid
        /// gives 2 and None gives 9.
        /// </summary>
        public int ReasonTODOTest { get; private set; }

        /// <summary>
        /// Prompt is the only member here that can change after construction; Reason and
        /// ReasonTODOTest are fixed by the constructor.
        /// </summary>
        public bool Prompt { get; set; }

        public OpsVoidReasonEventArgs(ReasonType reason, bool prompt)
            : base(OpsEventType.OpsVoidReasonEvent, false)
        {
            this.Reason = reason;
            this.ReasonTODOTest = (int)reason;
            this.Prompt = prompt;
        }
    }

    [APIIgnoreClass]
    public class OpsCustomOrderDeviceEventArgs : OpsEventMonitorArgs
    {
        public DeviceType Target
        {
            get { return mTarget; }
        }

        public List<ExtensibilityOpsDisplayDetail> Detail
        {
            get { return mDetail; }
        }

        public string CustomName
        {
            get { return mCustomName; }
        }

        /// <summary>
        /// ReturnData is left null by the constructor, and any holder of the args can set it to any
        /// object.
        /// </summary>
        public Object ReturnData { get; set; }

        private List<ExtensibilityOpsDisplayDetail> mDetail;
        /// <summary>
        /// The field initializers default to OrderDevice and an empty name, but the constructor
        /// overwrites both. A null customName therefore leaves CustomName null.
        /// </summary>
        private DeviceType mTarget = DeviceType.OrderDevice;
        private string mCustomName = string.Empty;

        public OpsCustomOrderDeviceEventArgs(DeviceType target, List<ExtensibilityOpsDisplayDetail> dtl, string customName)
            : base(OpsEventType.OpsCustomOrderDeviceEventArgs, false)
        {
            mTarget = target;
            mDetail = dtl;
            mCustomName = customName;
        }
    }

    [APIIgnoreClass]
    public class OpsVoucherEventArgs : OpsEventMonitorArgs
    {
        public PayableBase PayableBase
        {
            get { return mPb; }
        }

        public IVoucherData VoucherData
        {
            get { return mVoucherData; }
        }

        /// <summary>
        /// PrintData starts null and is settable, while the payable and voucher data are fixed at
        /// construction.
        /// </summary>
        public object PrintData { get; set; }

        private PayableBase mPb;
        private IVoucherData mVoucherData;

        public OpsVoucherEventArgs(PayableBase pb, IVoucherData voucherData)
            : base(OpsEventType.OpsVoucherEvent, false)
        {
            mPb = pb;
            mVoucherData = voucherData;
        }
    }

    [APIIgnoreClass]
    public class OpsAuthorizationEventArgs : OpsEventMonitorArgs
    {
        public EmployeeID EmployeeID { get; private set; }
        public int ObjectNumber { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public int Privilege { get; private set; }
        public string AuthorizationDescription { get; private set; }

        /// <summary>
        /// Wraps the raw employee ID in an EmployeeID and stores the other values unchanged. The
        /// SIM event type is MGR, with the Confirm ID.
        /// </summary>
        public OpsAuthorizationEventArgs(long emplId,
                                         int emplObjNum,
                                         string firstName,
                                         string lastName,
                                         int privilege,
                                         string authText)
            : base(OpsEventType.OpsAuthorizationEvent, false)
        {
            this.EmployeeID = new EmployeeID(emplId);
            this.ObjectNumber = emplObjNum;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Privilege = privilege;
            this.AuthorizationDescription = authText;

            mSimEventType = EventTypes.MGR;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        /// <summary>
        /// Copies the employee object number, first and last names and privilege into the SimGlobal
        /// authorization fields. The EmployeeID itself is not copied.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).AuthEmpl = this.ObjectNumber;
            (o as SimGlobal).AuthEmplFirstName = this.FirstName;
            (o as SimGlobal).AuthEmplLastName = this.LastName;
            (o as SimGlobal).AuthType = this.Privilege;
        }

        /// <summary>
        /// Switches to the preview event type. Like SetEvent, this clears mSimEventId, so after
        /// either call the Confirm ID set by the constructor is gone.
        /// </summary>
        public void SetPreviewEvent()
        {
            EventType = OpsEventType.OpsAuthorizationPreviewEvent;
            mSimEventId = string.Empty;
        }

        /// <summary>
        /// Switches to the final authorization event type, the same type the constructor passed to
        /// the base, and also leaves the SIM event ID empty.
        /// </summary>
        public void SetEvent()
        {
            EventType = OpsEventType.OpsAuthorizationEvent;
            mSimEventId = string.Empty;
        }
    }

    [APIIgnoreClass]
    public class OpsChangeServingPeriodEventArgs : OpsEventMonitorArgs
    {
        public OpsChangeServingPeriodEventArgs(ProcedureTypes procType)
            : base(OpsEventType.OpsChangeServingPeriodEvent)
        {
            mProc = procType;
            // The args start as the preview event even though the base receives the final event
            // type. SetChangeServingPeriodEvent performs the switch.
            EventType = OpsEventType.OpsChangeServingPeriodPreviewEvent;
            mSimEventType = EventTypes.PROC;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        /// <summary>
        /// Writes the procedure as its integer value: for example, a ProcedureTypes value of 3
        /// becomes MngrProcNum 3.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).MngrProcNum = this.ProcedureNumber;
        }

        public ProcedureTypes Procedure
        {
            get { return mProc; }
        }

        public int ProcedureNumber
        {
            get { return (int)mProc; }
        }

        public void SetChangeServingPeriodEvent()
        {
            // Clearing mSimEventId together with the type change means the Confirm SIM event ID
            // applies only while the args are in preview form.
            EventType = OpsEventType.OpsChangeServingPeriodEvent;
            mSimEventId = string.Empty;
        }

        private ProcedureTypes mProc;
    }

    [APIIgnoreClass]
    public class OpsNoSaleEventArgs : OpsEventMonitorArgs
    {
        public OpsNoSaleEventArgs()
            : base(OpsEventType.OpsNoSaleEvent)
        {
            // Starts as the no-sale preview event with the Confirm SIM event ID. SetNoSaleEvent
            // moves to the final type and clears that ID.
            EventType = OpsEventType.OpsNoSalePreviewEvent;
            mSimEventType = EventTypes.NoSale;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        /// <summary>
        /// The reason code ID and description are settable; the constructor leaves them at 0 and
        /// null.
        /// </summary>
        public long ReasonCodeID { get; set; }
        public string ReasonCodeDescription { get; set; }

        public void SetNoSaleEvent()
        {
            EventType = OpsEventType.OpsNoSaleEvent;
            mSimEventId = string.Empty;
        }
    }

    [APIIgnoreClass]
    public class OpsOrderTypeChangedEventArgs : OpsCheckEventArgsBase
    {
        public OpsOrderTypeChangedEventArgs(int orderTypeIndex)
            : base(OpsEventType.OpsOrderTypeChangedEvent, false)
        {
            // Unlike the other preview-capable args, this constructor does not assign EventType,
            // so it keeps whatever the base constructor leaves for the type passed in.
            mSimEventType = EventTypes.OrderTypeChanged;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
            this.OrderTypeIndex = orderTypeIndex;
        }

        public override void SetEvent()
        {
            EventType = OpsEventType.OpsOrderTypeChangedEvent;
            mSimEventId = string.Empty;
        }

        /// <summary>
        /// Restores the Confirm ID that SetEvent clears. Because each of the two overrides sets
        /// both the type and the ID, they can alternate in any order and always leave a matching
        /// pair.
        /// </summary>
        public override void SetPreviewEvent()
        {
            EventType = OpsEventType.OpsOrderTypeChangedPreviewEvent;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public int OrderTypeIndex { get; private set; }
    }

    /// <summary>
    /// The open, close, assign and unassign cash drawer args differ only in event type, SIM event
    /// type and, for closing, a Timeout flag. None of them overrides SetSimVariables.
    /// </summary>
    [APIIgnoreClass]
    public class OpsOpenCashDrawerEventArgs : OpsEventMonitorArgs
    {
        public OpsOpenCashDrawerEventArgs(int cashDrawerNumber)
            : base(OpsEventType.OpsOpenCashDrawerEvent, false)
        {
            mSimEventType = EventTypes.CashDrawerOpen;
            this.CashDrawerNumber = cashDrawerNumber;
        }

        public int CashDrawerNumber { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsCloseCashDrawerEventArgs : OpsEventMonitorArgs
    {
        public OpsCloseCashDrawerEventArgs(int cashDrawerNumber, bool timeout)
            : base(OpsEventType.OpsCloseCashDrawerEvent, false)
        {
            mSimEventType = EventTypes.CashDrawerClose;
            this.CashDrawerNumber = cashDrawerNumber;
            // Timeout is stored exactly as passed and is only readable afterwards.
            this.Timeout = timeout;
        }

        public int CashDrawerNumber { get; private set; }
        public bool Timeout { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsAssignCashDrawerEventArgs : OpsEventMonitorArgs
    {
        public OpsAssignCashDrawerEventArgs(int cashDrawerNumber)
            : base(OpsEventType.OpsAssignCashDrawerEvent, false)
        {
            mSimEventType = EventTypes.CashDrawerAssign;
            this.CashDrawerNumber = cashDrawerNumber;
        }

        public int CashDrawerNumber { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsUnassignCashDrawerEventArgs : OpsEventMonitorArgs
    {
        public OpsUnassignCashDrawerEventArgs(int cashDrawerNumber)
            : base(OpsEventType.OpsUnassignCashDrawerEvent, false)
        {
            mSimEventType = EventTypes.CashDrawerUnassign;
            this.CashDrawerNumber = cashDrawerNumber;
        }

        public int CashDrawerNumber { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsStartSimEventArgs : OpsEventMonitorArgs
    {
        public OpsStartSimEventArgs()
            : base(OpsEventType.OpsStartSimEvent, false)
        {
            // Starting SIM uses the same Initialization SIM event type as OpsInitEventArgs below.
            mSimEventType = EventTypes.Initialization;
        }
    }

    [APIIgnoreClass]
    public class OpsWorkstationUpEventArgs : OpsEventMonitorArgs
    {
        public OpsWorkstationUpEventArgs()
            : base(OpsEventType.OpsWorkstationUpEvent, false)
        {
            mSimEventType = EventTypes.WorkstationUp;
        }
    }

    [APIIgnoreClass]
    public class OpsStopSimEventArgs : OpsEventMonitorArgs
    {
        public OpsStopSimEventArgs()
            : base(OpsEventType.OpsExitSimEvent, false)
        {
            // Stopping SIM and OpsExitEventArgs both map to the Exit SIM event type, though their
            // Ops event types differ.
            mSimEventType = EventTypes.Exit;
        }
    }

    [APIIgnoreClass]
    public class OpsWorkstationDownEventArgs : OpsEventMonitorArgs
    {
        public OpsWorkstationDownEventArgs()
            : base(OpsEventType.OpsWorkstationDownEvent, false)
        {
            mSimEventType = EventTypes.WorkstationDown;
        }
    }

    [APIIgnoreClass]
    public class OpsDiscountOverrideEventArgs : OpsEventMonitorArgs
    {
        public OpsDiscountOverrideEventArgs(int objectNumber, int count, decimal amount)
            : base(OpsEventType.OpsDiscountOverrideEvent, false)
        {
            mSimEventType = EventTypes.DiscountOverride;
            this.ObjectNumber = objectNumber;
            this.Count = count;
            this.Amount = amount;
            // Amount and DiscountOverride both start as amount. DiscountOverride is the only one
            // with a public setter.
            this.DiscountOverride = amount;
        }

        /// <summary>
        /// Sends the object number, count and current Amount to the SimGlobal Emon fields. A call
        /// made after SetFromSimVariables therefore sends the overridden amount.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).EmonObjNum = this.ObjectNumber;
            (o as SimGlobal).EmonQty = this.Count;
            (o as SimGlobal).EmonAmt = this.Amount;
        }

        /// <summary>
        /// Copies DiscountOverride into Amount. With amount 5.00, if DiscountOverride is set to
        /// 3.50 before this runs, Amount becomes 3.50; if it was never changed, Amount stays 5.00.
        /// </summary>
        public override void SetFromSimVariables(Object o)
        {
            this.Amount = this.DiscountOverride;
        }

        public int ObjectNumber { get; private set; }
        public int Count { get; private set; }
        public decimal Amount { get; private set; }
        public decimal DiscountOverride { get; set; }
    }

    [APIIgnoreClass]
    public class OpsChangeDueEventArgs : OpsEventMonitorArgs
    {
        public OpsChangeDueEventArgs(decimal changeDue, int objectNumber, int count, decimal paymentAmount)
                : base(OpsEventType.OpsChangeDueEvent, false)
        {
            mSimEventType = EventTypes.ChangeDue;
            this.ObjectNumber = objectNumber;
            this.Count = count;
            this.PaymentAmount = paymentAmount;
            this.ChangeDue = changeDue;
        }

        /// <summary>
        /// EmonAmt receives the payment amount, not ChangeDue; the change due is only available
        /// through its own property.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).EmonObjNum = this.ObjectNumber;
            (o as SimGlobal).EmonQty = this.Count;
            (o as SimGlobal).EmonAmt = this.PaymentAmount;
        }

        public int ObjectNumber { get; private set; }
        public int Count { get; private set; }
        public decimal PaymentAmount { get; private set; }
        public decimal ChangeDue { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsTaxDueEventArgs : OpsEventMonitorArgs
    {
        public OpsTaxDueEventArgs(decimal taxDue, int objectNumber, int count, decimal paymentAmount)
                : base(OpsEventType.OpsTaxDueEvent, false)
        {
            mSimEventType = EventTypes.TotalTax;
            this.ObjectNumber = objectNumber;
            this.Count = count;
            this.PaymentAmount = paymentAmount;
            this.TotalTax = taxDue;
        }

        /// <summary>
        /// As with change due, only the object number, count and payment amount reach SimGlobal;
        /// TotalTax stays on these args.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).EmonObjNum = this.ObjectNumber;
            (o as SimGlobal).EmonQty = this.Count;
            (o as SimGlobal).EmonAmt = this.PaymentAmount;
        }

        public int ObjectNumber { get; private set; }
        public int Count { get; private set; }
        public decimal PaymentAmount { get; private set; }
        public decimal TotalTax { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsTotalDueEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// The taxDue argument is stored as TotalDue, and SetSimVariables sends the payment amount,
        /// not that value, as EmonAmt.
        /// </summary>
        public OpsTotalDueEventArgs(decimal taxDue, int objectNumber, int count, decimal paymentAmount)
                : base(OpsEventType.OpsTotalDueEvent, false)
        {
            mSimEventType = EventTypes.TotalDue;
            this.ObjectNumber = objectNumber;
            this.Count = count;
            this.PaymentAmount = paymentAmount;
            this.TotalDue = taxDue;
        }

        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).EmonObjNum = this.ObjectNumber;
            (o as SimGlobal).EmonQty = this.Count;
            (o as SimGlobal).EmonAmt = this.PaymentAmount;
        }

        public int ObjectNumber { get; private set; }
        public int Count { get; private set; }
        public decimal PaymentAmount { get; private set; }
        public decimal TotalDue { get; private set; }
    }

	[APIIgnoreClass]
	public class OpsReadyEventArgs : OpsEventMonitorArgs
	{
		public OpsReadyEventArgs()
			: base(OpsEventType.OpsReadyEvent, false)
		{
			// Ready events set only the SIM event type and carry no data of their own.
			mSimEventType = EventTypes.Ready;
		}
	}


    [APIIgnoreClass]
    public class OpsAutomaticDiscountEventArgs : OpsEventMonitorArgs
    {
        public OpsAutomaticDiscountEventArgs(int objectNumber, int count, decimal amount)
            : base(OpsEventType.OpsAutomaticDiscountEvent, false)
        {
            mSimEventType = EventTypes.AutomaticDiscount;
            this.ObjectNumber = objectNumber;
            this.Count = count;
            this.Amount = amount;
        }
        /// <summary>
        /// Same mapping as the discount override, but Amount is fixed, so SimGlobal always receives
        /// the constructor's amount.
        /// </summary>
        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).EmonObjNum = this.ObjectNumber;
            (o as SimGlobal).EmonQty = this.Count;
            (o as SimGlobal).EmonAmt = this.Amount;
        }
        public int ObjectNumber { get; private set; }
        public int Count { get; private set; }
        public decimal Amount { get; private set; }
    }

    [APIIgnoreClass]
    public class OpsReportGeneratedEventArgs : OpsEventMonitorArgs
    {
        public OpsReportGeneratedEventArgs(int autoSeqNum)
            : base(OpsEventType.OpsReportGeneratedEvent)
        {
            // Starts as the report generated preview event with the Confirm SIM event ID.
            // SetReportGeneratedEvent switches to the final type and clears that ID.
            EventType = OpsEventType.OpsReportGeneratedPreviewEvent;
            mSimEventType = EventTypes.ReportGenerated;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
            AutosequenceNumber = autoSeqNum;
        }

        /// <summary>
        /// AutoSeqNum receives the autosequence number given to the constructor, which cannot
        /// change afterwards.
        /// </summary>
        public override void SetSimVariables(object o)
        {
            (o as SimGlobal).AutoSeqNum = this.AutosequenceNumber;
        }

        public void SetReportGeneratedEvent()
        {
            EventType = OpsEventType.OpsReportGeneratedEvent;
            mSimEventId = string.Empty;
        }

        public int AutosequenceNumber { get; private set; }

    }

    [APIIgnoreClass]
    public class OpsCreditCardAuthorizationEventArgs : OpsEventMonitorArgs
    {
        public OpsCreditCardAuthorizationEventArgs()
            : base(OpsEventType.OpsCreditCardAuthorizationEvent)
        {
            // Follows the same preview-then-final pattern: SetCreditCardAuthorizationEvent
            // switches to the final type and empties mSimEventId.
            EventType = OpsEventType.OpsCreditCardAuthorizationPreviewEvent;
            mSimEventType = EventTypes.CreditCardAuthorization;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public void SetCreditCardAuthorizationEvent()
        {
            EventType = OpsEventType.OpsCreditCardAuthorizationEvent;
            mSimEventId = string.Empty;
        }
    }

    [APIIgnoreClass]
    public class OpsActiveKithenThemeEventArgs : OpsEventMonitorArgs
    {
        public long KdsThemeID
        {
            get { return mKdsThemeID; }
        }

        public DateTime UpdateTime
        {
            get { return mUpdateTime; }
        }

        private long mKdsThemeID;
        private DateTime mUpdateTime;

        public OpsActiveKithenThemeEventArgs(long kdsThemeID, DateTime updateTime)
            : base(OpsEventType.OpsActiveKitchenThemeEvent)
        {
            // The kitchen theme args set no SIM event type; they only carry the theme ID and
            // update time.
            EventType = OpsEventType.OpsActiveKitchenThemeEvent;
            mKdsThemeID = kdsThemeID;
            mUpdateTime = updateTime;
        }
    }


    [APIIgnoreClass]
    public class OpsErrorMessageEventArgs : OpsEventMonitorArgs
    {
        public string Message { get; private set; }

        public OpsErrorMessageEventArgs(string message)
            : base(OpsEventType.OpsErrorMessageEvent)
        {
            // The base constructor receives only the event type here. The message is copied to
            // SimGlobal.ErrorMessage by SetSimVariables.
            mSimEventType = EventTypes.ErrorMessage;
            this.Message = message;
        }

        public override void SetSimVariables(Object o)
        {
            (o as SimGlobal).ErrorMessage = this.Message;
        }
    }

    [APIIgnoreClass]
    public class OpsTimerEventArgs : OpsEventMonitorArgs
    {
        public OpsTimerEventArgs()
            : base(OpsEventType.OpsTimerEvent, false)
        {
            // Timer events set only the SIM event type and carry no data.
            mSimEventType = EventTypes.Timer;
        }
    }

    [APIIgnoreClass]
    public class OpsNewTransactionEventArgs : OpsEventMonitorArgs
    {
        public OpsNewTransactionEventArgs()
            : base(OpsEventType.OpsNewTransactionEvent, false)
        {
            // A new transaction maps to the NMC SIM event type, the same one used by the CAPS
            // start failure notification below.
            mSimEventType = EventTypes.NMC;
        }
    }

    [APIIgnoreClass]
    public class OpsExitEventArgs : OpsEventMonitorArgs
    {
        public OpsExitEventArgs()
            : base(OpsEventType.OpsExitEvent, false)
        {
            mSimEventType = EventTypes.Exit;
        }
    }

	[APIIgnoreClass]
	public class OpsInitEventArgs : OpsEventMonitorArgs
	{
		public OpsInitEventArgs()
			: base ( OpsEventType.OpsInitEvent, false )
		{
			// Shares the Initialization SIM event type with OpsStartSimEventArgs, while keeping
			// its own Ops event type.
			mSimEventType = EventTypes.Initialization;
		}
	}
	
    [APIIgnoreClass]
    public class CAPSStartFailureNotificationEventArgs : OpsEventMonitorArgs
    {
        public CAPSStartFailureNotificationEventArgs()
            : base(OpsEventType.CAPSStartFailureNotificationEvent, false)
        {
            // Uses the NMC SIM event type, like OpsNewTransactionEventArgs, while keeping its own
            // Ops event type.
            mSimEventType = EventTypes.NMC;
        }
    }

    [APIIgnoreClass]
    public class VssSupport
    {
        public static string GetVssCheckInformation(string title, Check check, bool basic)
        {
            return string.Empty;
        }

        public static string GetVssEmployeeInformation(string title, bool basic)
        {
            return string.Empty;
        }

        public static string GetVssServiceTotalInformation(string title, bool basic)
        {
            return string.Empty;
        }
    }
}
