/*
 * Accepts every check: customer-info and payment-method validation both return success without
 * inspecting the check or the tendering flag.
 */
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    class EmptyValidator : DTOCheckValidator
    {
        public virtual PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check)
        {
            return Common.PosCoreResult.Success;
        }
        public virtual PosCoreResult ValidatePaymentMethodRequirements(GuestCheck check, bool tenderingPayment)
        {
            return Common.PosCoreResult.Success;
        }
    }
}
