/*
 * Declares an interface with two checks on a guest check, one for customer information and one for
 * payment method. Each returns a PosCoreResult, and the payment check also takes a flag telling
 * whether a payment is being tendered.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.ECMStatusLogPollers;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.LogDataPolling;
using Elmetor.PosCore.Printing.ChitNames;
using Elmetor.PosCore.Printing.TemplateTags;
using Elmetor.PosCore.State;
using Elmetor.PosCore.TransDataDistribution;

namespace Elmetor.PosCore.FulfillmentOrderTypes
{
    internal interface DTOCheckValidator
    {
        PosCoreResult ValidateCustomerInfoRequirements(GuestCheck check);
        PosCoreResult ValidatePaymentMethodRequirements(GuestCheck check, bool tenderingPayment);
    }
}
