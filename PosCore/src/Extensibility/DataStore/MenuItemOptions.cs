/*
 * Numbers menu item options with ordinals 1 to 78, leaving out only 20. The values are ordinals,
 * not single bits, so combining members with | gives another member: Open (1) | Cndmnt (2) equals
 * 3, which is Negative. Related options are spread over the list, such as the Name2 and Name3
 * display options at 17 to 19, 32, 66 to 68, 70 and 71.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Menu Item Options are used to determine the quoting and transaction processing behaviour of Menu Items.
    /// Type property is by Locatable (All or some - helps for hierarchy inheritance)
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum MenuItemOptions
    {
        Open				                        = 1,
        Cndmnt				                        = 2,
        Negative			                        = 3,
        IncSeat				                        = 4,
        RefReqd				                        = 5,
        ValdReqd			                        = 6,
        AllowItmDsc			                        = 7,
        AllowNonPriced		                        = 8,
        OvrrdPrintGrp		                        = 9,
        MapPriceToSublvl	                        = 10,
        PostToCovers		                        = 11,
        AutoSvc				                        = 12,
        PriceOnOrdr			                        = 13,
        DisableTransDtl		                        = 14,
        WeighedItem			                        = 15,
        CheckMiAvail		                        = 16,
        Name1And2OnChk		                        = 17,
        Name2OnReq			                        = 18,
        Name2OnTs			                        = 19,
        /// <summary>
        /// Value 20 is skipped between Name2OnTs at 19 and CndmntQty at 21, so an option number of
        /// 20 matches no member.
        /// </summary>
        CndmntQty			                        = 21,
        PrintCndmntSep		                        = 22,
        ConsolCndmntPrice	                        = 23,
        LdsItem				                        = 24,
        /// <summary>
        /// RepeatLastRnd, RepeatMainLvl and RepeatSubLvl take 25 to 27, next to EnableMlvlPrefix
        /// and EnableSlvlPrefix at 28 and 29; EnhancedPrefixSupport sits far off at 65.
        /// </summary>
        RepeatLastRnd		                        = 25,
        RepeatMainLvl		                        = 26,
        RepeatSubLvl		                        = 27,
        EnableMlvlPrefix	                        = 28,
        EnableSlvlPrefix	                        = 29,
        SortCndmntsByPg		                        = 30,
        PromptForSeat		                        = 31,
        Name2OnHht			                        = 32,
        DontDownloadHht		                        = 33,
        BeverageItem		                        = 34,     
        FixedPriceMeal		                        = 35,
        RepeatCourseFree	                        = 36,
        CourseParentPrtGrp	                        = 37,
        ItemShareable		                        = 38,
        DontAddToFAndB		                        = 39,
        /// <summary>
        /// ConsolCoursePrice, ConsolParentWCond and ConsolIdentParents hold 40 to 42, apart from
        /// ConsolCndmntPrice at 23.
        /// </summary>
        ConsolCoursePrice	                        = 40,
        ConsolParentWCond	                        = 41,
        ConsolIdentParents	                        = 42,   
        SendInChkdtlTmsMsg	                        = 43,
        StoredValue				                    = 44,
        /// <summary>
        /// The options naming Kms or Kds are split between 45 and 46 here and 75 and 76 near the
        /// end.
        /// </summary>
        KmsUseCourse							    = 45,
        OverideParentKdsCourse					    = 46,
        DontPrintOldPrice						    = 47,
        NonRevenue								    = 48,
        ParticipatesInMasterSwitching			    = 49,
        IsAnonymousItem							    = 50,
        ItemMustBeComplete						    = 51,
        PromptIfIncomplete						    = 52,
        RemoveOnSubsequentPress		                = 53,
        CondimentEntryAssumesParentCount	        = 54,
        DiscountAppliesToCondiments			        = 55,
        AutoDiscountMeal					        = 56,
        AddOrderDevicesToParents			        = 57,
        OverideParentOrderDevices			        = 58,
        AllowIncompleteBasedOnRole			        = 59,
        /// <summary>
        /// Placeholder and HidePlaceholder are separate options at 60 and 61, not two states of one
        /// member.
        /// </summary>
        Placeholder							        = 60,
        HidePlaceholder						        = 61,
        CountMenuItem						        = 62,
        Autofill							        = 63,
        RentalDeposit						        = 64,
        EnhancedPrefixSupport				        = 65,
        Name3OnOrderOutPut					        = 66,
        Name3OnTs							        = 67,
        Name3OnChk							        = 68,
        PromptToLookUpDefinitionWithRepeat			= 69,
        Name2OnOCB							        = 70,
        Name3OnOCB							        = 71,
        RefillAllowed						        = 72,
        DisableNavigation					        = 73,
        PreventMenuItemsFromBeingHeld		        = 74,
        KDSSortPriorityAboveNormal			        = 75,
        PostCountToKdsReports				        = 76,
        UseCondEffectivity					        = 77,
        /// <summary>
        /// ForgiveItemInclTax holds the highest value, 78; the next free number after it is 79, and
        /// 20 is the only number below it without a member.
        /// </summary>
        ForgiveItemInclTax					        = 78
    }
}
