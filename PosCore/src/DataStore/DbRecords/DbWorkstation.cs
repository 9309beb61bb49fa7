using System;
using System.Collections.Generic;
using System.Security;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// WORKSTATION.
    /// </summary>
    public class DbWorkstation : DbRecordBase
    {
        #region Members
        public DbKey.WorkstationID WorkstationID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.DeviceID DeviceID;
        public DbStringEntry Name;
        public Int16 WkstaType;
        public Int16 WkstaSubType;
        public int MaxCheckDetail;
        public int NextTransNum;
        /// <summary>
        /// This is separate from NextTransNum, which is loaded from the row. This field starts at 1
        /// and Create never sets it.
        /// </summary>
        internal int NextTransNumber = 1;
        public string ThaiTaxRdNum;
        public int CashierNumber;
        public string NameInternal;
        public string PhysicalID;
        public int ErrorWorkstationNumber;
        public bool ExtendedCharSet;
        public int KeyboardNumber;
        public string KeyboardFile;
        /// <summary>
        /// Create replaces this with the stored bits. This 62-bit default only applies to instances
        /// made with new.
        /// </summary>
        public Bits OptionBits = new Bits(62);
        public int CashDrawers;
        public DbKey.EmployeeID CashDrwrEmpl1ID;
        public DbKey.EmployeeID CashDrwrEmpl2ID;
        public string PcwsAddress;
        public int SarChkNumMin;
        public int SarChkNumMax;
        public DbKey.EmployeeID PosapiEmployeeID;
        public DbKey.HierStrucID LocationID;
        public DbKey.LangID LangID;
        public int DbUpdateFrequency;
        public DbKey.WorkstationThemeID WorkstationThemeID;
        public byte[] WSPubKey;
        public byte[] WSPrivKey;
        public string Configuration;
        public int InactivityTimeout;
        public int InactivityDialogTimeout;
        public int AutoOnlineTransLimit;
        public int CashDrwrBeepTimeout;
        public int CashDrwrNotifyTimeout;
        public int LogVerbosity;
        public int LineFeedsBeforeFormFeed;
        public int ResolutionRows;
        public int ResolutionColumns;
        public int CharacterSet;
        public int DisplayMode;
        public int MacroLoopCount;
        public int ReportTimeout;
        public int Platform;
        public DbKey.SecAuthKeyID SecAuthKeyID;
        public DbKey.ServiceID ServiceID;
        public DbKey.TillDetailID DrawerOneTillID;
        public DbKey.TillDetailID DrawerTwoTillID;
        public string PcwsGateway;
        public string PcwsNetmask;
        public int OrdTypeIndex;
        public DbKey.SecAuthKeyID SecAuthOldKeyID;
        public int BarcodeFormatSetObjNum;
        public int WorkstationClassNum;
        public string LogModules;
        public string LogUrl;
        public bool ArchiveLogs;
        public bool PostMsgStats;
        public int PostMsgStatsFreq;
        public int MaxMsgStatsBakFileSize;
        public int LogMinDiskFreeSpace;
        public int OverrideDefaultRevCtrID;
        public string DrawerOneTillGuid;
        public string DrawerTwoTillGuid;
        public int LocationFromTop;
        public int LocationFromLeft;
        /// <summary>
        /// These collections start empty, so they are never null on a new instance. Create builds
        /// or initializes them from the stored child rows.
        /// </summary>
        public List<DbWorkstationDevice> Devices = new List<DbWorkstationDevice>();
        public WorkstationPrinters Printers = new WorkstationPrinters();
        public OrderDevices OrderDevices = new OrderDevices();
        public List<DbWorkstationRoutingGroup> RoutingGroups = new List<DbWorkstationRoutingGroup>();
        public DbKey.ServiceHostID ServiceHostID;
        public string Protocol;
        public int Port;
        public string URL;
        public Int16 ServiceType;
        public string Description;
        public long SecAuthCurrentKeyID;
        public long ServiceSecAuthOldKeyID;
        public DateTime ClearTotalsTime;
        public int ServiceDbUpdateFrequency;
        public DbStringEntry ServiceHostName;
        public int ServiceHostServiceType;
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        /// <summary>
        /// This is only set when a service host row is found, so it can be null.
        /// </summary>
        public Bits ServiceHostOptions;
        public int SimphonyPlatform;
        public string Version;
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId;
        public WsRevenueCenters RevenueCenters = new WsRevenueCenters();
        #endregion // Members

        #region from workstation.ini
        /// <summary>
        /// Returns the option bit string for a print class as this workstation sees it. A null
        /// class is treated as a default DbPrintClass.
        /// </summary>
        public string GetPrintOptionBits(DbPrintClass printClass)
        {
            if (printClass == null)
            {
                printClass = new DbPrintClass();
            }

            // gross, but this is the interface we have (required so no creatign class PrntOptionBits)
            if (printClass.PrintClassID == 0)
            {
                return new string('0', 40);
            }

            // if no routing group is associated with this print class,
            // just use the option bits already sitting on the print class.
            if (printClass.RoutingGroupObjNum == 0)
            {
                return printClass.PrintOptionBits;
            }

            // find workstation's routing group 
            foreach (DbWorkstationRoutingGroup routingGroup in RoutingGroups)
            {
                if (routingGroup.RoutingGroupObjNum ==
                    printClass.RoutingGroupObjNum)
                {
                    // The workstation's OrderDeviceBitMask is added after the ops bits. For
                    // example, ops bits "1010" with mask "0110" give "10100110".
                    return printClass.OpsOptionBits +
                        routingGroup.OrderDeviceBitMask;
                }
            }

            // no routing group found in workstation.ini file for this printclass,
            // return empty bits.
            return printClass.OpsOptionBits +
                new string('0', printClass.OrderDeviceOutput.Length);
        }

        #endregion // from workstation.ini 

        /// <summary>
        /// A positive override always wins. Otherwise the result is the valid revenue center with
        /// the lowest touchscreen index, and ties keep the first one found. If none is valid, a
        /// default, empty RevCtrID is returned.
        /// </summary>
        public DbKey.RevCtrID DefaultRevCtrID
        {
            get {
                // return over ride default value if it exists
                if (this.OverrideDefaultRevCtrID > 0)
                {
                    return new DbKey.RevCtrID(this.OverrideDefaultRevCtrID);
                }

                DbRevCtrTouchscreen lowestIndexWsRvc = null;

                if ( RevenueCenters != null )
                {
                    foreach ( DbRevCtrTouchscreen wsRvc in RevenueCenters )
                    {
                        if ( wsRvc.RevCtrID.Valid == true )
                        {
                            if ( lowestIndexWsRvc == null )
                            {
                                lowestIndexWsRvc = wsRvc;
                            }
                            else if ( wsRvc.WkstaRvcTscrnIndex < 
                                lowestIndexWsRvc.WkstaRvcTscrnIndex )
                            {
                                lowestIndexWsRvc = wsRvc;
                            }
                        }
                    }
                }

                if ( lowestIndexWsRvc == null )
                {
                    return new DbKey.RevCtrID();
                }
                else
                {
                    return lowestIndexWsRvc.RevCtrID;
                }
            }
        }

        /// <summary>
        /// True only when none of the mag card or fingerprint sign-in bits (12 and 47 to 51) are
        /// set.
        /// </summary>
        public bool UwsDoesNotCareHowWeSignIn
        {
            get
            {
                return !(this.EmplMagReqd || this.AuthenticateUsingFingerPrintOnly 
                    || this.AuthenticateUsingEmployeeIDORFingerPrint || 
                    this.AuthenticateUsingEmployeeIDANDFingerPrint || 
                    this.AuthenticateUsingMagCardORFingerPrint || 
                    this.AuthenticateUsingMagCardANDFingerPrint);
            }
        }

        #region Cash drawer and tills

        internal bool DrawerOneHasTillAssigned
        {
            get
            {
                // Both null and blank GUIDs count as having no till.
                return !StringUtils.IsBlank( DrawerOneTillGuid );
            }
        }

        internal bool DrawerTwoHasTillAssigned
        {
            get
            {
                return !StringUtils.IsBlank( DrawerTwoTillGuid );
            }
        }

        /// <summary>
        /// Returns true if any of the drawers have a Till assigned, false if 
        /// neither have a Till assigned.
        /// </summary>
        internal bool HasTillAssigned
        {
            get
            {
                return DrawerOneHasTillAssigned || DrawerTwoHasTillAssigned;
            }
        }
        /// <summary>
        /// Empties the cash drawer employee IDs and till guids.
        /// </summary>
        internal void ClearCashDrawerAndTillAssignments()
        {
            // The empty string counts as blank for the HasTillAssigned checks.
            DrawerOneTillGuid = string.Empty;
            DrawerTwoTillGuid = string.Empty;
            // New default EmployeeID keys stand for "no employee".
            CashDrwrEmpl1ID = new DbKey.EmployeeID();
            CashDrwrEmpl2ID = new DbKey.EmployeeID();
        }


        /// <summary>
        /// Empties the till guids.  The cash drawer employee IDS are left alone
        /// because this is used by Multi-revenue center.
        /// </summary>
        internal void ClearTillAssignments()
        {
            DrawerOneTillGuid = string.Empty;
            DrawerTwoTillGuid = string.Empty;
        }

        /// <summary>
        /// Returns the number of tills that are assigned to this workstation.
        /// </summary>
        internal int NumberTillsAssigned
        {
            // Drawers beyond CashDrawers are not counted, even if a till GUID is still stored for
            // them. For example, with CashDrawers = 1 and both GUIDs set, the result is 1.
            get
            {
                int numberTillsAssigned = 0;
                if ( DrawerOneHasTillAssigned && CashDrawers >= 1 )
                {
                    numberTillsAssigned++;
                }
                if ( DrawerTwoHasTillAssigned && CashDrawers >= 2 )
                {
                    numberTillsAssigned++;
                }

                return numberTillsAssigned;
            }
        }

        /// <summary>
        /// Returns the number of drawers on this workstation that have no till assigned.
        /// </summary>
        internal int NumberTillsUnassigned
        {
            // For example, with CashDrawers = 2 and only drawer one assigned, the result is 1.
            // With CashDrawers = 0, the result is always 0.
            get
            {
                int numberTillsUnAssigned = 0;
                if ( CashDrawers >= 1 && !DrawerOneHasTillAssigned )
                {
                    numberTillsUnAssigned++;
                }
                if ( CashDrawers >= 2 && !DrawerTwoHasTillAssigned )
                {
                    numberTillsUnAssigned++;
                }

                return numberTillsUnAssigned;
            }
        }

        /// <summary>
        /// Returns true if the workstations drawer is open and a till can be asigned.  
        /// Returns false if all of the drawers already have tills.
        /// </summary>
        internal bool DrawerAvailableForTill
        {
            get
            {
                // Any CashDrawers value other than 1 or 2, including 0, falls through and returns
                // true.
                switch ( this.CashDrawers )
                {
                    case 1:
                        {
                            if ( this.DrawerOneHasTillAssigned )
                            {
                                return false;
                            }
                        }
                        break;

                    case 2:
                        {
                            if ( this.DrawerOneHasTillAssigned &&
                                this.DrawerTwoHasTillAssigned )
                            {
                                return false;
                            }
                        }
                        break;
                    default:
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Only drawer numbers 1 and 2 are mapped. Any other number gives string.Empty. The result
        /// may also be null or blank if no till is assigned.
        /// </summary>
        internal string GetTillSessionGuid( int drawerNumber )
        {
            switch ( drawerNumber )
            {
                case 1:
                    {
                        return this.DrawerOneTillGuid;
                    }
                case 2:
                    {
                        return this.DrawerTwoTillGuid;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// The ID is cast to int without a range check, so values outside the int range wrap.
        /// Returns an empty entry when the workstation is not found.
        /// </summary>
        public static DbStringEntry GetWorkstationName( DataStoreClient ds, long workstationId )
        {
            DbWorkstation workstationRec = ds.ReadWorkstationByID( new DbKey.WorkstationID( (int)workstationId ) );
            if ( workstationRec == null )
            {
                return new DbStringEntry();
            }
            else
            {
                // This returns the service host's name, not the workstation's own Name.
                return workstationRec.ServiceHostName;
            }
        }

        public static void ReloadFile( DataStoreClient ds )
        {
            ds.ReloadFile( "WORKSTATION" );
        }

        public static void ReloadWorkstationRvc( DataStoreClient ds )
        {
            ds.ReloadFile( "WORKSTATION_REV_CTR_TOUCHSCRN" );
        }

        /// <summary>
        ///  Property used to see if keyboard should make a sound 
        ///  when it receives input. 
        /// </summary>
        /// <value> true sounds keyboard, false does not</value>
        public bool KybdBeeper
        {
            get {
                // Bits are read by the positions below. Bits 40, 56, 58 and 59 have no property
                // here.
                return (OptionBits.CheckBit( 1 ));
            }
        }
        /// <summary>
        ///  Property used to see if keyboard should make a sound 
        ///  when there is an error.
        /// </summary>
        /// <value> true sounds beeper, false does not.</value>
        public bool ErrorBeeper
        {
            get {
                return (OptionBits.CheckBit( 2 ));
            }
        }
        /// <summary>
        ///  This property indicates whether a cash drawer should close 
        /// automatically after customer payment.
        /// </summary>
        /// <value> true closes the register automatically </value>
        public bool CloseDrawer
        {
            get {
                return (OptionBits.CheckBit( 3 ));
            }
        }
        /// <summary>
        /// This bit determines if the Crew program will prompt the user for 
        /// the cash drawer to use for posting transactions at sign in.
        /// </summary>
        public bool AssignCashDrawerByWorkstation
        {
            get
            {
                return OptionBits.CheckBit( 4 );
            }
        }
        /// <summary>
        /// This bit determines if the "Clear" button will be Disabled on 
        /// the POS Service window after each transaction.
        /// This is often used on a kiosk when you do not want the cashier 
        ///to press the 'Clear' button on the POS Service Window
        /// </summary>
        public bool NoClearTransScrn
        {
            get
            {
                return OptionBits.CheckBit( 5 );
            }
        }
        /// <summary>
        /// Enable Posting to Customer Pole Display
        /// </summary>
        public bool CustDispEnable
        {
            get
            {
                return OptionBits.CheckBit( 6 );
            }
        }
        /// <summary>
        /// Close the drawer tied to a current station when another
        /// is accessed for reasons other than posting.
        /// </summary>
        public bool OtherDrwrIfCc
        {
            get
            {
                return OptionBits.CheckBit( 7 );
            }
        }
        /// <summary>
        /// Allow users to be forced to change status as
        /// they as operating the crew windows
        /// </summary>
        public bool AssignCshr
        {
            get
            {
                return OptionBits.CheckBit( 8 );
            }
        }
        /// <summary>
        /// Workstation is setup to use US Language - used by UWS and UCS
        /// </summary>
        public bool UsLds
        {
            get
            {
                return OptionBits.CheckBit( 9 );
            }
        }
        /// <summary>
        /// Enable if a new employee assigned to workstation 
        /// after each employee signoff
        /// </summary>
        public bool NewEmplSignIn
        {
            get
            {
                return OptionBits.CheckBit( 10 );
            }
        }
        /// <summary>
        /// This bit determines if the Tender System will be required to 
        /// begin a new check any time a transaction process finish
        /// </summary>
        public bool AutoBeginChk
        {
            get
            {
                return OptionBits.CheckBit( 11 );
            }
        }
        /// <summary>
        /// This bit determines if Employee Magnetic Cards will be required
        /// </summary>
        public bool EmplMagReqd
        {
            get
            {
                return OptionBits.CheckBit( 12 );
            }
        }
        /// <summary>
        /// This bit determines if the WS has a scale attached
        /// </summary>
        public bool EnableScale
        {
            get
            {
                return OptionBits.CheckBit( 13 );
            }
        }
        /// <summary>
        /// This bit determines if the WS has a Coin Changer attached
        /// </summary>
        public bool EnableCoinChgr
        {
            get
            {
                return OptionBits.CheckBit( 14 );
            }
        }
        /// <summary>
        /// This bit determines if the WS has a local VSS with links.ini file
        /// attached
        /// </summary>
        public bool LocalVssInterface
        {
            get
            {
                return OptionBits.CheckBit( 15 );
            }
        }
        /// <summary>
        /// Toggle Amount Due and Amt Tendered displays on new 
        /// POS Service window
        /// </summary>
        public bool ToggleDispAmt
        {
            get
            {
                return OptionBits.CheckBit( 16 );
            }
        }
        /// <summary>
        /// Allow WS to Continue in offline mode after it has gone offline
        /// </summary>
        public bool AllowOffline
        {
            get
            {
                return OptionBits.CheckBit( 17 );
            }
        }
        /// <summary>
        /// Enable remote order handling if in offline mode
        /// </summary>
        public bool EnableRmtOrdrOffline
        {
            get
            {
                return OptionBits.CheckBit( 18 );
            }
        }
        /// <summary>
        /// Enable Signature Capture Mode for the WS 
        /// (may not be supported by the Tender System)
        /// </summary>
        public bool EnableSignatureCapture
        {
            get
            {
                return OptionBits.CheckBit( 19 );
            }
        }
        /// <summary>
        /// Enable logging to polleddl.log, wsactivityldl.log, etc
        /// </summary>
        public bool EnableActivityLog
        {
            get
            {
                return OptionBits.CheckBit( 20 );
            }
        }
        /// <summary>
        /// Do not auto sign out on USR services
        /// NOTE:  This bit is overridden/disregarded in UCS, UWS, and KDS
        /// </summary>
        public bool NoAutoSignoff
        {
            get
            {
                return OptionBits.CheckBit( 21 );
            }
        }
        /// <summary>
        /// Enable magnetic card reader for the WS. 
        /// This will allow you to perform signon/signout.
        /// </summary>
        public bool EnableMag
        {
            get
            {
                return OptionBits.CheckBit( 22 );
            }
        }
        public bool EnablePrt
        {
            get
            {
                return OptionBits.CheckBit( 23 );
            }
        }
        /// <summary>
        /// Enable guest check printer (Tender System must support this bit)
        /// </summary>
        public bool EnableGstChkPrt
        {
            get
            {
                return OptionBits.CheckBit( 24 );
            }
        }
        /// <summary>
        /// Print a separate chargeback print 
        /// overriding Platform info* Alfa Platform
        /// </summary>
        public bool EnableSendsim
        {
            get
            {
                return OptionBits.CheckBit( 25 );
            }
        }
        public bool NoWarningInEarlyGrace
        {
            get
            {
                return OptionBits.CheckBit( 26 );
            }
        }
        /// <summary>
        /// This bit determines if the Tender System will attempt to pass 
        /// transactions to the host
        /// </summary>
        public bool DisableAutoOnline
        {
            get
            {
                return OptionBits.CheckBit( 27 );
            }
        }
        /// <summary>
        /// This bit sets a Client/Server workstation as a kiosk. 
        /// UWS does not currently support this.
        /// </summary>
        public bool IsKiosk
        {
            get
            {
                return OptionBits.CheckBit( 28 );
            }
        }
        /// <summary>
        /// Disables the On-Line/Off-Line ability on the UWS Service window.
        /// </summary>
        public bool NoPromptOffline
        {
            get
            {
                return OptionBits.CheckBit( 29 );
            }
        }
        /// <summary>
        /// This bit determines if WS will accept Barcode input via Keyboard 
        /// Pass Through mode
        /// </summary>
        public bool BarcodePassThroughMode
        {
            get
            {
                return OptionBits.CheckBit( 30 );
            }
        }
        /// <summary>
        /// Set to YES of the Novadyne Manual Mode - Distinguishes whether or 
        /// not the mag-stripes are being passed for the full swipe
        /// </summary>
        public bool NaldsManualMode
        {
            get
            {
                return OptionBits.CheckBit( 31 );
            }
        }
        /// <summary>
        /// Enable magnetic card reader directly attached to the PC keyboard port
        /// </summary>
        public bool EnablePcKybdMagStripe
        {
            get
            {
                return OptionBits.CheckBit( 32 );
            }
        }
        /// <summary>
        /// Show Mouse cursor on display screen
        /// </summary>
        public bool ShowCursor
        {
            get
            {
                return OptionBits.CheckBit( 33 );
            }
        }
        /// <summary>
        /// Determines whether or not the client will request its templates 
        /// from the SITE/server will load locally
        /// </summary>
        public bool EnableTemplateRefresh
        {
            get
            {
                return OptionBits.CheckBit( 34 );
            }
        }
        /// <summary>
        /// This bit determines whether or not PRO will support the ability to 
        /// add a transaction to an existing check, similar to the CRW Loop
        /// </summary>
        public bool EnableMacroLoopCount
        {
            get
            {
                return OptionBits.CheckBit( 35 );
            }
        }
        /// <summary>
        /// This bit determines if WS will use the Alternate ID by Transaction
        /// Definition to use for signin.  
        /// When set to yes, the system will not look at Job Codes in the 
        /// validation of accepted ID cards
        /// </summary>
        public bool UseAlternateIdForSignIn
        {
            get
            {
                return OptionBits.CheckBit( 36 );
            }
        }
        /// <summary>
        /// This bit determines if the WS will display the Open Check SLU 
        /// Buttons on the transaction scren of the POS Crew Service Module.
        /// This bit is different from the different from the Close Check SLU
        /// Buttons on POS Service.
        /// </summary>
        public bool DisplayOpenCheckSLU
        {
            get
            {
                return OptionBits.CheckBit( 37 );
            }
        }
        /// <summary>
        /// This bit determines if a WS will be able to process drive-thru 
        /// transactions. This feature is available on selected platforms 
        /// based on configuration
        /// </summary>
        public bool IsDriveThruWS
        {
            get
            {
                return OptionBits.CheckBit( 38 );
            }
        }
        /// <summary>
        /// This bit determines if a WS is a Floating Tablet.If set to 1 then 
        /// Floating Tablet posting is enabled on the WS. 
        /// This could result in WS being treated as a Tablet or Winloader.
        /// This feature available without any dependency on any other objects or bits.
        /// </summary>
        public bool FloatingTablet
        {
            get
            {
                return OptionBits.CheckBit( 39 );
            }
        }
        /// <summary>
        /// This bit determines if the WS should allow the user to void a
        /// transaction on a check, when there is no cash drawer readiness
        /// checks in the system.
        /// If this parameter is set to Yes then the Cash Drawer Readiness
        /// to Tender checks can bypassed while performing Void Transaction.
        /// We have the same parameter Void Check Level for the Void Check option.
        /// </summary>
        public bool NoTransWithoutCashDrawer
        {
            get
            {
                return OptionBits.CheckBit( 41 );
            }
        }
        /// <summary>
        /// Determines if ST Discounts are displayed on the Customer Display or not.
        /// This feature is available on selected platforms based on configuration.
        /// </summary>
        public bool ShowDiscountsOnCustDisp
        {
            get
            {
                return OptionBits.CheckBit( 42 );
            }
        }
        /// <summary>
        /// This bit determines if the check will be prepared at the WS.
        /// This functionality is available for all Alfa platforms and further
        /// depends on configuration.
        /// </summary>
        public bool AutoPickupCheck
        {
            get
            {
                return OptionBits.CheckBit( 43 );
            }
        }
        /// <summary>
        /// This bit determines which Customer Display Driver is to be used.
        /// If this parameter is set to Yes then a LCD Driver is used, otherwise
        /// BA63 Driver would be used.
        /// </summary>
        public bool UseLCDCustDisplay
        {
            get
            {
                return OptionBits.CheckBit( 44 );
            }
        }
        /// <summary>
        /// This bit determines if the WS is dead / disabled.
        /// </summary>
        public bool DeadWorkstation
        {
            get
            {
                return OptionBits.CheckBit( 45 );
            }
        }
        public bool DisableAutoComboOnTheFly
        {
            get
            {
                return OptionBits.CheckBit( 46 );
            }
        }
        public bool AuthenticateUsingFingerPrintOnly
        {
            get
            {
                return OptionBits.CheckBit( 47 );
            }
        }
        public bool AuthenticateUsingEmployeeIDORFingerPrint
        {
            get
            {
                return OptionBits.CheckBit( 48 );
            }
        }
        public bool AuthenticateUsingEmployeeIDANDFingerPrint
        {
            get
            {
                return OptionBits.CheckBit( 49 );
            }
        }
        public bool AuthenticateUsingMagCardORFingerPrint
        {
            get
            {
                return OptionBits.CheckBit( 50 );
            }
        }
        public bool AuthenticateUsingMagCardANDFingerPrint
        {
            get
            {
                return OptionBits.CheckBit( 51 );
            }
        }
        public bool DoNotDisplayCurrencySymbolOnRearDisplay
        {
            get
            {
                return OptionBits.CheckBit( 52 );
            }
        }
        /// <summary>
        /// Show the non-rounded currency amount instead of using the currency rounding on RDU.
        /// </summary>
        public bool DisplayNonRoundedTotalDueAmountOnRearDisplay
        {
            get
            {
                return OptionBits.CheckBit( 53 );
            }
        }
        public bool DisplayChangeToDispenseInBills
        {
            get
            {
                return OptionBits.CheckBit( 54 );
            }
        }

        /// <summary>
        /// Indicates whether or not workstation uses encrypted magnetic stripe reader
        /// </summary>
        public bool TurnMSREncryptionOn
        {
            get
            {
                return OptionBits.CheckBit( 55 );
            }
        }

        /// <summary>
        /// Indicates whether or not workstation uses pin pad as a proxy for its MSR
        /// </summary>
        public bool UsePinPadForMSR
        {
            get
            {
                return OptionBits.CheckBit( 57 );
            }
        }

        /// <summary>
        /// Determines if the WS should launch the 
        /// KDS application in GUI mode after logging in.
        /// </summary>
        public bool LaunchKDSDisplay
        {
            get
            {
                return OptionBits.CheckBit( 60 );
            }
        }

        /// <summary>
        /// Determines whether to always hide frame when showing windows,
        /// some management tools do no support this parameter yet
        /// </summary>
        public bool AlwaysHideFrame
        {
            get
            {
                return OptionBits.CheckBit( 61 );
            }
        }

        /// <summary>
        /// Determines whether to prompt user for destination printer for EJ reprint
        /// </summary>
        public bool PromptForDestPrtWhenDocked
        {
            get
            {
                return OptionBits.CheckBit( 62 );
            }
        }

        /// <summary>
        /// Case-insensitive. True for the tables this record is built from in Create. A null args
        /// throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile( string args )
        {
            if ( args.ToUpper() == "WORKSTATION" )
            {
                return true;
            }

            if ( args.ToUpper() == "WORKSTATION_DEVICE" )
            {
                return true;
            }

            if ( args.ToUpper() == "WORKSTATION_PRINTER" )
            {
                return true;
            }

            if ( args.ToUpper() == "WORKSTATION_ORDER_DEVICE" )
            {
                return true;
            }

            if ( args.ToUpper() == "WORKSTATION_ROUTING_GROUP" )
            {
                return true;
            }

            if ( args.ToUpper() == "WORKSTATION_REV_CTR_TOUCHSCRN" )
            {
                return true;
            }

            if ( args.ToUpper() == "SERVICE" )
            {
                return true;
            }

            if ( args.ToUpper() == "SERVICE_HOST" )
            {
                return true;
            }
            return false;
        }

        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return this.Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        #endregion

        #region factory, Create

        /// <summary>
        /// Builds the record from a raw WORKSTATION row plus the device, printer, order device,
        /// routing group, revenue center, service and service host rows found by workstationID. Any
        /// other source type throws DataStoreFailedException with PartNotFound. The child lookups
        /// use the workstationID argument, not the ID on the row, so the two are expected to match.
        /// </summary>
        internal static DbWorkstation Create(DataStoreClient ds, int workstationID, object source)
        {
            DbWorkstation v = new DbWorkstation();

            if ( source is WORKSTATION ) 
            {
                WORKSTATION w = (WORKSTATION)source;

                v.WorkstationID = new DbKey.WorkstationID(w.WorkstationID);
                v.HierStrucID = new DbKey.HierStrucID(w.HierStrucID);
                v.ObjectNumber = w.ObjectNumber;
                v.DeviceID = new DbKey.DeviceID(w.DeviceID);
                v.Name.Initialize(ds, w.NameID);
                v.WkstaType = w.WkstaType;
                v.WkstaSubType = w.WkstaSubType;
                v.MaxCheckDetail = w.MaxCheckDetail;
                v.NextTransNum = w.NextTransNum;
                v.ThaiTaxRdNum = w.ThaiTaxRdNum;
                v.CashierNumber = w.CashierNumber;
                v.NameInternal = w.NameInternal;
                v.PhysicalID = w.PhysicalID;
                v.ErrorWorkstationNumber = w.ErrorWorkstationNumber;
                v.ExtendedCharSet = w.ExtendedCharSet;
                v.KeyboardNumber = w.KeyboardNumber;
                v.KeyboardFile = w.KeyboardFile;
                v.CashDrawers = w.CashDrawers;
                v.CashDrwrEmpl1ID = new DbKey.EmployeeID(w.CashDrwrEmpl1ID);
                v.CashDrwrEmpl2ID = new DbKey.EmployeeID(w.CashDrwrEmpl2ID);
                v.PcwsAddress = w.PcwsAddress;
                v.SarChkNumMin = w.SarChkNumMin;
                v.SarChkNumMax = w.SarChkNumMax;
                v.PosapiEmployeeID = new DbKey.EmployeeID(w.PosapiEmployeeID);

                v.LocationID = new DbKey.HierStrucID(w.LocationID);
                v.LangID = new DbKey.LangID(w.LangID);
                v.DbUpdateFrequency = w.DbUpdateFrequency;
                // This replaces the 62-bit default set where the field is declared, so the width
                // of the bits comes from the stored row.
                v.OptionBits = new Bits(w.OptionBits);
                v.WorkstationThemeID = new DbKey.WorkstationThemeID(w.WorkstationThemeID);
                v.WSPubKey = w.WSPubKey;
                v.WSPrivKey = w.WSPrivKey;
                v.Configuration = w.Configuration;
                v.InactivityTimeout = w.InactivityTimeout;
                v.InactivityDialogTimeout = w.InactivityDialogTimeout;
                v.AutoOnlineTransLimit = w.AutoOnlineTransLimit;
                v.CashDrwrBeepTimeout = w.CashDrwrBeepTimeout;
                v.CashDrwrNotifyTimeout = w.CashDrwrNotifyTimeout;
                v.LogVerbosity = w.LogVerbosity;
                v.LineFeedsBeforeFormFeed = w.LineFeedsBeforeFormFeed;
                v.ResolutionRows = w.ResolutionRows;
                v.ResolutionColumns = w.ResolutionColumns;
                v.CharacterSet = w.CharacterSet;
                v.DisplayMode = w.DisplayMode;
                v.MacroLoopCount = w.MacroLoopCount;
                v.ReportTimeout = w.ReportTimeout;
                v.Platform = w.Platform;
                v.SecAuthKeyID = new DbKey.SecAuthKeyID(w.SecAuthKeyID);
                v.ServiceID = new DbKey.ServiceID(w.ServiceID);
                v.DrawerOneTillID = new DbKey.TillDetailID(w.DrawerOneTillID);
                v.DrawerTwoTillID = new DbKey.TillDetailID(w.DrawerTwoTillID);
                v.PcwsGateway = w.PcwsGateway;
                v.PcwsNetmask = w.PcwsNetmask;
                v.OrdTypeIndex = w.OrdTypeIndex;
                v.SecAuthOldKeyID = new DbKey.SecAuthKeyID(w.SecAuthOldKeyID);
                v.BarcodeFormatSetObjNum = w.BarcodeFormatSetObjNum;
                v.WorkstationClassNum = w.WorkstationClassNum;
                v.LogModules = w.LogModules;
                v.LogUrl = w.LogUrl;
                v.ArchiveLogs = w.ArchiveLogs;
                v.PostMsgStats = w.PostMsgStats;
                v.PostMsgStatsFreq = w.PostMsgStatsFreq;
                v.MaxMsgStatsBakFileSize = w.MaxMsgStatsBakFileSize;
                v.LogMinDiskFreeSpace = w.LogMinDiskFreeSpace;
                v.OverrideDefaultRevCtrID = w.OverrideDefaultRevCtrID;
                v.DrawerOneTillGuid = w.DrawerOneTillGuid;
                v.DrawerTwoTillGuid = w.DrawerTwoTillGuid;
                v.LocationFromTop = w.LocationFromTop;
                v.LocationFromLeft = w.LocationFromLeft;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "WORKSTATION",
                                                   RawFileType.WORKSTATION);
            }

            List<WORKSTATION_DEVICE> deviceList =
                ds.Find_WORKSTATION_DEVICE_List_By_WorkstationID(workstationID);

            // A fresh list is created here, so a record built by Create never shares its device
            // list with another instance.
            v.Devices = new List<DbWorkstationDevice>();
            foreach (WORKSTATION_DEVICE idx_device in deviceList)
            {
                DbWorkstationDevice device = new DbWorkstationDevice();
                // The device is added to the list before its fields are filled in. It is the same
                // object either way, so the order has no effect on the result.
                v.Devices.Add(device);
                device.WorkstationDeviceID = new DbKey.WorkstationDeviceID(idx_device.WorkstationDeviceID);
                device.HierStrucID = new DbKey.HierStrucID(idx_device.HierStrucID);
                device.Name.Initialize(ds, idx_device.NameID);
                device.WorkstationID = new DbKey.WorkstationID(idx_device.WorkstationID);
                device.DeviceIndex = idx_device.DeviceIndex;
                // This is an unchecked cast. A stored value that has no matching EDeviceType
                // member is kept as its number and does not throw.
                device.DeviceType = (EDeviceType)idx_device.DeviceType;
                device.DeviceSource = idx_device.DeviceSource;
                device.DeviceConnection = idx_device.DeviceConnection;
                device.ProgID = idx_device.ProgID;
                device.Configuration = idx_device.Configuration;
            }

            List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_PRINTER> printerList = 
                ds.Find_WORKSTATION_PRINTER_List_By_WorkstationID( workstationID );

            // The printer and order device collections get a reference to this record, which is
            // only partly built at this point. Service and host fields are still unset when they
            // initialize.
            v.Printers.Initialize( ds, v, printerList );

            List<Elmetor.PosCore.DataStore.RawRecords.WORKSTATION_ORDER_DEVICE> orderDeviceList = 
                ds.Find_WORKSTATION_ORDER_DEVICE_List_By_WorkstationID(workstationID);

            v.OrderDevices.Initialize( ds, v, orderDeviceList );

            List<WORKSTATION_ROUTING_GROUP> groups =
                ds.Find_WORKSTATION_ROUTING_GROUP_List_By_WorkstationID( workstationID );

            v.RoutingGroups = new List<DbWorkstationRoutingGroup>();
            foreach ( WORKSTATION_ROUTING_GROUP w_idx in groups )
            {
                DbWorkstationRoutingGroup g_idx = new DbWorkstationRoutingGroup();
                v.RoutingGroups.Add( g_idx );

                g_idx.WkstnRoutingGroupID      = new DbKey.WkstnRoutingGroupID( w_idx.WkstnRoutingGroupID );
                g_idx.WorkstationID           = new DbKey.WorkstationID( w_idx.WorkstationID );
                g_idx.HierStrucID              = new DbKey.HierStrucID( w_idx.HierStrucID );
                g_idx.RoutingGroupObjNum       = w_idx.RoutingGroupObjNum;
                g_idx.OrderDeviceBitMask       = w_idx.OrderDeviceBitMask;
            }

            List<WORKSTATION_REV_CTR_TOUCHSCRN> wsRvcTscrnList =
                ds.Find_WORKSTATION_REV_CTR_TOUCHSCRN_List_By_WorkstationID(workstationID);
            v.RevenueCenters.Initialize( ds, wsRvcTscrnList );

            // Find Service 
            if ( v.ServiceID.Valid )
            {
                SERVICE service;
                if( (service = ds.Find_SERVICE_By_ServiceID( (int)v.ServiceID ))!= null )
                {
                    v.ServiceHostID = new DbKey.ServiceHostID( service.ServiceHostID );
                    v.Protocol = service.Protocol;
                    v.Port = service.Port;
                    v.URL = service.URL;
                    v.ServiceType = service.ServiceType;
                    v.Description = service.Description;
                    v.SecAuthCurrentKeyID = service.SecAuthCurrentKeyID;
                    v.ServiceSecAuthOldKeyID = service.SecAuthOldKeyID;
                    v.ClearTotalsTime = service.ClearTotalsTime;
                    v.ServiceDbUpdateFrequency = service.DbUpdateFrequency;
                }
            }

            // Find Service Host
            if ( v.ServiceHostID.Valid )
            {
                SERVICE_HOST serviceHost;
                if( (serviceHost = ds.Find_SERVICE_HOST_By_ServiceHostID( (int)v.ServiceHostID ))!= null )
                {
                    // ServiceHostName is read by GetWorkstationName, so a workstation with no
                    // service host gives back an uninitialized name from that helper.
                    v.ServiceHostName.Initialize( ds, serviceHost.NameID );
                    v.ServiceHostServiceType = serviceHost.ServiceType;
                    v.IsConnectionless = serviceHost.IsConnectionless;
                    v.DefaultGateway = serviceHost.DefaultGateway;
                    v.NetMask = serviceHost.NetMask;
                    v.HostName = serviceHost.HostName;
                    // When no host row is found, ServiceHostOptions stays null. Check for that
                    // before calling anything on it.
                    v.ServiceHostOptions = new Bits(serviceHost.OptionBits);
                    v.SimphonyPlatform = serviceHost.SimphonyPlatform;
                    v.Version = serviceHost.Version;
                    v.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(serviceHost.SecRecAuthKeyId);
                }
            }

            return v;
        }

        #endregion
    }
}
