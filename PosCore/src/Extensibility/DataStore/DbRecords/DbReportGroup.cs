/*
 * Holds one report group row: key, hierarchy key, name, five option flags, a group type, the last
 * posting time and an object number. The flag properties each read one bit of OptionBits, numbered
 * from 1 as in the column notes above that field. The overrides expose the name and object number
 * to DbRecordBase code, and ReferencesFile recognises the REPORT_GROUP table name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbReportGroup : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.RptGrpID RptGrpID = new DbKey.RptGrpID();
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        //OptionBits smallint CONSTRAINT ND_REPORT_GROUP_OPTIONBIT NOT NULL,
        //OptionBit[1]    IncInBankDue               -- INC_IN_BANKDUE
        //OptionBit[2]    SubtractFromBankDue        -- SUBTRACT_FROM_BANKDUE
        //OptionBit[3]    NotInclInTmedBrkdown       -- NOT_INCL_IN_TMED_BREAKDOWN
        //OptionBit[4]    NoDispInBlindDrop          -- NO_DISP_IN_BLIND_DROP      
        //OptionBit[5]    Deposit      -- DEPOSIT      
        public Bits OptionBits = new Bits(5);
        //RptGrpType BooleanYNText CONSTRAINT ND_REPORT_GROUP_RPTGRPTYPE NOT NULL,
        public short RptGrpType;
        //LastPostingTime DateTime CONSTRAINT ND_REPORT_GROUP_LSTPSTNGTM NOT NULL DEFAULT '2001-01-01 00:00:00',
        public DateTime LastPostingTime;

        public int ObjectNumber;

        /// <summary>
        /// Each flag property reads its bit again on every call, so a change to OptionBits shows at
        /// once. For example, with only bit 2 set, SubtractFromBankDue is true and IncInBankDue is
        /// false.
        /// </summary>
        public bool IncInBankDue { get { return OptionBits.CheckBit(1); } }
        public bool SubtractFromBankDue { get { return OptionBits.CheckBit(2); } }
        public bool NotInclInTmedBrkdown { get { return OptionBits.CheckBit(3); } }
        public bool NoDispInBlindDrop { get { return OptionBits.CheckBit(4); } }
        /// <summary>
        /// Bit 5 is the highest bit read, matching the 5 passed to the Bits constructor for
        /// OptionBits.
        /// </summary>
        public bool Deposit { get { return OptionBits.CheckBit(5); } }

        #region Regenerated: 2014-11-26
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Case is ignored through ToUpper, and a null name throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "REPORT_GROUP":
                    return true;
            }
        }
        #endregion
    }
}
