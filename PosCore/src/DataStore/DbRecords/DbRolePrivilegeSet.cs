using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
   /// <summary>
   /// A set of privileges.
   /// </summary>
    public class DbRolePrivilegeSet : DbRecordBase
    {
       /// <summary>
       /// Maps a privilege number to granted. Entries are only ever set to true, so a number that
       /// is missing means the privilege is not granted. Numbers from every privilege enum share
       /// this one key space, so two enum members with the same numeric value read the same entry.
       /// </summary>
       private Dictionary<int, Boolean> m_Privileges = new Dictionary<int, bool>();

       /// <summary>
       /// Merges a role into the set. Only privileges whose type is Transaction are taken; every
       /// other type is skipped. Adding the same role twice, or several roles with overlapping
       /// numbers, leaves one true entry per number. Nothing is ever removed, so adding several
       /// roles gives the union of what they grant.
       /// </summary>
       internal void AddDbRole(DbRole role)
       {
          foreach (DbRolePrivilege privilege in role.Privileges)
          {
             // The enum is cast to byte to match the type of PrivilegeType on the record. Records
             // of any other type never reach the dictionary.
             if (privilege.PrivilegeType == (byte)PrivilegeType.OperationPrivilege)
             {
                // An indexer set rather than Add, so a number that is already present does not
                // throw.
                m_Privileges[privilege.PrivilegeNumber] = true;
             }
          }
       }

       /// <summary>
       /// Grants a number directly, with no type filter. This is the only shown way to set entries
       /// that AddDbRole would skip. The short widens to int, so 5 here sets the same key that a
       /// member with value 5 from any privilege enum reads.
       /// </summary>
       internal void AddPrivilege(short privilegeNumber)
       {
          m_Privileges[privilegeNumber] = true;
       }

       internal void WriteDebug()
       {
          foreach (int privilege in m_Privileges.Keys)
          {
          }
       }

       /// <summary>
       /// Each overload below casts its enum to int and uses the same dictionary. The enum type
       /// only picks the overload; it does not keep the lookups apart.
       /// </summary>
       public bool GetPrivilege(TransactionPrivileges privilege)
       {
          return GetPrivilege((int)privilege);
       }
       public bool GetPrivilege(SupervisorPrivileges privilege)
       {
          return GetPrivilege((int)privilege);
       }
       public bool GetPrivilege(PmcPrivileges privilege)
       {
          return GetPrivilege((int)privilege);
       }
       public bool GetPrivilege(ReportPrivileges prilege)
       {
          return GetPrivilege((int)prilege);
       }
       public bool GetPrivilege(GMSPrivileges privilege)
       {
          return GetPrivilege((int)privilege);
       }
       /// <summary>
       /// A missing key gives false instead of throwing. Because stored values are always true, the
       /// result is the same as ContainsKey alone.
       /// </summary>
       private bool GetPrivilege(int privilege)
        {
           return m_Privileges.ContainsKey(privilege) && m_Privileges[privilege];
        }

       # region Transaction Privileges

        /// <summary>
        /// This reads the entry for TransactionPrivileges.None like any other member. It is true
        /// only if that number was granted; it does not mean the set is empty.
        /// </summary>
        public bool None
        {
           get { return GetPrivilege (TransactionPrivileges.None); }
        }
        /// <summary>
        /// Allow employees to sign in and out.
        /// </summary>
        public bool EmplSignIn
        {
           get { return GetPrivilege (TransactionPrivileges.EmplSignIn); }
        }
        /// <summary>
        /// When employees clock in and out, do not require authorization.
        /// </summary>
        public bool AuthEmplSignIn
        {
           get { return GetPrivilege (TransactionPrivileges.AuthEmplSignIn); }
        }
        /// <summary>
        /// Authorize opening of a new guest transaction.
        /// </summary>
        public bool BeginChk
        {
           get { return GetPrivilege (TransactionPrivileges.BeginChk); }
        }
        /// <summary>
        /// Allow reopen of a Pickup/Online check.
        /// </summary>
        public bool PkupOpenOnSys
        {
           get { return GetPrivilege (TransactionPrivileges.PkupOpenOnSys); }
        }
        
        /// <summary>
        /// Unused Privilage
        /// </summary>
        public bool Unused
        {
           get { return GetPrivilege (TransactionPrivileges.Unused); }
        }

        /// <summary>
        /// Authorize weighing of items not requiring it.
        /// </summary>
        public bool AuthItemWeight
        {
           get { return GetPrivilege (TransactionPrivileges.AuthItemWeight); }
        }
        /// <summary>
        /// Authorize changing from dine in to carry out order type.
        /// </summary>
        public bool AuthOrderType
        {
           get { return GetPrivilege (TransactionPrivileges.AuthOrderType); }
        }
        /// <summary>
        /// Authorize the spliting of guests checks.
        /// </summary>
        public bool SplitChk
        {
           get { return GetPrivilege (TransactionPrivileges.SplitChk); }
        }
        /// <summary>
        /// Authorize printing guests checks
        /// </summary>
        public bool PrintMemoChk
        {
           get { return GetPrivilege (TransactionPrivileges.PrintMemoChk); }
        }
        /// <summary>
        /// Authorize printing guests memo checks
        /// </summary>
        public bool ReprintMemoChk
        {
           get { return GetPrivilege (TransactionPrivileges.ReprintMemoChk); }
        }
        /// <summary>
        /// Authorize exempting taxes from guest checks.
        /// </summary>
        public bool TaxExmpt
        {
           get { return GetPrivilege (TransactionPrivileges.TaxExmpt); }
        }
        /// <summary>
        /// Authorize exempting any automatic service charges.
        /// </summary>
        public bool AutoSvcExmpt
        {
           get { return GetPrivilege (TransactionPrivileges.AutoSvcExmpt); }
        }
        /// <summary>
        /// Authorize reprinting timecard/D2 logout
        /// </summary>
        public bool ReprintTimecard
        {
           get { return GetPrivilege (TransactionPrivileges.ReprintTimecard); }
        }
        /// <summary>
        /// Authorize main level select indicator.  Allows user to select function buttons.
        /// </summary>
        public bool MainLvlSelect
        {
           get { return GetPrivilege (TransactionPrivileges.MainLvlSelect); }
        }
        /// <summary>
        /// Authorize sub level select indicator.  Allows user to select menu items.
        /// </summary>
        public bool SubLvlSelect
        {
           get { return GetPrivilege (TransactionPrivileges.SubLvlSelect); }
        }
        /// <summary>
        /// Authorize keyboard select indicator.  Allows user to enter condiemnts, descriptions, ect...
        /// </summary>
        public bool KybdSelect
        {
           get { return GetPrivilege (TransactionPrivileges.KybdSelect); }
        }
        /// <summary>
        /// Authorize assigning a cash drawer to the Workstation. 
        /// </summary>
        public bool AssignCashDrawer
        {
           get { return GetPrivilege (TransactionPrivileges.AssignCashDrawer); }
        }
        /// <summary>
        /// Authorize picking up a check using another users ID.
        /// </summary>
        public bool PkupOtherEmplChk
        {
           get { return GetPrivilege (TransactionPrivileges.PkupOtherEmplChk); }
        }
        /// <summary>
        /// Authorize menu item transactions made using another login id.
        /// </summary>
        public bool MiOtherEmplChk
        {
           get { return GetPrivilege (TransactionPrivileges.MiOtherEmplChk); }
        }
        /// <summary>
        /// Authorize discount transactions made using another login id.
        /// </summary>
        public bool DscOtherEmplChk
        {
           get { return GetPrivilege (TransactionPrivileges.DscOtherEmplChk); }
        }
        /// <summary>
        /// Authorize service transactions made using another login id.
        /// </summary>
        public bool SvcOtherEmplChk
        {
           get { return GetPrivilege (TransactionPrivileges.SvcOtherEmplChk); }
        }
        /// <summary>
        /// Authorize tender transactions made using another login id.
        /// </summary>
        public bool TmedOtherEmplChk
        {
           get { return GetPrivilege (TransactionPrivileges.TmedOtherEmplChk); }
        }
        /// <summary>
        /// Authorize reprinting an open check.
        /// </summary>
        public bool ReprntChk
        {
           get { return GetPrivilege (TransactionPrivileges.ReprntChk); }
        }
        /// <summary>
        /// Authorize reprinting a closed check.
        /// </summary>
        public bool ReprintClsdChk
        {
           get { return GetPrivilege (TransactionPrivileges.ReprintClsdChk); }
        }
        /// <summary>
        /// Authorize voiding a menu item from a previous round.
        /// </summary>
        public bool VoidPrevRndMi
        {
           get { return GetPrivilege (TransactionPrivileges.VoidPrevRndMi); }
        }
        /// <summary>
        /// Authorize voiding or returning a previous round menu item when selecting this round item.
        /// </summary>
        public bool VoidRetnPrevTransMi
        {
           get { return GetPrivilege (TransactionPrivileges.VoidRetnPrevTransMi); }
        }
        /// <summary>
        /// Authorize voiding a discount from a previous round.
        /// </summary>
        public bool VoidPrevDsc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidPrevDsc); }
        }
        /// <summary>
        /// Authorize voiding a service from a previous round.
        /// </summary>
        public bool VoidPrevSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidPrevSvc); }
        }

        /// <summary>
        /// Authorize voiding a tender from a previous round.
        /// </summary>
        public bool VoidPrevRndTmed
        {
           get { return GetPrivilege (TransactionPrivileges.VoidPrevRndTmed); }
        }
        /// <summary>
        /// Authorize splitting a guests check to more than one tender type.
        /// </summary>
        public bool MultipleGroups
        {
           get { return GetPrivilege (TransactionPrivileges.MultipleGroups); }
        }
        /// <summary>
        /// Authorize a negative check balance.
        /// </summary>
        public bool NegBal
        {
           get { return GetPrivilege (TransactionPrivileges.NegBal); }
        }
        /// <summary>
        /// Authorize a menu item return from this check.
        /// </summary>
        public bool RetnThisChkMi
        {
           get { return GetPrivilege (TransactionPrivileges.RetnThisChkMi); }
        }
        /// <summary>
        /// Authorize changing the number of guests on a check.
        /// </summary>
        public bool ChngCovers
        {
           get { return GetPrivilege (TransactionPrivileges.ChngCovers); }
        }
        /// <summary>
        /// Authorize opening the cash drawer.
        /// </summary>
        public bool NoSale
        {
           get { return GetPrivilege (TransactionPrivileges.NoSale); }
        }
        /// <summary>
        /// Authorize tendering over the remaining amount ($0.01 or less) on a guest check.
        /// </summary>
        public bool TenderOverHalo
        {
           get { return GetPrivilege (TransactionPrivileges.TenderOverHalo); }
        }
        /// <summary>
        /// Authorize the previous workstation to close a guests check before transferring the check to this workstation.
        /// </summary>
        public bool AuthVoidCheck
        {
           get { return GetPrivilege (TransactionPrivileges.AuthVoidCheck); }
        }
        /// <summary>
        /// Authorize manually posting guests payments made outside of the system.
        /// </summary>
        public bool PostPaymnt
        {
           get { return GetPrivilege (TransactionPrivileges.PostPaymnt); }
        }
        /// <summary>
        /// Authorize closing a guests check when balance is zero.
        /// </summary>
        public bool PayZeroBalance
        {
           get { return GetPrivilege (TransactionPrivileges.PayZeroBalance); }
        }
        /// <summary>
        /// Authorize closing a guests check when balance is minus $10.00 because of receipt limit enforcement.
        /// (this check may be picked up at another Workstation to correct balance prior to closing, or
        /// the guest may return the receipt to correct the check balance to zero)
        /// </summary>
        public bool PayMinusBalance
        {
           get { return GetPrivilege (TransactionPrivileges.PayMinusBalance); }
        }
        /// <summary>
        /// Authorize refill back to status quo after as cancel.
        /// </summary>
        public bool TransCancel
        {
           get { return GetPrivilege (TransactionPrivileges.TransCancel); }
        }
        /// <summary>
        /// Authorize voids of menu items that have been posted by other cashiers or voids of items printed in a previous round.
        /// </summary>
        public bool AuthVoidsCurRnd
        {
           get { return GetPrivilege (TransactionPrivileges.AuthVoidsCurRnd); }
        }
        /// <summary>
        /// Authorize assigning additional change funds from drawer.
        /// </summary>
        public bool AuthAssgnChgCshr
        {
           get { return GetPrivilege (TransactionPrivileges.AuthAssgnChgCshr); }
        }
        /// <summary>
        /// Authorize manual tips allocation type.
        /// </summary>
        public bool AuthManualCa
        {
           get { return GetPrivilege (TransactionPrivileges.AuthManualCa); }
        }
        /// <summary>
        /// Authorize creating an advanced price override (subtotal, item cost and tax methods)
        /// for menu items to existing or new checks, even new checks transferred to Lodging.
        /// </summary>
        public bool PriceOverride
        {
           get { return GetPrivilege (TransactionPrivileges.PriceOverride); }
        }
        /// <summary>
        /// Authorize transfer check to a different employee in the same Revenue Center;
        /// and transfer checks of kiosk users who can only access a check that is in the same revenue center as the kiosk regardless of which employee opened the check.
        /// </summary>
        public bool XferChkSameRvc
        {
           get { return GetPrivilege (TransactionPrivileges.XferChkSameRvc); }
        }
        /// <summary>
        /// Authorize transfer check to a different employee in a different Revenue Center;
        /// and transfer checks of kiosk users who can only access a check that is in the same revenue center as the kiosk regardless of which employee opened the check.
        /// </summary>
        public bool XferChkOtherRvc
        {
           get { return GetPrivilege (TransactionPrivileges.XferChkOtherRvc); }
        }
        /// <summary>
        /// Authorize adding an existing check to another employee in the same Revenue Center.
        /// </summary>
        public bool AddChkSameRvc
        {
           get { return GetPrivilege (TransactionPrivileges.AddChkSameRvc); }
        }
        /// <summary>
        /// Authorize adding an existing check to another employee in a different Revenue Center. 
        /// </summary>
        public bool AddChkOtherRvc
        {
           get { return GetPrivilege (TransactionPrivileges.AddChkOtherRvc); }
        }
        /// <summary>
        /// Authorize selecting menu item transactions from menu item group one.
        /// </summary>
        public bool MiGrp1
        {
           get { return GetPrivilege (TransactionPrivileges.MiGrp1); }
        }
        /// <summary>
        /// Authorize selecting menu item transactions from menu item group two.
        /// </summary>
        public bool MiGrp2
        {
           get { return GetPrivilege (TransactionPrivileges.MiGrp2); }
        }
        /// <summary>
        /// Authorize selecting menu item transactions from menu item group three.
        /// </summary>
        public bool MiGrp3
        {
           get { return GetPrivilege (TransactionPrivileges.MiGrp3); }
        }
        /// <summary>
        /// Authorize selecting discount group one.
        /// </summary>
        public bool DscGrp1
        {
           get { return GetPrivilege (TransactionPrivileges.DscGrp1); }
        }
        /// <summary>
        /// Authorize selecting discount group two.
        /// </summary>
        public bool DscGrp2
        {
           get { return GetPrivilege (TransactionPrivileges.DscGrp2); }
        }
        /// <summary>
        /// Authorize selecting discount group three.
        /// </summary>
        public bool DscGrp3
        {
           get { return GetPrivilege (TransactionPrivileges.DscGrp3); }
        }
        /// <summary>
        /// Authorize selecting service group one.
        /// </summary>
        public bool SvcGrp1
        {
           get { return GetPrivilege (TransactionPrivileges.SvcGrp1); }
        }
        /// <summary>
        /// Authorize selecting service group two.
        /// </summary>
        public bool SvcGrp2
        {
           get { return GetPrivilege (TransactionPrivileges.SvcGrp2); }
        }
        /// <summary>
        /// Authorize selecting service group three.
        /// </summary>
        public bool SvcGrp3
        {
           get { return GetPrivilege (TransactionPrivileges.SvcGrp3); }
        }
        /// <summary>
        /// Authorize selecting tender group one.
        /// </summary>
        public bool TmedGrp1
        {
           get { return GetPrivilege (TransactionPrivileges.TmedGrp1); }
        }
        /// <summary>
        /// Authorize selecting tender group two.
        /// </summary>
        public bool TmedGrp2
        {
           get { return GetPrivilege (TransactionPrivileges.TmedGrp2); }
        }
        /// <summary>
        /// Authorize selecting tender group three.
        /// </summary>
        public bool TmedGrp3
        {
           get { return GetPrivilege (TransactionPrivileges.TmedGrp3); }
        }
        /// <summary>
        /// Authorize pickup of a check by table number rather than check number.
        /// </summary>
        public bool TableKey
        {
           get { return GetPrivilege (TransactionPrivileges.TableKey); }
        }
        /// <summary>
        /// Authorize performing a void transaction on a previous round item, discount, service, or tender.
        /// </summary>
        public bool TransVoid
        {
           get { return GetPrivilege (TransactionPrivileges.TransVoid); }
        }
        /// <summary>
        /// Authorize performing a split of a group 2/3 item purchased on another guests check.
        /// </summary>
        public bool BlockXfer
        {
           get { return GetPrivilege (TransactionPrivileges.BlockXfer); }
        }
        /// <summary>
        /// Authorize performing a vales reprint transaction, use to bypass vales limit checks.
        /// (allows bypass of reprint vales transaction time and deletion limits).
        /// </summary>
        public bool ReprntCrdtVoucher
        {
           get { return GetPrivilege (TransactionPrivileges.ReprntCrdtVoucher); }
        }
        /// <summary>
        /// Distribute tips to other team members, last team member will allocate to self.
        /// </summary>
        public bool AuthTips
        {
           get { return GetPrivilege (TransactionPrivileges.AuthTips); }
        }
        /// <summary>
        /// Distribute tips to other team members, last team member will allocate to self.
        /// </summary>
        public bool AuthTipsOtherEmpl
        {
           get { return GetPrivilege (TransactionPrivileges.AuthTipsOtherEmpl); }
        }
        /// <summary>
        /// Authorize adjusting currently closed checks.
        /// </summary>
        public bool AuthClsdChkAdj
        {
           get { return GetPrivilege (TransactionPrivileges.AuthClsdChkAdj); }
        }
        /// <summary>
        /// Authorize reopen of current closed checks.
        /// </summary>
        public bool AuthClsdChkReopen
        {
           get { return GetPrivilege (TransactionPrivileges.AuthClsdChkReopen); }
        }
        /// <summary>
        /// Authorize void of current closed checks.
        /// </summary>
        public bool AuthClsdChkMiVoid
        {
           get { return GetPrivilege (TransactionPrivileges.AuthClsdChkMiVoid); }
        }
        /// <summary>
        /// Authorize void of quick service closed checks.
        /// </summary>
        public bool AuthClsdChkDscVoid
        {
           get { return GetPrivilege (TransactionPrivileges.AuthClsdChkDscVoid); }
        }
        /// <summary>
        /// Authorize void of quick service closed checks.
        /// </summary>
        public bool AuthClsdChkSvcVoid
        {
           get { return GetPrivilege (TransactionPrivileges.AuthClsdChkSvcVoid); }
        }
        /// <summary>
        /// Authorize void of payment without a no sale drawer open.
        /// </summary>
        public bool AuthDirectVoid
        {
           get { return GetPrivilege (TransactionPrivileges.AuthDirectVoid); }
        }
        /// <summary>
        /// Authorize pickup of check opened on another workstation.
        /// </summary>
        public bool AuthPickupOtherRvc
        {
           get { return GetPrivilege (TransactionPrivileges.AuthPickupOtherRvc); }
        }
        /// <summary>
        /// Authorize void or cancellation of a level service transaction.
        /// </summary>
        public bool AuthNaLdsVoidCncl
        {
           get { return GetPrivilege (TransactionPrivileges.AuthNaLdsVoidCncl); }
        }
        /// <summary>
        /// Authorize block settlement.
        /// </summary>
        public bool AuthBlockSettle
        {
           get { return GetPrivilege (TransactionPrivileges.AuthBlockSettle); }
        }
        /// <summary>
        /// Authorize a change of another user's home revenue center from POS.
        /// </summary>
        public bool AuthChangeUwsRvc
        {
           get { return GetPrivilege (TransactionPrivileges.AuthChangeUwsRvc); }
        }
        /// <summary>
        /// Authorize a transaction return key.
        /// </summary>
        public bool AuthTransRetKey
        {
           get { return GetPrivilege (TransactionPrivileges.AuthTransRetKey); }
        }
        /// <summary>
        /// Authorize download of a hand held device.
        /// </summary>
        public bool DownloadHht
        {
           get { return GetPrivilege (TransactionPrivileges.DownloadHht); }
        }
        public bool ChangeRvc
        {
           get { return GetPrivilege (TransactionPrivileges.ChangeRvc); }
        }
        /// <summary>
        /// Authorize check of the day transfer (KIOSK).
        /// </summary>
        public bool AuthChangeRvc
        {
           get { return GetPrivilege (TransactionPrivileges.AuthChangeRvc); }
        }
        /// <summary>
        /// Permission to edit Check IDs. Allows for reprinting of a check with a new Check ID.
        /// </summary>
        public bool EditCheckId
        {
            get { return GetPrivilege(TransactionPrivileges.EditCheckId); }
        }
        /// <summary>
        /// Permission to edit Check IDs after a check has been closed. Allows for reprinting
        /// a closed check with a new Check ID.
        /// </summary>
        public bool EditClosedCheckId
        {
            get { return GetPrivilege(TransactionPrivileges.EditClosedCheckId); }
        }
        /// <summary>
        /// Authorize the addition of a team member after the initial team member has already been added.
        /// </summary>
        public bool AddTeamMember
        {
           get { return GetPrivilege (TransactionPrivileges.AddTeamMember); }
        }
        /// <summary>
        /// Authorize the removal of a team member at order time.
        /// </summary>
        public bool RemoveTeamMember
        {
           get { return GetPrivilege (TransactionPrivileges.RemoveTeamMember); }
        }
        /// <summary>
        /// Authorize manual entry of credit card information.
        /// </summary>
        public bool ManualCcEntry
        {
           get { return GetPrivilege (TransactionPrivileges.ManualCcEntry); }
        }
        /// <summary>
        /// Authorize splitting a menu item between two checks.
        /// </summary>
        public bool ShareItem
        {
           get { return GetPrivilege (TransactionPrivileges.ShareItem); }
        }
        /// <summary>
        /// Authorize a Void transaction on a shared item.
        /// </summary>
        public bool VoidSharedItem
        {
           get { return GetPrivilege (TransactionPrivileges.VoidSharedItem); }
        }
        /// <summary>
        /// Authorize reconnecting a cash drawer when electronic connection is lost (usually happens after printer power cycle)
        /// </summary>
        public bool CshDrwrReconnect
        {
           get { return GetPrivilege (TransactionPrivileges.CshDrwrReconnect); }
        }
        /// <summary>
        /// Authorize the power cycling of an attached UWS.
        /// </summary>
        public bool UwsPowerCycle
        {
           get { return GetPrivilege (TransactionPrivileges.UwsPowerCycle); }
        }
        /// <summary>
        /// Allow to to manually authorize SAR transactions when the server is down.
        /// </summary>
        public bool AllowSarOffline
        {
           get { return GetPrivilege (TransactionPrivileges.AllowSarOffline); }
        }
        /// <summary>
        /// Allow to to manually authorize SAR transactions when the server is up.
        /// </summary>
        public bool AllowSarOnline
        {
           get { return GetPrivilege (TransactionPrivileges.AllowSarOnline); }
        }
        /// <summary>
        /// Authorize SAR reports access.
        /// </summary>
        public bool AllowSarReports
        {
           get { return GetPrivilege (TransactionPrivileges.AllowSarReports); }
        }
        /// <summary>
        /// Allow picking up checks which were created on another workstation.
        /// </summary>
        public bool PkupOtherUwsCheck
        {
           get { return GetPrivilege (TransactionPrivileges.PkupOtherUwsCheck); }
        }
        /// <summary>
        /// Authorize the voiding on a Tender that has a signcap record attached.
        /// </summary>
        public bool VoidTenderWithSigcap
        {
           get { return GetPrivilege (TransactionPrivileges.VoidTenderWithSigcap); }
        }
        /// <summary>
        /// Enter a username and password to skip entering the Permitted.
        /// </summary>
        public bool SigncapOverride
        {
           get { return GetPrivilege (TransactionPrivileges.SigncapOverride); }
        }
        /// <summary>
        /// Allow lock and unlock options of the check lock key.
        /// </summary>
        public bool LockUnlockCheck
        {
           get { return GetPrivilege (TransactionPrivileges.LockUnlockCheck); }
        }
        /// <summary>
        /// Allow to add GST Information to a check.
        /// </summary>
        public bool AddGstInfo
        {
           get { return GetPrivilege (TransactionPrivileges.AddGstInfo); }
        }
        /// <summary>
        /// Allows non authorized tender to accept meal discount
        /// </summary>
        public bool EmplMealOverride
        {
           get { return GetPrivilege (TransactionPrivileges.EmplMealOverride); }
        }
        /// <summary>
        /// Allow memo tender which does not affect the check balance.
        /// </summary>
        public bool MemoTender
        {
           get { return GetPrivilege (TransactionPrivileges.MemoTender); }
        }
        /// <summary>
        /// Overriding Address Verification when Address does not match the AVS.
        /// </summary>
        public bool AvsOverride
        {
           get { return GetPrivilege (TransactionPrivileges.AvsOverride); }
        }
        /// <summary>
        /// Overriding CVV1 code when the CVV1 code entered does not match the one on the back of the card.
        /// </summary>
        public bool CvvOverride
        {
           get { return GetPrivilege (TransactionPrivileges.CvvOverride); }
        }
        /// <summary>
        /// Split one item multiple times.
        /// </summary>
        public bool SplitOnSplit
        {
           get { return GetPrivilege (TransactionPrivileges.SplitOnSplit); }
        }
        /// <summary>
        /// Allow manual typing of a gift card number.
        /// </summary>
        public bool ManualSvcNumEntry
        {
           get { return GetPrivilege (TransactionPrivileges.ManualSvcNumEntry); }
        }
        /// <summary>
        /// Allow issuance of a gift card or value card.
        /// </summary>
        public bool IssueSvc
        {
           get { return GetPrivilege (TransactionPrivileges.IssueSvc); }
        }
        /// <summary>
        /// Allow void of issued gift card or value card.
        /// </summary>
        public bool VoidIssueSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidIssueSvc); }
        }
        /// <summary>
        /// Allow to issue multiple cards.
        /// </summary>
        public bool IssueSvcBatch
        {
           get { return GetPrivilege (TransactionPrivileges.IssueSvcBatch); }
        }
        /// <summary>
        /// Allow void of issue and also multiple cards issued.
        /// </summary>
        public bool VoidIssueSvcBatch
        {
           get { return GetPrivilege (TransactionPrivileges.VoidIssueSvcBatch); }
        }
        /// <summary>
        /// Allow activation of a gift card or value card.
        /// </summary>
        public bool ActivateSvc
        {
           get { return GetPrivilege (TransactionPrivileges.ActivateSvc); }
        }
        /// <summary>
        /// Allow void of activated gift card or value card.
        /// </summary>
        public bool VoidActivateSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidActivateSvc); }
        }
        /// <summary>
        /// Allow to activate multiple cards.
        /// </summary>
        public bool ActivateSvcBatch
        {
           get { return GetPrivilege (TransactionPrivileges.ActivateSvcBatch); }
        }
        /// <summary>
        /// Void of activated and also multiple cards activated.
        /// </summary>
        public bool VoidActivateSvcBatch
        {
           get { return GetPrivilege (TransactionPrivileges.VoidActivateSvcBatch); }
        }
        /// <summary>
        /// Allow Reload of a gift card or value card.
        /// </summary>
        public bool ReloadSvc
        {
           get { return GetPrivilege (TransactionPrivileges.ReloadSvc); }
        }
        /// <summary>
        /// Allow void of reloaded gift card or value card.
        /// </summary>
        public bool VoidReloadSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidReloadSvc); }
        }
        /// <summary>
        /// Allow a redeem and authorize of a gift card or value card.
        /// </summary>
        public bool RedeemAuthSvc
        {
           get { return GetPrivilege (TransactionPrivileges.RedeemAuthSvc); }
        }
        /// <summary>
        /// Allow void of redeem authorize.
        /// </summary>
        public bool VoidRedeemAuthSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidRedeemAuthSvc); }
        }
        /// <summary>
        /// Allow redeem of authorized gift card or value card.
        /// </summary>
        public bool RedeemSvc
        {
           get { return GetPrivilege (TransactionPrivileges.RedeemSvc); }
        }
        /// <summary>
        /// Void of a authorized gift card or value card.
        /// </summary>
        public bool VoidRedeemSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidRedeemSvc); }
        }
        /// <summary>
        /// Allow a manual redeem of a gift card or value card.
        /// </summary>
        public bool ManualRedeemSvc
        {
           get { return GetPrivilege (TransactionPrivileges.ManualRedeemSvc); }
        }
        /// <summary>
        /// Allow to void a manual redeem.
        /// </summary>
        public bool VoidManualRedeemSvc
        {
           get { return GetPrivilege (TransactionPrivileges.VoidManualRedeemSvc); }
        }
        /// <summary>
        /// Issue loyalty points to a loyalty card user.
        /// </summary>
        public bool IssueSvcPoints
        {
           get { return GetPrivilege (TransactionPrivileges.IssueSvcPoints); }
        }
        /// <summary>
        /// Void of a points issue transaction.
        /// </summary>
        public bool VoidIssueSvcPoints
        {
           get { return GetPrivilege (TransactionPrivileges.VoidIssueSvcPoints); }
        }
        /// <summary>
        /// Redeem loyalty points from a loyalty card user.
        /// </summary>
        public bool RedeemSvcPoints
        {
           get { return GetPrivilege (TransactionPrivileges.RedeemSvcPoints); }
        }
        /// <summary>
        /// Void a redemption of loyalty points. 
        /// </summary>
        public bool VoidRedeemSvcPoints
        {
           get { return GetPrivilege (TransactionPrivileges.VoidRedeemSvcPoints); }
        }
        /// <summary>
        /// Allow users to manually cash out wallet gift cards. This privilege is for users that did not go through the transfer cash out.
        /// </summary>
        public bool SvcCashOut
        {
           get { return GetPrivilege (TransactionPrivileges.SvcCashOut); }
        }
        /// <summary>
        /// Allow dollar balance inquiry of a stored value card.
        /// </summary>
        public bool SvcBalanceInquiry
        {
           get { return GetPrivilege (TransactionPrivileges.SvcBalanceInquiry); }
        }
        /// <summary>
        /// Allow balance transfer of a stored value card.
        /// </summary>
        public bool SvcBalanceTransfer
        {
           get { return GetPrivilege (TransactionPrivileges.SvcBalanceTransfer); }
        }
        /// <summary>
        /// Allow points balance inquiry of a stored value card.
        /// </summary>
        public bool SvcPointInquiry
        {
           get { return GetPrivilege (TransactionPrivileges.SvcPointInquiry); }
        }
        /// <summary>
        /// Authorize the printing of reports (from SV Host). 
        /// </summary>
        public bool SvcReportGen
        {
           get { return GetPrivilege (TransactionPrivileges.SvcReportGen); }
        }
        /// <summary>
        /// Allow taking orders without a valid checks.
        /// </summary>
        public bool AllowUnassignedChecks
        {
           get { return GetPrivilege (TransactionPrivileges.AllowUnassignedChecks); }
        }
        /// <summary>
        /// Allow adjustments to batch closed checks - bypass Batch Config.
        /// </summary>
        public bool AuthPrevClsdChkAdj
        {
           get { return GetPrivilege (TransactionPrivileges.AuthPrevClsdChkAdj); }
        }
        /// <summary>
        /// Allow re-open of batch closed checks - bypass Batch Config.
        /// </summary>
        public bool AuthPrevClsdChkReopen
        {
           get { return GetPrivilege (TransactionPrivileges.AuthPrevClsdChkReopen); }
        }
        /// <summary>
        /// Voids of menu items posted by other cashiers or void of items printed in a previous round in Self-Service mode and Auto Pickup is enabled.
        /// </summary>
        public bool PerformVoidsCurRnd
        {
           get { return GetPrivilege (TransactionPrivileges.PerformVoidsCurRnd); }
        }
        /// <summary>
        /// Authorize tendering checks with insufficient beverage menu item to cover minimum-beverage-amount.
        /// </summary>
        public bool AuthTmedInsuffBev
        {
           get { return GetPrivilege (TransactionPrivileges.AuthTmedInsuffBev); }
        }
        /// <summary>
        /// Authorize selection of Tenders that are enabled for EMV.  At least one Tender must be enabled for non-EMV authorization (i.e. one which is not configured to authorize without special privilege)
        /// </summary>
        public bool AuthTmedUnauthCredit
        {
           get { return GetPrivilege (TransactionPrivileges.AuthTmedUnauthCredit); }
        }
       /// <summary>
        /// Allow user to toggle Automatic Discount On / Off by pressing the Auto Discount Toggle function key on the POSFast operate screen
        /// </summary>
        public bool AutoDiscountToggle
        {
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountToggle); }
        }

        /// <summary>
        /// For a selected item or check that qualifies for an automatic discount, allow user(based on start/end date profile) to apply Automatic Discount by
        /// pressing the Greater key on the keypad instead of manually pressing a discount key.
        /// NOTE: This privilege works only if AutoDiscountToggle privilege is set for the User).
        /// </summary>
        public bool AutoDiscountApply
        {
            // This getter reads only its own entry. Any dependence on AutoDiscountToggle that the
            // summary describes has to be checked by the caller.
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountApply); }
        }
        /// <summary>
        /// For a selected item or check that qualifies for removal of automatic discount, allow user(based on start/end date profile) to remove Automatic
        /// Discount by pressing the Less key on the keypad instead of manually pressing a discount key.
        /// NOTE: This privilege works only if AutoDiscountToggle privilege is set for the User).
        /// </summary>
        public bool AutoDiscountRemove
        {
            // This getter reads only its own entry. The AutoDiscountToggle requirement is not
            // checked here.
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountRemove); }
        }

        /// <summary>
        /// When checked, the system removes all coupons from the check when automatic discount is selected. Only available if AutoDiscountToggle privilege
        /// is set for User.
        /// </summary>
        public bool RemoveCouponDiscounts
        {
            // This getter reads only its own entry. It is not checked against AutoDiscountToggle
            // here.
            get { return GetPrivilege(TransactionPrivileges.RemoveCouponDiscounts); }
        }

        /// <summary>
        /// Force previous round if found when using auto combo SICOM message
        /// </summary>
        public bool PreviousRoundAutoCombo
        {
            get { return GetPrivilege(TransactionPrivileges.PreviousRoundAutoCombo); }
        }

        /// <summary>
        /// Enable/disable appling service charges for the halo amount
        /// </summary>
        public bool ServiceChgOverHalo
        {
            get { return GetPrivilege(TransactionPrivileges.ServiceChgOverHalo); }
        }

        /// <summary>
        /// Allows for the check to be closed without payment.
        /// </summary>
        public bool CancelOrder
        {
            get { return GetPrivilege(TransactionPrivileges.CancelOrder); }
        }

       /// <summary>
        /// Allow Start and End Of Event to be performed
        /// </summary>
        public bool PerformStartEndEvent
        {
            get { return GetPrivilege(TransactionPrivileges.PerformStartEndEvent); }
        }    

        /// <summary>
        /// Allows to start or edit the table even if all its fields are not completed.
        /// </summary>
        public bool AllowIncompleteItem
        {
            get { return GetPrivilege(TransactionPrivileges.AllowIncompleteItem); }
        }

        /// <summary>
        /// Use Quebec SRM control
        /// </summary>
        public bool UseQuebecSRMControl
        {
            get { return GetPrivilege(TransactionPrivileges.UseQuebecSRMControl); }
        }

        public bool SingleSignIn
        {
            get { return GetPrivilege(TransactionPrivileges.SingleSignIn); }
        }
        /// <summary>
        /// Allow adding tenders through the use of Tender placeholders without requiring additional security access\permissions.
        /// </summary>
        public bool TmedWithPlaceholders
        {
            get { return GetPrivilege(TransactionPrivileges.TmedWithPlaceholders); }
        }
        /// <summary>
        /// Perform a svctender of a Svc Transaction in OPS
        /// </summary>
        public bool PerformSVCTenderOfSVCTransactions
        {
            get { return GetPrivilege(TransactionPrivileges.PerformSVCTenderOfSVCTransactions); }
        }

        /// <summary>
        /// Allow a loyalty coupon to be looked up AND Allows a coupon to be added to a check without a loyalty account present on the check
        /// </summary>
        public bool LoyaltyCouponInquiry
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyCouponInquiry); }
        }

        /// <summary>
        /// Allow a loyalty coupon to be accepted by a POS user
        /// </summary>
        public bool LoyaltyAcceptCoupon
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyAcceptCoupon); }
        }

        /// <summary>
        /// Allow a loyalty coupon to be voided on a POS device
        /// Restrictions are still applied by Configuration.
        /// </summary>
        public bool LoyaltyVoidAcceptCouponEntry
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyVoidAcceptCouponEntry); }
        }

        /// <summary>
        /// Manually issue a coupon, if the coupon is not available for issuance based on the current rules.
        /// </summary>
        public bool LoyaltyIssueCouponFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyIssueCouponFunction); }
        }

        /// <summary>
        /// Allow a user to add points to a loyalty account
        /// </summary>
        public bool LoyaltyIssuePointsFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyIssuePointsFunction); }
        }

        /// <summary>
        /// Allow a user to void a manual issuance of points
        /// </summary>
        public bool LoyaltyVoidIssuePointsEntry
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyVoidIssuePointsEntry); }
        }

        /// <summary>
        /// Allow a user to redeem points from a loyalty account
        /// </summary>
        public bool LoyaltyRedeemPointsFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyRedeemPointsFunction); }
        }

        /// <summary>
        /// Allow a user to void a manual redemption of points from a loyalty account
        /// </summary>
        public bool LoyaltyVoidRedeemPointsEntry
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyVoidRedeemPointsEntry); }
        }

        /// <summary>
        /// Allow a user to manually make a redeem and issue of points to a loyalty account
        /// </summary>
        public bool LoyaltyRedeemAndIssuePointsFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyRedeemAndIssuePointsFunction); }
        }

        /// <summary>
        /// allow a user to manually void a redeem and issue of points to a loyalty account
        /// </summary>
        public bool LoyaltyVoidRedeemAndIssuePointsEntry
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyVoidRedeemAndIssuePointsEntry); }
        }

        /// <summary>
        /// Allow a user to make balance inquiries on a loyalty account
        /// </summary>
        public bool LoyaltyBalanceInquiryFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyBalanceInquiryFunction); }
        }

        /// <summary>
        /// Allow a user to perform inquiries on a REQUIRE ITEMS coupon
        /// </summary>
        public bool LoyaltyUniqueItemInquiryFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyUniqueItemInquiryFunction); }
        }

        /// <summary>
        /// Allow a user to perform balance transfers for memebers
        /// </summary>
        public bool LoyaltyBalanceTransferFunction
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyBalanceTransferFunction); }
        }

        /// <summary>
        /// Allow a void of a cash out transaction performed on the loyalty interface.
        /// </summary>
        public bool StoredValueVoidCashOutFunction
        {
            get { return GetPrivilege(TransactionPrivileges.StoredValueVoidCashOutFunction); }
        }

        /// <summary>
        /// (New for CAPS 2700.97). Allow users to use Gift Card/Loyalty Cards as the checks ID for the entire check.  This was previously allowed using a custom
        /// UseCard Default Check ID key.
        /// </summary>
        public bool LoyaltyApplyCardToCheck
        {
            get { return GetPrivilege(TransactionPrivileges.LoyaltyApplyCardToCheck); }
        }

        /// <summary>
        /// Check search on POS POSCLIENT RequestAllChecks
        /// </summary>
        public bool FindCheck
        {
            get { return GetPrivilege(TransactionPrivileges.FindCheck); }
        }

        /// <summary>
        /// Force security verification for Check Employee when clocking the check employee in at the start of the session.
        /// </summary>
        public bool ClockInCheckForAuthorization
        {
            get { return GetPrivilege(TransactionPrivileges.ClockInCheckForAuthorization); }
        }

        /// <summary>
        /// Autofire the transaction when opened
        /// </summary>
        public bool BeginAutofireChk
        {
           get { return GetPrivilege (TransactionPrivileges.BeginAutofireChk); }
        }

        /// <summary>
        /// Allows the ability to pick up an autofire check owned by another operator
        /// </summary>
        public bool PickupAutofireChkOtherOper
        {
            get { return GetPrivilege(TransactionPrivileges.PickupAutofireChkOtherOper); }
        }

        /// <summary>
        /// Allows authorization to edit the autofire date/time
        /// </summary>
        public bool AuthEditDateTimeAutofireChk
        {
            get { return GetPrivilege(TransactionPrivileges.AuthEditDateTimeAutofireChk); }
        }

        /// <summary>
        /// Allows autofire menu item refills
        /// </summary>
        public bool AuthMenuItemRefills
        {
            get { return GetPrivilege(TransactionPrivileges.AuthMenuItemRefills); }
        }

        /// <summary>
        /// Employee has the ability to tip out employees during the day using function keys.
        /// </summary>
        public bool TipTrackTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackTipOut); }
        }

        /// <summary>
        /// Employee has the ability to create a claimed tip based on declared tips at the end of the shift/day via the UWS function key
        /// </summary>
        public bool TipTrackClaimTip
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackClaimTip); }
        }

        /// <summary>
        /// The ability to edit a tip out based on tied declared tipping and whether the role allows for this action.
        /// </summary>
        public bool TipTrackEditTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackEditTipOut); }
        }

        /// <summary>
        /// Create a stay down team.
        /// </summary>
        public bool CreateStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.CreateStayDownTeam); }
        }

        /// <summary>
        /// Add team members to the stay down team?
        /// </summary>
        public bool AddTeamMemberStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.AddTeamMemberStayDownTeam); }
        }

        /// <summary>
        /// Allow deleting selected stay down team
        /// </summary>
        public bool DeleteStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.DeleteStayDownTeam); }
        }

        /// <summary>
        /// Allow printing list of stay down teams
        /// </summary>
        public bool PrintliststaydownTeams
        {
            get { return GetPrivilege(TransactionPrivileges.PrintliststaydownTeams); }
        }

        /// <summary>
        /// Assign a table to a stay down team?
        /// </summary>
        public bool AssignstaydownTeamTable
        {
            get { return GetPrivilege(TransactionPrivileges.AssignstaydownTeamTable); }
        }

        /// <summary>
        /// Editing of my tip out
        /// </summary>
        public bool AllowEditofMyTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.AllowEditofMyTipOut); }
        }

        /// <summary>
        /// Make employee available as a team service team member
        /// </summary>
        public bool AvailableAsTeamSrvTeamMbr
        {
            get { return GetPrivilege(TransactionPrivileges.AvailableAsTeamSrvTeamMbr); }
        }
        /// <summary>
        /// Checks can be picked up from other operators in other revenue centers. Accompanied by the TMPIR configuration checkbox
        /// </summary>
        public bool PickupFromPeer
        {
            get { return GetPrivilege(TransactionPrivileges.PickupFromPeer); }
        }

        /// <summary>
        /// Checks can be picked up in different workstation automatically
        /// </summary>
        public bool PickupFromInaccessibleWS
        {
            get { return GetPrivilege(TransactionPrivileges.PickupFromInaccessibleWS); }
        }

        /// <summary>
        /// Allow user to access BEGIN function to begin a new transaction
        /// </summary>
        public bool BeginCheckByPrompt
        {
            get { return GetPrivilege(TransactionPrivileges.BeginCheckByPrompt); }
        }

        /// <summary>
        /// Allow user to access EDIT function to edit a transaction
        /// </summary>
        public bool EditCheckByPrompt
        {
            get { return GetPrivilege(TransactionPrivileges.EditCheckByPrompt); }
        }

        /// <summary>
        /// Allowed to associate a Till with the Cash Drawer using the Till Associations tab in Drawer Blind Drop Configuration
        /// (need both privilege and setting in till session configuration)
        /// </summary>
        public bool AssignTillToCashDrawer
        {
            get { return GetPrivilege(TransactionPrivileges.AssignTillToCashDrawer); }
        }

        /// <summary>
        /// Allowed to remove the association between a Till and a Cash Drawer using the Till Associations Tab in Drawer Blind Drop Configuration
        /// (need both privilege and setting in till session configuration)
        /// </summary>
        public bool UnassignTillFromCashDrawer
        {
            get { return GetPrivilege(TransactionPrivileges.UnassignTillFromCashDrawer); }
        }
        /// <summary>
        /// Allowed to associate a User with a Revenue Center that has a Till using the Till Associations tab in WS Config > Revenue Center Config
        /// (need both privilege and setting in till session configuration)
        /// </summary>
        public bool AssignUserToTill
        {
            get { return GetPrivilege(TransactionPrivileges.AssignUserToTill); }
        }

        /// <summary>
        /// Allowed to remove the association between a User and a Revenue Center that has a Till using the Till Associations tab in WS Config > Revenue Center
        /// Config (need both privilege and setting in till session configuration)
        /// </summary>
        public bool UnassignUserFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.UnassignUserFromTill); }
        }
        /// <summary>
        /// Access to update count of a Till session
        /// </summary>
        public bool CountTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountTillSession); }
        }
        /// <summary>
        /// Access to adjust the count of a Till session
        /// </summary>
        public bool AdjustTillCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustTillCount); }
        }

        /// <summary>
        /// Access to perform Paid In/Paid Out  for a Till session
        /// </summary>
        public bool PerformTillPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformTillPaidInPaidOutTransaction); }
        }
        /// <summary>
        /// Access to transfer funds from a Till session to another Till session, Safe session, or Petty Cash session. Separate Privilege named TransferFundsFrom***
        /// exists if user should transfer funds into seesion types. (ex: TransferFundsFromSafe)
        /// </summary>
        public bool TransferTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.TransferTillSession); }
        }

        /// <summary>
        /// Access to transfer funds from a Server Bank session to a Till session. This Privilege is not required for the Server Bank session.
        /// </summary>
        public bool TransferFundsFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromTill); }
        }

        /// <summary>
        /// Access to deposit funds from a Till session to a Server Bank session.
        /// </summary>
        public bool DepositFundsFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromTill); }
        }

        /// <summary>
        /// Access to return deposit funds to a Till session
        /// </summary>
        public bool ReturnDepositToTill
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnDepositToTill); }
        }

        /// <summary>
        /// Access to Close a Till session.
        /// </summary>
        public bool CloseTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseTillSession); }
        }
        /// <summary>
        /// Access to Reopen a Till session
        /// </summary>
        public bool ReopenTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenTillSession); }
        }
        //Safe Session
        /// <summary>
        /// Access to start a safe session
        /// </summary>
        public bool StartSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartSafeSession); }
        }
        /// <summary>
        /// Access to update count of a Safe Session
        /// </summary>
        public bool CountSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountSafeSession); }
        }
        /// <summary>
        /// Access to Adjust the count of the Safe Session
        /// </summary>
        public bool AdjustSafeCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustSafeCount); }
        }

        /// <summary>
        /// Access to perform a Paid In/Paid Out Transaction for a Safe session
        /// </summary>
        public bool PerformSafePaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformSafePaidInPaidOutTransaction); }
        }
        /// <summary>
        /// Access to transfer funds from a Safe Session to a configurable User Owned session. This privilege is not required for the User Owned Session.
        /// </summary>
        public bool TransferFundsFromSafe
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromSafe); }
        }
        /// <summary>
        /// Access to deposit funds into a Safe Session
        /// </summary>
        public bool DepositFundsFromSafe
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromSafe); }
        }
        /// <summary>
        /// Access to Close a Safe Session
        /// </summary>
        public bool CloseSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseSafeSession); }
        }

        /// <summary>
        /// Access to Reopen a Safe Session
        /// </summary>
        public bool ReopenSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenSafeSession); }
        }
        //Petty Cash Session
        /// <summary>
        /// Access to start a petty cash session
        /// </summary>
        public bool StartPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartPettyCashSession); }
        }
        /// <summary>
        /// Access to update count of a petty cash session
        /// </summary>
        public bool CountPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountPettyCashSession); }
        }
        /// <summary>
        /// Access to adjust the count of a petty cash session
        /// </summary>
        public bool AdjustPettyCashCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustPettyCashCount); }
        }
        /// <summary>
        /// Access to perform a paid in/paid out of a petty cash session
        /// </summary>
        public bool PerformPettyCashPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformPettyCashPaidInPaidOutTransaction); }
        }
        /// <summary>
        /// Access to transfer funds from a petty cash session to a configurable User Owned session. This privilege is not required for a User Owned session
        /// </summary>
        public bool TransferFundsFromPettyCash
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromPettyCash); }
        }
        /// <summary>
        /// Access to deposit funds from a petty cash session to a User Owned session.
        /// </summary>
        public bool DepositFundsFromPettyCash
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromPettyCash); }
        }
        /// <summary>
        /// Access to Close a Petty Cash Session
        /// </summary>
        public bool ClosePettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.ClosePettyCashSession); }
        }
        /// <summary>
        /// Access to Reopen a Petty Cash session
        /// </summary>
        public bool ReopenPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenPettyCashSession); }
        }
        //Change Order Session
        /// <summary>
        /// Access to start a new change order session
        /// </summary>
        public bool StartNewChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewChangeOrderSession); }
        }
        /// <summary>
        /// Access to reopen a Change Order Session
        /// </summary>
        public bool ReopenChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenChangeOrderSession); }
        }
        /// <summary>
        /// Access to reconcile a Change Order Session
        /// </summary>
        public bool ReconcileChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReconcileChangeOrderSession); }
        }
        //Bank Deposit Session
        /// <summary>
        /// Access to start a new bank deposit session
        /// </summary>
        public bool StartNewBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewBankDepositSession); }
        }
        /// <summary>
        /// Access to transfer funds from a Bank deposit session to a configurable User Owned session. This privilege is not required for a User Owned session
        /// </summary>
        public bool TransferFundsFromBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromBankDeposit); }
        }
        /// <summary>
        /// Access to submit a bank deposit session
        /// </summary>
        public bool SubmitBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.SubmitBankDepositSession); }
        }
        /// <summary>
        /// Access to return cash deposit(s) to their original Till Session
        /// </summary>
        public bool ReturnCashDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnCashDeposit); }
        }
        /// <summary>
        /// Access to adjust Cash Deposit amount for the Change Order and Change from drawer on a bank deposit report.
        /// </summary>
        public bool AdjustCashDepositAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustCashDepositAmount); }
        }
        /// <summary>
        /// Access to adjust a bank deposit session
        /// </summary>
        public bool AdjustBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustBankDepositSession); }
        }
        /// <summary>
        /// Access to reconcile a Bank Deposit Session
        /// </summary>
        public bool ReconcileBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReconcileBankDepositSession); }
        }
        /// <summary>
        /// Access to unsubmit a submitted bank deposit session
        /// </summary>
        public bool UnsubmitBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.UnsubmitBankDepositSession); }
        }
        //Server Bank Session
        /// <summary>
        /// Access to start a new server bank session
        /// </summary>
        public bool StartNewServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewServerBankSession); }
        }
        /// <summary>
        /// Access to update the count of a server bank session
        /// </summary>
        public bool CountServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountServerBankSession); }
        }
        /// <summary>
        /// Access to adjust the count of a server bank session
        /// </summary>
        public bool AdjustServerBankCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustServerBankCount); }
        }
        /// <summary>
        /// Access to perform a paid in/paid out for a server bank session
        /// </summary>
        public bool PerformServerBankPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformServerBankPaidInPaidOutTransaction); }
        }
        /// <summary>
        /// Access to transfer funds from a server bank session to a configurable User Owned session. This privilege is not required for User Owned sessions
        /// </summary>
        public bool TransferFundsFromServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromServerBank); }
        }
        /// <summary>
        /// Access to deposit funds from a Server Bank Session to another Server Bank Session
        /// </summary>
        public bool DepositFundsFromServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromServerBank); }
        }
        /// <summary>
        /// Access to close a server bank session
        /// </summary>
        public bool CloseServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseServerBankSession); }
        }
        /// <summary>
        /// Access to Reopen a Server Bank Session
        /// </summary>
        public bool ReopenServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenServerBankSession); }
        }
        /// <summary>
        /// Access to change the count sheet of a User Owned Session
        /// </summary>
        public bool ChangeCountSheet
        {
            get { return GetPrivilege(TransactionPrivileges.ChangeCountSheet); }
        }

        /// <summary>
        /// Access to perform a cash pull out of a Safe Session to put into a drawer not owned by the user
        /// </summary>
        public bool PerformCashPull
        {
            get { return GetPrivilege(TransactionPrivileges.PerformCashPull); }
        }

        public bool PrintLastReceipt
        {
            get { return GetPrivilege(TransactionPrivileges.PrintLastReceipt); }
        }

        public bool QuickStartTill
        {
            get { return GetPrivilege(TransactionPrivileges.QuickStartTill);}
        }
        /// <summary>
        /// Access to submit a Change Order Session for Paid Out
        /// </summary>
        public bool SubmitChangeOrder
        {
            get { return GetPrivilege(TransactionPrivileges.SubmitChangeOrder); }
        }
        
        /// <summary>
        /// Access to un-submit a Change Order Session 
        /// </summary>
        public bool UnsubmitChangeOrder
        {
            get { return GetPrivilege(TransactionPrivileges.UnsubmitChangeOrder); }
        }

        /// <summary>
        /// Access to reverse POS deposit of a Server Bank Session to another Server Bank Session
        /// </summary>
        public bool ReturnServerBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnServerBankDeposit); }
        }
        /// <summary>
        /// Access to open a Till Session in Offline mode
        /// </summary>
        public bool OpenOfflineTill
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineTill); }
        }
        /// <summary>
        /// Access to open a Server Bank session in Offline mode
        /// </summary>
        public bool OpenOfflineServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineServerBank); }
        }
        /// <summary>
        /// Access to open a Bank Deposit session in Offline mode
        /// </summary>
        public bool OpenOfflineBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineBankDeposit); }
        }
        /// <summary>
        /// Perform Threshold Level Exception Paid out transaction
        /// </summary>
        public bool ThresholdLevelException
        {
            get { return GetPrivilege(TransactionPrivileges.ThresholdLevelException); }
        }

        /// <summary>
        /// Access to adjust the Start Cash of a Till Session
        /// </summary>
        public bool AdjustTillStartingAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustTillStartingAmount); }
        }

        /// <summary>
        /// Access to view the receptacle status of a Till Session
        /// </summary>
        public bool ViewReceptacleSessionStatus
        {
            get { return GetPrivilege(TransactionPrivileges.ViewReceptacleSessionStatus); }
        }

        public bool AddFundsToSafe
        {
            get { return GetPrivilege(TransactionPrivileges.AddFundsToSafe); }
        }

        public bool RemoveFundsFromSafe
        {
            get { return GetPrivilege(TransactionPrivileges.RemoveFundsFromSafe); }
        }
        /// <summary>
        /// Authorize selecting an item to waste an item.
        /// </summary>
        public bool AuthorizeForWasteCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AuthorizeForWasteCheck); }
        }

        /// <summary>
        /// Access to adjust a bank deposit session reference number
        /// </summary>
        public bool AdjustBankDepositReference
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustBankDepositReference); }
        }
        
        /// <summary>
        /// Access to adjust a server bank session start amount
        /// </summary>
        public bool AdjustServerBankStartingAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustServerBankStartingAmount); }
        }
        /// <summary>
        /// Authorize voiding a convenience fee
        /// </summary>
        public bool VoidFee
        {
            get { return GetPrivilege(TransactionPrivileges.VoidFee); }
        }
        /// <summary>
        /// Updating the Paid In, Paid out, Change Order, Deposit, and Cash Adjustment amounts during session count, as well as the Bank Deposit Total and
        /// Vaulted Cash Amounts during total.
        /// </summary>
        public bool UpdateBalanceOnCount
        {
            get { return GetPrivilege(TransactionPrivileges.UpdateBalanceOnCount); }
        }

        public bool SaveChangeOrder
        {
            get { return GetPrivilege(TransactionPrivileges.SaveChangeOrder); }
        }

        public bool ConsolidateServerBanks
        {
            get { return GetPrivilege(TransactionPrivileges.ConsolidateServerBanks); }
        }
        /// <summary>
        /// Authorize ending an event without finishing item sales on the check.
        /// </summary>
        public bool AuthCheckAssociationEndedStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.AuthCheckAssociationEndedStadiumEvent); }
        }
        /// <summary>
        /// Authorize  the overriding of any set of rules that require event selection.
        /// </summary>
        public bool AuthOverrideMandatoryEventRule
        {
            get { return GetPrivilege(TransactionPrivileges.AuthOverrideMandatoryEventRule); }
        }
        /// <summary>
        /// Start a new event.
        /// </summary>
        public bool StartStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.StartStadiumEvent); }
        }
        /// <summary>
        /// End a new event.
        /// </summary>
        public bool EndStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.EndStadiumEvent); }
        }
        /// <summary>
        /// Add a new event.
        /// </summary>
        public bool AddStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.AddStadiumEvent); }
        }
        /// <summary>
        /// Modify an event.
        /// </summary>
        public bool UpdateStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.UpdateStadiumEvent); }
        }
        /// <summary>
        /// Select an event.
        /// </summary>
        public bool SelectStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.SelectStadiumEvent); }
        }
        /// <summary>
        /// Allow selection of event and area with no default.
        /// </summary>
        public bool AllowSelectionNoDefaultArea
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSelectionNoDefaultArea); }
        }
         /// <summary>
        /// A credit card refund can be performed without an employee ID and without a corresponding tender.
        /// </summary>
        public bool CreditCardRefund
        {
             get { return GetPrivilege(TransactionPrivileges.CreditCardRefund); }
        }
        /// <summary>
        /// Void Authorizations of Stored Value/Credit Cards from WS_CCS
        /// </summary>
        public bool CreditCardVoidAuthorization
        {
            get { return GetPrivilege(TransactionPrivileges.CreditCardVoidAuthorization); }
        }
        /// <summary>
        /// End Of Day can be performed for Stored Value/Credit Card Terminals from WS_CCS
        /// </summary>
        public bool CreditCardEndOfDay
        {
            get { return GetPrivilege(TransactionPrivileges.CreditCardEndOfDay); }
        }
        /// <summary>
        /// Bypasses validations set on minimum check amount.
        /// </summary>
        public bool MinimumAmountThresholdOverride
        {
            get { return GetPrivilege(TransactionPrivileges.MinimumAmountThresholdOverride); }
        }
        /// <summary>
        /// Allows an employee to open a delivery check.
        /// </summary>
        public bool AllowDeliveryCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowDeliveryCheck); }
        }
        /// <summary>
        /// Allows an employee to open a takeout check
        /// </summary>
        public bool AllowTakeoutCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowTakeoutCheck); }
        }
        /// <summary>
        /// Allows an employee to open a curbside check
        /// </summary>
        public bool AllowCurbsideCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowCurbsideCheck); }
        }
        /// <summary>
        /// Allows an employee to select a time outside the acceptance rules
        /// </summary>
        public bool AllowOrderOutsideAcceptanceRules
        {
            get { return GetPrivilege(TransactionPrivileges.AllowOrderOutsideAcceptanceRules); }
        }
        /// <summary>
        /// Allows an employee to select a time outside the pickup times
        /// </summary>
        public bool AllowOrderOutsidePickupTimes
        {
            get { return GetPrivilege(TransactionPrivileges.AllowOrderOutsidePickupTimes); }
        }
        /// <summary>
        /// Allows an employee to select a quote/active time either before the current time or outside the prep times
        /// </summary>
        public bool PerformQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformQuoteTimeOverride); }
        }
        /// <summary>
        /// Allows an employee to manually override the delivery time
        /// </summary>
        public bool PerformDeliveryTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformDeliveryTimeOverride); }
        }
        public bool ChangeOrderMethod
        {
            get { return GetPrivilege(TransactionPrivileges.ChangeOrderMethod); }
        }
        /// <summary>
        /// Allows an employee to assign a check to another employee for delivery
        /// </summary>
        public bool AllowAssignDeliveryEmployee
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAssignDeliveryEmployee); }
        }
        /// <summary>
        /// Allows an employee to act as a delivery employee
        /// </summary>
        public bool AllowAsDeliveryEmployee
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAsDeliveryEmployee); }
        }
        /// <summary>
        /// Allows an employee to refire a check
        /// </summary>
        public bool AllowReFire
        {
            get { return GetPrivilege(TransactionPrivileges.AllowReFire); }
        }
        /// <summary>
        /// Allows an employee to edit the quote/active time on a check
        /// </summary>
        public bool PerformCheckQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformCheckQuoteTimeOverride); }
        }
        /// <summary>
        /// Allows an employee access to manage availability for other delivery employees
        /// </summary>
        public bool ManageEmployeeAvailability
        {
            get { return GetPrivilege(TransactionPrivileges.ManageEmployeeAvailability); }
        }
        /// <summary>
        /// Allows an employee access to manage their own availability
        /// </summary>
        public bool ManageSelfAvailability
        {
            get { return GetPrivilege(TransactionPrivileges.ManageSelfAvailability); }
        }
        /// <summary>
        /// Allows an employee to edit the quote/active time from either the check level or the quote time override
        /// </summary>
        public bool PerformDailyQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformDailyQuoteTimeOverride); }
        }
        /// <summary>
        /// Allows an employee to assign a check to another employee
        /// </summary>
        public bool AllowAssignNonCourier
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAssignNonCourier); }
        }
         /// <summary>
        /// Allows to search for a guest profile.
        /// </summary>
        public bool AllowSearchForGuestProfile
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSearchForGuestProfile); }
        }
        /// <summary>
        /// Allows to edit guest profile.
        /// </summary>
        public bool AllowEditOfGuestProfile
        {
            get { return GetPrivilege(TransactionPrivileges.AllowEditOfGuestProfile); }
        }

        #endregion

        #region SupervisorPrivileges

        /// <summary>
        /// Authorize reopening a closed check.
        /// </summary>
        public bool UwsProc1
        {
           // The supervisor members read the same dictionary. AddDbRole loads only
           // Transaction-type records, so these return true only for numbers added through
           // AddPrivilege or numbers shared with a granted transaction privilege.
           get { return GetPrivilege (SupervisorPrivileges.UwsProc1); }
        }
        /// <summary>
        /// Authorize performing a pickup function to pick up a guest check.
        /// </summary>
        public bool UwsProc2
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc2); }
        }
        /// <summary>
        /// Authorize entering, voiding and crediting items, discounts, services and taxes.
        /// </summary>
        public bool UwsProc3
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc3); }
        }
        /// <summary>
        /// Authorize use of the "Pay on Pick Up" functionality.
        /// </summary>
        public Boolean UwsProc3Pay
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc3Pay); }
        }
        /// <summary>
        /// Authorize posting tender and reviewing the guest check.
        /// </summary>
        public bool UwsProc4
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc4); }
        }
        /// <summary>
        /// Authorize adjust check Reason Code.
        /// </summary>
        public bool UwsProc5
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc5); }
        }
        /// <summary>
        /// Authorize checkout or end-of-day reports.
        /// </summary>
        public bool UwsProc6
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc6); }
        }
        /// <summary>
        /// Authorize charge/vales closing to make sure open charge/vales accounts are closed at the end of
        /// the shift or at the end of a day.
        /// </summary>
        public bool UwsProc7
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc7); }
        }
        /// <summary>
        /// Authorize transfering item, discount, service, and tax totals to the TWS.
        /// </summary>
        public bool UwsProc8
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc8); }
        }
        /// <summary>
        /// Authorize Update of Totals to the Database
        /// </summary>
        public bool UwsProc9
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc9); }
        }
        /// <summary>
        /// Authorize transferring counts from the TWS to count totals.
        /// </summary>
        public bool UwsProc10
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc10); }
        }
        /// <summary>
        /// Authorize transferring sales totals from the TWS to the account file for combining later with the
        /// corporate totals and processing at the EOD.
        /// </summary>
        public bool UwsProc11
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc11); }
        }
        /// <summary>
        /// Authorize transferring corporate totals from the TWS to the account file for combining later with the
        /// sales totals and processing at the EOD.
        /// </summary>
        public bool UwsProc12
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc12); }
        }
        /// <summary>
        /// Authorize use of the "Clear Drawer" function to the Clear Cashier class.
        /// </summary>
        public bool UwsProc131718
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc131718); }
        }
        /// <summary>
        /// Authorize reopening a checkout session. The first USC will then ask this privilege. Once the first user
        /// passes with a user with this privilege, other user is automatically access because of the process lock
        /// privilege.
        /// </summary>
        public bool UwsProc14
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc14); }
        }
        /// <summary>
        /// Authorize to perform check listing privilege.
        /// </summary>
        public bool UwsProc15
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc15); }
        }
        /// <summary>
        /// Authorize to perform "Change Revenue Center" privilege.
        /// </summary>
        public bool UwsProc16
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc16); }
        }
        /// <summary>
        /// Authorize to lock the workstation.
        /// </summary>
        public bool AllowLockUnLock
        {
           get { return GetPrivilege (SupervisorPrivileges.AllowLockUnLock); }
        }
        /// <summary>
        /// Authorize to perform an Adjustable Override Pricing (AOP) authorization.
        /// </summary>
        public bool UwsProc21
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc21); }
        }
        public bool AllowRemoteReloadRefreshUpdate
        {
           get { return GetPrivilege (SupervisorPrivileges.AllowRemoteReloadRefreshUpdate); }
        }
        /// <summary>
        /// Authorize preparing a report of guest checks from another revenue center.
        /// </summary>
        public bool WspOtherRvc
        {
           get { return GetPrivilege (SupervisorPrivileges.WspOtherRvc); }
        }
        /// <summary>
        /// Authorize having the transaction totals of a different revenue center.
        /// </summary>
        public bool WsrOtherRvc
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrOtherRvc); }
        }
     /// <summary>
     /// Authorizes resetting all the report totals.
     /// </summary>
        public bool WsrReset
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrReset); }
        }
     /// <summary>
        /// Authorizes user to perform a shift reset function, and allows user to perform the shift reset function without being required to enter the shift
        /// number.
     /// </summary>
        public bool WsrResetNoPrint
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrResetNoPrint); }
        }
        /// <summary>
        /// Authorize the Total NC totals for position group.
        /// </summary>
        public bool WsrGrp1
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp1); }
        }
        /// <summary>
        /// Authorize the performance totals for the position group.
        /// </summary>
        public bool WsrGrp2
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp2); }
        }
        /// <summary>
        /// Authorize the service report totals for the service charge group.
        /// </summary>
        public bool WsrGrp3
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp3); }
        }
        /// <summary>
        /// Authorize the speed key totals for the menu item group.
        /// </summary>
        public bool WsrGrp4
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp4); }
        }
        /// <summary>
        /// Authorize the major groups summary for the major group.
        /// </summary>
        public bool WsrGrp5
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp5); }
        }
        /// <summary>
        /// Authorize the family group summary for the family group.
        /// </summary>
        public bool WsrGrp6
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp6); }
        }
        /// <summary>
        /// Authorize the price level totals for the price level group.
        /// </summary>
        public bool WsrGrp7
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp7); }
        }
        /// <summary>
        /// Authorize the discount totals for the discount group.
        /// </summary>
        public bool WsrGrp8
        {
           get { return GetPrivilege (SupervisorPrivileges.WsrGrp8); }
        }
        /// <summary>
        /// Bypass 8700 verification - and use as start button.
        /// </summary>
        public bool StartPos
        {
           get { return GetPrivilege (SupervisorPrivileges.StartPos); }
        }
        /// <summary>
        /// Performs a force exit from the workstation by terminating the process.
        /// </summary>
        public bool Stop8700
        {
           get { return GetPrivilege (SupervisorPrivileges.Stop8700); }
        }
        /// <summary>
        /// Allows the modification of the inactive or active state of a workstation.
        /// </summary>
        public bool MakePcActInact
        {
           get { return GetPrivilege (SupervisorPrivileges.MakePcActInact); }
        }
        /// <summary>
        /// Allows forcing a primary system to "act on" a backup system when the primary is offline or in error.
        /// Returns the system to normal when executed on a primary which is offline and being covered by a backup system.
        /// </summary>
        public bool MakePcActOnBkup
        {
           get { return GetPrivilege (SupervisorPrivileges.MakePcActOnBkup); }
        }
        /// <summary>
        /// Allows the "replacement" of one backup workstation with another, but only if the intended replacement
        /// is already a backup which is on - action inactive.
        /// </summary>
        public bool ChangeBkupPcNumber
        {
           get { return GetPrivilege (SupervisorPrivileges.ChangeBkupPcNumber); }
        }
        /// <summary>
        /// Allows the user to delete records from the audit trail file. Allowing all records prior to a transaction time
        /// on a transaction time will do a DELETE all at once. You can also use the filtering option on the Review Audit
        /// Trail Journal log option to show only those records you want to delete.
        /// </summary>
        public bool ResetAuditTrail
        {
           get { return GetPrivilege (SupervisorPrivileges.ResetAuditTrail); }
        }
        /// <summary>
        /// Runs Create Batches function from the VPCCS online
        /// </summary>
        public bool RunCcsBatchCreate
        {
           get { return GetPrivilege (SupervisorPrivileges.RunCcsBatchCreate); }
        }
        /// <summary>
        /// Edit a check for tip range verification from the PCCS online.
        /// </summary>
        public bool RunCcsEdit
        {
           get { return GetPrivilege (SupervisorPrivileges.RunCcsEdit); }
        }

        /// <summary>
        /// Rerspools/Reviews the credit card receipt server file from the VPCCS online.
        /// </summary>
        public bool RunCcsPrint
        {
           get { return GetPrivilege (SupervisorPrivileges.RunCcsPrint); }
        }

        /// <summary>
        /// Accesses the batch settlement file from the PPCCS online.
        /// </summary>
        public bool RunCcsSettlement
        {
           get { return GetPrivilege (SupervisorPrivileges.RunCcsSettlement); }
        }

        /// <summary>
        /// Invokes the programs VDBR01 and VDBU01 respectively to perform the database backup of the enterprise database.
        /// </summary>
        public bool RunDbBackup
        {
           get { return GetPrivilege (SupervisorPrivileges.RunDbBackup); }
        }

        /// <summary>
        /// Restore the SQL Server database to another server.
        /// </summary>
        public bool RunDbRestore
        {
           get { return GetPrivilege (SupervisorPrivileges.RunDbRestore); }
        }

        /// <summary>
        /// Allows to see audit trail file on service area of windows desktop icon path.
        /// </summary>
        public bool RunAuditTrail
        {
           get { return GetPrivilege (SupervisorPrivileges.RunAuditTrail); }
        }

        /// <summary>
        /// Allows you to download the UWS in either menu item or private order method.
        /// </summary>
        public bool DownloadUws
        {
           get { return GetPrivilege (SupervisorPrivileges.DownloadUws); }
        }

        /// <summary>
        /// Authorize the use of pickups across workstations.
        /// </summary>
        public bool UwsProc3Class
        {
           get { return GetPrivilege (SupervisorPrivileges.UwsProc3Class); }
        }

        /// <summary>
        /// Authorize overriding the timecard function and just run the clock in/clock out function.
        /// </summary>
        public bool RunTa
        {
           get { return GetPrivilege (SupervisorPrivileges.RunTa); }
        }

        /// <summary>
        /// Performs minimize of all windows by pressing CTRL+SHIFT+M
        /// </summary>
        public bool MinWin32
        {
           get { return GetPrivilege (SupervisorPrivileges.MinWin32); }
        }

        /// <summary>
        /// Performs closing of all windows by pressing CTRL+SHIFT+X
        /// </summary>
        public bool CloseWin32
        {
           get { return GetPrivilege (SupervisorPrivileges.CloseWin32); }
        }

        /// <summary>
        /// Enables or disables vupoint functionality from POS.
        /// </summary>
        public bool LogIntoVupoint
        {
           get { return GetPrivilege (SupervisorPrivileges.LogIntoVupoint); }
        }

        /// <summary>
        /// Allows to change other available passwords from user management configurator.
        /// </summary>
        public bool ChangeOthersPasswords
        {
           get { return GetPrivilege (SupervisorPrivileges.ChangeOthersPasswords); }
        }

        /// <summary>
        /// Allows to run administrative tools from windows desktop and services activation.
        /// </summary>
        public bool AdministrativeAccess
        {
           get { return GetPrivilege (SupervisorPrivileges.AdministrativeAccess); }
        }

        /// <summary>
        /// Allows to create and run reports on server and browser.
        /// </summary>
        public bool CreateRunReportsOnServer
        {
           get { return GetPrivilege (SupervisorPrivileges.CreateRunReportsOnServer); }
        }
        /// <summary>
        /// Allows to create public reports on report server to be run by other users
        /// </summary>
        public bool CreatePublicReports
        {
           get { return GetPrivilege (SupervisorPrivileges.CreatePublicReports); }
        }
        /// <summary>
        /// Allows user to view credit card data.
        /// </summary>
        public bool ViewCreditCardData
        {
           get { return GetPrivilege (SupervisorPrivileges.ViewCreditCardData); }
        }
        /// <summary>
        /// Allows to the view of all team detail when doing a team settlement, regardless if 'Show Actual Splits' is set or not
        /// </summary>
        public bool ViewAllTeamDetail
        {
           get { return GetPrivilege (SupervisorPrivileges.ViewAllTeamDetail); }
        }
        /// <summary>
        /// Allows to run a tender of the guest check on behalf of the party members. (also known as configured log out partial).
        /// </summary>
        public bool TenderPartyChk
        {
           get { return GetPrivilege (SupervisorPrivileges.TenderPartyChk); }
        }
        /// <summary>
        /// When true, allows entire credit card number to be displayed in certain areas in Credit Card Utility.
        /// </summary>
        public bool DoNotMaskCcNumInCcutil
        {
           get { return GetPrivilege (SupervisorPrivileges.DoNotMaskCcNumInCcutil); }
        }
        /// <summary>
        /// When true, Credit Card Number fields will not be masked when displayed in Reports
        /// </summary>
        public bool DoNotMaskCcNumInReports
        {
           get { return GetPrivilege (SupervisorPrivileges.DoNotMaskCcNumInReports); }
        }
        /// <summary>
        /// Allows to run the CONFIG32.EXE OR VCONFIG.EXE from test prompt command
        /// </summary>
        public bool AllowCAPSConfigurator
        {
           get { return GetPrivilege (SupervisorPrivileges.AllowCAPSConfigurator); }
        }
        /// <summary>
        /// Gives the user ability to launch the folder /elmetor/pos/bin/support to reach the Upload.exe and diagnostics.exe.
        /// </summary>
        public bool RunSupportDiagnostics
        {
           get { return GetPrivilege (SupervisorPrivileges.RunSupportDiagnostics); }
        }

        /// <summary>
        /// Gives the user ability to launch the folder /elmetor/pos/bin/support to reach the Upload.exe and diagnostics.exe.
        /// </summary>
        public bool RunSupportUpload
        {
           get { return GetPrivilege (SupervisorPrivileges.RunSupportUpload); }
        }

        #endregion

        #region Pmc Privileges
        public bool RunPmc
        {
           // The maintenance console members share the number space and the loading rule described
           // above for supervisor privileges.
           get { return GetPrivilege (PmcPrivileges.RunPmc); }
        }
        public bool ViewOrderDevice
        {
           get { return GetPrivilege (PmcPrivileges.ViewOrderDevice); }
        }
        public bool RedirectOrderDevice
        {
           get { return GetPrivilege (PmcPrivileges.RedirectOrderDevice); }
        }
        public bool ViewCurrency
        {
           get { return GetPrivilege (PmcPrivileges.ViewCurrency); }
        }
        public bool ChangeCurrency
        {
           get { return GetPrivilege (PmcPrivileges.ChangeCurrency); }
        }
        public bool ViewCashier
        {
           get { return GetPrivilege (PmcPrivileges.ViewCashier); }
        }
        public bool IncrementCashierShift
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCashierShift); }
        }
        public bool IncrementCurrentEmplShift
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCurrentEmplShift); }
        }
        public bool IncrementCurrentCashierShift
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCurrentCashierShift); }
        }
        public bool ChangeServingPeriod
        {
           get { return GetPrivilege (PmcPrivileges.ChangeServingPeriod); }
        }
        public bool IncrementEmployeeShiftWhenClockingOut
        {
           get { return GetPrivilege (PmcPrivileges.IncrementEmployeeShiftWhenClockingOut); }
        }
        public bool IncrementEmployeeShiftWhenClockingIn
        {
           get { return GetPrivilege (PmcPrivileges.IncrementEmployeeShiftWhenClockingIn); }
        }
        public bool IncrementEmployeeShiftWhenChangingJob
        {
           get { return GetPrivilege (PmcPrivileges.IncrementEmployeeShiftWhenChangingJob); }
        }
        public bool IncrementEmployeeShiftWhenChangingRevenueCenter
        {
           get { return GetPrivilege (PmcPrivileges.IncrementEmployeeShiftWhenChangingRevenueCenter); }
        }
        public bool PromptBeforeIncrementingEmployeeShift
        {
           get { return GetPrivilege (PmcPrivileges.PromptBeforeIncrementingEmployeeShift); }
        }
        public bool PromptToIncrementEmployeeShiftAfterShiftReport
        {
           get { return GetPrivilege (PmcPrivileges.PromptToIncrementEmployeeShiftAfterShiftReport); }
        }
        public bool ViewMenuItems
        {
           get { return GetPrivilege (PmcPrivileges.ViewMenuItems); }
        }
        public bool EditMenuItemDefinition
        {
           get { return GetPrivilege (PmcPrivileges.EditMenuItemDefinition); }
        }
        public bool EditMenuItemPrice
        {
           get { return GetPrivilege (PmcPrivileges.EditMenuItemPrice); }
        }
        public bool ChangeMenuItemAvailability
        {
           get { return GetPrivilege (PmcPrivileges.ChangeMenuItemAvailability); }
        }
        public bool EditMenuItemPrepCost
        {
           get { return GetPrivilege (PmcPrivileges.EditMenuItemPrepCost); }
        }
        public bool EditOriginalMenuItemDefinition
        {
           get { return GetPrivilege (PmcPrivileges.EditOriginalMenuItemDefinition); }
        }
        public bool ViewEmplDefinition
        {
           get { return GetPrivilege (PmcPrivileges.ViewEmplDefinition); }
        }
        public bool EditEmplDefinition
        {
           get { return GetPrivilege (PmcPrivileges.EditEmplDefinition); }
        }
        public bool ViewEmplTimecard
        {
           get { return GetPrivilege (PmcPrivileges.ViewEmplTimecard); }
        }
        public bool EditEmplTimecard
        {
           get { return GetPrivilege (PmcPrivileges.EditEmplTimecard); }
        }
        public bool ViewEmplPayrate
        {
           get { return GetPrivilege (PmcPrivileges.ViewEmplPayrate); }
        }
        public bool EditEmplPayrate
        {
           get { return GetPrivilege (PmcPrivileges.EditEmplPayrate); }
        }
        /// <summary>
        /// Allows you to set the employee magnetic ID for employees using a magnetic stripe reader.
        /// </summary>
        public bool AssignEmplIdMagCard
        {
           get { return GetPrivilege (PmcPrivileges.AssignEmplIdMagCard); }
        }
        public bool IncrementEmployeeShift
        {
           get { return GetPrivilege (PmcPrivileges.IncrementEmployeeShift); }
        }
        public bool ChangeEmplTrainingStatus
        {
           get { return GetPrivilege (PmcPrivileges.ChangeEmplTrainingStatus); }
        }
        public bool ViewEditTimecardDtlPayrates
        {
           get { return GetPrivilege (PmcPrivileges.ViewEditTimecardDtlPayrates); }
        }
        public bool EditMiDefNamesClass
        {
           get { return GetPrivilege (PmcPrivileges.EditMiDefNamesClass); }
        }
        public bool RunDiagnostics
        {
           get { return GetPrivilege (PmcPrivileges.RunDiagnostics); }
        }
        public bool OpenCashDrawerInDiagnostics
        {
           get { return GetPrivilege (PmcPrivileges.OpenCashDrawerInDiagnostics); }
        }
        public bool AssignEmployeePin
        {
           get { return GetPrivilege (PmcPrivileges.AssignEmployeePin); }
        }
        /// <summary>
        /// Allows an authorized employee to edit a workstation’s kitchen routing configuration from the Workstation Management Console Maintenance Subsystem.
        /// </summary>
        public bool EditRoutingGroups
        {
           get { return GetPrivilege (PmcPrivileges.EditRoutingGroups); }
        }
        public bool SetActiveKitchenTheme
        {
           get { return GetPrivilege (PmcPrivileges.SetActiveKitchenTheme); }
        }
        public bool AssignEmplIdFingerPrint
        {
           get { return GetPrivilege (PmcPrivileges.AssignEmplIdFingerPrint); }
        }
        /// <summary>
        /// Default revenue center can be changed via the Workstation Maintenance Console
        /// </summary>
        public bool ChangeDefaultRevenueCenter
        {
           get { return GetPrivilege (PmcPrivileges.ChangeDefaultRevenueCenter); }
        }
        /// <summary>
        /// Ability to backup and restore the Online KDS Controller database. Only available when managing a workstation on the local machine.
        /// </summary>
        public bool BackupRestoreKdsController
        {
           get { return GetPrivilege (PmcPrivileges.BackupRestoreKdsController); }
        }
        /// <summary>
        /// Allows you to perform Start of Day and view the Page Range Report.
        /// </summary>
        public bool StartOfDay
        {
           get { return GetPrivilege (PmcPrivileges.StartOfDay); }
        }
        /// <summary>
        /// Start of day can not be exectued if there are any check pickup on the database.
        /// </summary>
        public bool DoNotAllowSODWithOpenChecks
        {
           get { return GetPrivilege (PmcPrivileges.DoNotAllowSODWithOpenChecks); }
        }
        /// <summary>
        /// Allows you to view the barcode tied to a menu item or modifier selection. Barcode can only be viewed at the Workstation Management Console.
        /// </summary>
        public bool ViewBarcode
        {
           get { return GetPrivilege (PmcPrivileges.ViewBarcode); }
        }
        /// <summary>
        /// Allows you to edit the barcode tied to the affected menu item or modifier selection. Barcode can only be edited at the Workstation Management Console.
        /// </summary>
        public bool EditBarcode
        {
           get { return GetPrivilege (PmcPrivileges.EditBarcode); }
        }
        /// <summary>
        /// Allows you to edit the barcode tied to the affected menu item or modifier selection. Edit will only be allowed within the business day and any previous
        /// business day that is not closed.
        /// </summary>
        public bool EditOriginalBarcode
        {
           get { return GetPrivilege (PmcPrivileges.EditOriginalBarcode); }
        }
        /// <summary>
        /// Allows you to increment a cashier’s shift manually.
        /// </summary>
        public bool IncrementCashierShiftWhenClockingOut
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCashierShiftWhenClockingOut); }
        }
        /// <summary>
        /// Allows the employee shift to be incremented every time an employee clocks in.
        /// </summary>
        public bool IncrementCashierShiftWhenClockingIn
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCashierShiftWhenClockingIn); }
        }
        /// <summary>
        /// Allows the employee shift to be incremented every time an employee changes jobs.
        /// </summary>
        public bool IncrementCashierShiftWhenChangingJob
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCashierShiftWhenChangingJob); }
        }
        /// <summary>
        /// allows the employee shift to be incremented every time an employee transfers to a different revenue center.
        /// </summary>
        public bool IncrementCashierShiftWhenChangingRevenueCenter
        {
           get { return GetPrivilege (PmcPrivileges.IncrementCashierShiftWhenChangingRevenueCenter); }
        }
        /// <summary>
        /// Prompts the user to increment the employee shift after a shift report.
        /// </summary>
        public bool PromptToIncrementCashierShiftAfterShiftReport
        {
           get { return GetPrivilege (PmcPrivileges.PromptToIncrementCashierShiftAfterShiftReport); }
        }
        /// <summary>
        /// Tenability Prior to incrementing an employee shift, a prompt appears asking if this step should be taken.
        /// </summary>
        public bool PromptBeforeIncrementingCashierShift
        {
           get { return GetPrivilege (PmcPrivileges.PromptBeforeIncrementingCashierShift); }
        }
        /// <summary>
        /// Check replay from printer device, PMC by window desktop icon
        /// </summary>
        public bool PmcReplayCheck
        {
           get { return GetPrivilege (PmcPrivileges.PmcReplayCheck); }
        }
   
        #endregion

        #region Report Privileges

        public bool RunReport1
        {
           // The report members share the number space and the loading rule described above for
           // supervisor privileges.
           get { return GetPrivilege (ReportPrivileges.RunReport1); }
        }

        public bool RunReport2
        {
           get { return GetPrivilege (ReportPrivileges.RunReport2); }
        }

        public bool RunReport3
        {
           get { return GetPrivilege (ReportPrivileges.RunReport3); }
        }

        public bool RunReport4
        {
           get { return GetPrivilege (ReportPrivileges.RunReport4); }
        }

        public bool RunReport5
        {
           get { return GetPrivilege (ReportPrivileges.RunReport5); }
        }

        public bool RunReport6
        {
           get { return GetPrivilege (ReportPrivileges.RunReport6); }
        }

        public bool RunReport7
        {
           get { return GetPrivilege (ReportPrivileges.RunReport7); }
        }

        public bool RunReport8
        {
           get { return GetPrivilege (ReportPrivileges.RunReport8); }
        }

        public bool RunReport9
        {
           get { return GetPrivilege (ReportPrivileges.RunReport9); }
        }

        public bool RunReport10
        {
           get { return GetPrivilege (ReportPrivileges.RunReport10); }
        }

        public bool RunReport11
        {
           get { return GetPrivilege (ReportPrivileges.RunReport11); }
        }

        public bool RunReport12
        {
           get { return GetPrivilege (ReportPrivileges.RunReport12); }
        }

        public bool RunReport13
        {
           get { return GetPrivilege (ReportPrivileges.RunReport13); }
        }

        public bool RunReport14
        {
           get { return GetPrivilege (ReportPrivileges.RunReport14); }
        }

        public bool RunReport15
        {
           get { return GetPrivilege (ReportPrivileges.RunReport15); }
        }

        public bool RunReport16
        {
           get { return GetPrivilege (ReportPrivileges.RunReport16); }
        }

        public bool RunReport17
        {
           get { return GetPrivilege (ReportPrivileges.RunReport17); }
        }

        public bool RunReport18
        {
           get { return GetPrivilege (ReportPrivileges.RunReport18); }
        }

        public bool RunReport19
        {
           get { return GetPrivilege (ReportPrivileges.RunReport19); }
        }

        public bool RunReport20
        {
           get { return GetPrivilege (ReportPrivileges.RunReport20); }
        }
        public bool RunReport21
        {
           get { return GetPrivilege (ReportPrivileges.RunReport21); }
        }
        public bool RunReport22
        {
           get { return GetPrivilege (ReportPrivileges.RunReport22); }
        }
        public bool RunReport23
        {
           get { return GetPrivilege (ReportPrivileges.RunReport23); }
        }
        public bool RunReport24
        {
           get { return GetPrivilege (ReportPrivileges.RunReport24); }
        }
        public bool RunReport25
        {
           get { return GetPrivilege (ReportPrivileges.RunReport25); }
        }
        public bool RunReport26
        {
           get { return GetPrivilege (ReportPrivileges.RunReport26); }
        }
        public bool RunReport27
        {
           get { return GetPrivilege (ReportPrivileges.RunReport27); }
        }
        public bool RunReport28
        {
           get { return GetPrivilege (ReportPrivileges.RunReport28); }
        }
        public bool RunReport29
        {
           get { return GetPrivilege (ReportPrivileges.RunReport29); }
        }
        public bool RunReport30
        {
           get { return GetPrivilege (ReportPrivileges.RunReport30); }
        }
        public bool RunReport31
        {
           get { return GetPrivilege (ReportPrivileges.RunReport31); }
        }
        public bool RunReport32
        {
           get { return GetPrivilege (ReportPrivileges.RunReport32); }
        }
        public bool RunReport33
        {
           get { return GetPrivilege (ReportPrivileges.RunReport33); }
        }
        public bool RunReport34
        {
           get { return GetPrivilege (ReportPrivileges.RunReport34); }
        }
        public bool RunReport35
        {
           get { return GetPrivilege (ReportPrivileges.RunReport35); }
        }
        public bool RunReport36
        {
           get { return GetPrivilege (ReportPrivileges.RunReport36); }
        }
        public bool RunReport37
        {
           get { return GetPrivilege (ReportPrivileges.RunReport37); }
        }
        public bool RunReport38
        {
           get { return GetPrivilege (ReportPrivileges.RunReport38); }
        }
        public bool RunReport39
        {
           get { return GetPrivilege (ReportPrivileges.RunReport39); }
        }
        /// <summary>
        /// Allows to view all business date when running reports.
        /// </summary>
        public bool ViewAllBusinessDate
        {
           get { return GetPrivilege (ReportPrivileges.ViewAllBusinessDate); }
        }
        /// <summary>
        /// Allows to execute all reports from all enterprise revenue centers.
        /// </summary>
        public bool ViewAllRevenueCenter
        {
           get { return GetPrivilege (ReportPrivileges.ViewAllRevenueCenter); }
        }
        /// <summary>
        /// Allows to execute all reports using all enterprise employee id.
        /// </summary>
        public bool ViewAllEmployee
        {
           get { return GetPrivilege (ReportPrivileges.ViewAllEmployee); }
        }
        /// <summary>
        /// Allows to execute all reports using all enterprise employees as cashiers.
        /// </summary>
        public bool ViewAllCashier
        {
           get { return GetPrivilege (ReportPrivileges.ViewAllCashier); }
        }
        public bool ViewAllFamilyGroup
        {
           get { return GetPrivilege (ReportPrivileges.ViewAllFamilyGroup); }
        }
        /// <summary>
        /// If false, report cannot execute with an open check.
        /// </summary>
        public bool DoNotRunWithOpenCheck
        {
           get { return GetPrivilege (ReportPrivileges.DoNotRunWithOpenCheck); }
        }
        /// <summary>
        /// Do not display blind drop tender group report.
        /// </summary>
        public bool DoNotShowBlindDropTenderGroups
        {
           get { return GetPrivilege (ReportPrivileges.DoNotShowBlindDropTenderGroups); }
        }

        #endregion

        #region GMS Privileges

        public bool AddWaitListEntry
        {
           // The seating and reservation members share the number space and the loading rule
           // described above for supervisor privileges.
           get { return GetPrivilege (GMSPrivileges.AddWaitListEntry); }
        }
        public bool EditWaitListEntry
        {
           get { return GetPrivilege (GMSPrivileges.EditWaitListEntry); }
        }
        public bool AbandonWaitListEntry
        {
           get { return GetPrivilege (GMSPrivileges.AbandonWaitListEntry); }
        }
        public bool SeatWaitListEntry
        {
           get { return GetPrivilege (GMSPrivileges.SeatWaitListEntry); }
        }
        /// <summary>
        /// Unseat a seated guest from a table or cancel the unseat
        /// </summary>
        public bool UnseatWaitListEntry
        {
           get { return GetPrivilege (GMSPrivileges.UnseatWaitListEntry); }
        }
        public bool GreetGuest
        {
           get { return GetPrivilege (GMSPrivileges.GreetGuest); }
        }
        public bool NoShow
        {
           get { return GetPrivilege (GMSPrivileges.NoShow); }
        }
        public bool AddReservation
        {
           get { return GetPrivilege (GMSPrivileges.AddReservation); }
        }
        public bool EditReservation
        {
           get { return GetPrivilege (GMSPrivileges.EditReservation); }
        }
        public bool CancelReservation
        {
           get { return GetPrivilege (GMSPrivileges.CancelReservation); }
        }
        public bool ApproveReservation
        {
           get { return GetPrivilege (GMSPrivileges.ApproveReservation); }
        }
        public bool EditSectionLayout
        {
           get { return GetPrivilege (GMSPrivileges.EditSectionLayout); }
        }
        /// <summary>
        /// Actvate or Deactivate a FloorLayout
        /// </summary>
        public bool ActivateSectionLayout
        {
           get { return GetPrivilege (GMSPrivileges.ActivateSectionLayout); }
        }
        public bool DeleteSectionLayout
        {
           get { return GetPrivilege (GMSPrivileges.DeleteSectionLayout); }
        }
        /// <summary>
        /// Assign table to a section
        /// </summary>
        public bool AssignTableToSection
        {
           get { return GetPrivilege (GMSPrivileges.AssignTableToSection); }
        }
        public bool AssignEmployeeToTable
        {
           get { return GetPrivilege (GMSPrivileges.AssignEmployeeToTable); }
        }
        public bool MarkTableCleanDirty
        {
           get { return GetPrivilege (GMSPrivileges.MarkTableCleanDirty); }
        }
        /// <summary>
        /// Access to allow a table to be changed from Active to Available or Available to Active
        /// </summary>
        public bool ChangeTableState
        {
           get { return GetPrivilege (GMSPrivileges.ChangeTableState); }
        }
        /// <summary>
        /// Access to 'unsuggested' tables in the Seating Guest / Table map dialog
        /// </summary>
        public bool SeatUnsuggestedTable
        {
           get { return GetPrivilege (GMSPrivileges.SeatUnsuggestedTable); }
        }
        /// <summary>
        /// Access to 'unassigned' tables in the Seating Guest / Table map dialog
        /// </summary>
        public bool SeatUnassignedTable
        {
           get { return GetPrivilege (GMSPrivileges.SeatUnassignedTable); }
        }
        /// <summary>
        /// Access to 'unavailable' tables in the Seating Guest / Table map dialog
        /// </summary>
        public bool SeatUnavailableTable
        {
           get { return GetPrivilege (GMSPrivileges.SeatUnavailableTable); }
        }
        /// <summary>
        /// Access to the Key or Legend button
        /// </summary>
        public bool AllowLegendAccess
        {
           get { return GetPrivilege (GMSPrivileges.AllowLegendAccess); }
        }
        /// <summary>
        /// Access to seat a guest at a table with a capacity above or below his/her party size
        /// </summary>
        public bool AllowSeatingGuestAboveOrBelowTableCapcity
        {
           get { return GetPrivilege (GMSPrivileges.AllowSeatingGuestAboveOrBelowTableCapcity); }
        }
        /// <summary>
        /// Access to seat a guest at a table that is not his/her preffered table (i.e. does not have preffered attributres, like: booth, window, etc.)
        /// </summary>
        public bool AllowSeatingWithoutRequiredTablePreference
        {
           get { return GetPrivilege (GMSPrivileges.AllowSeatingWithoutRequiredTablePreference); }
        }

        /// <summary>
        /// Allowed to view the server availability setting when seating guest. If denied, the server availability settings will not be displayed, seat
        /// preference will be set to Server’s Choice, and the seat guest will display the selected server at the bottom of the dialog, set by the employee who
        /// created the selection.
        /// </summary>
        public bool AllServerAvailabiltyAccess
        {
            get { return GetPrivilege(GMSPrivileges.AllServerAvailabiltyAccess); }
        }
        #endregion

        public static bool ReferencesFile(string args)
        {
            return false;
        }


       /// <summary>
       /// The returned set starts empty, so every getter returns false until AddDbRole or
       /// AddPrivilege grants numbers.
       /// </summary>
       internal static DbRolePrivilegeSet Create (DataStoreClient ds, long id, object source)
        {
           return new DbRolePrivilegeSet();
        }
    }
}
