/*
 * Lists the reasons a discount can't be used. Ok is 0, and each later reason takes the next number
 * implicitly in declaration order, from NotActiveInThisRevenueCenter at 1 to
 * TriggerCondimentGroupIs0 at 18.
 */
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine           
{
    public enum DiscountUsability
    {
        Ok = 0,
        /// <summary>
        /// Because these numbers are implicit, inserting or moving a member renumbers every member
        /// after it.
        /// </summary>
        NotActiveInThisRevenueCenter,
        Disabled,
        InvalidRuleTypeForAutoDiscount,
        DiscountFilteredOutThroughDiagnostics,
        TriggerMenuItemGroupIs0,
        NotActiveWithDiscountingReturnedOrDirectVoidedItems,
        NotActiveOnMainLevel,
        NotActiveOnSubLevel,
        NoMenuItemsOnTransactionTriggeredDiscount,
        UnableToFindAnItemForEachTriggerSpecified,
        AwardPercentIs0,
        AwardOffAmountIs0,
        NoTriggerMenuItems,
        NoAwardMenuItems,
        TriggerTotalIs0,
        TriggerQuantityIs0,
        AwardCountIs0,
        TriggerCondimentGroupIs0
    };
}
