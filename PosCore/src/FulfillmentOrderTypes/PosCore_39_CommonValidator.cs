/*
 * Checks that a DTO check has the customer details and the payment commitment its order
 * confirmation type demands. The base validator requires phone, first name and last name, then
 * checks pre-authorization, payment method or full payment depending on the confirmation type. The
 * curbside variant adds a vehicle description after the base checks pass.
 */
using System;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using Elmetor.Ops;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.GuestProfile;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.Checks;
using EMC.Data.Constants;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    internal class CommonValidator : DTOCheckValidator
    {
        /// <summary>
        /// Fields are checked in order: details present, phone, first name, last name. Only the
        /// first missing one is reported.
        /// </summary>
        public virtual PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check)
        {
            var customer = check.CustomerDetails;
            if (customer == null)
            {
                return new PosCoreResult(EPosCoreResultIds.DTO_CUSTOMER_INFO_IS_MANDATORY);
            }
            if (string.IsNullOrEmpty(customer.Phone))
            {
                return new PosCoreResult(EPosCoreResultIds.DTO_CUSTOMER_PHONE_NUMBER_INFO_IS_MANDATORY);
            }
            if (string.IsNullOrEmpty(customer.FirstName))
            {
                return new PosCoreResult(EPosCoreResultIds.DTO_CUSTOMER_FIRST_NAME_INFO_IS_MANDATORY);
            }
            if (string.IsNullOrEmpty(customer.LastName))
            {
                return new PosCoreResult(EPosCoreResultIds.DTO_CUSTOMER_LAST_NAME_INFO_IS_MANDATORY);
            }

            return PosCoreResult.Success;
        }

        public virtual PosCoreResult ValidatePaymentMethodRequirements(GuestCheck check, bool tenderingPayment)
        {
            var returnRes = PosCoreResult.Success;
            if (check == null || !check.IsDTOCheck)
            {
                return returnRes;
            }

            var checkHasPreAuthOnIt = false;
            var checkIsPaidInFullWhichSatisfiesCollectUpFrontRequirement = false;
            if (check.Detail != null)
            {
                // A positive position from FindFirstCreditAuthorizationOnCheck counts as a
                // pre-authorization, and the check is then marked as having one if it is not
                // already.
                checkHasPreAuthOnIt = CheckDetailUtils.FindFirstCreditAuthorizationOnCheck(check.Detail.GetDetailList()) > 0;
                // Paid in full here means the check has a close time set and a total due of zero.
                checkIsPaidInFullWhichSatisfiesCollectUpFrontRequirement = ((check.CheckCloseTime != DateTime.MinValue)
                    && (Convert.ToDecimal(check.TotalDue) == Decimal.Zero));
                if (checkHasPreAuthOnIt)
                {
                    if (!check.CheckPreAuthMade())
                    {
                        check.UpdateCheckPreAuthMade();
                    }
                }
            }

            // When tenderingPayment is true, each requirement is waived, because the current
            // action is the payment itself.
            switch (check.OrderConfirmationType)
            {
                case DTOOrderConfimationType.ConfirmPreAuthorizationOrPaymentMethod:
                    // Satisfied by any one of: an intended payment method recorded, a payment
                    // being tendered, or a pre-authorization on the check.
                    if (check.IntendedPaymentMethod == DTOPaymentMethodType.Undefined
                        && !tenderingPayment && !checkHasPreAuthOnIt)
                    {
                        returnRes = new PosCoreResult(EPosCoreResultIds.DTO_CUST_MUST_COLLECT_UPON_ORDER);
                    }
                    break;
                case DTOOrderConfimationType.ConfirmPreAuthorization:
                    if (!tenderingPayment && !checkHasPreAuthOnIt)
                    {
                        returnRes = new PosCoreResult(EPosCoreResultIds.DTO_CUST_MUST_PREAUTH_UPON_ORDER);
                    }
                    break;
                case DTOOrderConfimationType.ConfirmTotalPayment:
                    if (!tenderingPayment && !checkIsPaidInFullWhichSatisfiesCollectUpFrontRequirement)
                    {
                        returnRes = new PosCoreResult(EPosCoreResultIds.DTO_CUST_MUST_FULL_PAY_UPON_ORDER);
                    }
                    break;
                case DTOOrderConfimationType.None:
                default:
                    break;
            }

            return returnRes;
        }
    }


    internal class CurbsideValidator : CommonValidator
    {
        public override PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check)
        {
            var customer = check.CustomerDetails;
            // The base checks run first, so CustomerDetails is known to be non-null before the
            // vehicle description is read.
            var returnRes = base.ValidateCustomerInfoRequirements(check);
            if (returnRes.IsFailed)
                return returnRes;

            if (string.IsNullOrEmpty(customer.VehicleDescription))
            {
                return new PosCoreResult(EPosCoreResultIds.DTO_CUST_VEHICLE_DESC_IS_MANDATORY);
            }

            return PosCoreResult.Success;
        }
    }
}
