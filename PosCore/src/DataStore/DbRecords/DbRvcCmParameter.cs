/*
 * Loads the cash management parameter row for one hierarchy node into a typed record. The record
 * holds counts, several object number references, a counting method code and a 32-position option
 * bit set whose flags the properties decode. Unlike the other records in this set, Create looks
 * the row up itself by hierarchy structure ID rather than mapping a row passed in. When nothing is
 * found it returns a default-filled record instead of throwing. No DbRecordBase members are
 * overridden, so object number and name handling come from the base class.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_PARAMETER RVC DB record.
    /// </summary>
    public class DbRvcCmParameter : DbRecordBase
    {
        public DbKey.CMParameterID CMParameterID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public int ChangeOrderReportsCount;
        /// <summary>
        /// Replaced in Create by a Bits built from the row; when no row exists this default stays
        /// and every flag property reads it. Positions 2 to 10, 18, 19, 22 and 23 have no property
        /// here.
        /// </summary>
        public Bits OptionBits = new Bits(32);
        public int ReceptacleBalancingItemObjNum;
        public int CashPullWarningFrequencyID;
        public int PaidInPaidOutChitCount;
        /// <summary>
        /// A raw numeric code copied from the row; its values are not interpreted here.
        /// </summary>
        public int CountingMethod;
        public int ServerBankingTemplateObjNum;

        public bool EnableCashManagement                        { get { return OptionBits.CheckBit(1); } } 
        public bool RequireReasonOnAdjustStartingAmount         { get { return OptionBits.CheckBit(11); } } 
        public bool RequireReasonOnAdjustCount                  { get { return OptionBits.CheckBit(12); } } 
        public bool RequireReasonOnAdjustCashDeposit            { get { return OptionBits.CheckBit(13); } } 
        public bool RequireReasonOnPaidIn                       { get { return OptionBits.CheckBit(14); } } 
        public bool RequireReasonOnPaidOut                      { get { return OptionBits.CheckBit(15); } } 
        public bool RequireReasonOnTransfer                     { get { return OptionBits.CheckBit(16); } } 
        public bool RequireReasonOnAdjustBankDepositReference   { get { return OptionBits.CheckBit(17); } } 
        public bool RequireDepositReference                     { get { return OptionBits.CheckBit(20); } } 
        public bool RequireReferenceForReceptacleCounts         { get { return OptionBits.CheckBit(21); } } 
        public bool RequireReferenceForCashPull                 { get { return OptionBits.CheckBit(24); } } 
        public bool RequireReasonOnOverShort                    { get { return OptionBits.CheckBit(25); } } 
        public bool AllowCountOfAssignedTill                    { get { return OptionBits.CheckBit(26); } } 
        public bool RequireCheckClosedBeforeReceptacleClose     { get { return OptionBits.CheckBit(27); } } 
        public bool RestrictASingleUserPerTill                  { get { return OptionBits.CheckBit(28); } } 
        public bool SaveCountProgress                           { get { return OptionBits.CheckBit(29); } } 
        public bool EnableChangeOrderTracking                   { get { return OptionBits.CheckBit(30); } } 
        public bool RequireChangeOrderReference                 { get { return OptionBits.CheckBit(31); } } 
        public bool CashPullNotificationAtTransactionClose      { get { return OptionBits.CheckBit(32); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PARAMETER") return true;
            return false;
        }

        internal static DbRvcCmParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcCmParameter result = new DbRvcCmParameter();
            // The id argument is matched against the row's hierarchy structure ID, not its
            // CMParameterID; for example, passing a node's HierStrucID returns that node's
            // parameter row.
            RawRecords.CM_PARAMETER rawRecord = ds.Find_CM_PARAMETER_By_HierStrucID(id);
            // A missing row leaves result with zero numbers, unset keys and the initial Bits
            // rather than raising PartNotFound, so this record alone cannot tell a missing row
            // from a row of zeros.
            if (rawRecord != null)
            {
                result.CMParameterID = new DbKey.CMParameterID(rawRecord.CMParameterID);
                result.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                result.ObjectNumber = rawRecord.ObjectNumber;
                result.ChangeOrderReportsCount = rawRecord.ChangeOrderReportsCount;
                result.OptionBits = new Bits(rawRecord.OptionBits);
                result.ReceptacleBalancingItemObjNum = rawRecord.ReceptacleBalancingItemObjNum;
                result.CashPullWarningFrequencyID = rawRecord.CashPullWarningFrequencyID;
                result.PaidInPaidOutChitCount = rawRecord.PaidInPaidOutChitCount;
                result.CountingMethod = rawRecord.CountingMethod;
                result.ServerBankingTemplateObjNum = rawRecord.ServerBankingTemplateObjNum;
            }
            return result;
        }
    }
}
