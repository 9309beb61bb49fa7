/*
 * Defines an XML-serializable prompt description with its list of choices, a tracker for the
 * serving period in effect and its tax mask, and KdsDomState, which records which DOM print passes
 * are pending and which printers each pass needs. KdsDomState keeps the printer masks as strings
 * of '0' and '1', one character per printer option position, and merges them by OR. Update,
 * UpdateOnVoid and FlushOrder fill those masks and flags. CancelRound and the pre- and post-print
 * steps consume them. Initialize must run before any call that reads the check through the print
 * info.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
    using Elmetor.PosCore.Printing;


    /// <summary>
    /// XmlSerializer writes each public property as an element, and List is written under the
    /// element name "List".
    /// </summary>
    public class ConfigurablePrompt
    {
        public string title { get; set; }
        public string promptText { get; set; }
        public string dialogType { get; set; }
        public string returnValue { get; set; }
        public bool isConfigurable { get; set; }
        public bool isOptional { get; set; }

        [XmlElement("List")]
        public DialogTypeList List { get; set; }

        /// <summary>
        /// Serializes the argument rather than this instance. The output has no XML declaration and
        /// is indented. It is built in a StringBuilder, so it comes back as a .NET string.
        /// </summary>
        public String WriteToXmlString(ConfigurablePrompt data)
        {
            XmlSerializer x = new XmlSerializer(typeof(ConfigurablePrompt));
            StringWriter input_w = new StringWriter();
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Encoding = Encoding.UTF8;
            xws.OmitXmlDeclaration = true;
            xws.Indent = true;
            XmlWriter input_xw = XmlWriter.Create(sb, xws);
            x.Serialize(input_xw, data);
            input_xw.Close();
            return sb.ToString();;
        }
    }
    /// <summary>
    /// Nested in a prompt, this produces List, then an Items array element, with each string inside
    /// its own Item element.
    /// </summary>
    public class DialogTypeList
    {
        [XmlArray]
        [XmlArrayItem(ElementName = "Item")]
        public List<string> Items { get; set; }
    }

    /// <summary>
    /// Def is null when no period applies. In that case Number is 0, DbId is a default id, GetName
    /// returns empty, and ApplyTaxMask does nothing.
    /// </summary>
    public class CurrentServingPeriod
    {
        private TaxRates _taxRates;

        /// <summary>
        /// Resets the tax rates to a default TaxRates, whose Valid flag ApplyTaxMask checks before
        /// masking.
        /// </summary>
        private void Init()
        {
            this.Def = null;
            this._taxRates = new TaxRates();
        }
        /// <summary>
        /// Takes the first period, in the order the data store returns them, whose time window
        /// contains the local time now and whose day list includes today. If none matches, no
        /// period is set.
        /// </summary>
        internal void SetAutomatic(DataStoreClient ds, int rvcId)
        {
            Init();
            DateTime now = DateTime.Now;

            bool inactive = false;

            IEnumerable<DbServingPeriod> enumerable = ds.ReadServingPeriods(rvcId);
            foreach (DbServingPeriod sp in enumerable)
            {
                if (PeriodValid (sp, now, ref inactive))
                {
                    Set(sp);
                    return;
                }
            }

            Def = null;
            return;
        }
        internal void Set(DbServingPeriod servingPeriod)
        {
            Init();
            Def = servingPeriod;
            // When the new period has no tax mask, no tax rates are set, because Init clears
            // them.
            if( null != Def && null != Def.TaxMask )
            {
                _taxRates = new TaxRates(Def.TaxMask);
            }
        }
        /// <summary>
        /// Returns false with expired left unchanged when no period is set. Otherwise expired is
        /// the inverse of the result, and inactive comes from the private check.
        /// </summary>
        internal bool PeriodValid( ref bool expired, ref bool inactive )
        {
            if (!this.IsValid)
            {
                return false;
            }

            bool valid = PeriodValid (this.Def, DateTime.Now, ref inactive);
            expired = ! valid;
            return valid;
        }
        /// <summary>
        /// Having no period counts as not expired.
        /// </summary>
        internal bool PeriodExpired()
        {
            if (!this.IsValid)
            {
                return false;
            }
            bool inactive = false;
            return !PeriodValid(this.Def, DateTime.Now, ref inactive);
        }
        /// <summary>
        /// A period is valid only when TimeUtils places now inside its start-to-end hour:minute
        /// window and its DaysOfWeek lists today. inactive becomes true when the window check fails
        /// or DaysOfWeek is null. Example: window 11:00 to 14:00 on Monday to Friday, with now at
        /// Saturday 12:00; the time is inside the window, but Saturday is not listed, so inactive
        /// is true and the result is false.
        /// </summary>
        private bool PeriodValid( DbServingPeriod def, DateTime now, ref bool inactive )
        {
            bool pastMidnight = false;

            bool poshChanged =  TimeUtils.PeriodValid(now, def.Period.StartHour, def.Period.StartMinute, def.Period.EndHour, def.Period.EndMinute, out pastMidnight);
            if (poshChanged && def.Period.DaysOfWeek != null)
            {
                inactive = (!def.Period.DaysOfWeek.Contains(now.DayOfWeek));
            }
            else
                inactive = true;
            return poshChanged && !inactive;
        }

        public bool IsValid { get { return null != Def; } }
        public int Number { get { if (!this.IsValid) return 0; return this.Def.ObjectNumber; } }
        public ServingPeriodID DbId { get { if (!this.IsValid) return new ServingPeriodID(); return this.Def.ServingPeriodID; } }
        internal string GetName(int langId)
        {
            if (null == Def) return string.Empty;
            return Def.Name.GetText((long)langId);
        }
        internal DbServingPeriod Def { get; private set; }

        /// <summary>
        /// All three overloads mask the detail's tax settings with the period's rates, and only
        /// when a period is set and its rates are valid.
        /// </summary>
        internal void ApplyTaxMask(DbMenuItemDetail detail)
        {
            if (IsValid && _taxRates.Valid)
            {
                // The rates are invalid when the period was set without a tax mask, and are
                // skipped then.
                detail.TaxEnabled.Mask(_taxRates);
            }
        }
        internal void ApplyTaxMask(DbServiceChargeDetail detail)
        {
            if (IsValid && _taxRates.Valid)
            {
                detail.Taxes.Mask(_taxRates);
            }
        }
        internal void ApplyTaxMask(DbDiscountDetail detail)
        {
            if (IsValid && _taxRates.Valid)
            {
                detail.Taxes.Mask(_taxRates);
            }
        }
    }

    /// <summary>Keeps track of DOM state.</summary>
    public class KdsDomState
    {
        #region Private Data

        /// <summary>Print Information Interface.</summary>
        IPrintInfo mPrintInfo;

        /// <summary>Is DOM enabled?</summary>
        bool mEnabled;

        /// <summary>DOM on-the-fly needed?</summary>
        bool mDomOnFlyNeeded;

        /// <summary>DOM on-next needed?</summary>
        bool mDomOnNextNeeded;

        /// <summary>DOM on-tender needed?</summary>
        bool mDomOnTenderNeeded;

        /// <summary>Flush order?</summary>
        bool mFlushOrder;

        /// <summary>Enable DOM on-next reset?</summary>
        bool mEnableDomOnNextReset;
        
        /// <summary>DOM on-the-fly print option bits.</summary>
        StringBuilder mDomOnFlyPrintOptionBits = null;
        
        /// <summary>DOM on-next print option bits.</summary>
        StringBuilder mDomOnNextPrintOptionBits = null;
        
        /// <summary>DOM on-next pending print option bits.</summary>
        StringBuilder mDomOnNextPendingPrintOptionBits = null;

        /// <summary>DOM on-tender print option bits.</summary>
        StringBuilder mDomTransactionPrintOptionBits = null;

        #endregion

        #region Public Members

        /// <summary>Is DOM on-the-fly enabled?</summary>
        public bool DomOnFlyNeeded()
        {
            // On-the-fly requires DOM enabled, unlike DomOnTenderNeeded.
            return mEnabled && mDomOnFlyNeeded;
        }

        /// <summary>Is DOM on-tender enabled?</summary>
        public bool DomOnTenderNeeded()
        {
            // Returns true whenever DOM is disabled, so on-tender output is never withheld in that
            // case.
            return !mEnabled || mDomOnTenderNeeded;
        }

        /// <summary>Returns DOM on-the-fly mask.</summary>
        public StringBuilder DomOnFlyMask()
        {
            return mDomOnFlyPrintOptionBits;
        }

        /// <summary>Returns DOM on-next mask.</summary>
        public StringBuilder DomOnNextMask()
        {
            return mDomOnNextPrintOptionBits;
        }

        /// <summary>Returns DOM on-tender mask.</summary>
        public StringBuilder DomOnTenderMask()
        {
            return mDomTransactionPrintOptionBits;
        }

        /// <summary>Is DOM on-next needed?</summary>
        public bool DomOnNextNeeded(bool onTender)
        {
            // With onTender and an existing on-next mask, this sets the on-next and flush flags
            // even when DOM is disabled. The flush flag then keeps the next pre-print step from
            // holding back the last item.
            if (onTender && mDomOnNextPrintOptionBits != null)
            {
                mDomOnNextNeeded = true;
                mFlushOrder = true;
            }
            return mEnabled && mDomOnNextNeeded;
        }

        /// <summary>Initialize DOM state with print information.</summary>
        public void Initialize(IPrintInfo printInfo)
        {
            // Reads EnableDom once from the revenue center parameters. Reset then clears all flags
            // and masks, but it keeps mEnabled and mPrintInfo.
            mPrintInfo = printInfo;
            mEnabled = printInfo.RvcParm.General.EnableDom;
            Reset();
        }

        /// <summary>Sets on-tender DOM needed to true.</summary>
        public void SetDomOnTenderNeeded()
        {
            mDomOnTenderNeeded = true;
        }

        /// <summary>Reset state.</summary>
        public void Reset()
        {
            mDomOnFlyPrintOptionBits = null;
            mDomOnNextPrintOptionBits = null;
            mDomOnNextPendingPrintOptionBits = null;
            mDomTransactionPrintOptionBits = null;
            mDomOnFlyNeeded = false;
            mDomOnNextNeeded = false;
            mDomOnTenderNeeded = false;
            // Reset re-enables the on-next reset that Update() and UpdateOnVoid turn off.
            mEnableDomOnNextReset = true;
            mFlushOrder = false;
        }

        /// <summary>Reset DOM on-the-fly.</summary>
        public void ResetDomOnTheFly()
        {
            mDomOnFlyNeeded = false;
            mDomOnFlyPrintOptionBits = null;
        }

        /// <summary>Reset DOM on-next.</summary>
        public void ResetDomOnNext()
        {
            mDomOnNextNeeded = false;
            // The pending builder becomes the on-next mask as the same object. The pending slot is
            // then emptied so the next items start a new pending mask.
            mDomOnNextPrintOptionBits = mDomOnNextPendingPrintOptionBits;
            mDomOnNextPendingPrintOptionBits = null;
        }

        /// <summary>Update DOM state with menu item detail info.</summary>
        public void Update(DbMenuItemDetail miDetail)
        {
            this.Update(miDetail, true);
        }

        /// <summary>Update DOM state with menu item detail info.</summary>
        public void Update(DbMenuItemDetail miDetail, bool mIsItemComplete)
        {
            // Only a complete item requests on-the-fly, but every item requests on-tender. Each
            // item's bits are ORed into the on-the-fly and whole-transaction masks. Condiment
            // items add to the on-next mask only, without requesting on-next. Other items request
            // on-next, re-enable its reset, and also feed the pending mask.
            if (mEnabled)
            {
                if (mIsItemComplete)
                    mDomOnFlyNeeded = true;
                mDomOnTenderNeeded = true;

                if (miDetail != null)
                {
                    SetPrinterMask(ref mDomOnFlyPrintOptionBits, miDetail.PrintOptionBits);
                    SetPrinterMask(ref mDomTransactionPrintOptionBits, miDetail.PrintOptionBits);

                    if (miDetail.Cndmnt || miDetail.Cond1 || miDetail.Cond2)
                        SetPrinterMask(ref mDomOnNextPrintOptionBits, miDetail.PrintOptionBits);
                    else
                    {
                        mDomOnNextNeeded = true;
                        mEnableDomOnNextReset = true;

                        SetPrinterMask(ref mDomOnNextPrintOptionBits, miDetail.PrintOptionBits);
                        SetPrinterMask(ref mDomOnNextPendingPrintOptionBits, miDetail.PrintOptionBits);
                    }
                }
            }
        }

        /// <summary>Update DOM state with default info.</summary>
        public void Update()
        {
            // Requests all three passes and disables the on-next reset, so the next
            // PostDomOnNextPrint keeps the on-next flag and masks.
            if (mEnabled)
            {
                mDomOnFlyNeeded = true;
                mDomOnTenderNeeded = true;
                mDomOnNextNeeded = true;
                mEnableDomOnNextReset = false;
            }
        }

        /// <summary>Update DOM state on void event.</summary>
        public void UpdateOnVoid(CheckDetailItem item)
        {
            if (mEnabled)
            {
                // Only menu items and discounts count. The transaction mask is merged into the
                // on-the-fly and on-next masks so they cover every printer used so far in the
                // transaction.
                if (item is DbMenuItemDetail || item is DbDiscountDetail)
                {
                    mDomOnFlyNeeded = true;
                    mDomOnTenderNeeded = true;
                    mEnableDomOnNextReset = false;
                    mDomOnNextNeeded = true ;

                    SetPrinterMask(ref mDomOnFlyPrintOptionBits, mDomTransactionPrintOptionBits);
                    SetPrinterMask(ref mDomOnNextPrintOptionBits, mDomTransactionPrintOptionBits);
                }
            }
        }

        /// <summary>On item done.</summary>
        public void ItemDone()
        {
            FlushOrder();
        }

        /// <summary>Set DOM on next needed to true.</summary>
        public void SetDomOnNextNeeded()
        {
            if (mEnabled)
            {
                mDomOnNextNeeded = true;
            }
        }

        /// <summary>Flush order.</summary>
        public void FlushOrder()
        {
            // Merges the pending mask into the on-next mask. It also sets the flush flag, so the
            // next pre-print step does not hold back the last item.
            if (mEnabled)
            {
                mDomOnNextNeeded = true;
                mEnableDomOnNextReset = true;
                mFlushOrder = true;
                SetPrinterMask(ref mDomOnNextPrintOptionBits, mDomOnNextPendingPrintOptionBits);
            }
        }

        /// <summary>Cancel round.</summary>
        public void CancelRound(DataStoreClient ds)
        {
            // If anything was entered this round, both on-next and on-the-fly are forced. Each
            // pass then prints with the whole-transaction mask: first on-the-fly, reset right
            // after, then on-next, wrapped in its pre- and post-print steps.
            // DomOnNextNeeded(false) has no side effects.
            if (mDomOnTenderNeeded)
            {
                mDomOnNextNeeded = true;
                mDomOnFlyNeeded = true;
            }

            if (DomOnFlyNeeded())
            {
                OrderDevicePrinting.Print(mPrintInfo,
                    null, DbOrderDevice.DomType.DomOnTheFly,
                    mDomTransactionPrintOptionBits, ds, false, false);
                this.ResetDomOnTheFly();
            }

            if (DomOnNextNeeded(false))
            {
                this.PreDomOnNextPrint(false);
                OrderDevicePrinting.Print(mPrintInfo,
                    null, DbOrderDevice.DomType.DomOnNext,
                    mDomTransactionPrintOptionBits, ds, false, false);
                this.PostDomOnNextPrint();
            }
        }

        /// <summary>Pre-print DOM on next.</summary>
        public void PreDomOnNextPrint(bool isOnTender = false)
        {
            this.UpdateCheckDetailPriorToSending(isOnTender);
        }

        /// <summary>Post-print DOM on next.</summary>
        public void PostDomOnNextPrint()
        {
            // Sent items are marked before any reset, so a held-back last item stays unsent for a
            // later pass.
            this.UpdateCheckDetailAfterSending();

            if (mEnableDomOnNextReset)
            {
                this.ResetDomOnNext();
            }
        }

        #endregion

        #region Private Members

        /// <summary>Update CheckDetail prior to sending data.</summary>
        private void UpdateCheckDetailPriorToSending(bool isOnTender = false)
        {
            // First clears the hold-back mark on every active menu item. Then, unless flushing or
            // on tender, it holds back the last parent item (skipping automatic discounts) if that
            // item is a menu item from this round that has not yet been sent. The flush flag is
            // cleared every time, so it applies to one pass only.
            foreach (CheckDetailItem cdi in mPrintInfo.GuestChk.Detail.GetActiveMenuItemList())
            {
                ((DbMenuItemDetail)cdi).DontSendToDomOnNext = false;
            }
            if (!mFlushOrder && !isOnTender)
            {
                CheckDetailItem cdi = mPrintInfo.GuestChk.Detail.GetLastParentSkippingAutomaticDiscounts();
                if (cdi is DbMenuItemDetail &&
                    !cdi.PrevRnd && !((DbMenuItemDetail)cdi).SentToDomOnNext)
                    ((DbMenuItemDetail)cdi).DontSendToDomOnNext = true;
            }
            mFlushOrder = false;
        }

        /// <summary>Update CheckDetail after sending data.</summary>
        private void UpdateCheckDetailAfterSending()
        {
            // Each active menu item that was not held back is marked sent, so it can no longer be
            // held back on a later pass.
            foreach (DbMenuItemDetail miDetail in mPrintInfo.GuestChk.Detail.GetActiveMenuItemList())
            {
                if (!miDetail.DontSendToDomOnNext)
                {
                    miDetail.SentToDomOnNext = true;
                }
            }
        }

        /// <summary>Set printer mask.</summary>
        private void SetPrinterMask(ref StringBuilder printerMask, string printOptionBits)
        {
            // A missing mask starts as a copy of the bits. Otherwise each '1' in the source sets
            // the same position to '1', and all other positions are left unchanged.
            if (printerMask == null)
            {
                printerMask = new StringBuilder(printOptionBits);
            }
            else
            {
                for (int i = 0; i < printOptionBits.Length; ++i)
                {
                    if (printOptionBits[i] == '1')
                    {
                        printerMask[i] = '1';
                    }
                }
            }
        }

        /// <summary>Set printer mask.</summary>
        private void SetPrinterMask(ref StringBuilder printerMask, StringBuilder printOptionBits)
        {
            // A null source leaves the target unchanged. A null target receives the source builder
            // itself, not a copy, so later merges into either one change both. Example:
            // UpdateOnVoid with no on-the-fly mask makes it the transaction mask object.
            if (printOptionBits == null)
                return;
            if (printerMask == null)
            {
                printerMask = printOptionBits;
            }
            else
            {
                for (int i = 0; i < printOptionBits.Length; ++i)
                {
                    if (printOptionBits[i] == '1')
                    {
                        printerMask[i] = '1';
                    }
                }
            }
        }

        #endregion
    }
}
