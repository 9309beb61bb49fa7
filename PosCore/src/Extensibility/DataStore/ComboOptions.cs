namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Combo Options are used to determine the quoting and transaction processing behaviour of Combos.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum ComboOptions
    {
        /// <summary>
        /// Ordinal numbers from 1 to 11, not bit masks, so they cannot be combined with bitwise OR.
        /// </summary>
        NoAutoCombo                         		= 1,
        AllowPrevRoundAutoCombo             		= 2,
        /// <summary>
        /// SizedComboMeal (3) and DefinedComboMeal (11) are separate stored values.
        /// </summary>
        SizedComboMeal                      		= 3,
        AddSidePricesToMealPrice            		= 4,
        PrintPricedSidesOnlyOnGuestCheck    		= 5,
        CondimentsFree                      		= 6,
        NoBulkWithQuantityOrder             		= 7,
        AllowIndividualSidesToBeResized     		= 8,
        ExcludeFromComboMealChoices         		= 9,
        KeepLastItemSelectedWhenOrderComplete		= 10,
        DefinedComboMeal                    		= 11
    }
}
