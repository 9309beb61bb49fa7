/*
 * Collects the privilege numbers granted by one or more roles into a single lookup table and
 * answers yes/no questions about them. Callers feed roles in through AddDbRole, which keeps only
 * the role entries whose PrivilegeType equals 1 and records their numbers as granted; grants from
 * successive roles accumulate and nothing is ever removed. Every named property and every public
 * GetPrivilege overload converts a member of one of four privilege enums to int and funnels into
 * the private int lookup, so all queries read the same table. A query made before any role is
 * added, or for a number that no added role listed, returns false.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Privileges granted to employees due to assigned roles
    /// </summary>
    public class DbRolePrivilegeSet : DbRecordBase
    {
        /// <summary>
        /// Table of granted privilege numbers, keyed by the int value of the privilege. AddDbRole
        /// is the only writer and it stores only true, so a key's presence is what grants a
        /// privilege and an absent key reads as not granted. The key is the bare number with no
        /// record of which enum it came from, so the four families share one key space. Example:
        /// storing 7 makes GetPrivilege return true for any TransactionPrivileges,
        /// SupervisorPrivileges, PmcPrivileges or ReportPrivileges member whose value converts to
        /// 7.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, bool> m_Privileges = new System.Collections.Generic.Dictionary<int, bool>();

        /// <summary>
        /// Merges one role's grants into this set. Each call adds to what earlier calls stored, so
        /// calling it once per assigned role gives the union of every privilege any of those roles
        /// grants. Calling it again with the same role, or with roles that share a number, changes
        /// nothing beyond the first write, because the key is only set to true again. A role whose
        /// list is empty or holds no entries of type 1 leaves the table unchanged. This must run
        /// before the properties are read; until then every one of them returns false.
        /// </summary>
        public void AddDbRole(DbRole role) 
        {
            // The role's own collection is walked directly, so a null role, or a role whose
            // Privileges collection is null, throws a NullReferenceException here before anything
            // from that role is stored.
            foreach (DbRolePrivilege privilege in role.Privileges)
            {
                // Only entries whose PrivilegeType is 1 become grants; entries of any other type
                // are skipped, and a skipped entry never clears a number stored earlier. Example:
                // entries (type 1, number 12), (type 2, number 40) and (type 1, number 12) leave
                // the table holding just 12, so a query for 12 returns true and a query for 40
                // returns false.
                if (privilege.PrivilegeType == 1)
                {
                    // Assigning through the indexer adds a missing key or overwrites an existing
                    // one without throwing, unlike Dictionary.Add, which would throw on the second
                    // entry carrying number 12 in the example above. The cast puts PrivilegeNumber
                    // into the same int form that the lookup overloads produce from enum members,
                    // so the two sides meet on equal keys.
                    m_Privileges[(int)privilege.PrivilegeNumber] = true;
                }
            }
        }

        /// <summary>
        /// Public entry for transaction privileges. It converts the enum member to its underlying
        /// number and defers to the private int lookup; overload resolution picks this version for
        /// every property in the long transaction block below.
        /// </summary>
        public bool GetPrivilege(TransactionPrivileges privilege)
        {
            return GetPrivilege((int)privilege);
        }

        /// <summary>
        /// Supervisor counterpart of the overload above. It converts to the same int form and reads
        /// the same table, so a supervisor member answers exactly as any other member with the same
        /// number would.
        /// </summary>
        public bool GetPrivilege(SupervisorPrivileges privilege)
        {
            return GetPrivilege((int)privilege);
        }

        /// <summary>
        /// PMC counterpart. Same conversion, same shared table, reached through the private int
        /// lookup.
        /// </summary>
        public bool GetPrivilege(PmcPrivileges privilege)
        {
            return GetPrivilege((int)privilege);
        }

        /// <summary>
        /// Report counterpart, used by the report block at the end of the class; like the other
        /// three it keeps no record of which family the query came from.
        /// </summary>
        public bool GetPrivilege(ReportPrivileges prilege)
        {
            return GetPrivilege((int)prilege);
        }

        /// <summary>
        /// The single place every query lands. ContainsKey is checked first because reading a
        /// missing key through the Dictionary indexer throws KeyNotFoundException; with the guard a
        /// number no role granted yields false instead. The &amp;&amp; stops evaluation on a
        /// missing key, so the indexer runs only for keys that exist, and it then returns the true
        /// that AddDbRole stored.
        /// </summary>
        private bool GetPrivilege(int privilege)
        {
            return (m_Privileges.ContainsKey(privilege) && m_Privileges[privilege]);
        }

        /// <summary>
        /// None is looked up like every other member and is not special-cased: it is true only if
        /// an added role listed, with type 1, the number that TransactionPrivileges.None converts
        /// to.
        /// </summary>
        public bool None
        {
            get { return GetPrivilege(TransactionPrivileges.None); }
        }

        /// <summary>
        /// From here down each property is a thin read-only wrapper over
        /// GetPrivilege(TransactionPrivileges). Nothing is cached, so every read goes back to the
        /// table and a value read before a later AddDbRole call can differ from the value read
        /// after it.
        /// </summary>
        public bool EmplSignIn
        {
            get { return GetPrivilege(TransactionPrivileges.EmplSignIn); }
        }

        /// <summary>
        /// EmplSignIn and AuthEmplSignIn read different members, so a role granting one says
        /// nothing about the other unless the two members happen to share a numeric value.
        /// </summary>
        public bool AuthEmplSignIn
        {
            get { return GetPrivilege(TransactionPrivileges.AuthEmplSignIn); }
        }

        /// <summary>
        /// True once any added role listed BeginChk's number with type 1; false on a fresh
        /// instance.
        /// </summary>
        public bool BeginChk
        {
            get { return GetPrivilege(TransactionPrivileges.BeginChk); }
        }

        public bool PkupOpenOnSys
        {
            get { return GetPrivilege(TransactionPrivileges.PkupOpenOnSys); }
        }

        /// <summary>
        /// Unused goes through the same lookup as the rest and returns true whenever a role stored
        /// its number.
        /// </summary>
        public bool Unused
        {
            get { return GetPrivilege(TransactionPrivileges.Unused); }
        }

        public bool AuthItemWeight
        {
            get { return GetPrivilege(TransactionPrivileges.AuthItemWeight); }
        }

        public bool AuthOrderType
        {
            get { return GetPrivilege(TransactionPrivileges.AuthOrderType); }
        }

        /// <summary>
        /// SplitChk is independent of SplitOnSplit further down; each property reads only its own
        /// member, so no grant implies another.
        /// </summary>
        public bool SplitChk
        {
            get { return GetPrivilege(TransactionPrivileges.SplitChk); }
        }

        public bool PrintMemoChk
        {
            get { return GetPrivilege(TransactionPrivileges.PrintMemoChk); }
        }

        public bool ReprintMemoChk
        {
            get { return GetPrivilege(TransactionPrivileges.ReprintMemoChk); }
        }

        public bool TaxExmpt
        {
            get { return GetPrivilege(TransactionPrivileges.TaxExmpt); }
        }

        public bool AutoSvcExmpt
        {
            get { return GetPrivilege(TransactionPrivileges.AutoSvcExmpt); }
        }

        public bool ReprintTimecard
        {
            get { return GetPrivilege(TransactionPrivileges.ReprintTimecard); }
        }

        public bool MainLvlSelect
        {
            get { return GetPrivilege(TransactionPrivileges.MainLvlSelect); }
        }

        public bool SubLvlSelect
        {
            get { return GetPrivilege(TransactionPrivileges.SubLvlSelect); }
        }

        public bool KybdSelect
        {
            get { return GetPrivilege(TransactionPrivileges.KybdSelect); }
        }

        /// <summary>
        /// Independent of AssignTillToCashDrawer and the other till properties below; each reads
        /// its own member.
        /// </summary>
        public bool AssignCashDrawer
        {
            get { return GetPrivilege(TransactionPrivileges.AssignCashDrawer); }
        }

        /// <summary>
        /// The *OtherEmplChk properties from here on are separate members, each answered on its
        /// own; holding PkupOtherEmplChk grants nothing for MiOtherEmplChk, DscOtherEmplChk,
        /// SvcOtherEmplChk or TmedOtherEmplChk.
        /// </summary>
        public bool PkupOtherEmplChk
        {
            get { return GetPrivilege(TransactionPrivileges.PkupOtherEmplChk); }
        }

        public bool MiOtherEmplChk
        {
            get { return GetPrivilege(TransactionPrivileges.MiOtherEmplChk); }
        }

        public bool DscOtherEmplChk
        {
            get { return GetPrivilege(TransactionPrivileges.DscOtherEmplChk); }
        }

        public bool SvcOtherEmplChk
        {
            get { return GetPrivilege(TransactionPrivileges.SvcOtherEmplChk); }
        }

        public bool TmedOtherEmplChk
        {
            get { return GetPrivilege(TransactionPrivileges.TmedOtherEmplChk); }
        }

        public bool ReprntChk
        {
            get { return GetPrivilege(TransactionPrivileges.ReprntChk); }
        }

        public bool ReprintClsdChk
        {
            get { return GetPrivilege(TransactionPrivileges.ReprintClsdChk); }
        }

        /// <summary>
        /// Each void permission in this run is a separate lookup. Example: if a role stored only
        /// VoidPrevDsc's number, VoidPrevDsc returns true while VoidPrevRndMi, VoidPrevSvc and
        /// VoidPrevRndTmed stay false.
        /// </summary>
        public bool VoidPrevRndMi
        {
            get { return GetPrivilege(TransactionPrivileges.VoidPrevRndMi); }
        }

        public bool VoidRetnPrevTransMi
        {
            get { return GetPrivilege(TransactionPrivileges.VoidRetnPrevTransMi); }
        }

        public bool VoidPrevDsc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidPrevDsc); }
        }

        public bool VoidPrevSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidPrevSvc); }
        }

        public bool VoidPrevRndTmed
        {
            get { return GetPrivilege(TransactionPrivileges.VoidPrevRndTmed); }
        }

        public bool MultipleGroups
        {
            get { return GetPrivilege(TransactionPrivileges.MultipleGroups); }
        }

        public bool NegBal
        {
            get { return GetPrivilege(TransactionPrivileges.NegBal); }
        }

        public bool RetnThisChkMi
        {
            get { return GetPrivilege(TransactionPrivileges.RetnThisChkMi); }
        }

        public bool ChngCovers
        {
            get { return GetPrivilege(TransactionPrivileges.ChngCovers); }
        }

        /// <summary>
        /// Reads its own member like its neighbours; the result depends only on whether that one
        /// number is in the table.
        /// </summary>
        public bool NoSale
        {
            get { return GetPrivilege(TransactionPrivileges.NoSale); }
        }

        public bool TenderOverHalo
        {
            get { return GetPrivilege(TransactionPrivileges.TenderOverHalo); }
        }

        public bool AuthVoidCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AuthVoidCheck); }
        }

        public bool PostPaymnt
        {
            get { return GetPrivilege(TransactionPrivileges.PostPaymnt); }
        }

        public bool PayZeroBalance
        {
            get { return GetPrivilege(TransactionPrivileges.PayZeroBalance); }
        }

        public bool PayMinusBalance
        {
            get { return GetPrivilege(TransactionPrivileges.PayMinusBalance); }
        }

        public bool TransCancel
        {
            get { return GetPrivilege(TransactionPrivileges.TransCancel); }
        }

        /// <summary>
        /// AuthVoidsCurRnd and PerformVoidsCurRnd further down are different members and are
        /// answered independently.
        /// </summary>
        public bool AuthVoidsCurRnd
        {
            get { return GetPrivilege(TransactionPrivileges.AuthVoidsCurRnd); }
        }

        public bool AuthAssgnChgCshr
        {
            get { return GetPrivilege(TransactionPrivileges.AuthAssgnChgCshr); }
        }

        public bool AuthManualCa
        {
            get { return GetPrivilege(TransactionPrivileges.AuthManualCa); }
        }

        public bool PriceOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PriceOverride); }
        }

        public bool XferChkSameRvc
        {
            get { return GetPrivilege(TransactionPrivileges.XferChkSameRvc); }
        }

        public bool XferChkOtherRvc
        {
            get { return GetPrivilege(TransactionPrivileges.XferChkOtherRvc); }
        }

        public bool AddChkSameRvc
        {
            get { return GetPrivilege(TransactionPrivileges.AddChkSameRvc); }
        }

        public bool AddChkOtherRvc
        {
            get { return GetPrivilege(TransactionPrivileges.AddChkOtherRvc); }
        }

        /// <summary>
        /// The numbered group properties that start here (MiGrp, DscGrp, SvcGrp and TmedGrp, each 1
        /// to 3) are each one member and one lookup. A true MiGrp2 tells nothing about MiGrp1 or
        /// MiGrp3; the code performs no range or hierarchy check between them.
        /// </summary>
        public bool MiGrp1
        {
            get { return GetPrivilege(TransactionPrivileges.MiGrp1); }
        }

        public bool MiGrp2
        {
            get { return GetPrivilege(TransactionPrivileges.MiGrp2); }
        }

        public bool MiGrp3
        {
            get { return GetPrivilege(TransactionPrivileges.MiGrp3); }
        }

        public bool DscGrp1
        {
            get { return GetPrivilege(TransactionPrivileges.DscGrp1); }
        }

        public bool DscGrp2
        {
            get { return GetPrivilege(TransactionPrivileges.DscGrp2); }
        }

        public bool DscGrp3
        {
            get { return GetPrivilege(TransactionPrivileges.DscGrp3); }
        }

        public bool SvcGrp1
        {
            get { return GetPrivilege(TransactionPrivileges.SvcGrp1); }
        }

        public bool SvcGrp2
        {
            get { return GetPrivilege(TransactionPrivileges.SvcGrp2); }
        }

        public bool SvcGrp3
        {
            get { return GetPrivilege(TransactionPrivileges.SvcGrp3); }
        }

        public bool TmedGrp1
        {
            get { return GetPrivilege(TransactionPrivileges.TmedGrp1); }
        }

        public bool TmedGrp2
        {
            get { return GetPrivilege(TransactionPrivileges.TmedGrp2); }
        }

        public bool TmedGrp3
        {
            get { return GetPrivilege(TransactionPrivileges.TmedGrp3); }
        }

        /// <summary>
        /// Like every property here, this returns false until some added role supplies the matching
        /// number with type 1.
        /// </summary>
        public bool TableKey
        {
            get { return GetPrivilege(TransactionPrivileges.TableKey); }
        }

        public bool TransVoid
        {
            get { return GetPrivilege(TransactionPrivileges.TransVoid); }
        }

        public bool BlockXfer
        {
            get { return GetPrivilege(TransactionPrivileges.BlockXfer); }
        }

        public bool ReprntCrdtVoucher
        {
            get { return GetPrivilege(TransactionPrivileges.ReprntCrdtVoucher); }
        }

        public bool AuthTips
        {
            get { return GetPrivilege(TransactionPrivileges.AuthTips); }
        }

        public bool AuthTipsOtherEmpl
        {
            get { return GetPrivilege(TransactionPrivileges.AuthTipsOtherEmpl); }
        }

        /// <summary>
        /// The closed-check properties in this run (adjust, reopen, item, discount and service
        /// voids) are separate members, and AuthPrevClsdChkAdj and AuthPrevClsdChkReopen further
        /// down are separate again.
        /// </summary>
        public bool AuthClsdChkAdj
        {
            get { return GetPrivilege(TransactionPrivileges.AuthClsdChkAdj); }
        }

        public bool AuthClsdChkReopen
        {
            get { return GetPrivilege(TransactionPrivileges.AuthClsdChkReopen); }
        }

        public bool AuthClsdChkMiVoid
        {
            get { return GetPrivilege(TransactionPrivileges.AuthClsdChkMiVoid); }
        }

        public bool AuthClsdChkDscVoid
        {
            get { return GetPrivilege(TransactionPrivileges.AuthClsdChkDscVoid); }
        }

        public bool AuthClsdChkSvcVoid
        {
            get { return GetPrivilege(TransactionPrivileges.AuthClsdChkSvcVoid); }
        }

        public bool AuthDirectVoid
        {
            get { return GetPrivilege(TransactionPrivileges.AuthDirectVoid); }
        }

        public bool AuthPickupOtherRvc
        {
            get { return GetPrivilege(TransactionPrivileges.AuthPickupOtherRvc); }
        }

        public bool AuthNaLdsVoidCncl
        {
            get { return GetPrivilege(TransactionPrivileges.AuthNaLdsVoidCncl); }
        }

        public bool AuthBlockSettle
        {
            get { return GetPrivilege(TransactionPrivileges.AuthBlockSettle); }
        }

        public bool AuthChangeUwsRvc
        {
            get { return GetPrivilege(TransactionPrivileges.AuthChangeUwsRvc); }
        }

        public bool AuthTransRetKey
        {
            get { return GetPrivilege(TransactionPrivileges.AuthTransRetKey); }
        }

        public bool DownloadHht
        {
            get { return GetPrivilege(TransactionPrivileges.DownloadHht); }
        }

        /// <summary>
        /// ChangeRvc and AuthChangeRvc below read different members, so each needs its own number
        /// in the table.
        /// </summary>
        public bool ChangeRvc
        {
            get { return GetPrivilege(TransactionPrivileges.ChangeRvc); }
        }

        public bool AuthChangeRvc
        {
            get { return GetPrivilege(TransactionPrivileges.AuthChangeRvc); }
        }

        public bool EditCheckId
        {
            get { return GetPrivilege(TransactionPrivileges.EditCheckId); }
        }

        public bool EditClosedCheckId
        {
            get { return GetPrivilege(TransactionPrivileges.EditClosedCheckId); }
        }

        /// <summary>
        /// AddTeamMember and RemoveTeamMember are independent lookups; granting one does not grant
        /// the other.
        /// </summary>
        public bool AddTeamMember
        {
            get { return GetPrivilege(TransactionPrivileges.AddTeamMember); }
        }

        public bool RemoveTeamMember
        {
            get { return GetPrivilege(TransactionPrivileges.RemoveTeamMember); }
        }

        public bool ManualCcEntry
        {
            get { return GetPrivilege(TransactionPrivileges.ManualCcEntry); }
        }

        public bool ShareItem
        {
            get { return GetPrivilege(TransactionPrivileges.ShareItem); }
        }

        public bool VoidSharedItem
        {
            get { return GetPrivilege(TransactionPrivileges.VoidSharedItem); }
        }

        public bool CshDrwrReconnect
        {
            get { return GetPrivilege(TransactionPrivileges.CshDrwrReconnect); }
        }

        public bool UwsPowerCycle
        {
            get { return GetPrivilege(TransactionPrivileges.UwsPowerCycle); }
        }

        /// <summary>
        /// The three Sar properties are looked up separately, so a role can grant any combination
        /// of them.
        /// </summary>
        public bool AllowSarOffline
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSarOffline); }
        }

        public bool AllowSarOnline
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSarOnline); }
        }

        public bool AllowSarReports
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSarReports); }
        }

        public bool PkupOtherUwsCheck
        {
            get { return GetPrivilege(TransactionPrivileges.PkupOtherUwsCheck); }
        }

        public bool VoidTenderWithSigcap
        {
            get { return GetPrivilege(TransactionPrivileges.VoidTenderWithSigcap); }
        }

        public bool SigncapOverride
        {
            get { return GetPrivilege(TransactionPrivileges.SigncapOverride); }
        }

        public bool LockUnlockCheck
        {
            get { return GetPrivilege(TransactionPrivileges.LockUnlockCheck); }
        }

        public bool AddGstInfo
        {
            get { return GetPrivilege(TransactionPrivileges.AddGstInfo); }
        }

        public bool EmplMealOverride
        {
            get { return GetPrivilege(TransactionPrivileges.EmplMealOverride); }
        }

        public bool MemoTender
        {
            get { return GetPrivilege(TransactionPrivileges.MemoTender); }
        }

        public bool AvsOverride
        {
            get { return GetPrivilege(TransactionPrivileges.AvsOverride); }
        }

        public bool CvvOverride
        {
            get { return GetPrivilege(TransactionPrivileges.CvvOverride); }
        }

        public bool SplitOnSplit
        {
            get { return GetPrivilege(TransactionPrivileges.SplitOnSplit); }
        }

        public bool ManualSvcNumEntry
        {
            get { return GetPrivilege(TransactionPrivileges.ManualSvcNumEntry); }
        }

        /// <summary>
        /// The stored value card properties from here through SvcReportGen come in issue/void,
        /// activate/void, reload/void and redeem/void pairs. Each half is its own member: a role
        /// that grants IssueSvc but not VoidIssueSvc yields true for the first and false for the
        /// second.
        /// </summary>
        public bool IssueSvc
        {
            get { return GetPrivilege(TransactionPrivileges.IssueSvc); }
        }

        public bool VoidIssueSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidIssueSvc); }
        }

        /// <summary>
        /// Batch variants are separate from their single counterparts; IssueSvcBatch does not
        /// follow from IssueSvc.
        /// </summary>
        public bool IssueSvcBatch
        {
            get { return GetPrivilege(TransactionPrivileges.IssueSvcBatch); }
        }

        public bool VoidIssueSvcBatch
        {
            get { return GetPrivilege(TransactionPrivileges.VoidIssueSvcBatch); }
        }

        public bool ActivateSvc
        {
            get { return GetPrivilege(TransactionPrivileges.ActivateSvc); }
        }

        public bool VoidActivateSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidActivateSvc); }
        }

        public bool ActivateSvcBatch
        {
            get { return GetPrivilege(TransactionPrivileges.ActivateSvcBatch); }
        }

        public bool VoidActivateSvcBatch
        {
            get { return GetPrivilege(TransactionPrivileges.VoidActivateSvcBatch); }
        }

        public bool ReloadSvc
        {
            get { return GetPrivilege(TransactionPrivileges.ReloadSvc); }
        }

        public bool VoidReloadSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidReloadSvc); }
        }

        public bool RedeemAuthSvc
        {
            get { return GetPrivilege(TransactionPrivileges.RedeemAuthSvc); }
        }

        public bool VoidRedeemAuthSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidRedeemAuthSvc); }
        }

        public bool RedeemSvc
        {
            get { return GetPrivilege(TransactionPrivileges.RedeemSvc); }
        }

        public bool VoidRedeemSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidRedeemSvc); }
        }

        public bool ManualRedeemSvc
        {
            get { return GetPrivilege(TransactionPrivileges.ManualRedeemSvc); }
        }

        public bool VoidManualRedeemSvc
        {
            get { return GetPrivilege(TransactionPrivileges.VoidManualRedeemSvc); }
        }

        /// <summary>
        /// Point properties are separate from the monetary ones above; RedeemSvcPoints and
        /// RedeemSvc each need their own number.
        /// </summary>
        public bool IssueSvcPoints
        {
            get { return GetPrivilege(TransactionPrivileges.IssueSvcPoints); }
        }

        public bool VoidIssueSvcPoints
        {
            get { return GetPrivilege(TransactionPrivileges.VoidIssueSvcPoints); }
        }

        public bool RedeemSvcPoints
        {
            get { return GetPrivilege(TransactionPrivileges.RedeemSvcPoints); }
        }

        public bool VoidRedeemSvcPoints
        {
            get { return GetPrivilege(TransactionPrivileges.VoidRedeemSvcPoints); }
        }

        public bool SvcCashOut
        {
            get { return GetPrivilege(TransactionPrivileges.SvcCashOut); }
        }

        public bool SvcBalanceInquiry
        {
            get { return GetPrivilege(TransactionPrivileges.SvcBalanceInquiry); }
        }

        public bool SvcBalanceTransfer
        {
            get { return GetPrivilege(TransactionPrivileges.SvcBalanceTransfer); }
        }

        public bool SvcPointInquiry
        {
            get { return GetPrivilege(TransactionPrivileges.SvcPointInquiry); }
        }

        public bool SvcReportGen
        {
            get { return GetPrivilege(TransactionPrivileges.SvcReportGen); }
        }

        public bool AllowUnassignedChecks
        {
            get { return GetPrivilege(TransactionPrivileges.AllowUnassignedChecks); }
        }

        public bool AuthPrevClsdChkAdj
        {
            get { return GetPrivilege(TransactionPrivileges.AuthPrevClsdChkAdj); }
        }

        public bool AuthPrevClsdChkReopen
        {
            get { return GetPrivilege(TransactionPrivileges.AuthPrevClsdChkReopen); }
        }

        public bool PerformVoidsCurRnd
        {
            get { return GetPrivilege(TransactionPrivileges.PerformVoidsCurRnd); }
        }

        public bool AuthTmedInsuffBev
        {
            get { return GetPrivilege(TransactionPrivileges.AuthTmedInsuffBev); }
        }

        public bool AuthTmedUnauthCredit
        {
            get { return GetPrivilege(TransactionPrivileges.AuthTmedUnauthCredit); }
        }

        /// <summary>
        /// The three AutoDiscount properties are independent; toggle, apply and remove are each
        /// answered from their own number.
        /// </summary>
        public bool AutoDiscountToggle
        {
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountToggle); }
        }

        public bool AutoDiscountApply
        {
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountApply); }
        }

        public bool AutoDiscountRemove
        {
            get { return GetPrivilege(TransactionPrivileges.AutoDiscountRemove); }
        }

        public bool RemoveCouponDiscounts
        {
            get { return GetPrivilege(TransactionPrivileges.RemoveCouponDiscounts); }
        }

        public bool PreviousRoundAutoCombo
        {
            get { return GetPrivilege(TransactionPrivileges.PreviousRoundAutoCombo); }
        }

        public bool ServiceChgOverHalo
        {
            get { return GetPrivilege(TransactionPrivileges.ServiceChgOverHalo); }
        }

        public bool CancelOrder
        {
            get { return GetPrivilege(TransactionPrivileges.CancelOrder); }
        }

        public bool PerformStartEndEvent
        {
            get { return GetPrivilege(TransactionPrivileges.PerformStartEndEvent); }
        }

        public bool AllowIncompleteItem
        {
            get { return GetPrivilege(TransactionPrivileges.AllowIncompleteItem); }
        }

        public bool UseQuebecSRMControl
        {
            get { return GetPrivilege(TransactionPrivileges.UseQuebecSRMControl); }
        }

        public bool SingleSignIn
        {
            get { return GetPrivilege(TransactionPrivileges.SingleSignIn); }
        }

        public bool TmedWithPlaceholders
        {
            get { return GetPrivilege(TransactionPrivileges.TmedWithPlaceholders); }
        }

        public bool PerformSVCTenderOfSVCTransactions
        {
            get { return GetPrivilege(TransactionPrivileges.PerformSVCTenderOfSVCTransactions); }
        }

        public bool FindCheck
        {
            get { return GetPrivilege(TransactionPrivileges.FindCheck); }
        }

        public bool BeginAutofireChk
        {
            get { return GetPrivilege(TransactionPrivileges.BeginAutofireChk); }
        }

        public bool PickupAutofireChkOtherOper
        {
            get { return GetPrivilege(TransactionPrivileges.PickupAutofireChkOtherOper); }
        }

        public bool AuthEditDateTimeAutofireChk
        {
            get { return GetPrivilege(TransactionPrivileges.AuthEditDateTimeAutofireChk); }
        }

        public bool AuthMenuItemRefills
        {
            get { return GetPrivilege(TransactionPrivileges.AuthMenuItemRefills); }
        }

        /// <summary>
        /// The TipTrack properties read separate members; TipTrackEditTipOut and
        /// AllowEditofMyTipOut below are also unrelated lookups.
        /// </summary>
        public bool TipTrackTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackTipOut); }
        }

        public bool TipTrackClaimTip
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackClaimTip); }
        }

        public bool TipTrackEditTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.TipTrackEditTipOut); }
        }

        /// <summary>
        /// The stay-down team properties are each one lookup and are read exactly as spelled.
        /// </summary>
        public bool CreateStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.CreateStayDownTeam); }
        }

        public bool AddTeamMemberStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.AddTeamMemberStayDownTeam); }
        }

        public bool DeleteStayDownTeam
        {
            get { return GetPrivilege(TransactionPrivileges.DeleteStayDownTeam); }
        }

        public bool PrintliststaydownTeams
        {
            get { return GetPrivilege(TransactionPrivileges.PrintliststaydownTeams); }
        }

        public bool AssignstaydownTeamTable
        {
            get { return GetPrivilege(TransactionPrivileges.AssignstaydownTeamTable); }
        }

        public bool AllowEditofMyTipOut
        {
            get { return GetPrivilege(TransactionPrivileges.AllowEditofMyTipOut); }
        }

        public bool AvailableAsTeamSrvTeamMbr
        {
            get { return GetPrivilege(TransactionPrivileges.AvailableAsTeamSrvTeamMbr); }
        }

        public bool PickupFromPeer
        {
            get { return GetPrivilege(TransactionPrivileges.PickupFromPeer); }
        }

        public bool PickupFromInaccessibleWS
        {
            get { return GetPrivilege(TransactionPrivileges.PickupFromInaccessibleWS); }
        }

        public bool BeginCheckByPrompt
        {
            get { return GetPrivilege(TransactionPrivileges.BeginCheckByPrompt); }
        }

        public bool EditCheckByPrompt
        {
            get { return GetPrivilege(TransactionPrivileges.EditCheckByPrompt); }
        }

        /// <summary>
        /// The cash-receptacle properties beginning here (till, safe, petty cash, change order,
        /// bank deposit and server bank) each read one member. A start, count, adjust, close or
        /// reopen permission for one receptacle implies nothing for another receptacle or for
        /// another action on the same one.
        /// </summary>
        public bool AssignTillToCashDrawer
        {
            get { return GetPrivilege(TransactionPrivileges.AssignTillToCashDrawer); }
        }

        public bool UnassignTillFromCashDrawer
        {
            get { return GetPrivilege(TransactionPrivileges.UnassignTillFromCashDrawer); }
        }

        public bool AssignUserToTill
        {
            get { return GetPrivilege(TransactionPrivileges.AssignUserToTill); }
        }

        public bool UnassignUserFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.UnassignUserFromTill); }
        }

        public bool CountTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountTillSession); }
        }

        public bool AdjustTillCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustTillCount); }
        }

        public bool PerformTillPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformTillPaidInPaidOutTransaction); }
        }

        public bool TransferTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.TransferTillSession); }
        }

        public bool TransferFundsFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromTill); }
        }

        public bool DepositFundsFromTill
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromTill); }
        }

        public bool ReturnDepositToTill
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnDepositToTill); }
        }

        public bool CloseTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseTillSession); }
        }

        /// <summary>
        /// ReopenTillSession and CloseTillSession are separate lookups; having one does not supply
        /// the other.
        /// </summary>
        public bool ReopenTillSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenTillSession); }
        }

        public bool StartSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartSafeSession); }
        }

        public bool CountSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountSafeSession); }
        }

        public bool AdjustSafeCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustSafeCount); }
        }

        public bool PerformSafePaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformSafePaidInPaidOutTransaction); }
        }

        public bool TransferFundsFromSafe
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromSafe); }
        }

        public bool DepositFundsFromSafe
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromSafe); }
        }

        public bool CloseSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseSafeSession); }
        }

        public bool ReopenSafeSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenSafeSession); }
        }

        /// <summary>
        /// Petty cash properties mirror the till and safe ones in shape but read their own members,
        /// so each needs its own grant.
        /// </summary>
        public bool StartPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartPettyCashSession); }
        }

        public bool CountPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountPettyCashSession); }
        }

        public bool AdjustPettyCashCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustPettyCashCount); }
        }

        public bool PerformPettyCashPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformPettyCashPaidInPaidOutTransaction); }
        }

        public bool TransferFundsFromPettyCash
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromPettyCash); }
        }

        public bool DepositFundsFromPettyCash
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromPettyCash); }
        }

        public bool ClosePettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.ClosePettyCashSession); }
        }

        public bool ReopenPettyCashSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenPettyCashSession); }
        }

        public bool StartNewChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewChangeOrderSession); }
        }

        public bool ReopenChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenChangeOrderSession); }
        }

        public bool ReconcileChangeOrderSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReconcileChangeOrderSession); }
        }

        /// <summary>
        /// Bank deposit submit and unsubmit, and change order submit and unsubmit below, are
        /// independent pairs.
        /// </summary>
        public bool StartNewBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewBankDepositSession); }
        }

        public bool TransferFundsFromBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromBankDeposit); }
        }

        public bool SubmitBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.SubmitBankDepositSession); }
        }

        public bool ReturnCashDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnCashDeposit); }
        }

        public bool AdjustCashDepositAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustCashDepositAmount); }
        }

        public bool AdjustBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustBankDepositSession); }
        }

        public bool ReconcileBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReconcileBankDepositSession); }
        }

        public bool UnsubmitBankDepositSession
        {
            get { return GetPrivilege(TransactionPrivileges.UnsubmitBankDepositSession); }
        }

        public bool StartNewServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.StartNewServerBankSession); }
        }

        public bool CountServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.CountServerBankSession); }
        }

        public bool AdjustServerBankCount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustServerBankCount); }
        }

        public bool PerformServerBankPaidInPaidOutTransaction
        {
            get { return GetPrivilege(TransactionPrivileges.PerformServerBankPaidInPaidOutTransaction); }
        }

        public bool TransferFundsFromServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.TransferFundsFromServerBank); }
        }

        public bool DepositFundsFromServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.DepositFundsFromServerBank); }
        }

        public bool CloseServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.CloseServerBankSession); }
        }

        public bool ReopenServerBankSession
        {
            get { return GetPrivilege(TransactionPrivileges.ReopenServerBankSession); }
        }

        public bool ChangeCountSheet
        {
            get { return GetPrivilege(TransactionPrivileges.ChangeCountSheet); }
        }

        public bool PerformCashPull
        {
            get { return GetPrivilege(TransactionPrivileges.PerformCashPull); }
        }

        public bool QuickStartTill
        {
            get { return GetPrivilege(TransactionPrivileges.QuickStartTill); }
        }

        public bool SubmitChangeOrder
        {
            get { return GetPrivilege(TransactionPrivileges.SubmitChangeOrder); }
        }

        public bool UnsubmitChangeOrder
        {
            get { return GetPrivilege(TransactionPrivileges.UnsubmitChangeOrder); }
        }

        public bool ReturnServerBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.ReturnServerBankDeposit); }
        }

        /// <summary>
        /// The three offline-open properties are separate lookups, one per receptacle kind.
        /// </summary>
        public bool OpenOfflineTill
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineTill); }
        }

        public bool OpenOfflineServerBank
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineServerBank); }
        }

        public bool OpenOfflineBankDeposit
        {
            get { return GetPrivilege(TransactionPrivileges.OpenOfflineBankDeposit); }
        }

        public bool ThresholdLevelException
        {
            get { return GetPrivilege(TransactionPrivileges.ThresholdLevelException); }
        }

        public bool AdjustTillStartingAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustTillStartingAmount); }
        }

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

        public bool AuthorizeForWasteCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AuthorizeForWasteCheck); }
        }

        public bool AdjustBankDepositReference
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustBankDepositReference); }
        }

        public bool AdjustServerBankStartingAmount
        {
            get { return GetPrivilege(TransactionPrivileges.AdjustServerBankStartingAmount); }
        }

        public bool VoidFee
        {
            get { return GetPrivilege(TransactionPrivileges.VoidFee); }
        }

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
        /// The stadium event properties are each answered from their own number; StartStadiumEvent
        /// and EndStadiumEvent do not depend on each other.
        /// </summary>
        public bool AuthCheckAssociationEndedStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.AuthCheckAssociationEndedStadiumEvent); }
        }

        public bool AuthOverrideMandatoryEventRule
        {
            get { return GetPrivilege(TransactionPrivileges.AuthOverrideMandatoryEventRule); }
        }

        public bool StartStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.StartStadiumEvent); }
        }

        public bool EndStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.EndStadiumEvent); }
        }

        public bool AddStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.AddStadiumEvent); }
        }

        public bool UpdateStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.UpdateStadiumEvent); }
        }

        public bool SelectStadiumEvent
        {
            get { return GetPrivilege(TransactionPrivileges.SelectStadiumEvent); }
        }

        public bool AllowSelectionNoDefaultArea
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSelectionNoDefaultArea); }
        }

        /// <summary>
        /// Credit card refund, void authorization and end of day are independent lookups.
        /// </summary>
        public bool CreditCardRefund
        {
            get { return GetPrivilege(TransactionPrivileges.CreditCardRefund); }
        }

        public bool CreditCardVoidAuthorization
        {
            get { return GetPrivilege(TransactionPrivileges.CreditCardVoidAuthorization); }
        }

        public bool CreditCardEndOfDay
        {
            get { return GetPrivilege(TransactionPrivileges.CreditCardEndOfDay); }
        }

        public bool PrintLastReceipt
        {
            get { return GetPrivilege(TransactionPrivileges.PrintLastReceipt); }
        }

        public bool MinimumAmountThresholdOverride
        {
            get { return GetPrivilege(TransactionPrivileges.MinimumAmountThresholdOverride); }
        }

        /// <summary>
        /// AllowDeliveryCheck, AllowTakeoutCheck and AllowCurbsideCheck are separate members, so a
        /// role may grant any subset of them.
        /// </summary>
        public bool AllowDeliveryCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowDeliveryCheck); }
        }

        public bool AllowTakeoutCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowTakeoutCheck); }
        }

        public bool AllowCurbsideCheck
        {
            get { return GetPrivilege(TransactionPrivileges.AllowCurbsideCheck); }
        }

        public bool AllowOrderOutsideAcceptanceRules
        {
            get { return GetPrivilege(TransactionPrivileges.AllowOrderOutsideAcceptanceRules); }
        }

        public bool AllowOrderOutsidePickupTimes
        {
            get { return GetPrivilege(TransactionPrivileges.AllowOrderOutsidePickupTimes); }
        }

        /// <summary>
        /// The quote time overrides (order, check and daily) read three different members and are
        /// answered independently.
        /// </summary>
        public bool PerformQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformQuoteTimeOverride); }
        }

        public bool PerformDeliveryTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformDeliveryTimeOverride); }
        }

        public bool ChangeOrderMethod
        {
            get { return GetPrivilege(TransactionPrivileges.ChangeOrderMethod); }
        }

        public bool AllowAssignDeliveryEmployee
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAssignDeliveryEmployee); }
        }

        public bool AllowAsDeliveryEmployee
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAsDeliveryEmployee); }
        }

        public bool AllowReFire
        {
            get { return GetPrivilege(TransactionPrivileges.AllowReFire); }
        }

        public bool PerformCheckQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformCheckQuoteTimeOverride); }
        }

        public bool ManageEmployeeAvailability
        {
            get { return GetPrivilege(TransactionPrivileges.ManageEmployeeAvailability); }
        }

        public bool ManageSelfAvailability
        {
            get { return GetPrivilege(TransactionPrivileges.ManageSelfAvailability); }
        }

        public bool PerformDailyQuoteTimeOverride
        {
            get { return GetPrivilege(TransactionPrivileges.PerformDailyQuoteTimeOverride); }
        }

        public bool AllowAssignNonCourier
        {
            get { return GetPrivilege(TransactionPrivileges.AllowAssignNonCourier); }
        }

        public bool AllowSearchForGuestProfile
        {
            get { return GetPrivilege(TransactionPrivileges.AllowSearchForGuestProfile); }
        }

        /// <summary>
        /// Last member of the transaction block; the next properties switch to the supervisor
        /// overload but still read the same table.
        /// </summary>
        public bool AllowEditOfGuestProfile
        {
            get { return GetPrivilege(TransactionPrivileges.AllowEditOfGuestProfile); }
        }


        // Supervisor Privileges
        public bool UwsProc1
        {
            // Calls the SupervisorPrivileges overload. Because the key is only the number, a
            // supervisor member whose value equals some transaction member's value returns the
            // same result as that transaction property.
            get { return GetPrivilege(SupervisorPrivileges.UwsProc1); }
        }

        public bool UwsProc2
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc2); }
        }

        public bool UwsProc3
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc3); }
        }

        public bool UwsProc3Pay
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc3Pay); }
        }

        public bool UwsProc4
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc4); }
        }

        public bool UwsProc5
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc5); }
        }

        public bool UwsProc6
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc6); }
        }

        public bool UwsProc7
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc7); }
        }

        public bool UwsProc8
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc8); }
        }

        public bool UwsProc9
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc9); }
        }

        public bool UwsProc10
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc10); }
        }

        public bool UwsProc11
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc11); }
        }

        public bool UwsProc12
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc12); }
        }

        /// <summary>
        /// A single member and a single lookup, read like the other UwsProc properties.
        /// </summary>
        public bool UwsProc131718
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc131718); }
        }

        public bool UwsProc14
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc14); }
        }

        public bool UwsProc15
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc15); }
        }

        public bool UwsProc16
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc16); }
        }

        /// <summary>
        /// AllowLockUnLock is a supervisor member, separate from the transaction property
        /// LockUnlockCheck; they agree only if their numbers are equal.
        /// </summary>
        public bool AllowLockUnLock
        {
            get { return GetPrivilege(SupervisorPrivileges.AllowLockUnLock); }
        }

        public bool UwsProc21
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc21); }
        }

        public bool AllowRemoteReloadRefreshUpdate
        {
            get { return GetPrivilege(SupervisorPrivileges.AllowRemoteReloadRefreshUpdate); }
        }

        public bool WspOtherRvc
        {
            get { return GetPrivilege(SupervisorPrivileges.WspOtherRvc); }
        }

        public bool WsrOtherRvc
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrOtherRvc); }
        }

        /// <summary>
        /// WsrReset and WsrResetNoPrint are independent lookups.
        /// </summary>
        public bool WsrReset
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrReset); }
        }

        public bool WsrResetNoPrint
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrResetNoPrint); }
        }

        /// <summary>
        /// The WsrGrp properties 1 to 8 are each answered on their own; no group number implies
        /// another.
        /// </summary>
        public bool WsrGrp1
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp1); }
        }

        public bool WsrGrp2
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp2); }
        }

        public bool WsrGrp3
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp3); }
        }

        public bool WsrGrp4
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp4); }
        }

        public bool WsrGrp5
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp5); }
        }

        public bool WsrGrp6
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp6); }
        }

        public bool WsrGrp7
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp7); }
        }

        public bool WsrGrp8
        {
            get { return GetPrivilege(SupervisorPrivileges.WsrGrp8); }
        }

        public bool StartPos
        {
            get { return GetPrivilege(SupervisorPrivileges.StartPos); }
        }

        public bool Stop8700
        {
            get { return GetPrivilege(SupervisorPrivileges.Stop8700); }
        }

        public bool MakePcActInact
        {
            get { return GetPrivilege(SupervisorPrivileges.MakePcActInact); }
        }

        public bool MakePcActOnBkup
        {
            get { return GetPrivilege(SupervisorPrivileges.MakePcActOnBkup); }
        }

        public bool ChangeBkupPcNumber
        {
            get { return GetPrivilege(SupervisorPrivileges.ChangeBkupPcNumber); }
        }

        public bool ResetAuditTrail
        {
            get { return GetPrivilege(SupervisorPrivileges.ResetAuditTrail); }
        }

        /// <summary>
        /// The four Ccs run properties are separate members, so batch create, edit, print and
        /// settlement can be granted in any combination.
        /// </summary>
        public bool RunCcsBatchCreate
        {
            get { return GetPrivilege(SupervisorPrivileges.RunCcsBatchCreate); }
        }

        public bool RunCcsEdit
        {
            get { return GetPrivilege(SupervisorPrivileges.RunCcsEdit); }
        }

        public bool RunCcsPrint
        {
            get { return GetPrivilege(SupervisorPrivileges.RunCcsPrint); }
        }

        public bool RunCcsSettlement
        {
            get { return GetPrivilege(SupervisorPrivileges.RunCcsSettlement); }
        }

        /// <summary>
        /// RunDbBackup and RunDbRestore are independent; holding one does not yield the other.
        /// </summary>
        public bool RunDbBackup
        {
            get { return GetPrivilege(SupervisorPrivileges.RunDbBackup); }
        }

        public bool RunDbRestore
        {
            get { return GetPrivilege(SupervisorPrivileges.RunDbRestore); }
        }

        public bool RunAuditTrail
        {
            get { return GetPrivilege(SupervisorPrivileges.RunAuditTrail); }
        }

        public bool DownloadUws
        {
            get { return GetPrivilege(SupervisorPrivileges.DownloadUws); }
        }

        public bool UwsProc3Class
        {
            get { return GetPrivilege(SupervisorPrivileges.UwsProc3Class); }
        }

        public bool RunTa
        {
            get { return GetPrivilege(SupervisorPrivileges.RunTa); }
        }

        public bool MinWin32
        {
            get { return GetPrivilege(SupervisorPrivileges.MinWin32); }
        }

        public bool CloseWin32
        {
            get { return GetPrivilege(SupervisorPrivileges.CloseWin32); }
        }

        public bool LogIntoVupoint
        {
            get { return GetPrivilege(SupervisorPrivileges.LogIntoVupoint); }
        }

        public bool ChangeOthersPasswords
        {
            get { return GetPrivilege(SupervisorPrivileges.ChangeOthersPasswords); }
        }

        public bool AdministrativeAccess
        {
            get { return GetPrivilege(SupervisorPrivileges.AdministrativeAccess); }
        }

        public bool CreateRunReportsOnServer
        {
            get { return GetPrivilege(SupervisorPrivileges.CreateRunReportsOnServer); }
        }

        public bool CreatePublicReports
        {
            get { return GetPrivilege(SupervisorPrivileges.CreatePublicReports); }
        }

        public bool ViewCreditCardData
        {
            get { return GetPrivilege(SupervisorPrivileges.ViewCreditCardData); }
        }

        public bool ViewAllTeamDetail
        {
            get { return GetPrivilege(SupervisorPrivileges.ViewAllTeamDetail); }
        }

        public bool TenderPartyChk
        {
            get { return GetPrivilege(SupervisorPrivileges.TenderPartyChk); }
        }

        /// <summary>
        /// The two mask properties return the plain granted or not-granted answer for their member;
        /// the lookup performs no inversion for names phrased as a negation.
        /// </summary>
        public bool DoNotMaskCcNumInCcutil
        {
            get { return GetPrivilege(SupervisorPrivileges.DoNotMaskCcNumInCcutil); }
        }

        public bool DoNotMaskCcNumInReports
        {
            get { return GetPrivilege(SupervisorPrivileges.DoNotMaskCcNumInReports); }
        }

        public bool AllowCAPSConfigurator
        {
            get { return GetPrivilege(SupervisorPrivileges.AllowCAPSConfigurator); }
        }

        public bool RunSupportDiagnostics
        {
            get { return GetPrivilege(SupervisorPrivileges.RunSupportDiagnostics); }
        }

        public bool RunSupportUpload
        {
            get { return GetPrivilege(SupervisorPrivileges.RunSupportUpload); }
        }

        // PMC Privileges
        public bool RunPmc
        {
            // Calls the PmcPrivileges overload; the PMC block reads the same shared table as the
            // blocks above.
            get { return GetPrivilege(PmcPrivileges.RunPmc); }
        }

        public bool ViewOrderDevice
        {
            get { return GetPrivilege(PmcPrivileges.ViewOrderDevice); }
        }

        public bool RedirectOrderDevice
        {
            get { return GetPrivilege(PmcPrivileges.RedirectOrderDevice); }
        }

        public bool ViewCurrency
        {
            get { return GetPrivilege(PmcPrivileges.ViewCurrency); }
        }

        public bool ChangeCurrency
        {
            get { return GetPrivilege(PmcPrivileges.ChangeCurrency); }
        }

        public bool ViewCashier
        {
            get { return GetPrivilege(PmcPrivileges.ViewCashier); }
        }

        public bool IncrementCashierShift
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCashierShift); }
        }

        public bool IncrementCurrentEmplShift
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCurrentEmplShift); }
        }

        public bool IncrementCurrentCashierShift
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCurrentCashierShift); }
        }

        /// <summary>
        /// Independent of the shift increment properties that follow; each reads only its own
        /// member.
        /// </summary>
        public bool ChangeServingPeriod
        {
            get { return GetPrivilege(PmcPrivileges.ChangeServingPeriod); }
        }

        /// <summary>
        /// The employee shift increment triggers (clock out, clock in, job change, revenue center
        /// change) are four separate lookups, as are the two prompt properties after them.
        /// </summary>
        public bool IncrementEmployeeShiftWhenClockingOut
        {
            get { return GetPrivilege(PmcPrivileges.IncrementEmployeeShiftWhenClockingOut); }
        }

        public bool IncrementEmployeeShiftWhenClockingIn
        {
            get { return GetPrivilege(PmcPrivileges.IncrementEmployeeShiftWhenClockingIn); }
        }

        public bool IncrementEmployeeShiftWhenChangingJob
        {
            get { return GetPrivilege(PmcPrivileges.IncrementEmployeeShiftWhenChangingJob); }
        }

        public bool IncrementEmployeeShiftWhenChangingRevenueCenter
        {
            get { return GetPrivilege(PmcPrivileges.IncrementEmployeeShiftWhenChangingRevenueCenter); }
        }

        public bool PromptBeforeIncrementingEmployeeShift
        {
            get { return GetPrivilege(PmcPrivileges.PromptBeforeIncrementingEmployeeShift); }
        }

        public bool PromptToIncrementEmployeeShiftAfterShiftReport
        {
            get { return GetPrivilege(PmcPrivileges.PromptToIncrementEmployeeShiftAfterShiftReport); }
        }

        public bool ViewMenuItems
        {
            get { return GetPrivilege(PmcPrivileges.ViewMenuItems); }
        }

        /// <summary>
        /// Menu item view and edit properties are separate: ViewMenuItems being true does not make
        /// EditMenuItemDefinition or EditMenuItemPrice true.
        /// </summary>
        public bool EditMenuItemDefinition
        {
            get { return GetPrivilege(PmcPrivileges.EditMenuItemDefinition); }
        }

        public bool EditMenuItemPrice
        {
            get { return GetPrivilege(PmcPrivileges.EditMenuItemPrice); }
        }

        public bool ChangeMenuItemAvailability
        {
            get { return GetPrivilege(PmcPrivileges.ChangeMenuItemAvailability); }
        }

        public bool EditMenuItemPrepCost
        {
            get { return GetPrivilege(PmcPrivileges.EditMenuItemPrepCost); }
        }

        public bool EditOriginalMenuItemDefinition
        {
            get { return GetPrivilege(PmcPrivileges.EditOriginalMenuItemDefinition); }
        }

        public bool ViewEmplDefinition
        {
            get { return GetPrivilege(PmcPrivileges.ViewEmplDefinition); }
        }

        public bool EditEmplDefinition
        {
            get { return GetPrivilege(PmcPrivileges.EditEmplDefinition); }
        }

        /// <summary>
        /// View and edit properties for timecard and payrate are paired but independent; each needs
        /// its own number in the table.
        /// </summary>
        public bool ViewEmplTimecard
        {
            get { return GetPrivilege(PmcPrivileges.ViewEmplTimecard); }
        }

        public bool EditEmplTimecard
        {
            get { return GetPrivilege(PmcPrivileges.EditEmplTimecard); }
        }

        public bool ViewEmplPayrate
        {
            get { return GetPrivilege(PmcPrivileges.ViewEmplPayrate); }
        }

        public bool EditEmplPayrate
        {
            get { return GetPrivilege(PmcPrivileges.EditEmplPayrate); }
        }

        public bool AssignEmplIdMagCard
        {
            get { return GetPrivilege(PmcPrivileges.AssignEmplIdMagCard); }
        }

        public bool IncrementEmployeeShift
        {
            get { return GetPrivilege(PmcPrivileges.IncrementEmployeeShift); }
        }

        public bool ChangeEmplTrainingStatus
        {
            get { return GetPrivilege(PmcPrivileges.ChangeEmplTrainingStatus); }
        }

        public bool ViewEditTimecardDtlPayrates
        {
            get { return GetPrivilege(PmcPrivileges.ViewEditTimecardDtlPayrates); }
        }

        public bool EditMiDefNamesClass
        {
            get { return GetPrivilege(PmcPrivileges.EditMiDefNamesClass); }
        }

        public bool RunDiagnostics
        {
            get { return GetPrivilege(PmcPrivileges.RunDiagnostics); }
        }

        public bool OpenCashDrawerInDiagnostics
        {
            get { return GetPrivilege(PmcPrivileges.OpenCashDrawerInDiagnostics); }
        }

        public bool AssignEmployeePin
        {
            get { return GetPrivilege(PmcPrivileges.AssignEmployeePin); }
        }

        public bool EditRoutingGroups
        {
            get { return GetPrivilege(PmcPrivileges.EditRoutingGroups); }
        }

        public bool SetActiveKitchenTheme
        {
            get { return GetPrivilege(PmcPrivileges.SetActiveKitchenTheme); }
        }

        public bool AssignEmplIdFingerPrint
        {
            get { return GetPrivilege(PmcPrivileges.AssignEmplIdFingerPrint); }
        }

        public bool ChangeDefaultRevenueCenter
        {
            get { return GetPrivilege(PmcPrivileges.ChangeDefaultRevenueCenter); }
        }

        public bool BackupRestoreKdsController
        {
            get { return GetPrivilege(PmcPrivileges.BackupRestoreKdsController); }
        }

        public bool StartOfDay
        {
            get { return GetPrivilege(PmcPrivileges.StartOfDay); }
        }

        /// <summary>
        /// Returns true when the number is granted, exactly as any other property does; callers
        /// decide what a true answer to a prohibition-style name means.
        /// </summary>
        public bool DoNotAllowSODWithOpenChecks
        {
            get { return GetPrivilege(PmcPrivileges.DoNotAllowSODWithOpenChecks); }
        }

        public bool ViewBarcode
        {
            get { return GetPrivilege(PmcPrivileges.ViewBarcode); }
        }

        public bool EditBarcode
        {
            get { return GetPrivilege(PmcPrivileges.EditBarcode); }
        }

        public bool EditOriginalBarcode
        {
            get { return GetPrivilege(PmcPrivileges.EditOriginalBarcode); }
        }

        /// <summary>
        /// The cashier shift triggers mirror the employee ones above but are separate members and
        /// separate lookups.
        /// </summary>
        public bool IncrementCashierShiftWhenClockingOut
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCashierShiftWhenClockingOut); }
        }

        public bool IncrementCashierShiftWhenClockingIn
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCashierShiftWhenClockingIn); }
        }

        public bool IncrementCashierShiftWhenChangingJob
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCashierShiftWhenChangingJob); }
        }

        public bool IncrementCashierShiftWhenChangingRevenueCenter
        {
            get { return GetPrivilege(PmcPrivileges.IncrementCashierShiftWhenChangingRevenueCenter); }
        }

        public bool PromptToIncrementCashierShiftAfterShiftReport
        {
            get { return GetPrivilege(PmcPrivileges.PromptToIncrementCashierShiftAfterShiftReport); }
        }

        public bool PromptBeforeIncrementingCashierShift
        {
            get { return GetPrivilege(PmcPrivileges.PromptBeforeIncrementingCashierShift); }
        }

        public bool PmcCheckReplay
        {
            get { return GetPrivilege(PmcPrivileges.PmcCheckReplay); }
        }

        // Report Privileges
        public bool RunReport1
        {
            // Calls the ReportPrivileges overload; like the other families it reads the shared
            // table by number alone.
            get { return GetPrivilege(ReportPrivileges.RunReport1); }
        }

        public bool RunReport2
        {
            get { return GetPrivilege(ReportPrivileges.RunReport2); }
        }

        public bool RunReport3
        {
            get { return GetPrivilege(ReportPrivileges.RunReport3); }
        }

        public bool RunReport4
        {
            get { return GetPrivilege(ReportPrivileges.RunReport4); }
        }

        public bool RunReport5
        {
            get { return GetPrivilege(ReportPrivileges.RunReport5); }
        }

        public bool RunReport6
        {
            // Each numbered report property from RunReport1 to RunReport39 is its own lookup;
            // permission for one report number says nothing about any other.
            get { return GetPrivilege(ReportPrivileges.RunReport6); }
        }

        public bool RunReport7
        {
            get { return GetPrivilege(ReportPrivileges.RunReport7); }
        }

        public bool RunReport8
        {
            get { return GetPrivilege(ReportPrivileges.RunReport8); }
        }

        public bool RunReport9
        {
            get { return GetPrivilege(ReportPrivileges.RunReport9); }
        }

        public bool RunReport10
        {
            get { return GetPrivilege(ReportPrivileges.RunReport10); }
        }

        public bool RunReport11
        {
            get { return GetPrivilege(ReportPrivileges.RunReport11); }
        }

        public bool RunReport12
        {
            get { return GetPrivilege(ReportPrivileges.RunReport12); }
        }

        public bool RunReport13
        {
            get { return GetPrivilege(ReportPrivileges.RunReport13); }
        }

        public bool RunReport14
        {
            get { return GetPrivilege(ReportPrivileges.RunReport14); }
        }

        public bool RunReport15
        {
            get { return GetPrivilege(ReportPrivileges.RunReport15); }
        }

        public bool RunReport16
        {
            get { return GetPrivilege(ReportPrivileges.RunReport16); }
        }

        public bool RunReport17
        {
            get { return GetPrivilege(ReportPrivileges.RunReport17); }
        }

        public bool RunReport18
        {
            get { return GetPrivilege(ReportPrivileges.RunReport18); }
        }

        public bool RunReport19
        {
            get { return GetPrivilege(ReportPrivileges.RunReport19); }
        }

        public bool RunReport20
        {
            get { return GetPrivilege(ReportPrivileges.RunReport20); }
        }

        public bool RunReport21
        {
            get { return GetPrivilege(ReportPrivileges.RunReport21); }
        }

        public bool RunReport22
        {
            get { return GetPrivilege(ReportPrivileges.RunReport22); }
        }

        public bool RunReport23
        {
            get { return GetPrivilege(ReportPrivileges.RunReport23); }
        }

        public bool RunReport24
        {
            get { return GetPrivilege(ReportPrivileges.RunReport24); }
        }

        public bool RunReport25
        {
            get { return GetPrivilege(ReportPrivileges.RunReport25); }
        }

        public bool RunReport26
        {
            get { return GetPrivilege(ReportPrivileges.RunReport26); }
        }

        public bool RunReport27
        {
            get { return GetPrivilege(ReportPrivileges.RunReport27); }
        }

        public bool RunReport28
        {
            get { return GetPrivilege(ReportPrivileges.RunReport28); }
        }

        public bool RunReport29
        {
            get { return GetPrivilege(ReportPrivileges.RunReport29); }
        }

        public bool RunReport30
        {
            get { return GetPrivilege(ReportPrivileges.RunReport30); }
        }

        public bool RunReport31
        {
            get { return GetPrivilege(ReportPrivileges.RunReport31); }
        }

        public bool RunReport32
        {
            get { return GetPrivilege(ReportPrivileges.RunReport32); }
        }

        public bool RunReport33
        {
            get { return GetPrivilege(ReportPrivileges.RunReport33); }
        }

        public bool RunReport34
        {
            get { return GetPrivilege(ReportPrivileges.RunReport34); }
        }

        public bool RunReport35
        {
            get { return GetPrivilege(ReportPrivileges.RunReport35); }
        }

        public bool RunReport36
        {
            get { return GetPrivilege(ReportPrivileges.RunReport36); }
        }

        public bool RunReport37
        {
            get { return GetPrivilege(ReportPrivileges.RunReport37); }
        }

        public bool RunReport38
        {
            get { return GetPrivilege(ReportPrivileges.RunReport38); }
        }

        public bool RunReport39
        {
            get { return GetPrivilege(ReportPrivileges.RunReport39); }
        }

        /// <summary>
        /// The ViewAll properties that follow are separate members; ViewAllEmployee and
        /// ViewAllCashier, for example, are granted independently.
        /// </summary>
        public bool ViewAllBusinessDate
        {
            get { return GetPrivilege(ReportPrivileges.ViewAllBusinessDate); }
        }

        public bool ViewAllRevenueCenter
        {
            get { return GetPrivilege(ReportPrivileges.ViewAllRevenueCenter); }
        }

        public bool ViewAllEmployee
        {
            get { return GetPrivilege(ReportPrivileges.ViewAllEmployee); }
        }

        public bool ViewAllCashier
        {
            get { return GetPrivilege(ReportPrivileges.ViewAllCashier); }
        }

        public bool ViewAllFamilyGroup
        {
            get { return GetPrivilege(ReportPrivileges.ViewAllFamilyGroup); }
        }

        /// <summary>
        /// Like the other negatively phrased names, this returns true when its number is present in
        /// the table; nothing here reverses the answer.
        /// </summary>
        public bool DoNotRunWithOpenCheck
        {
            get { return GetPrivilege(ReportPrivileges.DoNotRunWithOpenCheck); }
        }

        public bool DoNotShowBlindDropTenderGroups
        {
            get { return GetPrivilege(ReportPrivileges.DoNotShowBlindDropTenderGroups); }
        }

        /// <summary>
        /// Static, so it does not touch any instance's privilege table or depend on any AddDbRole
        /// call.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            // The argument is not read, so the result is false for every input, including null or
            // an empty string.
            return false;
        }
    }
}
