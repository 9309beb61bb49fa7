using System;
using Elmetor.EGateway.Constants;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.GuestProfile;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides the header of a guest check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class CheckHeader
    {
        /// <summary>
        ///     Gets the revenue center ID of the check's workstation.
        /// </summary>
        public abstract RevCtrID RevCtrID { get; }
        /// <summary>
        ///     Gets the number that identifies the check within its revenue center.
        /// </summary>
        public abstract int CheckNumber { get; }
        /// <summary>
        ///     Gets the current round number.
        /// </summary>
        public abstract int RoundNumber { get; }
        /// <summary>
        ///     Gets the unique identifier for this check.
        /// </summary>
        public abstract string Guid { get; }
        /// <summary>
        ///     Gets the number of guests seated at the table.
        /// </summary>
        public abstract int Covers { get; }
        /// <summary>
        ///     Gets the ID of the seat number or dining table.
        /// </summary>
        public abstract int DiningTableID { get; }
        /// <summary>
        ///     Gets the primary employee assigned to the check.
        /// </summary>
        /// <remarks>
        ///     In 5.90 and earlier, this is only the server assigned to the check.
        ///     In 7.00 and later, this is also the cashier or bartender assigned to the check.
        /// </remarks>
        public abstract long EmployeeID { get; }
        /// <summary>
        ///     Gets the cashier or bartender assigned to the check.
        /// </summary>
        /// <remarks>
        ///     In 5.90 and earlier, this is always zero.
        /// </remarks>
        public abstract int CashierID { get; }
        /// <summary>
        ///     Gets the workstation number the check was created in.
        /// </summary>
        public abstract int WorkstationID { get; }
        /// <summary>
        ///     Gets the workstation number the check was first sent.
        /// </summary>
        public abstract int AutofireWorkstationID { get; }
        /// <summary>
        ///     Gets the official system time when the server created the check.
        /// </summary>
        public abstract DateTime CheckOpenTime { get; }
        /// <summary>
        ///     Gets the official system time when the check was first assigned a table number.
        /// </summary>
        /// <remarks>
        ///     In an add, this is the original table open.
        /// </remarks>
        public abstract DateTime TableOpenTime { get; }
        /// <summary>
        ///     Gets the official system time when the check was closed.
        /// </summary>
        public abstract DateTime CheckCloseTime { get; }
        /// <summary>
        ///     Gets the official system time when the check was first printed to KDS or printer.
        /// </summary>
        public abstract DateTime FirstPrintTime { get; }
        /// <summary>
        ///     Gets the official system time when the check was first sent.
        /// </summary>
        public abstract DateTime FirePrintTime { get; }
        /// <summary>
        ///     Gets the sales period when the check was autofired.
        /// </summary>
        public abstract int AutofireRevCtrID { get; }
        /// <summary>
        ///     Gets zero or the sales period in which the check was added.
        /// </summary>
        public abstract int AddedToRevCtrID { get; }
        /// <summary>
        ///     Gets zero or the sales period of the original check.
        /// </summary>
        public abstract int SplitFromRevCtrID { get; }
        /// <summary>
        ///     Gets zero or the number of the check to which the current check was added.
        /// </summary>
        public abstract int AddedToCheckNum { get; }
        /// <summary>
        ///     Gets zero or the number of the original check.
        /// </summary>
        public abstract int SplitFromCheckNum { get; }
        /// <summary>
        ///     Gets zero or the number of the check that was reopened prior to the current check.
        /// </summary>
        public abstract int ReopenedFromCheckNum { get; }
        /// <summary>
        ///     Gets zero or the number of the check that will be assigned when the current check is reopened.
        /// </summary>
        public abstract int ReopenedToCheckNum { get; }
        /// <summary>
        ///     Gets a string of '0' and '1' characters that indicate which fields on the check header have been modified.
        /// </summary>
        public abstract string Status { get; }
        /// <summary>
        ///     Gets an array of bytes that indicate which fields on the check header have been modified.
        /// </summary>
        public abstract byte[] StatusBytes { get; }
        /// <summary>
        ///     Gets the current or auto-associated meal period.
        /// </summary>
        public abstract int ServingPeriodID { get; }
        /// <summary>
        ///     Gets the sequential number indicating when this check was created relative to other checks in its revenue center.
        /// </summary>
        public abstract int GroupNum { get; }
        /// <summary>
        ///     Gets the current or auto-associated check type.
        /// </summary>
        public abstract OrdTypeID OrdTypeID { get; }
        /// <summary>
        ///     Gets the current or auto-associated check type that was in effect when the check was first created.
        /// </summary>
        public abstract OrdTypeID TransactionOrdTypeID { get; }
        /// <summary>
        ///     Gets zero, or Elmetor.PosCore.Extensibility.DataStore.DbRecords.CheckFlags values indicating how and why the check was added.
        /// </summary>
        public abstract int AddedIn { get; }
        /// <summary>
        ///     Gets zero, or Elmetor.PosCore.Extensibility.DataStore.DbRecords.CheckFlags values indicating how and why the check was originally split.
        /// </summary>
        public abstract int SplitOut { get; }
        /// <summary>
        ///     Gets the number of times the check has been printed on printers and/ord displayed on KDS.
        /// </summary>
        public abstract int PrintCount { get; }
        /// <summary>
        ///     Gets the ID number of the account associated with this check.
        ///     May be an altID from a Customer Account, Guest Check ID from a third party system, or other unique identifier.
        /// </summary>
        public abstract string AlternateID { get; }
        /// <summary>
        ///     Gets the pre-tax subtotal, which is the undiscounted price of all voidable, non-tax items charged to the check.
        /// </summary>
        /// <seealso cref="TaxData">taxData</seealso>
        public abstract decimal SubTotal { get; }
        /// <summary>
        ///     Gets the total tax amount calculated for all taxable items.
        /// </summary>
        /// <seealso cref="SubTotal">subtotal</seealso>
        public abstract decimal Tax { get; }
        /// <summary>
        ///     Gets the total amount of tax calculated for taxable items marked as inclusive tax.
        /// </summary>
        /// <seealso cref="SubTotal">subtotal</seealso>
        public abstract decimal CheckInclusiveTaxTotal { get; }
        /// <summary>
        ///     Gets the total amount of tax calculated for taxable items marked as inclusive, counting only the amount displayed on the items.
        /// </summary>
        /// <seealso cref="SubTotal">subtotal</seealso>
        public abstract decimal ItemInclusiveTaxTotal { get; }
        /// <summary>
        ///     Gets the total amount of all previously applied service charge items
        ///     that are configured with the Auto Service.
        /// </summary>
        /// <returns>
        ///     The sum of amount of all service charge items on the check.
        /// </returns>
        /// <remarks>
        ///     Currently only service charge item which are configured with the Auto Service will be included in this total.
        /// </remarks>
        public abstract decimal AutoServiceCharge { get; }
        /// <summary>
        ///     Gets the total amount of all previously applied service charge items
        ///     that are not configured with the Auto Service.
        /// </summary>
        /// <returns>
        ///     The sum of amount of all service charge items on the check.
        /// </returns>
        public abstract decimal Other { get; }
        /// <summary>
        ///     Gets the total payment amount applied to all payment tenders charged to the check.
        /// </summary>
        public abstract decimal Payment { get; }
        /// <summary>
        ///     Gets the current amount due, which is the pre-tax subtotal, plus any tax and discounts or service charges applied so far, minus the payment.
        /// </summary>
        public abstract decimal TotalDue { get; }
        /// <summary>
        ///     Gets the workstation ID where the check's detail was last updated.
        /// </summary>
        public abstract int LastWorkstationID { get; }
        /// <summary>
        ///     Gets the language in which text details will be displayed.
        /// </summary>
        public abstract int LangID { get; }
        /// <summary>
        ///     Gets whether the check was closed.
        /// </summary>
        public abstract bool CloseStatus { get; }
        /// <summary>
        ///     Gets the total amount of all rounding and balancing adjustments applied to the check.
        /// </summary>
        public abstract decimal RoundingTotal { get; }
        /// <summary>
        ///     Gets the text details that may be set on this check.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<Elmetor.PosCore.DataStore.DbRecords.DbTextDetail, TextDetail, Elmetor.PosCore.DataStore.DbRecords.GuestCheck> CheckInformation { get; }
        /// <summary>
        ///     Gets the guest information items that may be set on this check.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<Elmetor.PosCore.DataStore.DbRecords.DbGuestInformationDetail, GuestInformationDetail, Elmetor.PosCore.DataStore.DbRecords.GuestCheck> GuestInformation { get; }
        /// <summary>
        ///     Gets whether the team feature is active on this check.
        /// </summary>
        public abstract bool TeamActive { get; }
        /// <summary>
        ///     Gets an index that identifies the team assigned to this check.
        /// </summary>
        public abstract int TeamIdentifier { get; }
        /// <summary>
        ///     Gets the name of the team assigned to this check.
        /// </summary>
        public abstract string TeamName { get; }
        /// <summary>
        ///     Gets the team members assigned to this check.
        /// </summary>
        public abstract TeamMember[] TeamMembers { get; }
        /// <summary>
        ///     Gets the objects that contain tax totals for each of the configured tax rates and check-level boolean values.
        /// </summary>
        public abstract CheckTaxData TaxData { get; }
        /// <summary>
        ///     Gets the objects that contain tax totals for each of the configured tax rates and check-level boolean values.
        /// </summary>
        public abstract CheckTaxDataBySalesItemizer TaxDataBySalesItemizer { get; }
        /// <summary>
        ///     Gets the Customer details that may be set on this check.
        /// </summary>
        public abstract Customer CustomerDetails { get;  }

        /// <summary>
        ///     Gets the Order Status Id that is set on this check.
        /// </summary>
        public abstract int OrderStatusID { get; }

        /// <summary>
        /// Attaches extensibility data to the check header; the bool result lets a caller tell
        /// whether the data was added, and how a failure is decided is left to the implementation.
        /// </summary>
        public abstract bool AddExtensibilityData (ExtensibilityDataInfo info);
        /// <summary>
        /// Removes a previously attached extensibility detail from the check header; the bool
        /// result reports whether a removal took place.
        /// </summary>
        public abstract bool RemoveExtensibilityData (ExtensibilityDataDetail item);
        /// <summary>
        /// Exposes the extensibility details currently attached to the check header rather than to
        /// any single detail line.
        /// </summary>
        public abstract CheckExtensibilityDetail ExtensibilityDetail { get; }
        /// <summary>
        /// Returns a discounted total for one menu item, selected by its detail link number, so the
        /// caller passes a DetailLink value and not a DetailIndex position.
        /// </summary>
        public abstract decimal GetMenuItemDiscountedTotal (int menuItemDetailLink);

        //-------------------------------------------------------
        // CHECK STATUS FLAGS
        //-------------------------------------------------------
        private bool CheckStatus (CheckStatusBits statusFlag)
        {
            // Every status flag below is read through this one helper, so the CheckStatusBits
            // value cast to int is the bit position inside StatusBytes. Renumbering an enum member
            // moves which stored bit the matching property reports, and adding a flag only needs a
            // new enum member and a one-line property. Status exposes the same modification data
            // as a string of '0' and '1' characters, but none of these flag properties read from
            // it. What happens when a bit position falls beyond the end of StatusBytes, or when
            // StatusBytes is null, depends on BitUtils.CheckBit and is not decided here.
            return Elmetor.PosCore.Extensibility.DataStore.DbRecords.BitUtils.CheckBit(StatusBytes, (int)statusFlag);
        }
        /// <summary>
        ///     Gets whether the check may have been modified while disconnected from the server
        /// </summary>
        public bool ItemsOnHold { get { return CheckStatus(CheckStatusBits.ItemsOnHold); } }
        /// <summary>
        ///     Gets whether these check header fields were last saved by a workstation recently disconnected from the database.
        /// </summary>
        public bool DoNotPostTtl { get { return CheckStatus(CheckStatusBits.DoNotPostTtl); } }
        /// <summary>
        ///     Gets whether the check was reopened after being closed.
        /// </summary>
        public bool ChkOwnerOverride { get { return CheckStatus(CheckStatusBits.ChkOwnerOverride); } }
        /// <summary>
        ///     Gets whether the check was created while the workstation was disconnected from the database server.
        /// </summary>
        public bool ChkCreatedOffline { get { return CheckStatus(CheckStatusBits.ChkCreatedOffline); } }
        /// <summary>
        ///     Gets whether the check was closed while the workstation was disconnected from the database server.
        /// </summary>
        public bool ChkClosedOffline { get { return CheckStatus(CheckStatusBits.ChkClosedOffline); } }
        /// <summary>
        ///     Gets whether the firmware on the payment device was reset before the check was closed.
        /// </summary>
        public bool ChkPwrCycled { get { return CheckStatus(CheckStatusBits.ChkPwrCycled); } }
        /// <summary>
        ///     Gets whether the check is being exclusively edited in background processing or being added or split.
        /// </summary>
        public bool ChkLocked { get { return CheckStatus(CheckStatusBits.ChkLocked); } }
        /// <summary>
        ///     Gets whether the check is a party check used for a central kitchen system.
        /// </summary>
        public bool PartyChk { get { return CheckStatus(CheckStatusBits.PartyChk); } }
        /// <summary>
        ///     Gets whether the authorization for the service has not yet been obtained.
        /// </summary>
        public bool SvcAuthPending { get { return CheckStatus(CheckStatusBits.SvcAuthPending); } }
        /// <summary>
        ///     Gets whether the check service amount issue has been generated.
        /// </summary>
        public bool ChkSvcTtled { get { return CheckStatus(CheckStatusBits.ChkSvcTtled); } }
        /// <summary>
        ///     Gets whether the Assign Check Numbers at Payment Time feature has overwritten the originally assigned check number.
        /// </summary>
        public bool ChkUnassigned { get { return CheckStatus(CheckStatusBits.ChkUnassigned); } }
        /// <summary>
        ///     Gets whether the check is an NA_TIP Y VIP check.
        /// </summary>
        public bool ChkVip { get { return CheckStatus(CheckStatusBits.ChkVip); } }
        /// <summary>
        ///     Gets whether a split check has been created.
        /// </summary>
        public bool SplitCheckAdded { get { return CheckStatus(CheckStatusBits.SplitCheckAdded); } }
        /// <summary>
        ///     Gets whether the check was originally created under Simphony 2.
        /// </summary>
        public bool Simphony2Check { get { return CheckStatus(CheckStatusBits.Simphony2Check); } }
        /// <summary>
        ///     Gets whether the Insert After Last Paid feature is being used.
        /// </summary>
        public bool InsertAfterLastPaid { get { return CheckStatus(CheckStatusBits.InsertAfterLastPaid); } }
        /// <summary>
        ///     Gets whether the check has been printed and sales totals have already been updated.
        /// </summary>
        public bool SumTtlsPrinted { get { return CheckStatus(CheckStatusBits.SumTtlsPrinted); } }
        /// <summary>
        ///     Gets whether the check was cancelled
        /// </summary>
        public bool ChkCancelled { get { return CheckStatus(CheckStatusBits.ChkCancelled); } }
        /// <summary>
        ///     Gets whether or not the check was a transfer out party from a split.
        /// </summary>
        public bool ChkSplitXfer { get { return CheckStatus(CheckStatusBits.ChkSplitXfer); } }
        /// <summary>
        ///     Gets whether or not the check was a transfer out party from an add.
        /// </summary>
        public bool ChkAddXfer { get { return CheckStatus(CheckStatusBits.ChkAddXfer); } }
        /// <summary>
        ///     Gets whether the check has outstanding tenders pending.
        /// </summary>
        public bool CaOutstanding { get { return CheckStatus(CheckStatusBits.CaOutstanding); } }
        /// <summary>
        ///     Gets whether this is a training check.
        /// </summary>
        public bool Training { get { return CheckStatus(CheckStatusBits.Training); } }
        /// <summary>
        ///     Gets whether or not an override was entered to allow sending of an empty check.
        /// </summary>
        public bool OpnOnSysOverride { get { return CheckStatus(CheckStatusBits.OpnOnSysOverride); } }
        /// <summary>
        ///     Gets whether the previous setting of the autoservcharge option has affected the current tax amount.
        /// </summary>
        public bool AutoServiceChargeActive { get { return CheckStatus(CheckStatusBits.AutoServiceChargeActive); } }
        /// <summary>
        ///     Gets whether the check is the only check created for the table.
        /// </summary>
        public bool TmsNewChk { get { return CheckStatus(CheckStatusBits.TmsNewChk); } }
        /// <summary>
        ///     Gets whether or not this check was begun as a fast transaction.
        /// </summary>
        public bool BegunAsFastTransaction { get { return CheckStatus(CheckStatusBits.BegunAsFastTransaction); } }
        /// <summary>
        ///     Gets whether the check has been changed after being closed.
        /// </summary>
        public bool ClosedChkAdj { get { return CheckStatus(CheckStatusBits.ClosedChkAdj); } }
        /// <summary>
        ///     Gets whether or not the check exceeded the threshold for Japanese tax.
        /// </summary>
        public bool JapanThreshActive { get { return CheckStatus(CheckStatusBits.JapanThreshActive); } }
        /// <summary>
        ///      Gets whether or not this check has a cover key from a Check Presented/CashAccept Presented response.
        /// </summary>
        public bool CoverKey { get { return CheckStatus(CheckStatusBits.CoverKey); } }
        /// <summary>
        ///     Gets whether or not authorization is pending for a tender on this check.
        /// </summary>
        public bool AuthPending { get { return CheckStatus(CheckStatusBits.AuthPending); } }
        /// <summary>
        ///     Gets whether the server has turned off auto service charge.
        /// </summary>
        public bool AutoSvcTurnedOff { get { return CheckStatus(CheckStatusBits.AutoSvcTurnedOff); } }
        /// <summary>
        ///     Gets whether a closed check was voided.
        /// </summary>
        public bool ClosedCheckVoid { get { return CheckStatus(CheckStatusBits.ClosedCheckVoid); } }
        /// <summary>
        ///     Gets whether a closed check was reprinted.
        /// </summary>
        public bool ClosedCheckReprint { get { return CheckStatus(CheckStatusBits.ClosedCheckReprint); } }
        /// <summary>
        ///     Gets whether or not a check is set for reprocessing.
        /// </summary>
        public bool Reprocess { get { return CheckStatus(CheckStatusBits.Reprocess); } }
        /// <summary>
        ///     Gets whether or not this check is a merge check, and has not been printed.
        /// </summary>
        public bool MergedCheckNotPrinted { get { return CheckStatus(CheckStatusBits.MergedCheckNotPrinted); } }
        /// <summary>
        ///     Gets whether the check was re-opened.
        /// </summary>
        public bool CheckWasReOpened { get { return CheckStatus(CheckStatusBits.CheckWasReOpened); } }
        /// <summary>
        ///     Gets whether the check is suspended and has not been displayed on the appropriate KDS course.
        /// </summary>
        public bool SuspendedCheck { get { return CheckStatus(CheckStatusBits.SuspendedCheck); } }
        /// <summary>
        ///     Gets whether automatic discounts (SRM) were turned off for this check.
        /// </summary>
        public bool AutomaticDiscountsDisabled { get { return CheckStatus(CheckStatusBits.AutomaticDiscountsDisabled); } }
        /// <summary>
        ///     Gets whether this check has been printed with auto discount disabled.
        /// </summary>
        public bool PrintedWithSrmDisabled { get { return CheckStatus(CheckStatusBits.PrintedWithSrmDisabled); } }


        /// <summary>
        /// Builds a short multi-line summary meant for logging and diagnostics. Only the check
        /// number, Guid, employee, open time, covers and the raw Status string are included, so
        /// totals, taxes and team data never appear in this output.
        /// </summary>
        public override string ToString ()
        {
            // Each line ends in "\n" and data lines are indented four spaces, matching the layout
            // used by CheckDetailItem.ToString. CheckOpenTime is formatted with the current
            // culture, so the text can differ between machines and should not be parsed back.
            return $"CheckHeader:\n" +
                   $"    CheckNum = {CheckNumber}\n" +
                   $"    Guid = {Guid}\n" +
                   $"    EmplID = {EmployeeID}\n" +
                   $"    CheckOpenTime = {CheckOpenTime}\n" +
                   $"    Covers = {Covers}\n" +
                   $"    Status = {Status}\n";
        }
    }
}
