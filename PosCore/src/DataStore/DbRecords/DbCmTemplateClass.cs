/*
 * Maps a raw CM_TEMPLATE_CLASS row into a typed record that ties a receptacle template, held by
 * DbKey, to a cash management item and to several other objects referenced by object number. It
 * also carries a starting amount and Minimum/Maximum limits. Create performs the field copy and
 * PromptForStartingAmount decodes option bit 2. Unlike the named records in this set, it overrides
 * only the object number members, so name handling is left to DbRecordBase.
 */
using System;
using Elmetor.PosCore.DataStore;
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Part of the multivendor - Cash Management Legacy Interop upgrade effort
    /// We need to add the CM_TEMPLATE_CLASS RVC DB record.
    /// </summary>
    public class DbCmTemplateClass : DbRecordBase
    {
        public DbKey.CmTemplateClassID CmTemplateClassID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// The one link held as a DbKey; the other references below are plain object numbers.
        /// </summary>
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID;
        public int CmItemObjNum;
        public decimal StartAmount;
        public int StartAmtSourceReceptacleObjNum;
        /// <summary>
        /// Replaced in Create by a Bits built from the row; position 1 has no property here and
        /// only position 2 is decoded.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public int CmCashPullThresholdObjNum;
        public int DesignatedCashPullReceptObjNum;
        /// <summary>
        /// Minimum and Maximum are copied as they are; nothing here checks that Minimum is not
        /// above Maximum.
        /// </summary>
        public decimal Minimum;
        public decimal Maximum;
        public int CashDepositRoutingObjNum;

        public bool PromptForStartingAmount       { get { return OptionBits.CheckBit(2); } } 

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_CLASS") return true;
            return false;
        }
        #region DbRecordBase Overrides
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }
        public override bool SupportsObjectNumber()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Only a RawRecords.CM_TEMPLATE_CLASS source is mapped; anything else, including null,
        /// throws DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCmTemplateClass Create(DataStoreClient ds, long cmTemplateClassID, object source)
        {
            DbCmTemplateClass result = new DbCmTemplateClass();
            if (source is RawRecords.CM_TEMPLATE_CLASS)
            {
                RawRecords.CM_TEMPLATE_CLASS rec = (RawRecords.CM_TEMPLATE_CLASS)source;
                result.CmTemplateClassID = new DbKey.CmTemplateClassID(rec.CmTemplateClassID);
                result.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                result.ObjectNumber = rec.ObjectNumber;
                result.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID(rec.CmReceptacleTemplateID);
                result.CmItemObjNum = rec.CmItemObjNum;
                result.StartAmount = rec.StartAmount;
                result.StartAmtSourceReceptacleObjNum = rec.StartAmtSourceReceptacleObjNum;
                result.OptionBits = new Bits(rec.OptionBits);
                result.CmCashPullThresholdObjNum = rec.CmCashPullThresholdObjNum;
                result.DesignatedCashPullReceptObjNum = rec.DesignatedCashPullReceptObjNum;
                result.Minimum = rec.Minimum;
                result.Maximum = rec.Maximum;
                result.CashDepositRoutingObjNum = rec.CashDepositRoutingObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_TEMPLATE_CLASS", RawFileType.CM_TEMPLATE_CLASS);
            }
            return result;
        }
    }
}
