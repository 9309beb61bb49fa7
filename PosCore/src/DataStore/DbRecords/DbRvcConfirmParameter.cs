using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Ars;
using POSCommonClasses.ErrorHandling;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mapping class for RVC_STRUC_CONFIRM_PARAMETER
    /// </summary>
    public class DbRvcConfirmParameter : DbRecordBase
    {
        public DbKey.ConfirmParamID ConfirmParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The 70 matches the highest option read below (Opt 70). It is replaced in Create when a
        /// row exists. Extend it together with any new option above 70.
        /// </summary>
        public Bits OptionBits = new Bits(70);
        public int MaxGuest;
        public int MaxCheckPrint;
        public int PopUpTimeout;
        /// <summary>
        /// The closed-check day limits (adjust, reopen and reprint) are copied as stored, with no
        /// range check here.
        /// </summary>
        public int DaysAdjustClsdChk;
        public int DaysReopenClsdChk;
        public int EmpLockDuration;
        public int EmpLockSchStartTime;
        public string WorkstationReportsDefaultView;
        public int HoldFireWarningTime;
        public int DaysReprintClsdChk;

        /// <summary>
        /// Prompt User at Check Split Printing
        /// </summary>
        public bool PromptSplitChkPrnt
        {
            // Option numbering starts at 1 and is passed unchanged.
            get
            {
                // Opt 1
                return (OptionBits.CheckBit(1));
            }
        }

        /// <summary>
        /// Relate Property Management System No Covers to Physical Table Count
        /// </summary>
        public bool ProratePmsNoCovers
        {
            get
            {
                // Opt 2
                return (OptionBits.CheckBit(2));
            }
        }

        /// <summary>
        /// No Confirmation at Check Begin
        /// </summary>
        public bool NoConfirmBeginChk
        {
            get
            {
                // Opt 3
                return (OptionBits.CheckBit(3));
            }
        }

        /// <summary>
        /// No Confirmation at Check Recall
        /// </summary>
        public bool NoConfirmPickupChk
        {
            get
            {
                // Opt 4
                return (OptionBits.CheckBit(4));
            }
        }

        /// <summary>
        /// No Confirmation for I/F Keyboard Changes
        /// </summary>
        public bool NoConfirmKybdChng
        {
            get
            {
                // Opt 5
                return (OptionBits.CheckBit(5));
            }
        }

        /// <summary>
        /// Confirmation on Void/Edit Choice
        /// </summary>
        public bool ConfirmVoidEdit
        {
            get
            {
                // Opt 6
                return (OptionBits.CheckBit(6));
            }
        }

        /// <summary>
        /// Confirmation on Seat/Edit Choice
        /// </summary>
        public bool ConfirmSeatEdit
        {
            get
            {
                // Opt 7
                return (OptionBits.CheckBit(7));
            }
        }

        /// <summary>
        /// Prompt for Order Type
        /// </summary>
        public bool OrderTypeSubttl
        {
            get
            {
                // Opt 8
                return (OptionBits.CheckBit(8));
            }
        }
        /// <summary>
        /// Prompt for Split Check Covers
        /// </summary>
        public bool PrmtSplitChkCovers
        {
            get
            {
                // Opt 9
                return (OptionBits.CheckBit(9));
            }
        }

        /// <summary>
        /// Prompt for Reason Code
        /// </summary>
        public bool PrmtReasonCode
        {
            get
            {
                // Opt 10
                return (OptionBits.CheckBit(10));
            }
        }

        /// <summary>
        /// Prompt for Guest Account Info
        /// </summary>
        public bool PrmtForGstInfo
        {
            get
            {
                // Opt 11
                return (OptionBits.CheckBit(11));
            }
        }

        /// <summary>
        /// No Confirmation for AEM Case Break
        /// </summary>
        public bool NoConfirmAutoCombo
        {
            get
            {
                // Opt 12
                return (OptionBits.CheckBit(12));
            }
        }

        /// <summary>
        /// Convert Weight System UOM to Metric
        /// </summary>
        public bool ConvertWeightSystemUOM
        {
            get
            {
                // Opt 13
                return (OptionBits.CheckBit(13));
            }
        }

        /// <summary>
        /// Media Tip Amount Required
        /// </summary>
        public bool MediaCshrReqd
        {
            // Positions 14 to 16 have no property in this class, so the numbering jumps from 13 to
            // 17.
            get
            {
                // Opt 17
                return (OptionBits.CheckBit(17));
            }
        }

        /// <summary>
        /// Cashier ID Required to Tender Check
        /// </summary>
        public bool CshrReqd
        {
            get
            {
                // Opt 18
                return (OptionBits.CheckBit(18));
            }
        }

        /// <summary>
        /// Do Not Allow Partial Payments (at this RVC)
        /// </summary>
        public bool NoPartialTender
        {
            get
            {
                // Opt 19
                return (OptionBits.CheckBit(19));
            }
        }

        /// <summary>
        /// Discount Void
        /// </summary>
        public bool DscVoid
        {
            get
            {
                // Opt 20
                return (OptionBits.CheckBit(20));
            }
        }

        /// <summary>
        /// Service Charge Void
        /// </summary>
        public bool SvcVoid
        {
            get
            {
                // Opt 21
                return (OptionBits.CheckBit(21));
            }
        }

        /// <summary>
        /// Tender Void
        /// </summary>
        public bool TmedVoid
        {
            get
            {
                // Opt 22
                return (OptionBits.CheckBit(22));
            }
        }

        /// <summary>
        /// Open Cash Drawer if Check Total Zero
        /// </summary>
        public bool OpnCashDrwrIf0
        {
            get
            {
                // Opt 23
                return (OptionBits.CheckBit(23));
            }
        }

        /// <summary>
        /// Do Not Post, But Create a Void Check for Posting Errors
        /// </summary>
        public bool PostErrCrtAsVoid
        {
            get
            {
                // Opt 24
                return (OptionBits.CheckBit(24));
            }
        }

        /// <summary>
        /// Only one check open per Table
        /// </summary>
        public bool OnlyOneChkAtTbl
        {
            get
            {
                // Opt 25
                return (OptionBits.CheckBit(25));
            }
        }

        /// <summary>
        /// Invalidate MI When Discount Void
        /// </summary>
        public bool ValidMiSvcVoids
        {
            get
            {
                // Opt 26
                return (OptionBits.CheckBit(26));
            }
        }

        /// <summary>
        /// Invalidate MI When Return
        /// </summary>
        public bool ValidMiRetn
        {
            get
            {
                // Opt 27
                return (OptionBits.CheckBit(27));
            }
        }

        /// <summary>
        /// Do Not Print Regular Sales In Journal
        /// </summary>
        public bool JnlDoNotPrntSales
        {
            get
            {
                // Opt 28
                return (OptionBits.CheckBit(28));
            }
        }
        /// <summary>
        /// Print Exception Sales in Journal
        /// </summary>
        public bool JnlExcptItems
        {
            get
            {
                // Opt 29
                return (OptionBits.CheckBit(29));
            }
        }
        /// <summary>
        /// Allow Change to Payments If MI On Closed Check
        /// </summary>
        public bool EditMiClsdChk
        {
            get
            {
                // Opt 30
                return (OptionBits.CheckBit(30));
            }
        }
        /// <summary>
        /// Remove Discount/Charge Removal from Closed Checks
        /// </summary>
        public bool SvcTtlClsdChk
        {
            get
            {
                // Opt 31
                return (OptionBits.CheckBit(31));
            }
        }
        /// <summary>
        /// Allow Overtender on Closed Check (used for Misc Functions)
        /// </summary>
        public bool AllowOvrtndrClsdChk
        {
            get
            {
                // Opt 32
                return (OptionBits.CheckBit(32));
            }
        }

        /// <summary>
        /// Enter Employee ID Before Opening Drawer for No Sale
        /// </summary>
        public bool EnterIdBeforeNoSale
        {
            get
            {
                // Opt 33
                return (OptionBits.CheckBit(33));
            }
        }
        /// <summary>
        /// Print an Employee Meal Voucher
        /// </summary>
        public bool EmplMealVoucher
        {
            get
            {
                // Opt 34
                return (OptionBits.CheckBit(34));
            }
        }
        /// <summary>
        /// Prompt for a Manager ID on a Price OVR/REFNO
        /// </summary>
        public bool PriceOverRefno
        {
            get
            {
                // Opt 35
                return (OptionBits.CheckBit(35));
            }
        }
        /// <summary>
        /// Do Not Allow 0 Change Open Drawer
        /// </summary>
        public bool NoCashDrwrSttl0
        {
            get
            {
                // Opt 36
                return (OptionBits.CheckBit(36));
            }
        }
        /// <summary>
        /// Enable Condiment Masking
        /// </summary>
        public bool EnableCndmntMasking
        {
            get
            {
                // Opt 37
                return (OptionBits.CheckBit(37));
            }
        }
        /// <summary>
        /// Popup the Tender List If 2 Cards AIM Account and MCR
        /// </summary>
        public bool PopupIf2CdAssigned
        {
            get
            {
                // Opt 38
                return (OptionBits.CheckBit(38));
            }
        }
        /// <summary>
        /// Unassigned Pickup Allowed
        /// </summary>
        public bool UnassignedPickup
        {
            get
            {
                // Opt 39
                return (OptionBits.CheckBit(39));
            }
        }
        /// <summary>
        /// Force Print Customer Receipt
        /// </summary>
        public bool ForcePrintCustRcpt
        {
            get
            {
                // Opt 40
                return (OptionBits.CheckBit(40));
            }
        }

        /// <summary>
        /// Enable Cash Management in Command Center
        /// </summary>
        public bool EnableCashManagement
        {
            get
            {
                // Opt 41
                return (OptionBits.CheckBit(41));
            }
        }

        /// <summary>
        /// Open cash drawer if there is change due.
        /// </summary>
        public bool OpenCashDrawerIfChangeDue
        {
            get
            {
                // Opt 42
                return (OptionBits.CheckBit(42));
            }
        }

        /// <summary>
        /// Allow Previous Round Changes
        /// </summary>
        public bool AllowPrevRoundChanges
        {
            get
            {
                // Opt 43
                return (OptionBits.CheckBit(43));
            }
        }

        /// <summary>
        /// Permit Required Condiments To Be Entered Out Of Order
        /// </summary>
        public bool PermitRequiredCondimentsToBeEnteredOutOfOrder
        {
            get
            {
                // Opt 44
                return (OptionBits.CheckBit(44));
            }
        }

        /// <summary>
        /// Store Reference Entries as PLAIN TEXT
        /// </summary>
        public bool StoreReferenceEntriesAsPlainText
        {
            get
            {
                // Opt 45
                return (OptionBits.CheckBit(45));
            }
        }

        /// <summary>
        /// Confirm RVC Switch only with SELECT key on WS Sign In.
        /// </summary>
        public bool ConfirmRvcChangeWithSignInRvcIndex
        {
            get
            {
                // Opt 46
                return (OptionBits.CheckBit(46));
            }
        }

        /// <summary>
        /// Allow Original Page Design GC/Rcpt generation to happen
        /// </summary>
        public bool AllowOriginalPageDesign
        {
            // Position 47 has no property in this class, so the numbering jumps from 46 to 48.
            get
            {
                // Opt 48
                return (OptionBits.CheckBit(48));
            }
        }


        /// <summary>
        /// Enable Shift Tracking
        /// </summary>
        public bool EnableShiftTracking
        {
            get
            {
                // Opt 49
                return (OptionBits.CheckBit(49));
            }
        }
        /// <summary>
        /// Increment Cashier Shift When Clocking Out
        /// </summary>
        public bool IncrementCashierShiftWhenClockingOut
        {
            get
            {
                // Opt 50
                return (OptionBits.CheckBit(50));
            }
        }
        /// <summary>
        /// Increment Cashier Shift When Clocking In
        /// </summary>
        public bool IncrementCashierShiftWhenClockingIn
        {
            get
            {
                // Opt 51
                return (OptionBits.CheckBit(51));
            }
        }
        /// <summary>
        /// Increment Cashier Shift When Changing Job
        /// </summary>
        public bool IncrementCashierShiftWhenChangingJob
        {
            get
            {
                // Opt 52
                return (OptionBits.CheckBit(52));
            }
        }
        /// <summary>
        /// Increment Cashier Shift When Changing Revenue Center
        /// </summary>
        public bool IncrementCashierShiftWhenChangingRevenueCenter
        {
            get
            {
                // Opt 53
                return (OptionBits.CheckBit(53));
            }
        }
        /// <summary>
        /// Prompt User Prior to Incrementing a Cashier Shift
        /// </summary>
        public bool PromptBeforeIncrementingCashierShift
        {
            get
            {
                // Opt 54
                return (OptionBits.CheckBit(54));
            }
        }
        /// <summary>
        /// Prompt to Increment Shift After Shift Report
        /// </summary>
        public bool PromptToIncrementCashierShiftAfterShiftReport
        {
            get
            {
                // Opt 55
                return (OptionBits.CheckBit(55));
            }
        }
        /// <summary>
        /// Increment Employee Shift When Clocking Out
        /// </summary>
        public bool IncrementEmployeeShiftWhenClockingOut
        {
            get
            {
                // Opt 56
                return (OptionBits.CheckBit(56));
            }
        }
        /// <summary>
        /// Increment Employee Shift When Clocking In
        /// </summary>
        public bool IncrementEmployeeShiftWhenClockingIn
        {
            get
            {
                // Opt 57
                return (OptionBits.CheckBit(57));
            }
        }
        /// <summary>
        /// Increment Employee Shift When Changing Job
        /// </summary>
        public bool IncrementEmployeeShiftWhenChangingJob
        {
            get
            {
                // Opt 58
                return (OptionBits.CheckBit(58));
            }
        }
        /// <summary>
        /// Increment Employee Shift When Changing Revenue Center
        /// </summary>
        public bool IncrementEmployeeShiftWhenChangingRevenueCenter
        {
            get
            {
                // Opt 59
                return (OptionBits.CheckBit(59));
            }
        }
        /// <summary>
        /// Prompt to Increment Employee Shift After Shift Report
        /// </summary>
        public bool PromptToIncrementEmployeeShiftAfterShiftReport
        {
            get
            {
                // Opt 60
                return (OptionBits.CheckBit(60));
            }
        }

        /// <summary>
        /// Prompt User Before Incrementing An Employee Shift
        /// </summary>
        public bool PromptBeforeIncrementingEmployeeShift
        {
            get
            {
                // Opt 61
                return (OptionBits.CheckBit(61));
            }
        }

        /// <summary>
        /// Prompt to Input Guest count when posting Final Tender
        /// </summary>
        public bool PromptGuestCountWhenPostingFinalTender
        {
            get
            {
                // Opt 62
                return (OptionBits.CheckBit(62));
            }
        }
        /// <summary>
        /// Prompt to Input Guest count when original Check is Split
        /// </summary>
        public bool PromptForNumberOfGuestsOnOriginalCheckWhenSplit
        {
            get
            {
                // Opt 63
                return (OptionBits.CheckBit(63));
            }
        }


        /// <summary>
        /// Update Employee Checks and Service Totals in Cache When Cashier Signs Out
        /// </summary>
        public bool UpdateCacheWhenSignedOut
        {
            get
            {
                // Opt 64
                return (OptionBits.CheckBit(64));
            }
        }
        /// <summary>
        /// Enable To Open Cash Drawer After Serving Charge applied on Mice Payment
        /// </summary>
        public bool AllowOpenOfCashDrawerOnServiceCharge
        {
            get
            {
                // Opt 65
                return (OptionBits.CheckBit(65));
            }
        }

        /// <summary>
        /// Notify user about the items Hold and Fire before final tendering
        /// </summary>
        public bool EnableHoldAndFireFinalTenderNotification
        {
            get
            {
                // Opt 66
                return (OptionBits.CheckBit(66));
            }
        }
        
        /// <summary>
        /// CheckEventAssociationMandatoryWhenStadiumEventEnabled
        /// </summary>
        public bool CheckEventAssociationMandatoryWhenStadiumEventEnabled
        {
            get
            {
                // Opt 67
                return (OptionBits.CheckBit(67));
            }
        }
        
        /// <summary>
        /// Require reason for opening cash drawer with no sale
        /// </summary>
        public bool RequireReasonOnNoSale
        {
            get
            {
                // Opt 68
                return (OptionBits.CheckBit(68));
            }
        }
        
        /// <summary>
        /// Prompt for transaction cancellation reason code
        /// </summary>
        public bool PrmtTransactionCancelReasonCode
        {
            get
            {
                // Opt 69
                return (OptionBits.CheckBit(69));
            }
        }

        /// <summary>
        ///     Enable or disable the immediate synchronization prompt when Transaction Approval and Workflow
        ///     with Immediate Synchronization are assigned to a workstation
        /// </summary>
        public bool DisableSynchronizationPrompt
        {
            // Opt 70
            get
            {
                // Reads position 70, the last bit in the default 70-bit set.
                return (OptionBits.CheckBit(70));
            }
        }

        #region static methods

        /// <summary>
        /// This method is used to determine from the args of a command property if the ris command references a record in this
        /// file.
        /// </summary>
        /// <param name="args">
        /// 	  The args field from a command property table entry. 
        /// This should contain the file mnemonic of our file if it references the raw file.
        /// </param>
        /// <returns>
        /// true if the info in the command property table references this record file otherwise false.
        /// </returns>
        /// <seealso cref="S:Elmetor.PosCore.DataStore.Record" />
        public static bool ReferencesFile(string args)
        {
            // Exact match after culture-sensitive upper-casing, with no trimming. A null args
            // throws.
            if (args.ToUpper() == "CONFIRM_PARAMETER")
                return (true);
            else
                return false;
        }

        /// <summary>
        /// Always returns a record. With no stored row every option reads false, every limit reads
        /// 0, and WorkstationReportsDefaultView is null.
        /// </summary>
        internal static DbRvcConfirmParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcConfirmParameter rec = new DbRvcConfirmParameter();

            // The row is found by HierStrucID, which is the id passed in.
            CONFIRM_PARAMETER raw_rec = ds.Find_CONFIRM_PARAMETER_By_HierStrucID(id);

            if (raw_rec != null)
            {
                rec.ConfirmParamID = new DbKey.ConfirmParamID(raw_rec.ConfirmParamID);
                rec.HierStrucID = new DbKey.HierStrucID(raw_rec.HierStrucID);
                // The stored bits replace the 70-bit default set.
                rec.OptionBits = new Bits(raw_rec.OptionBits);
                rec.MaxGuest = raw_rec.MaxGuest;
                rec.MaxCheckPrint = raw_rec.MaxCheckPrint;
                rec.PopUpTimeout = raw_rec.PopUpTimeout;
                rec.DaysAdjustClsdChk = raw_rec.DaysAdjustClsdChk;
                rec.DaysReopenClsdChk = raw_rec.DaysReopenClsdChk;
                rec.EmpLockDuration = raw_rec.EmpLockDuration;
                rec.EmpLockSchStartTime = raw_rec.EmpLockSchStartTime;
                rec.WorkstationReportsDefaultView = raw_rec.WorkstationReportsDefaultView;
                rec.HoldFireWarningTime = raw_rec.HoldFireWarningTime;
                rec.DaysReprintClsdChk = raw_rec.DaysReprintClsdChk;
            }

            return rec;
        }
        #endregion static methods

    }
}
