/*
 * Adds delivery address rules to the shared customer-info checks. A check passes only when the
 * base checks pass and postal code, first address line, state or province and city are all
 * non-empty.
 */
using System;
using Elmetor.PosCore.GuestProfile;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    class DeliveryValidator: CommonValidator
    {
        public override Elmetor.PosCore.Common.PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check)
        {
            Customer customer = check.CustomerDetails;

            // A base failure is returned as is, before any address field is looked at.
            Elmetor.PosCore.Common.PosCoreResult result = base.ValidateCustomerInfoRequirements(check);
            if (result.IsFailed)
            {
                return result;
            }
            // Fields are checked in a fixed order and only the first empty one is reported; e.g. a
            // customer missing both postal code and city gets just the postal code error.
            if (String.IsNullOrEmpty(customer.PostalCode))
            {
                return new Elmetor.PosCore.Common.PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.E_CUSTOMER_MANDATORY_POSTAL_CODE_REQUIRED_FOR_DELIVERY);
            }
            if (String.IsNullOrEmpty(customer.AddressLine1))
            {
                return new Elmetor.PosCore.Common.PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.E_CUSTOMER_MANDATORY_ADDRESS_LINE_1_REQUIRED_FOR_DELIVERY);
            }
            if (String.IsNullOrEmpty(customer.StateProvince))
            {
                return new Elmetor.PosCore.Common.PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.E_CUSTOMER_MANDATORY_STATE_PROVINCE_REQUIRED_FOR_DELIVERY);
            }
            if (String.IsNullOrEmpty(customer.City))
            {
                return new Elmetor.PosCore.Common.PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.E_CUSTOMER_MANDATORY_CITY_REQUIRED_FOR_DELIVERY);
            }
            return Elmetor.PosCore.Common.PosCoreResult.Success;
        }
    }
}
