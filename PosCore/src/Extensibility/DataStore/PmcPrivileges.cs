/*
 * Numbers PMC privileges from 30001 to 30069 in blank-line blocks starting at 30001, 30020, 30030
 * and 30050. Privileges of one kind, such as shift increments, are spread across blocks.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
	/// <summary>
	/// Defines an enumeration of PMC specific privileges.
	/// </summary>
	public enum PmcPrivileges
	{
        RunPmc				                 = 30001,
        ViewOrderDevice     	             = 30002,
        RedirectOrderDevice 	             = 30003,
        ViewCurrency		                 = 30004,
        ChangeCurrency		                 = 30005,
		ViewCashier			                 = 30006,
        IncrementCashierShift                = 30007,
        IncrementCurrentEmplShift            = 30008,
        IncrementCurrentCashierShift         = 30009,
        ChangeServingPeriod                  = 30010,
        IncrementEmployeeShiftWhenClockingOut=30011,
        IncrementEmployeeShiftWhenClockingIn =30012,
        IncrementEmployeeShiftWhenChangingJob=30013,
        IncrementEmployeeShiftWhenChangingRevenueCenter=30014,
        PromptBeforeIncrementingEmployeeShift=30015,
        PromptToIncrementEmployeeShiftAfterShiftReport=30016,
        
        /// <summary>
        /// Menu item privileges start at 30020, leaving 30017 to 30019 without a member.
        /// </summary>
        ViewMenuItems		                 = 30020,
        EditMenuItemDefinition	             = 30021,
        EditMenuItemPrice	                 = 30022,
        ChangeMenuItemAvailability           = 30023,
        EditMenuItemPrepCost                 = 30024,
        EditOriginalMenuItemDefinition       = 30025,
        
        /// <summary>
        /// Employee privileges start at 30030, leaving 30026 to 30029 without a member.
        /// </summary>
        ViewEmplDefinition	                 = 30030,
        EditEmplDefinition	                 = 30031,
        ViewEmplTimecard	                 = 30032,
        EditEmplTimecard	                 = 30033,
        ViewEmplPayrate		                 = 30034,
        EditEmplPayrate		                 = 30035,
        AssignEmplIdMagCard	                 = 30036,
        IncrementEmployeeShift		         = 30037,
        ChangeEmplTrainingStatus             = 30038,
        ViewEditTimecardDtlPayrates          = 30039,
        /// <summary>
        /// EditMiDefNamesClass takes 30040, the next number in this block, rather than a number in
        /// the 30020 block; 30041 to 30049 have no member.
        /// </summary>
        EditMiDefNamesClass                  = 30040,
        
        /// <summary>
        /// The last block starts at 30050 and runs unbroken to 30069, holding diagnostics, start of
        /// day, barcode and cashier shift privileges.
        /// </summary>
        RunDiagnostics		                 = 30050,
        OpenCashDrawerInDiagnostics          = 30051,
        AssignEmployeePin                    = 30052,
        EditRoutingGroups                    = 30053,
        SetActiveKitchenTheme                = 30054,
        AssignEmplIdFingerPrint              = 30055,
        ChangeDefaultRevenueCenter           = 30056,
        BackupRestoreKdsController           = 30057,
		
		StartOfDay                           = 30058,
        DoNotAllowSODWithOpenChecks         = 30059,

        ViewBarcode                          = 30060,
        EditBarcode                          = 30061,
        EditOriginalBarcode                  = 30062,

        /// <summary>
        /// The four cashier shift triggers, 30063 to 30066, sit 52 above the matching employee
        /// triggers, 30011 to 30014, in the same order: clocking out, clocking in, changing job,
        /// changing revenue center.
        /// </summary>
        IncrementCashierShiftWhenClockingOut = 30063,
        IncrementCashierShiftWhenClockingIn  = 30064,
        IncrementCashierShiftWhenChangingJob =30065,
        IncrementCashierShiftWhenChangingRevenueCenter=30066,
        /// <summary>
        /// The cashier prompt pair reverses the employee order: here AfterShiftReport is 30067 and
        /// Before is 30068, while for employees Before is 30015 and AfterShiftReport is 30016, so
        /// adding 52 does not map these.
        /// </summary>
        PromptToIncrementCashierShiftAfterShiftReport=30067,
        PromptBeforeIncrementingCashierShift=30068,
        PmcCheckReplay = 30069
                                              
    }
}
