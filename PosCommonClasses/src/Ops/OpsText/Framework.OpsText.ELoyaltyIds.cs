namespace Elmetor.Ops.OpsText
{
    // Summary:
    //     OPSText ids used by loyalty providers.
    /// <summary>
    ///     OPSText ids used by loyalty providers.
    /// </summary>
    public enum ELoyaltyIds
    {
        //
        // Summary:
        //     Select Account
        SelectAccount = 0,
        //
        // Summary:
        //     Add New Account
        AddNewAccount = 1,
        //
        // Summary:
        //     There is only one loyalty account available
        OnlyOneLoyalty = 2,
        //
        // Summary:
        //     Account not found
        AccountNotFound = 3,
        //
        // Summary:
        //     Select patron
        SelectPatron = 4,
        //
        // Summary:
        //     Tender only available when seat check is selected.
        MultipleSeatDisabled = 5,
    }
}
