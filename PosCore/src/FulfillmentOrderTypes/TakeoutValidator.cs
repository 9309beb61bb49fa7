/*
 * Takeout orders apply only the common customer-info rules: the override returns CommonValidator's
 * result unchanged.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    class TakeoutValidator: CommonValidator
    {
        public override Elmetor.PosCore.Common.PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check)
        {
            return base.ValidateCustomerInfoRequirements(check);
        }

    }
}
