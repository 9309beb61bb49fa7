/*
 * Filters for a screen lookup: condiment kinds, combo sides, menu items by group, and discounts,
 * service charges and tender media, each with NLU and SLU variants.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum ScreenLookupFilterType
    {
        None,
        AllowedCondiment,
        RequiredCondiment,
        AllCondiments,
        ComboMealSides,
        MenuItems,
        MenuItemsByMajorGroup,
        MenuItemsByFamilyGroup,
        MenuItemsBySlu,
        MenuItemsByNlu,
        Discounts,
        DiscountsByNlu,
        DiscountsBySlu,
        ServiceCharges,
        ServiceChargeByNlu,
        ServiceChargeBySlu,
        TenderMedias,
        TenderMediaByNlu,
        TenderMediaBySlu,
        /// <summary>
        /// CustomReports is 19; members number implicitly from None (0), so inserting one shifts
        /// every later value.
        /// </summary>
        CustomReports
    }
}
