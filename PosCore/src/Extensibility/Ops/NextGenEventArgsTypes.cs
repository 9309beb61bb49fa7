/*
 * Defines the event-argument objects that are passed with OPS events, each derived from
 * OpsEventMonitorArgs and tagged with an OpsEventType in its constructor. Most classes can be
 * re-tagged between a preview stage and a final stage by Set* methods that change EventType on the
 * same object, and the check classes also switch mSimEventId between the Confirm string and empty
 * at the same time. OpsTmedEventArgs is the largest. It reads and writes most of its values
 * through a shared TenderInfo and loads TmedDef, InterfaceLink, TillId and CurrencyID on first
 * use, caching each result. The remaining classes mostly carry a few values or flags that handlers
 * read or set, and OpsPrinterDataArgs turns its PrinterData into SIM header or trailer lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.Payment;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.CreditCard;
using Elmetor.PosCore.CreditCard.CreditServices;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DiscountsComps;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.Text;
using Elmetor.Ops;
using DbKey = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using DbTenderMedia = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbTenderMedia;
using DbInterfaceLink = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbInterfaceLink;
using DbRevenueCenterParameter = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterParameter;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Event arguments for a tender. The TenderInfo given to the constructor is held by reference,
    /// so Total, Count, ChangeDue and ChargeTipTotal write straight into it. When it is null, their
    /// getters return 0 and their setters do nothing.
    /// </summary>
    [APIIgnoreClass]
    public class OpsTmedEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Given once by the constructor and never replaced. Its Total seeds an unset tender total
        /// and supplies the pickup or loan amount for SIM.
        /// </summary>
        private TenderMediaDetail mTmedDetail;
        /// <summary>
        /// Cache for TmedDef. Null means either not loaded yet or the data-store read returned
        /// nothing, so a null is read again on the next access.
        /// </summary>
        private DbTenderMedia mTmedDef = null;
        /// <summary>
        /// Cache for InterfaceLink. Like mTmedDef, a null value is looked up again on every access.
        /// </summary>
        private DbInterfaceLink mInterfaceLink = null;
        private TenderInfo mData = null;
        private DataStoreClient mDS = null;
        private DbRevenueCenterParameter mRvcparam = null;
        /// <summary>
        /// Both keys start as newly constructed keys. Their getters treat an invalid key as not
        /// loaded yet and rebuild it from the tender data.
        /// </summary>
        private DbKey.TillDetailID mTillId = new DbKey.TillDetailID();
        private DbKey.CurrencyID mCurrencyID = new DbKey.CurrencyID();

        /// <summary>
        /// Filled only by AddReferenceEntry, in call order and without any check for duplicates.
        /// </summary>
        private List<DbReferenceDetail> mReferenceEntries = new List<DbReferenceDetail>();

        /// <summary>
        /// Assigned only by SetVoidEventPreview. It stays null for every other event type.
        /// </summary>
        private OpsVoidReason mVoidReason;
        /// <summary>
        /// Backs Void. None of the Set*Event methods change it, so the flag and EventType are kept
        /// separately.
        /// </summary>
        private bool mVoid;

        /// <summary>
        /// Read by ReplaceExtensibility and DeleteExtensibility. With this default value, both of
        /// them return false.
        /// </summary>
        public VoidExtensibilityAction VoidAction = VoidExtensibilityAction.AppendExtensibility;
        /// <summary>
        /// Written by CalculateSimChangeDue or by the SimChangeDue setter. It does not change
        /// ChangeDue in the tender data.
        /// </summary>
        private decimal mSimChangeDue;
        /// <summary>
        /// Only stored and returned through PmsTotals. Nothing else in this class reads it.
        /// </summary>
        private PmsTotals mPmsTotals = null;

        /// <summary>
        /// Stores all references without copying them. Only the tender total is adjusted here, and
        /// only when both the tender data and the detail are present.
        /// </summary>
        public OpsTmedEventArgs(TenderInfo data, bool bIsReadOnly, DataStoreClient ds, TenderMediaDetail dtl, DbRevenueCenterParameter rvcparam)
            : base(OpsEventType.OpsTmedEvent, bIsReadOnly)
        {
            this.mData = data;
            this.mDS = ds;
            this.mRvcparam = rvcparam;
            this.mTmedDetail = dtl;

            if ((this.mData != null) && (this.mTmedDetail != null))
            {
                // A total that was set to 0 on purpose is also replaced. For example, data.Total 0
                // and a detail total of 12.50 leave data.Total at 12.50.
                if (this.mData.Total == 0) // if total not already set.
                {
                    this.mData.Total = this.mTmedDetail.Total;
                }
            }
        }

        /// <summary> Method to return SIM event information from extensibility object.
        /// </summary>
        /// <remarks> Called by generic OPS/SIM event handler function.
        /// </remarks>
        /// <param name="eventType"> Event Type. </param>
        /// <returns> Event ID. </returns>
        public override string GetSimEventInfo(ref EventTypes eventType)
        {
            // Preview events start with the Confirm string as their id and all others with an
            // empty id. Only the payment branch below replaces this id.
            string eventId = (IsPreview) ? StringEnum.GetStringValue(EventIds.Confirm) : string.Empty;
            // The final-tender test comes first, so a final tender keeps the id from above even
            // when it is also a payment.
            if (EventID.Equals("OpsFinalTenderEvent"))
            {
                eventType = EventTypes.ECHOCHARGEPOSTPRINT;
            }
            else if ((this.EventID.Equals("OpsTmedPreviewEvent") || this.EventID.Equals("OpsTmedEvent")) && this.IsPayment)
            {
                // The id becomes the number of the definition loaded through TmedDef, not
                // ObjectNumber from the tender data. For example, object number 101 gives "101".
                eventId = TmedDef.ObjectNumber.ToString();
                eventType = EventTypes.ENTERTENDERAMOUNT;
            }
            else if (this.EventID.Equals("OpsSvcTotalPreviewEvent") || this.EventID.Equals("OpsSvcTotalEvent"))
            {
                eventType = EventTypes.TM_SVC_ADD;
            }
            else if (this.EventID.Equals("OpsPickupLoanPreviewEvent") || this.EventID.Equals("OpsPickupLoanEvent"))
            {
                eventType = EventTypes.PickupLoan;
            }
            else
            {
                // Any event not matched above is reported as a VSYS add or void, chosen by IsVoid.
                eventType = (IsVoid) ? EventTypes.VOIDVSYS : EventTypes.NEWVSYS;
            }

            return eventId;
        }

        /// <summary> Method to set SIM variables from extensibility object.
        /// </summary>
        /// <remarks> Called by generic OPS/SIM event handler function.
        /// </remarks>
        /// <param name="o"> SIM Global Object. </param>
        public override void SetSimVariables(object o)
        {
            // The cast gives null if the object is not a SimGlobal, and the next line would then
            // throw. If TmedDef is null because no tender data was supplied, the object number
            // and the pickup or loan amount are left unset.
            SimGlobal g = o as SimGlobal;
            DbTenderMedia tmed = this.TmedDef;
            if (tmed != null)
                g.EmonObjNum = tmed.ObjectNumber;
            // Count and Total are read through the properties, so both become 0 when there is no
            // tender data.
            g.EmonQty = this.Count;
            g.EmonAmt = this.Total;

            // The pickup or loan amount comes from TmedDetail.Total, not from Total. The two can
            // differ when the tender data already had a total before construction.
            if ((tmed != null) && ((tmed.TendMedType == TenderTypes.TmedLoanType) || (tmed.TendMedType == TenderTypes.TmedPickupType)))
            {
                g.PickupLoanAmt = this.TmedDetail.Total;
            }
        }

        /// <summary> Method to calculate change due for simulator.
        /// </summary>
        /// <param name="totalDue"> Check Total. </param>
        public void CalculateSimChangeDue(decimal totalDue)
        {
            // Set simulator change due for tender

            this.SimChangeDue = 0;
            // Change is computed only when there is no charge tip and the tender is larger in
            // magnitude than the amount due. For example, Total 25 and totalDue 20 give 5, while
            // Total 20 and totalDue 20 give 0.
            if ((this.ChargeTipTotal == 0) &&
                (Math.Abs(this.Total) > Math.Abs(totalDue)))
            {
                this.SimChangeDue = Math.Abs(this.Total) - Math.Abs(totalDue);
                if (totalDue < 0)
                {
                    // The sign follows the amount due. For example, Total -25 and totalDue -20
                    // give -5.
                    this.SimChangeDue *= -1;
                }
            }
        }

        /// <summary> Name - Generic name for logging purposes (same as Description).
        /// <seealso cref="Elmetor.PosCore.Extensibility.Ops.OpsEventArgs.Name">
        /// OpsEventArgs.Name property.</seealso></summary>
        public override string Name
        {
            get
            {
                // Uses the loaded definition, so reading Name can trigger the data-store read in
                // TmedDef.
                DbTenderMedia tmedDef = TmedDef;
                if (tmedDef != null)
                {
                    return tmedDef.Name.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>Get Tender Media Definition.</summary>
        public DbTenderMedia TmedDef
        {
            get
            {
                // Once a definition has been read, it is returned without asking the data store
                // again.
                if (this.mTmedDef != null)
                {
                    return (this.mTmedDef);
                }

                if ((this.mData != null) && (this.mData.TmedDef != null))
                {
                    // Looks up a fresh record by the TendMedID carried in the tender data's own
                    // TmedDef. If the read returns null, the next access tries again.
                    this.mTmedDef = this.mDS.ReadTenderMediaByID(new DbKey.TendMedID(this.mData.TmedDef.TendMedID.Value));
                }

                return (this.mTmedDef);
            }
        }

        /// <summary> Get Interface Link. (used for external processing) </summary>
        public DbInterfaceLink InterfaceLink
        {
            get
            {
                if (this.mInterfaceLink != null)
                {
                    return (this.mInterfaceLink);
                }

                // A link is searched only for an InterfaceIndex from 1 to 16, and only when tender
                // data, a detail and revenue center parameters are all present.
                if ((this.mData != null) && (this.mData.TmedDef != null) && (this.mTmedDetail != null) &&
                    (this.TmedDef.InterfaceIndex > 0) && (this.TmedDef.InterfaceIndex < 17) && (this.mRvcparam != null))
                {
                    if (this.mRvcparam.InterfaceLinks != null)
                    {
                        // The first link whose LinkIndex equals the definition's InterfaceIndex is
                        // kept. Any later link with the same index is ignored.
                        foreach (DbInterfaceLink il in this.mRvcparam.InterfaceLinks)
                        {
                            if (il.LinkIndex == this.TmedDef.InterfaceIndex)
                            {
                                this.mInterfaceLink = il;
                                break;
                            }
                        }

                    }

                }

                // Null when no link matched. Because null is not cached, the search runs again on
                // the next access.
                return (this.mInterfaceLink);
            }
        }

        /// <summary>TillID.</summary>
        public DbKey.TillDetailID TillId
        {
            get
            {
                // The field starts out as a new, invalid key. Until it is valid, each read builds
                // the id from the tender data below.
                if (this.mTillId.Valid)
                {
                    return (this.mTillId);
                }

                if (this.mData != null)
                {
                    this.mTillId = new DbKey.TillDetailID(this.mData.TillId.Value);
                }

                return (this.mTillId);
            }
        }

        /// <summary>CurrencyID.</summary>
        public DbKey.CurrencyID CurrencyID
        {
            get
            {
                // A valid cached key is returned as it is. Otherwise the key is rebuilt from the
                // tender data.
                if (this.mCurrencyID.Valid)
                {
                    return mCurrencyID;
                }

                if (this.mData != null)
                {
                    // The key is copied only when the tender's CurrencyId is valid. If it is not,
                    // the field stays invalid and the check runs again on the next read.
                    if (this.mData.CurrencyId.Valid)
                    {
                        this.mCurrencyID = new DbKey.CurrencyID(this.mData.CurrencyId.Value);
                    }
                }

                return (this.mCurrencyID);
            }
        }

        /// <summary>Tender Total.</summary>
        public decimal Total
        {
            get
            {
                // Pass-through to the tender data. A set with no tender data is silently dropped,
                // so a later get returns 0.
                if (this.mData != null)
                {
                    return (this.mData.Total);
                }

                return (0);
            }
            set
            {
                if (this.mData != null)
                {
                    this.mData.Total = value;
                }
            }
        }

        /// <summary>Tender Count.</summary>
        public int Count
        {
            // Same pass-through rule as Total, with 0 when there is no tender data.
            get
            {
                if (this.mData != null)
                {
                    return (this.mData.Count);
                }

                return (0);
            }
            set
            {
                if (this.mData != null)
                {
                    this.mData.Count = value;
                }
            }
        }

        /// <summary>Change Due.</summary>
        public decimal ChangeDue
        {
            // Same pass-through rule as Total. CalculateSimChangeDue does not write here.
            get
            {
                if (this.mData != null)
                {
                    return (this.mData.ChangeDue);
                }

                return (0);
            }
            set
            {
                if (this.mData != null)
                {
                    this.mData.ChangeDue = value;
                }
            }
        }

        /// <summary> Simulator Change Due parameter. </summary>
        public decimal SimChangeDue
        {
            // Plain stored value that is separate from the tender data. It is reset to 0 at the
            // start of CalculateSimChangeDue.
            get { return mSimChangeDue; }
            set { mSimChangeDue = value; }
        }

        /// <summary>
        /// Defaults to false. Nothing in this class reads it.
        /// </summary>
        public bool OpenDrawer { get; set; }

        /// <summary> Regular charge tip total. </summary>
        public decimal ChargeTipTotal
        {
            // Pass-through to ChgTipTotal in the tender data. Any non-zero value stops
            // CalculateSimChangeDue from computing change.
            get
            {
                if (this.mData != null)
                {
                    return (this.mData.ChgTipTotal);
                }

                return (0);
            }
            set
            {
                if (this.mData != null)
                {
                    this.mData.ChgTipTotal = value;
                }
            }
        }

        public PmsTotals PmsTotals
        {
            get { return mPmsTotals; }
            set { mPmsTotals = value; }
        }

        /// <summary> Determins if tender is an over tender. </summary>
        /// <returns>True if over tendered</returns>
        public Boolean IsOverTender()
        {
            // Any exception, including one caused by missing tender data, is swallowed and
            // reported as no over tender.
            try
            {
                if (this.mData.PaymentData is PayableTenderedBase)
                {
                    PayableTenderedBase payData = this.mData.PaymentData as PayableTenderedBase;
                    // The comparison is strict, so an exact payment is not an over tender. For
                    // example, 20 tendered against 20 due gives false, and 25 against 20 gives
                    // true.
                    return (payData.TenderedAmount > payData.TotalDue);
                }
            }
            catch
            {
                // Act As If It Is Not An Over Tender
            }

            return false;
        }

        /// <summary> Determine if partial payment. </summary>
        /// <param name="totalDue">Amount Due.</param>
        public bool PartialPayment(decimal totalDue)
        {
            // Subtracts tip and change from the total before comparing magnitudes. For example,
            // Total 30, tip 5, change 0 and due 40 give |25| - 40 = -15, which is partial. Total
            // 50, tip 5, change 5 and due 40 give 0, which is not partial.
            return (Math.Abs(this.Total - this.ChargeTipTotal - this.ChangeDue) - Math.Abs(totalDue)) < 0;
        }

        public bool IsPayment
        {
            get
            {
                // Reads TendMedType from the tender data's own TmedDef, not from the data-store
                // record loaded by the TmedDef property. This check never touches the data store.
                if ((this.mData != null) && (this.mData.TmedDef != null))
                {
                    return (this.mData.TmedDef.TendMedType == Elmetor.PosCore.DataStore.TenderTypes.TmedPaymentType);
                }

                return (false);
            }
        }

        /// <summary> Defines the Restrict Last Item Void state for the current tender.</summary>
        public bool RestrictLastItemVoid
        {
            get
            {
                // Returns false when there is no tender data.
                if (this.mData != null)
                {
                    return this.mData.RestrictLastItemVoid;
                }

                return false;
            }
        }

        /// <summary>Debit Flag.</summary>
        public bool IsDebit
        {
            get
            {
                if (this.mData != null)
                {
                    return (this.mData.Debit);
                }

                return false;
            }
        }

        /// <summary>VoidDetailLink. Used to reference detail Id of the earlier, void transaction.</summary>
        public int VoidDetailLink
        {
            get
            {
                // Returns 0 when there is no tender data.
                if (mData == null)
                {
                    return (0);
                }

                return (mData.VoidDetailLink);
            }
        }

        /// <summary>
        /// Get Tender Media Detail.
        /// </summary>
        public TenderMediaDetail TmedDetail
        {
            // Returns the detail given to the constructor, which may be null.
            get { return this.mTmedDetail; }
        }

        public int ObjectNumber
        {
            get
            {
                // Comes from the tender data and can differ from TmedDef.ObjectNumber, which
                // GetSimEventInfo and SetSimVariables use.
                if (mData == null)
                {
                    return (0);
                }

                return (mData.ObjectNumber);
            }
        }

        /// <summary> Indicates if is void. </summary>
        public bool Void
        {
            get
            {
                // Independent of EventType. SetVoidEvent does not set it.
                return this.mVoid;
            }
            set
            {
                this.mVoid = value;
            }
        }

        /// <summary> Gets Void reason object.  Only valid for void events. </summary>
        public OpsVoidReason VoidReason
        {
            get
            {
                // Null unless SetVoidEventPreview was called, even after SetVoidEvent.
                return this.mVoidReason;
            }
        }

        /// <summary>Name - Generic Name Map.</summary>
        public override string EventName
        {
            get
            {
                // Fixed tag that Description uses as its first word.
                return ("TMED");
            }
        }

        /// <summary>Description - Item Description for Emonitor's ConfirmInfo().</summary>
        public override string Description
        {
            get
            {
                // Count and Total come from the tender data. For example, count 2 and total 15.00
                // end the text with "Count=2 Total=15.00".
                return (string.Format("{0} {1} Count={2} Total={3}",
                                      this.EventName,
                                      this.EventType,
                                      this.Count,
                                      this.Total));
            }
        }

        public List<DbReferenceDetail> ReferenceEntries
        {
            // Returns the list held by this object, so changes made by callers are seen by later
            // readers.
            get { return mReferenceEntries; }
        }

        /// <summary>Method to check if extensibility void (delete) is to be replaced. </summary>
        /// <returns> True if it is being replaced. </returns>
        public override bool ReplaceExtensibility()
        {
            // True only when VoidAction was set to ReplaceExtensibility. DeleteExtensibility then
            // returns false, because the two values cannot both hold.
            return (this.VoidAction == VoidExtensibilityAction.ReplaceExtensibility);
        }

        /// <summary>Method to check if void be deleted. </summary>
        /// <returns> True if it is deleted. </returns>
        public override bool DeleteExtensibility()
        {
            return (this.VoidAction == VoidExtensibilityAction.DeleteExtensibility);
        }

        public void AddReferenceEntry(string refString, DbReferenceDetail.RefSubType subType)
        {
            // Every entry gets the DTL_TMED_RECEIPT status. Only the text and the sub type vary
            // from call to call.
            DbReferenceDetail entry = new DbReferenceDetail(refString, 
                                                            Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem.StatusValue.DTL_TMED_RECEIPT, 
                                                            subType);

            mReferenceEntries.Add(entry);
        }

        /// <summary>Method to set event as an account tender. </summary>
        public void SetSvcTotalEvent()
        {
            // This and the following Set* methods change only EventType. The tender data, the
            // caches, Void and VoidReason are left as they are.
            this.EventType = OpsEventType.OpsSvcTotalEvent;
        }

        /// <summary> Method to set event as an account tender preview. </summary>
        public void SetSvcTotalEventPreview()
        {
            this.EventType = OpsEventType.OpsSvcTotalPreviewEvent;
        }

        /// <summary>Method to set event as an pickup loan. </summary>
        public void SetPickupLoanEvent()
        {
            this.EventType = OpsEventType.OpsPickupLoanEvent;
        }

        /// <summary> Method to set event as an pickup loan preview. </summary>
        public void SetPickupLoanEventPreview()
        {
            this.EventType = OpsEventType.OpsPickupLoanPreviewEvent;
        }

        /// <summary>Method to set event as a tender (payment). </summary>
        public void SetTndrEvent()
        {
            this.EventType = OpsEventType.OpsTndrEvent;
        }

        /// <summary> Method to set event as a tender (payment) preview. </summary>
        public void SetTndrEventPreview()
        {
            this.EventType = OpsEventType.OpsTndrPreviewEvent;
        }

        /// <summary>Method to set event as a tender media. </summary>
        public void SetTmedEvent()
        {
            this.EventType = OpsEventType.OpsTmedEvent;
        }

        /// <summary> Method to set event as a tender media preview. </summary>
        public void SetTmedEventPreview()
        {
            this.EventType = OpsEventType.OpsTmedPreviewEvent;
        }

        /// <summary> Method to set event as a void tender media. </summary>
        public override void SetVoidEvent()
        {
            // Unlike the preview version, this does not take or store a void reason.
            this.EventType = OpsEventType.OpsTmedVoidEvent;
        }

        /// <summary> Method to set event as a void preview tender media. </summary>
        /// <param name="voidReason"> Void Reason. </param>
        public void SetVoidEventPreview(OpsVoidReason voidReason)
        {
            // The reason is kept for later reads through VoidReason, including after a later
            // switch to SetVoidEvent.
            this.EventType = OpsEventType.OpsTmedVoidPreviewEvent;
            this.mVoidReason = voidReason;
        }

        /// <summary>Method to set event as a final tender to create check extensibility. </summary>
        public void SetFinalTenderEvent()
        {
            this.EventType = OpsEventType.OpsFinalTenderEvent;
        }

        /// <summary>
        /// Internal variant of the Set* methods, so only code in the same assembly can re-tag a
        /// tender as a cash drawer event.
        /// </summary>
        internal void SetOpsCheckCashDrawerEvent()
        {
            this.EventType = OpsEventType.OpsCheckCashDrawerEvent;
        }
    }

    /// <summary>
    /// Plain holder of style strings. Every field starts as null, and nothing in this file assigns
    /// or reads them.
    /// </summary>
    [APIIgnoreClass]
    public class UIRenderHints
    {
        public string LineStyle;
        public string ContentStyle;
        public string BorderThicknessStyle;
        public string ParentBorderThickness;
        public string ChildBorderThickness;
        public string SingleItemBorderThickness;
        public string DefaultBorderThickness;
    }

    [APIIgnoreClass]
    public class OpsDetailFormatQueryEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Null until some code assigns it. The constructor does not create one.
        /// </summary>
        public UIRenderHints UIRenderHints;
        private CheckDetailItem mDetail = null;
        private DeviceType mTarget;

        /// <summary>
        /// The count, name and total arrive as text that has already been formatted, and handlers
        /// can replace them through the setters.
        /// </summary>
        public OpsDetailFormatQueryEventArgs(DeviceType target, CheckDetailItem dtl, string count, string name, string total)
            : base(OpsEventType.OpsDetailFormatQueryEvent, false)
        {
            this.mTarget = target;
            this.mDetail = dtl;
            this.SalesCountText = count;
            this.NameText = name;
            this.TotalText = total;
        }

        public DeviceType Target
        {
            get { return this.mTarget; }
        }

        public CheckDetailItem Detail
        {
            get { return this.mDetail; }
        }

        public string SalesCountText { get; set; }
        public string NameText { get; set; }
        public string TotalText { get; set; }
        /// <summary>
        /// Free slot for a handler result. It starts as null and is not read here.
        /// </summary>
        public object ReturnData { get; set; }
    }

    [APIIgnoreClass]
    public class OpsSelectedItemChangedEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Carries no data beyond the event type and true as the second base argument.
        /// </summary>
        public OpsSelectedItemChangedEventArgs()
            : base(OpsEventType.OpsSelectedItemChangedEvent, true)
        {
        }
    }

    [APIIgnoreClass]
    public class OpsSelectedItemCompleteQueryEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Both flags start as true, so a handler has to clear Complete or DisplayError to change
        /// the outcome.
        /// </summary>
        public OpsSelectedItemCompleteQueryEventArgs()
            : base(OpsEventType.OpsSelectedItemCompleteQueryEvent, false)
        {
            Complete = true;
            DisplayError = true;
        }

        public bool Complete { get; set; }
        public bool DisplayError { get; set; }
    }

    /// <summary>
    /// Common base for check events. Each subclass switches its own type between the final and
    /// preview forms through the two abstract methods.
    /// </summary>
    [APIIgnoreClass]
    public abstract class OpsCheckEventArgsBase : OpsEventMonitorArgs
    {
        public OpsCheckEventArgsBase(OpsEventType eventType, bool bIsInfoOnly)
            : base(eventType, false)
        {
        }

        /// <summary>
        /// Implementations set EventType to the final form. Most of them also clear mSimEventId.
        /// </summary>
        public abstract void SetEvent();
        /// <summary>
        /// Implementations set EventType to the preview form. Most of them also set mSimEventId to
        /// the Confirm string.
        /// </summary>
        public abstract void SetPreviewEvent();
    }

    [APIIgnoreClass]
    public abstract class OpsVoidCheckEventArgsBase : OpsCheckEventArgsBase
    {
        /// <summary>
        /// Every class derived from this one reports VoidCheck as its SIM event type.
        /// </summary>
        public OpsVoidCheckEventArgsBase(OpsEventType eventType, bool bIsInfoOnly)
            : base(OpsEventType.OpsVoidCheckEvent, false)
        {
            this.mSimEventType = EventTypes.VoidCheck;
        }

        /// <summary>
        /// The VSS text is built from a label and a newly constructed Check, not from the event's
        /// own check data. The true and false arguments separate basic from extended data.
        /// </summary>
        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Void Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Void Check", new Check(), false);
            }
        }
    }

    [APIIgnoreClass]
    public class OpsAddCheckEventArgs : OpsCheckEventArgsBase
    {
        /// <summary>
        /// The id starts as the Confirm string and keeps that value until SetEvent clears it or
        /// SetPreviewEvent sets it again.
        /// </summary>
        public OpsAddCheckEventArgs()
            : base(OpsEventType.OpsAddCheckEvent, false)
        {
            mSimEventType = EventTypes.AddCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsAddCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsAddCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }
    }

    [APIIgnoreClass]
    public class OpsAdjustClosedCheckEventArgs : OpsCheckEventArgsBase
    {
        /// <summary>
        /// Values copied from the check at construction. Later changes to that check are not seen
        /// through these properties.
        /// </summary>
        int mCheckNumber;
        DateTime mCheckOpenTime;
        DateTime mCheckCloseTime;
        string mCheckGuid = string.Empty;

        public OpsAdjustClosedCheckEventArgs(Elmetor.PosCore.DataStore.DbRecords.GuestCheck data)
            : base(OpsEventType.OpsAdjustClosedCheckEvent, false)
        {
            mSimEventType = EventTypes.AdjustCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);

            // The SIM fields are already set when this throws. The message comes from translated
            // text.
            if (data == null)
            {
                throw new Exception(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.NullCheckError));
            }

            mCheckGuid = data.Guid;
            mCheckNumber = data.CheckNumber;
            mCheckOpenTime = data.CheckOpenTime;
            mCheckCloseTime = data.CheckCloseTime;
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsAdjustClosedCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsAdjustClosedCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        /// <summary>
        /// Same VSS pattern as the void classes, with its own label.
        /// </summary>
        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Adjust Closed Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Adjust Closed Check", new Check(), false);
            }
        }

        public string CheckGuid
        {
            get { return mCheckGuid; }
        }

        public int CheckNumber
        {
            get { return mCheckNumber; }
        }

        public DateTime CheckOpenTime
        {
            get { return mCheckOpenTime; }
        }

        public DateTime CheckCloseTime
        {
            get { return mCheckCloseTime; }
        }
    }

    [APIIgnoreClass]
    public class OpsBeginCheckEventArgs : OpsCheckEventArgsBase
    {
        /// <summary>
        /// Starts with the BeginCheck SIM type and the Confirm id.
        /// </summary>
        public OpsBeginCheckEventArgs()
            : base(OpsEventType.OpsBeginCheckEvent, false)
        {
            mSimEventType = EventTypes.BeginCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsBeginCheckEvent;
            mSimEventId = string.Empty;
        }

        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Begin Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Begin Check", new Check(), false);
            }
        }

        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsBeginCheckEventPreview;
        }
    }

    [APIIgnoreClass]
    public class OpsCloseCheckEventArgs : OpsCheckEventArgsBase
    {
        public OpsCloseCheckEventArgs()
            : base(OpsEventType.OpsCloseCheckEvent, false)
        {
            mSimEventType = EventTypes.CloseCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsCloseCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsCloseCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Close Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Close Check", new Check(), false);
            }
        }
    }

    [APIIgnoreClass]
    public class OpsReprintClosedCheckEventArgs : OpsCheckEventArgsBase
    {
        /// <summary>
        /// Sets no SIM event type or id and passes true to its base.
        /// </summary>
        public OpsReprintClosedCheckEventArgs()
            : base(OpsEventType.OpsReprintClosedCheckEvent, true)
        {
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsReprintClosedCheckEvent;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsReprintClosedCheckEventPreview;
        }
    }

    [APIIgnoreClass]
    public class OpsReopenClosedCheckEventArgs : OpsCheckEventArgsBase
    {
        public OpsReopenClosedCheckEventArgs()
            : base(OpsEventType.OpsReopenClosedCheckEvent, false)
        {
            mSimEventType = EventTypes.ReopenCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        /// <summary>
        /// Replaces the base EventName with a fixed label for this event.
        /// </summary>
        public override String EventName
        {
            get
            {
                return "Reopen Closed Check";
            }
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsReopenClosedCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsReopenClosedCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Reopen Closed Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Reopen Closed Check", new Check(), false);
            }
        }
    }

    [APIIgnoreClass]
    public class OpsPickUpCheckEventArgs : OpsCheckEventArgsBase
    {
        /// <summary>
        /// Held by reference, so every property below reads the current state of the check and not
        /// a snapshot.
        /// </summary>
        Elmetor.PosCore.DataStore.DbRecords.GuestCheck mData;

        public OpsPickUpCheckEventArgs(Elmetor.PosCore.DataStore.DbRecords.GuestCheck data)
            : base(OpsEventType.OpsPickUpCheckEvent, false)
        {
            mData = data;
            mSimEventType = EventTypes.PickupCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override string VssBasicData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Pickup Check", new Check(), true);
            }
        }

        public override string VssExtendedData
        {
            get
            {
                return VssSupport.GetVssCheckInformation("Pickup Check", new Check(), false);
            }
        }

        /// <summary>
        /// SalesTotal of the check, or 0 when no check was given.
        /// </summary>
        public decimal Total
        {
            get
            {
                if (mData != null)
                {
                    return mData.SalesTotal;
                }
                return 0;
            }
        }

        public int Count
        {
            get
            {
                if (mData != null)
                {
                    // The length of the SalesItemizer array, not a sum of item quantities. For
                    // example, an array of 8 itemizers gives 8.
                    return mData.CurrentBaseTotals.SalesItemizer.Length;
                }
                return 0;
            }
        }

        public override string EventName
        {
            get
            {
                return "Pick Up Check";
            }
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsPickUpCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsPickUpCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        internal string Guid
        {
            get
            {
                // These internal accessors return a default (null, 0 or DateTime.MinValue) when no
                // check was given, because the constructor accepts null.
                if (mData == null) { return null; }
                return mData.Guid;
            }
        }

        internal int CheckNumber
        {
            get
            {
                if (mData == null) { return 0; }
                return mData.CheckNumber;
            }
        }

        internal DateTime CheckOpenTime
        {
            get
            {
                if (mData == null) { return DateTime.MinValue; }
                return mData.CheckOpenTime;
            }
        }

        internal int DiningTableNum
        {
            get
            {
                if (mData == null) { return 0; }
                return mData.DiningTableNum;
            }
        }

        internal int GroupNum
        {
            get
            {
                if (mData == null) { return 0; }
                return mData.GroupNum;
            }
        }

    }

    [APIIgnoreClass]
    public class OpsTransferCheckEventArgs : OpsCheckEventArgsBase
    {
        public OpsTransferCheckEventArgs()
            : base(OpsEventType.OpsTransferCheckEvent, false)
        {
            // Starts with the TransferCheck SIM type and the Confirm id, the same pattern as the
            // other check events.
            mSimEventType = EventTypes.TransferCheck;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsTransferCheckEvent;
            mSimEventId = string.Empty;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsTransferCheckEventPreview;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }
    }

    [APIIgnoreClass]
    public class OpsVoidCheckEventArgs : OpsVoidCheckEventArgsBase
    {
        /// <summary>
        /// Takes its SIM type from the void base and changes only EventType in its Set methods.
        /// </summary>
        public OpsVoidCheckEventArgs()
            : base(OpsEventType.OpsVoidCheckEvent, false)
        {
        }

        public override string EventName
        {
            get
            {
                return "Void Check";
            }
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsVoidCheckEvent;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsVoidCheckEventPreview;
        }
    }

    [APIIgnoreClass]
    public class OpsVoidClosedCheckEventArgs : OpsVoidCheckEventArgsBase
    {
        /// <summary>
        /// Same as OpsVoidCheckEventArgs apart from the event types and the EventName text.
        /// </summary>
        public OpsVoidClosedCheckEventArgs()
            : base(OpsEventType.OpsVoidClosedCheckEvent, false)
        {
        }

        public override string EventName
        {
            get
            {
                return "Void Closed Check";
            }
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsVoidClosedCheckEvent;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsVoidClosedCheckEventPreview;
        }
    }

    [APIIgnoreClass]
    public class OpsCancelOrderEventArgs : OpsVoidCheckEventArgsBase
    {
        /// <summary>
        /// Shares the void base, so its SIM event type is VoidCheck as well.
        /// </summary>
        public OpsCancelOrderEventArgs()
            : base(OpsEventType.OpsCancelOrderEvent, false)
        {
        }

        public override string EventName
        {
            get
            {
                return "Cancel Order";
            }
        }

        public override void SetEvent()
        {
            this.EventType = OpsEventType.OpsCancelOrderEvent;
        }
        public override void SetPreviewEvent()
        {
            this.EventType = OpsEventType.OpsCancelOrderEventPreview;
        }
    }

    /// <summary>
    /// Carries a request string and the printer data that a handler supplies. SetSimVariables
    /// converts that data into SIM header or trailer lines.
    /// </summary>
    [APIIgnoreClass]
    public class OpsPrinterDataArgs : OpsEventMonitorArgs
    {
        private object mPrinterData = null;
        private PrintTypes mPrintType;
        private string mArg = string.Empty;
        /// <summary>
        /// Defaults to false and is not read in this class.
        /// </summary>
        public bool IsJournalPrint = false;

        [APIIgnoreFields]
        public enum PrintTypes
        {
            Header,
            Trailer
        }

        /// <summary>
        /// The print type is left at its default, which is Header because it is the first enum
        /// member. This overload therefore always reports IsHeader as true.
        /// </summary>
        public OpsPrinterDataArgs(string data)
            : base(OpsEventType.OpsPrinterDataEvent)
        {
            mArg = data;
        }

        public OpsPrinterDataArgs(string data, PrintTypes type)
            : base(OpsEventType.OpsPrinterDataEvent)
        {
            mArg = data;
            mPrintType = type;
        }

        #region ISimBridge

        /// <summary> Method to return SIM event information from extensibility object.
        /// </summary>
        /// <remarks> Called by generic OPS/SIM event handler function.
        /// </remarks>
        /// <param name="eventType"> Event Type. </param>
        /// <returns> Event ID. </returns>
        public override string GetSimEventInfo(ref EventTypes eventType)
        {
            // The request string given to the constructor is reported as the SIM event id.
            string eventId = Request;
            eventType = (IsHeader) ? EventTypes.PrintHeader : EventTypes.PrintTrailer;

            return eventId;
        }

        /// <summary> Method to set SIM variables from extensibility object.
        /// </summary>
        /// <remarks> Called by generic OPS/SIM event handler function.
        /// </remarks>
        /// <param name="o"> SIM Global Object. </param>
        public override void SetSimVariables(object o)
        {
            SimGlobal g = o as SimGlobal;
            List<string> lines = new List<string>();

            // When PrinterData is null, an empty list is still assigned to the buffer, which
            // replaces any earlier buffer contents.
            if (PrinterData != null)
            {
                ICollection<string> rcpt = null;
                object data = PrinterData;
                // A List<string> and a string[] are used as they are. A single string is split
                // into lines below.
                if (data is List<string>)
                {
                    rcpt = (List<string>)data;
                }
                else if (data is string[])
                {
                    rcpt = (string[])data;
                }
                else if (data is string)
                {
                    char[] separators = new char[] { '\r', '\n' };
                    // Splits on each '\r' and each '\n' separately, so "A\r\nB" gives "A", "", "B"
                    // with an empty line in the middle.
                    rcpt = ((string)data).Split(separators);
                }
                lines.AddRange(rcpt);
            }

            // Each call fills exactly one of the two buffers, chosen by the print type.
            if (IsHeader)
            {
                g.HeaderBuffer = lines;
            }
            else
            {
                g.TrailerBuffer = lines;
            }
        }

        #endregion

        public string Request
        {
            get { return mArg; }
        }

        public object PrinterData
        {
            get { return mPrinterData; }
            set { mPrinterData = value; }
        }

        public bool IsHeader
        {
            get { return (mPrintType == PrintTypes.Header); }
        }

        public bool IsTrailer
        {
            get { return (mPrintType == PrintTypes.Trailer); }
        }

    }

    [APIIgnoreClass]
    public class OpsTransactionCancelPreviewEventArgs : OpsEventMonitorArgs
    {
        /// <summary>
        /// Starts as the preview type with the Confirm id. SetEvent turns it into the final cancel
        /// event.
        /// </summary>
        public OpsTransactionCancelPreviewEventArgs()
            : base(OpsEventType.OpsTransactionCancelPreviewEvent, true)
        {
            mSimEventType = EventTypes.TransactionCancel;
            mSimEventId = StringEnum.GetStringValue(EventIds.Confirm);
        }

        public void SetEvent()
        {
            // Switches to the final type and clears the SIM id, the same pattern as the check
            // events.
            this.EventType = OpsEventType.OpsTransactionCancelEvent;
            mSimEventId = string.Empty;
        }
    }

    [APIIgnoreClass]
    public class OpsPageLoadedEventArgs : OpsEventMonitorArgs
    {
        public OpsPageLoadedEventArgs(int pageNumber)
            : base(OpsEventType.OpsPageLoadedEvent, true)
        {
            PageNumber = pageNumber;
        }

        /// <summary>
        /// Code outside the assembly can read the page number but cannot change it.
        /// </summary>
        public int PageNumber { get; internal set; }
    }

    [APIIgnoreClass]
    public class OpsCommandPreviewEventArgs : OpsEventMonitorArgs
    {
        public OpsCommandPreviewEventArgs(object command)
            : base(OpsEventType.OpsCommandPreviewEvent, true)
        {
            // The command is stored as an untyped object, and a handler may replace it through the
            // setter.
            Command = command;
        }

        public void SetAsciiDataEvent()
        {
            // Re-tags the same object as an ASCII data preview. Command and Cancelled stay as they
            // are.
            EventType = OpsEventType.OpsAsciiDataPreviewEvent;
        }


        public object Command { get; set; }

        /// <summary>
        /// Defaults to false. Nothing in this class reads it.
        /// </summary>
        public bool Cancelled
        {
            get;
            set;
        }

    }

    [APIIgnoreClass]
    public class OpsCommandEventArgs : OpsEventMonitorArgs
    {
        public OpsCommandEventArgs(object command)
            : base(OpsEventType.OpsCommandEvent, true)
        {
            Command = command;
        }
        /// <summary>
        /// Final-stage counterpart of the preview method. It re-tags the event as ASCII data and
        /// leaves Command unchanged.
        /// </summary>
        public void SetAsciiDataEvent()
        {
            EventType = OpsEventType.OpsAsciiDataEvent;
        }

        public object Command { get; set; }
    }
}
