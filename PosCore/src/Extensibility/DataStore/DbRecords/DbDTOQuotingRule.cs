/*
 * Describes a quoting rule for delivery, takeout and curbside orders. It links to a name and a
 * period, embeds that period and name, lists its rule links and carries a quote time. Four flags
 * are decoded from one bit set, and ReferencesFile names the rule, period and link files.
 */
#region

using System.Collections.Generic;
using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDTOQuotingRule : DbRecordBase
    {
        public DbKey.QuotingRuleID QuotingRuleID = new DbKey.QuotingRuleID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public DbKey.StringNumberID NameID = new DbKey.StringNumberID(); // Link
        public DbKey.PeriodID PeriodID = new DbKey.PeriodID(); // Link

        /// <summary>
        /// The flags are read-only views over this bit set. Positions 1 to 4 are passed to
        /// CheckBit, matching the size of 4 given here.
        /// </summary>
        public Bits /* 4 */ OptionBits = new Bits(4);

        public bool Enabled // Key
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Delivery // Inquiry
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool Takeout // Inquiry
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool Curbside // Inquiry
        {
            get { return OptionBits.CheckBit(4); }
        }

        public ServingPeriodPeriod
            Period = new ServingPeriodPeriod(); // Inquiry - this is a substructure entirely contained within DbDTOQuotingRule

        public DbStringEntry Name = new DbStringEntry(); // Inquiry
        public List<DbQuotingRuleLink> QuotingRuleLinks = new List<DbQuotingRuleLink>(); // Inquiry

        /// <summary>
        /// GetObjectNumber returns this value, which starts at 0.
        /// </summary>
        public int ObjectNumber = 0; // Key
        public int ChangeSetObjNum = 0; // Inquiry

        public int QuoteTime = 0;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "DTO_QUOTING_RULE")
            {
                return true;
            }

            // PERIOD and QUOTING_RULE_LINK are listed because this record holds Period and
            // QuotingRuleLinks.
            if (args.ToUpper() == "PERIOD")
            {
                return true;
            }

            if (args.ToUpper() == "QUOTING_RULE_LINK")
            {
                return true;
            }

            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }
}
