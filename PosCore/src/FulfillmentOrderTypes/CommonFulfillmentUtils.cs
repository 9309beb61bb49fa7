/*
 * Computes preparation and delivery quotes for takeout, curbside and delivery (DTO) guest checks,
 * checks that a requested time falls in an allowed business day, and works out the next production
 * status. Three public entry points refresh quotes: one starts from the current time, one from a
 * pickup time (and also derives an autofire time), and one from a delivery time. Preparation
 * minutes come from OrderPrepQuoting rules. When no rule applies, they can come from a number the
 * operator types in. Delivery minutes come from an earlier override or the order method's default,
 * and otherwise from a prompt. All prompts and authorization go through callbacks supplied by the
 * caller; a null callback makes that path fail instead of prompting. Quote fields are written onto
 * the check only after every earlier step has succeeded.
 */
using System;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Transaction;
using Elmetor.Ops;
using Elmetor.Ops.OpsText;
using Elmetor.Ops.PosCoreText;
using EMC.Data.Constants;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.GuestProfile;
using Elmetor.PosCore.FulfillmentOrderTypes;
using System.Globalization;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    /// <summary>
    /// Holds no fields; all state lives on the GuestCheck, TransactionState and DataStoreClient
    /// passed in.
    /// </summary>
    public static class CommonFulfillmentUtils
    {
        /// <summary>
        /// Allocates preparation and delivery quotings for a DTO (takeout, delivery,…) check
        /// having no pickup or delivery time; quotes start from the current time
        /// </summary>
        /// <returns>PosCoreResult</returns>
        public static PosCoreResult RefreshQuoteCheckWithNoPickupOrDeliveryDateTime(GuestCheck check, DataStoreClient datastore, TransactionState transactionState,
            Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser,
            Func<Enum, int> askYesNoCancelQuestion, ref DTOQuotingResultCode dtoQuotingResult)
        {
            // Local "now" is the base for both legs, so a quote of N minutes means N minutes from
            // the moment of the refresh.
            var pickupDateTime = DateTime.Now;

            var pickupQuoteTime = 0;
            var pickupQuoteType = DTOPreparationQuoteType.Undefined;
            // The pickup time passed here is "now", so rule lookup happens at the current time
            // unless GetPreparationQuote keeps an existing customer-specified or override quote.
            var prepQuoteResult = GetPreparationQuote(check, datastore, transactionState,
                pickupDateTime, out pickupQuoteTime, out pickupQuoteType,
                checkEmployeeTransAuth, getNumberFromUser, askYesNoCancelQuestion, ref dtoQuotingResult);
            if (prepQuoteResult.IsFailed)
            {
                return prepQuoteResult;
            }

            check.PickupQuoteTime = pickupQuoteTime;
            check.PickupQuoteType = pickupQuoteType;
            // Worked example: now 12:00 local and a 15 minute quote give QuotedPickupDateTime
            // 12:15, converted to UTC before it is stored.
            check.QuotedPickupDateTime = pickupDateTime.ToUniversalTime() + new TimeSpan(0, check.PickupQuoteTime, 0);
            if (check.IsDeliveryCheck)
            {
                // The delivery leg is only quoted for delivery checks and is stacked after the
                // pickup quote, not after now.
                var dtoQuoteResult = GetDeliveryQuoteAndFee(pickupDateTime, out int deliveryQuoteTime, out DTODeliveryQuoteType deliveryQuoteType,
                    check, transactionState.EmployeeSession, getNumberFromUser, askYesNoCancelQuestion);
                if (dtoQuoteResult.IsFailed)
                {
                    return dtoQuoteResult;
                }

                check.DeliveryQuoteTime = deliveryQuoteTime;
                check.DeliveryQuoteType = deliveryQuoteType;
                // Example: pickup quoted at 12:15 UTC with a 20 minute delivery quote gives a
                // quoted delivery time of 12:35 UTC.
                check.QuotedDeliveryDateTime = check.QuotedPickupDateTime + new TimeSpan(0, check.DeliveryQuoteTime, 0);
            }

            // This path computes no fire time, so a check flagged DoNotPostTtl has its autofire
            // fields cleared rather than left stale.
            if (check.DoNotPostTtl)
            {
                check.ResetAutoFireFields();
            }

            return PosCoreResult.Success;
        }

        /// <summary>
        /// Returns Success or Cancelled. The detailed quoting code goes back through the ref
        /// parameter, so the caller's dtoQuotingResult reflects the rule lookup or the override
        /// prompt.
        /// </summary>
        private static PosCoreResult GetPreparationQuote(GuestCheck check, DataStoreClient datastore, TransactionState transactionState, DateTime pickupDateTimeLocal,
            out int prepQuoteTime, out DTOPreparationQuoteType prepQuoteType,
            Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser,
            Func<Enum, int> askYesNoCancelQuestion, ref DTOQuotingResultCode prepQuoteResult)
        {
            if (check.PickupQuoteType == DTOPreparationQuoteType.DateTimeSpecifiedByCustomer)
            {
                // This rule seems strange but it allows orders with user-specified pickup times to
                // retain the user-specified values. Otherwise, intervals and manual time overrides
                // result in cascading MaxTtl and MinTtl changes over chained Refresh Quote events
                prepQuoteTime = check.PickupQuoteTime;
                prepQuoteType = check.PickupQuoteType;
                return PosCoreResult.Success;
            }

            // Both outputs are reset so a failed lookup leaves zero minutes and Undefined type.
            prepQuoteTime = 0;
            prepQuoteType = DTOPreparationQuoteType.Undefined;
            // overrideIfNone is false, so the rule lookup itself never asks a question; the
            // fallback to manual entry is handled below instead.
            prepQuoteResult = GetDTOQuoteTime(datastore, transactionState, pickupDateTimeLocal,
                check.OrderType, false, out prepQuoteTime, out prepQuoteType,
                checkEmployeeTransAuth, getNumberFromUser, askYesNoCancelQuestion);
            // Only a missing rule leads to manual entry; any other non-success code from the
            // lookup cancels outright.
            if (prepQuoteResult == DTOQuotingResultCode.QUOTING_RULE_NOT_FOUND)
            {
                if (check.PickupQuoteType == DTOPreparationQuoteType.OverrideTime)
                {
                    // Don't prompt user again if previous quoting was a manual override
                    prepQuoteTime = check.PickupQuoteTime;
                    prepQuoteType = check.PickupQuoteType;
                    return PosCoreResult.Success;
                }
                // The operator is prompted for minutes only if their role allows ordering outside
                // pickup times or checkEmployeeTransAuth grants it.
                prepQuoteResult = GetDTOQuoteTimeOverride(out prepQuoteTime, out prepQuoteType,
                    transactionState.EmployeeSession, checkEmployeeTransAuth, getNumberFromUser);
                if (prepQuoteResult != DTOQuotingResultCode.SUCCESS)
                {
                    // Every override outcome other than SUCCESS (not authenticated, entry
                    // cancelled, failure) maps to Cancelled; the specific code stays in
                    // prepQuoteResult.
                    return PosCoreResult.Cancelled;
                }
            }
            else if (prepQuoteResult != DTOQuotingResultCode.SUCCESS)
            {
                return PosCoreResult.Cancelled;
            }
            return PosCoreResult.Success;
        }

        /// <summary>
        /// Allocates delivery quotation and delivery fee for a DTO (delivery,…) check,
        /// when the delivery quote time depends on the pickup time
        /// </summary>
        /// <returns>PosCoreResult</returns>
        public static PosCoreResult GetDeliveryQuoteAndFee(DateTime deliveryDateTimeLocal,
            out int deliveryQuoteTime, out DTODeliveryQuoteType deliveryQuoteType,
            GuestCheck check, EmployeeSession emplSession,
            Func<Enum, Enum, long, long, int> getNumberFromUser, Func<Enum, int> askYesNoCancelQuestion)
        {
            // Outputs start at zero and Undefined so a failed call never leaves partial values.
            deliveryQuoteTime = 0;
            deliveryQuoteType = DTODeliveryQuoteType.Undefined;

            // A previous manual delivery override is carried forward, so refreshing does not
            // prompt again; zero means there was no override.
            var deliveryQuoteMinsOverride = 0;
            if (check.DeliveryQuoteType == DTODeliveryQuoteType.OverrideTime)
            {
                deliveryQuoteMinsOverride = check.DeliveryQuoteTime;
            }

            // overrideIfNone is false, so no confirmation question is asked; if no override or
            // default exists, the operator is prompted directly below.
            var dtoQuoteResult = GetDTODeliveryQuoteTimeAndFee(check.OrderMethod, false, deliveryQuoteMinsOverride, out deliveryQuoteTime, out deliveryQuoteType,
                emplSession, getNumberFromUser, askYesNoCancelQuestion);
            if (dtoQuoteResult.IsFailed)
            {
                // Reached when there is neither a carried override nor an order-method default, or
                // when the order method is null.
                dtoQuoteResult = GetDTODeliveryQuoteTimeOverride(
                    ETitlesIds.CHG_DELIVERY_TIME,
                    EPromptsIds.PROMPT_ENTER_DELIV_TIME,
                    out deliveryQuoteTime, out deliveryQuoteType,
                    emplSession, getNumberFromUser);
                if (dtoQuoteResult.IsFailed)
                {
                    return dtoQuoteResult;
                }
            }

            return PosCoreResult.Success;
        }

        /// <summary>
        /// Picks delivery minutes by precedence: a positive override, then a positive
        /// DefaultDeliveryQuoteTime on the order method, else Failed. For example, override 0 and
        /// default 25 give 25 minutes of type MasterVariableRule. A null order method skips both
        /// options.
        /// </summary>
        internal static PosCoreResult GetDTODeliveryQuoteTimeAndFee(DbOrderMethod orderMethod, bool overrideIfNone, int deliveryQuoteMinsOverride, out int deliveryQuoteMins, out DTODeliveryQuoteType deliveryQuoteType,
            EmployeeSession emplSession, Func<Enum, Enum, long, long, int> getNumberFromUser, Func<Enum, int> askYesNoCancelQuestion)
        {
            PosCoreResult refreshQuoteResult = PosCoreResult.Failed;
            deliveryQuoteMins = 0;
            deliveryQuoteType = DTODeliveryQuoteType.Undefined;
            if (orderMethod != null)
            {
                if (deliveryQuoteMinsOverride > 0)
                {
                    deliveryQuoteMins = deliveryQuoteMinsOverride;
                    deliveryQuoteType = DTODeliveryQuoteType.OverrideTime;
                    refreshQuoteResult = PosCoreResult.Success;
                }
                else if (orderMethod.DefaultDeliveryQuoteTime > 0)
                {
                    deliveryQuoteMins = orderMethod.DefaultDeliveryQuoteTime;
                    deliveryQuoteType = DTODeliveryQuoteType.MasterVariableRule;
                    refreshQuoteResult = PosCoreResult.Success;
                }
            }

            // The fallback question is asked only when the caller opted in and supplied the
            // callback; otherwise the Failed result is returned unchanged.
            if (refreshQuoteResult.IsFailed && overrideIfNone)
            {
                if (askYesNoCancelQuestion != null)
                {
                    var command = askYesNoCancelQuestion(EConfirmIds.CANT_QUOTE_DELIV_ADJUST);
                    // A reply of 0 leads to the delivery-time prompt; any other reply yields
                    // Cancelled.
                    if (command == 0)
                    {
                        refreshQuoteResult = GetDTODeliveryQuoteTimeOverride(
                            ETitlesIds.CHG_DELIVERY_TIME,
                            EPromptsIds.PROMPT_ENTER_DELIV_TIME,
                            out deliveryQuoteMins, out deliveryQuoteType,
                            emplSession, getNumberFromUser);
                    }
                    else
                    {
                        refreshQuoteResult = PosCoreResult.Cancelled;
                    }
                }
            }
            return refreshQuoteResult;
        }

        /// <summary>
        /// Returns Failed when the session or prompt callback is null, a privilege error when the
        /// role cannot override delivery time, Cancelled when the prompt returns -999, and
        /// otherwise Success with the entered minutes as an OverrideTime quote.
        /// </summary>
        internal static PosCoreResult GetDTODeliveryQuoteTimeOverride(Enum title, Enum prompt,
            out int deliveryQuoteMins, out DTODeliveryQuoteType deliveryQuoteType,
            EmployeeSession emplSession, Func<Enum, Enum, long, long, int> getNumberFromUser)
        {
            var refreshQuoteResult = PosCoreResult.Failed;
            deliveryQuoteMins = 0;
            deliveryQuoteType = DTODeliveryQuoteType.Undefined;

            if ((emplSession == null) || (getNumberFromUser == null))
            {
                return refreshQuoteResult;
            }

            // The privilege is checked before prompting, so an operator without it is never shown
            // the entry prompt.
            if (!emplSession.RolePrivileges.PerformDeliveryTimeOverride)
            {
                return new PosCoreResult(EPosCoreResultIds.SALESPERSON_NOT_ALLOWED_TO_OVERRIDE_DELIVERY_TIME);
            }

            // Entry is bounded to 1–999 minutes.
            var enteredDeliveryQuoteMins = getNumberFromUser(title, prompt, 1, 999);
            if (enteredDeliveryQuoteMins != -999)
            {
                deliveryQuoteMins = enteredDeliveryQuoteMins;
                deliveryQuoteType = DTODeliveryQuoteType.OverrideTime;
                refreshQuoteResult = PosCoreResult.Success;
            }
            else
            {
                refreshQuoteResult = PosCoreResult.Cancelled;
            }
            return refreshQuoteResult;
        }

        /// <summary>
        /// Resolves the revenue center's hierarchy id and current business-day window, then asks
        /// the preparation rules for minutes at the given local time, retrying once at a shifted
        /// time.
        /// </summary>
        private static DTOQuotingResultCode GetDTOQuoteTime(DataStoreClient dataStore, TransactionState transactionState,
            DateTime quoteLocalDateTime,
            RvcOrderType orderType, bool overrideIfNone, out int orderQuoteMins, out DTOPreparationQuoteType orderQuoteType,
            Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser,
            Func<Enum, int> askYesNoCancelQuestion)
        {
            var quotingResult = DTOQuotingResultCode.FAILURE;
            orderQuoteMins = 0;
            orderQuoteType = DTOPreparationQuoteType.Undefined;
            var tempTps = dataStore.RevCtrID_To_HierStrucID((int)transactionState.RvcId);
            var businessDateTimes = GetCurrentBusinessDateTime(tempTps,transactionState.PropertyDef, dataStore, out var financialCalendar);

            // The business-day window is passed in so the rules can be matched against the current
            // business date.
            quotingResult = OrderPrepQuoting.DTOPrepQuoteTime(dataStore, transactionState, quoteLocalDateTime, orderType, businessDateTimes, out orderQuoteMins, out orderQuoteType);

            // PT3: ECR 286 - we've got a pickup or delivery time, but there's no quoting rule for it
            // so, as a convenient fallback, we quote the preparation time for the boundary of the nearest prepquoting rule itself.
            if (quotingResult == DTOQuotingResultCode.QUOTING_TIME_OUTSIDE_RULE)
            {
                // The minutes returned with QUOTING_TIME_OUTSIDE_RULE are used as an offset for a
                // second lookup. For example, 10:00 with 30 returned retries at 10:30. Any
                // non-success retry becomes QUOTING_RULE_NOT_FOUND, so the caller takes the
                // override path.
                quotingResult = OrderPrepQuoting.DTOPrepQuoteTime(dataStore, transactionState, quoteLocalDateTime.AddMinutes(orderQuoteMins), orderType,businessDateTimes,
                    out orderQuoteMins, out orderQuoteType);
                if (quotingResult != DTOQuotingResultCode.SUCCESS)
                {
                    quotingResult = DTOQuotingResultCode.QUOTING_RULE_NOT_FOUND;
                }
            }

            // GetPreparationQuote passes overrideIfNone false, so for that caller this block is
            // skipped and the override is prompted there instead.
            if (quotingResult == DTOQuotingResultCode.QUOTING_RULE_NOT_FOUND && overrideIfNone && askYesNoCancelQuestion != null)
            {
                var command = askYesNoCancelQuestion(EConfirmIds.CANT_QUOTE_TIME_ADJUST);
                // A reply of 0 leads to the override prompt; any other reply yields
                // QUOTE_OVERRIDE_CANCELLED.
                if (command == 0)
                {

                    quotingResult = GetDTOQuoteTimeOverride(out orderQuoteMins, out orderQuoteType,
                        transactionState.EmployeeSession, checkEmployeeTransAuth, getNumberFromUser);

                }
                else
                {
                    quotingResult = DTOQuotingResultCode.QUOTE_OVERRIDE_CANCELLED;
                }
            }

            return quotingResult;
        }

        /// <summary>
        /// Returns null with a null datastore, and also sets the calendar output to null. A missing
        /// property leaves the time-zone index at -1. When the calendar yields no window, a
        /// calendar-day window is built.
        /// </summary>
        internal static BusinessDateTimes GetCurrentBusinessDateTime(long rvcHierID, DbProperty dbProperty, DataStoreClient datastore,
            out FinancialCalendarData financialCalendarData)
        {
            if (datastore == null)
            {
                financialCalendarData = null;
                return null;
            }
            int tzIndex = -1;
            if (dbProperty != null)
            {
                tzIndex = dbProperty.TZIndex;
            }

            // The calendar object is returned through the out parameter so callers can step it
            // across later business dates.
            financialCalendarData = new FinancialCalendarData(datastore);
            financialCalendarData.InitHierStrucIDs(rvcHierID, datastore.Property_HierStrucID(), tzIndex);
            var businessDateTimes = financialCalendarData.GetBusinessDateTime(DateTime.MinValue);

            // Fallback example: at 14:30 on some day, the business day runs from that local
            // midnight to the next. The UTC bounds follow the machine's time zone.
            if (businessDateTimes == null)
            {
                businessDateTimes = new BusinessDateTimes();
                var dtBusinessDateTime = DateTime.Now.Date;
                var dtEndBusinessDateTime = DateTime.Now.Date.AddDays(1d);

                businessDateTimes.BusinessDate = dtBusinessDateTime;
                businessDateTimes.StartTime = dtBusinessDateTime.ToUniversalTime();
                businessDateTimes.LocalStartTime = dtBusinessDateTime;
                businessDateTimes.EndTime = dtEndBusinessDateTime.ToUniversalTime();
                businessDateTimes.LocalEndTime = dtEndBusinessDateTime;
            }

            return businessDateTimes;
        }

        /// <summary>
        /// Returns FAILURE with a null session. It also returns FAILURE when the role lacks the
        /// privilege and no auth callback is given, or when getNumberFromUser is null. A denied
        /// authorization gives QUOTE_OVERRIDE_NOT_AUTHENTICATED, and -999 from the prompt gives
        /// QUOTE_TIME_ENTRY_CANCELLED.
        /// </summary>
        private static DTOQuotingResultCode GetDTOQuoteTimeOverride(out int orderQuoteMins, out DTOPreparationQuoteType orderQuoteType,
            EmployeeSession emplSession, Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser)
        {
            orderQuoteMins = 0;
            orderQuoteType = DTOPreparationQuoteType.Undefined;
            var quotingResult = DTOQuotingResultCode.FAILURE;
            if (emplSession != null)
            {
                if (!emplSession.RolePrivileges.AllowOrderOutsidePickupTimes && checkEmployeeTransAuth == null)
                {
                    return quotingResult;
                }

                // The auth callback is invoked only when the role lacks
                // AllowOrderOutsidePickupTimes, so privileged operators are not asked to
                // authenticate.
                if (!emplSession.RolePrivileges.AllowOrderOutsidePickupTimes
                    && !checkEmployeeTransAuth(TransactionPrivileges.AllowOrderOutsidePickupTimes, EAuthorizationIds.ENTER_QUOTE_TIME))
                {
                    return DTOQuotingResultCode.QUOTE_OVERRIDE_NOT_AUTHENTICATED;
                }

                if (getNumberFromUser != null)
                {
                    // Entry is bounded to 1–999 minutes; an accepted value becomes an OverrideTime
                    // quote.
                    var enteredOrderTimeMins = getNumberFromUser(EDTOQuoteEntryIds.PROMPT_ENTER_QUOTE_TIME_TITLE,
                                                                    EDTOQuoteEntryIds.PROMPT_ENTER_QUOTE_TIME_DESC, 1, 999);

                    if (enteredOrderTimeMins != -999)
                    {
                        orderQuoteMins = enteredOrderTimeMins;
                        orderQuoteType = DTOPreparationQuoteType.OverrideTime;
                        quotingResult = DTOQuotingResultCode.SUCCESS;
                    }
                    else
                    {
                        quotingResult = DTOQuotingResultCode.QUOTE_TIME_ENTRY_CANCELLED;
                    }
                }
            }
            return quotingResult;
        }



        /// <summary>
        /// A null or non-DTO check passes. Otherwise customer info is validated before payment
        /// requirements, and the first failure is returned.
        /// </summary>
        internal static PosCoreResult CheckForMandatoryDTOInformation(GuestCheck check, bool tenderingPayment)
        {
            var returnRes = PosCoreResult.Success;
            if (check == null || !check.IsDTOCheck)
            {
                return returnRes;
            }

            var dtoValidator = GetDTOCheckValidator(check);

            returnRes = dtoValidator.ValidateCustomerInfoRequirements(check);
            if (returnRes.IsFailed)
                return returnRes;

            returnRes = dtoValidator.ValidatePaymentMethodRequirements(check, tenderingPayment);

            return returnRes;
        }

        /// <summary>
        /// The flags are tested in a fixed order: takeout, then curbside, then delivery. A check
        /// matching none gets EmptyValidator.
        /// </summary>
        internal static DTOCheckValidator GetDTOCheckValidator(GuestCheck check)
        {

            if (check.IsTakeoutCheck)
            {
                return new TakeoutValidator();
            }

            if (check.IsCurbsideCheck)
            {
                return new CurbsideValidator();
            }

            if (check.IsDeliveryCheck)
            {
                return new DeliveryValidator();
            }
            return new EmptyValidator();
        }

        /// <summary>
        /// Maps the current OrderStatusID to the production event that advances it. Returns
        /// UNDEFINED for a null or non-DTO check and for statuses with no automatic transition.
        /// </summary>
        internal static ProductionEvent GetNextDTOOrderStatus(GuestCheck check)
        {
            var status = ProductionEvent.UNDEFINED;
            if (check == null || !check.IsDTOCheck)
            {
                return status;
            }

            switch (check.OrderStatusID)
            {
                // No Order status assigned -no check total
                case 0:
                    {
                        status = ProductionEvent.ORDER_PUNCHED_SUCCESSFULLY;
                        break;
                    }
                // Order punched successfully - check has items
                case 10:
                    {
                        // At status 10, a check that is both autofire and DoNotPostTtl moves to
                        // KITCHEN_RECEIVED; any other combination moves to PRODUCTION_COMPLETED.
                        if (check.AutoFireCheck && check.DoNotPostTtl)
                        {
                            //Autofiring 
                            status = ProductionEvent.KITCHEN_RECEIVED;
                        }
                        else //Firing Normally
                        {
                            status = ProductionEvent.PRODUCTION_COMPLETED;
                        }
                        break;
                    }
                // Autofire has no check total and kitchen received - because we are in offline mode
                case 20:
                    {
                        // Status 20 advances only when the check is neither autofire nor
                        // DoNotPostTtl; otherwise it stays UNDEFINED.
                        if (!check.AutoFireCheck && !check.DoNotPostTtl)
                        {
                            status = ProductionEvent.PRODUCTION_COMPLETED;
                        }
                        break;
                    }
                // Orders that are paid - signals ready for collection
                case 50:
                    {
                        // Delivery checks at status 50 do not advance. Other checks advance once
                        // paid in full or owing zero, and this also stamps the pickup arrival time
                        // on the check in UTC.
                        if (check.IsDeliveryCheck == false)
                        {
                            if (check.PaidInFull || check.TotalDue == decimal.Zero)
                            {
                                status = ProductionEvent.CURBSIDE_CHECK_PAYMENT_COMPLETED;
                                check.PickupPersonArrivalDateTime = DateTime.UtcNow;
                            }
                        }
                        break;
                    }
                // Order is dispatched, ready, in progress or completed - signals ready for collection
                case 70:
                case 80:
                case 90:
                case 100:
                    {
                        // Unlike status 50, these statuses advance regardless of delivery type and
                        // set no arrival time.
                        if (check.PaidInFull || check.TotalDue == decimal.Zero)
                        {
                            status = ProductionEvent.CURBSIDE_CHECK_PAYMENT_COMPLETED;
                        }
                        break;
                    }
                // Linear order transitions after ready for collection - require manual update with Set Order Status
                case 30:
                case 40:
                case 60:
                case 110:
                default:
                    break;
            }
            return status;
        }

        /// <summary>
        /// Allocates preparation quoting and autofire for a DTO check
        /// having variable pickup time; pickup time updates prep quote.
        /// check object has destination pickup time specified.
        /// </summary>
        /// <returns>PosCoreResult</returns>
        public static PosCoreResult RefreshQuoteCheckWithPickupDateTime(GuestCheck check, DataStoreClient datastore, TransactionState transactionState,
            Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser,
            Func<Enum, int> askYesNoCancelQuestion, bool isOfflineState, Func<Enum, int, string> getString, Action<string> logAlways,
            ref DTOQuotingResultCode dtoQuotingResult)
        {
            // Pickup date time has already been selected, either through user specification or by system default;
            // the current time is used when none is set
            var pickupDateTime = check.RequestedPickupDateTimeLocal == DateTime.MinValue.ToLocalTime()
                ? check.QuotedPickupDateTimeLocal : check.RequestedPickupDateTimeLocal;
            // Resolution order is requested time, then quoted time, then the current time.
            // DateTime.MinValue converted to local time marks "unset" for both stored fields.
            pickupDateTime = pickupDateTime == DateTime.MinValue.ToLocalTime() ? DateTime.Now : pickupDateTime;

            // The date window is checked before quoting, so a time outside the allowed business
            // days fails without any prompt.
            var validateResult = AllowPickupOrDeliveryDateTime(datastore, datastore.RevCtrID_To_HierStrucID((int)transactionState.RvcId),
                transactionState.PropertyDef, pickupDateTime, check, transactionState.TransCultureInfo);
            if (validateResult.IsFailed)
            {
                return validateResult;
            }

            var prepQuoteTime = 0;
            var prepQuoteType = DTOPreparationQuoteType.Undefined;
            var prepQuoteResult = GetPreparationQuote(check, datastore, transactionState,
                pickupDateTime, out prepQuoteTime, out prepQuoteType,
                checkEmployeeTransAuth, getNumberFromUser, askYesNoCancelQuestion, ref dtoQuotingResult);
            if (prepQuoteResult.IsFailed)
            {
                return prepQuoteResult;
            }
            // Fire time is the pickup time minus preparation minutes; for example, pickup 18:00
            // with a 25 minute quote fires at 17:35.
            var autofireTime = pickupDateTime - new TimeSpan(0, prepQuoteTime, 0);
            // Only checks below status 30 are autofired. A fire time already in the past fails
            // with the pickup time text and is logged.
            if (autofireTime < DateTime.Now && check.OrderStatusID < 30)
            {
                var pickupDateTimeText = pickupDateTime == DateTime.MinValue ? getString(EDialogIds.MSG_ASAP, datastore.DefaultLangID)
                                             : pickupDateTime.ToString("g", transactionState.TransCultureInfo.DateTimeFormat);
                logAlways($"Refresh Quote: Insufficient preparation time for FireDateTime:{autofireTime.ToString("g", transactionState.TransCultureInfo.DateTimeFormat)}, PickupDateTime:{pickupDateTimeText}");
                return new PosCoreResult(EPosCoreResultIds.CANNOT_BEGIN_AUTOFIRE_CHECK, pickupDateTimeText);
            }
            else if (autofireTime > DateTime.Now && check.OrderStatusID < 30)
            {
                // For a future fire time, the revenue center, offline state, role privilege and
                // transfer flag must all allow autofire before any field is written.
                var autofireResult = AllowAutofireCheck(check, transactionState.EmployeeSession, isOfflineState);
                if (autofireResult.IsFailed)
                {
                    return autofireResult;
                }
                check.PickupQuoteTime = prepQuoteTime;
                check.PickupQuoteType = prepQuoteType;
                // The quoted pickup time is taken from the pickupDateTime computed above, stored
                // in UTC.
                check.QuotedPickupDateTime = pickupDateTime.ToUniversalTime();
                // The fire time is stored in UTC together with the workstation currently handling
                // the check.
                check.SetAutofireFields(autofireTime.ToUniversalTime(), check.CurrentWorkstationId);
            }
            else if (check.DoNotPostTtl && !check.TF_AUTOFIRE_CHECK_BEGUN_THIS_ROUND)
            {
                // Reached when the status is 30 or above, or the fire time equals now. Autofire
                // fields are reset only if DoNotPostTtl is set and autofire was not begun this
                // round.
                check.ResetAutoFireFields();
            }

            return PosCoreResult.Success;
        }

        /// <summary>
        /// A check with no order method always passes. Otherwise each business day from today
        /// through FutureOrderMaxDays−1 days ahead is scanned. For example, with 3 days starting on
        /// the 5th, the 5th, 6th and 7th are tried, and the time must fall inside one day's local
        /// window. Zero or negative max days, or a null calendar, reject the time.
        /// </summary>
        public static PosCoreResult AllowPickupOrDeliveryDateTime(DataStoreClient dataStore, long rvcHierID, DbProperty dbProperty,
            DateTime pickupOrDeliveryDateTimeLocal, GuestCheck check, CultureInfo currentCultureInfo)
        {
            if (check.OrderMethod != null)
            {
                var businessDateTimes = GetCurrentBusinessDateTime(rvcHierID, dbProperty, dataStore, out var financialCalendar);
                // True when FindFirstCreditAuthorizationOnCheck finds a positive position in the
                // check's detail list; false when there is no detail.
                var thisIsFirstCreditAuthorization = check.Detail != null && ((CheckDetailUtils.FindFirstCreditAuthorizationOnCheck(check.Detail.GetDetailList()) > 0));
                var canOrderInFuture = false;
                if (businessDateTimes != null && financialCalendar != null)
                {
                    for (var i = 0; i < check.OrderMethod.FutureOrderMaxDays; i++)
                    {
                        // The shared calendar's BusinessDate is moved forward on each pass before
                        // that day's window is read.
                        financialCalendar.BusinessDate = businessDateTimes.BusinessDate.AddDays(i);
                        var tempBusinessDateTimes = financialCalendar.GetBusinessDateTime(financialCalendar.BusinessDate);
                        //This is a date in range of the day to accept
                        if (pickupOrDeliveryDateTimeLocal >= tempBusinessDateTimes.LocalStartTime && pickupOrDeliveryDateTimeLocal <= tempBusinessDateTimes.LocalEndTime)
                        {
                            //If we are not checking for today, we still can't have a credit authorization linked already. Abort
                            if (i > 0 & thisIsFirstCreditAuthorization)
                            {
                                return new PosCoreResult(EPosCoreResultIds.CREDIT_AUTH_NO_FUTURE_MADE_FOR_TODAY);
                            }
                            canOrderInFuture = true;
                            break;
                        }
                    }
                }
                if (!canOrderInFuture)
                {
                    return new PosCoreResult(EPosCoreResultIds.CANNOT_ORDER_FUTURE_DATE, pickupOrDeliveryDateTimeLocal.ToString("g", currentCultureInfo));
                }
            }

            return PosCoreResult.Success;
        }


        /// <summary>
        /// The checks run in order: revenue center autofire enabled, not offline, role privilege,
        /// no transfer line. The first one that fails returns its specific result.
        /// </summary>
        private static PosCoreResult AllowAutofireCheck(GuestCheck check, EmployeeSession emplSession, bool isOfflineState)
        {
            if (!check.RvcParmDef.Autofire.EnableAutofire)
            {
                return new PosCoreResult(EPosCoreResultIds.AUTOFIRE_NOT_ENABLED_ON_RVC);
            }
            if (isOfflineState)
            {
                return new PosCoreResult(EPosCoreResultIds.CANNOT_AUTOFIRE_CHK_OFFLINE);
            }
            if (!emplSession.RolePrivileges.BeginAutofireChk)
            {
                return new PosCoreResult(EPosCoreResultIds.CANNOT_BEGIN_AUTOFIRE_CHECK_NO_PER);
            }
            if (check.TF_PRINT_CHK_XFER_LINE)
            {
                return new PosCoreResult(EPosCoreResultIds.CANNOT_BEGIN_AUTOFIRE_CHECK_TRANS);
            }
            return PosCoreResult.Success;
        }
        /// <summary>
        /// Allocates delivery quoting for a DTO (delivery,…) check
        /// having a fixed delivery time
        /// </summary>
        /// <returns>PosCoreResult</returns>
        public static PosCoreResult RefreshQuoteCheckWithDeliveryDateTime(GuestCheck check, DataStoreClient datastore, TransactionState transactionState,
            Func<TransactionPrivileges, EAuthorizationIds, bool> checkEmployeeTransAuth, Func<Enum, Enum, long, long, int> getNumberFromUser,
            Func<Enum, int> askYesNoCancelQuestion, ref DTOQuotingResultCode dtoQuotingResult, bool isOfflineState, Func<Enum, int, string> getString, Action<string> logAlways)
        {
            // Destination delivery time specified - either through user specification or by system default
            var deliveryDateTime = check.RequestedDeliveryDateTimeLocal == DateTime.MinValue.ToLocalTime()
                ? check.QuotedDeliveryDateTimeLocal : check.RequestedDeliveryDateTimeLocal;
            // Same resolution as the pickup path: requested, then quoted, then now.
            deliveryDateTime = deliveryDateTime == DateTime.MinValue.ToLocalTime() ? DateTime.Now : deliveryDateTime;
            var validateResult = AllowPickupOrDeliveryDateTime(datastore, datastore.RevCtrID_To_HierStrucID((int)transactionState.RvcId),
                transactionState.PropertyDef, deliveryDateTime, check, transactionState.TransCultureInfo);
            if (validateResult.IsFailed)
            {
                return validateResult;
            }
            // Reuses the delivery quoting path, so an earlier delivery override is kept and
            // otherwise the order-method default or a prompt supplies the minutes.
            var deliveryQuoteResult = GetDeliveryQuoteAndFee(deliveryDateTime,
                out int deliveryQuoteMins, out DTODeliveryQuoteType deliveryQuoteType, check, transactionState.EmployeeSession,
                getNumberFromUser, askYesNoCancelQuestion);
            if (deliveryQuoteResult.IsFailed)
            {
                return deliveryQuoteResult;
            }

            check.DeliveryQuoteTime = deliveryQuoteMins;
            check.DeliveryQuoteType = deliveryQuoteType;
            // Unlike the path with no time set, the quoted delivery time is the target time
            // itself, not now plus the quote.
            check.QuotedDeliveryDateTime = deliveryDateTime.ToUniversalTime();

            //Autofire will come later after we have pickup time - this is just for delivery quotes

            return PosCoreResult.Success;
        }
    }
}
