/*
 * Turns a raw DTO_QUOTING_RULE row into a DbDTOQuotingRule, then adds data from two other tables.
 * The PERIOD row named by its PeriodID supplies the name and the period data, and the
 * QUOTING_RULE_LINK rows become DbQuotingRuleLink entries. ReferencesFile names the three tables
 * this object reads, so a change to any of them concerns it. Create needs the raw row itself as
 * its source and throws for any other object.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Interop;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDTOQuotingRule : DbRecordBase
    {
        public const string TableName = "DTO_QUOTING_RULE";

        public DbKey.QuotingRuleID QuotingRuleID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// This four-bit default feeds the four properties below until Create replaces it with the
        /// row's own bits.
        /// </summary>
        public Bits OptionBits = new Bits(4);
        public DbKey.StringNumberID NameID;
        public DbKey.PeriodID PeriodID;
        public int ChangeSetObjNum;
        public ServingPeriodPeriod Period = new ServingPeriodPeriod();
        public int QuoteTime;
        public DbStringEntry Name;
        public List<DbQuotingRuleLink> QuotingRuleLinks = new List<DbQuotingRuleLink>();
        
        /// <summary>
        /// Bit numbers 1 to 4 map to Enabled, Delivery, Takeout and Curbside, which matches the
        /// width of the default Bits.
        /// </summary>
        public bool Enabled  { get { return (OptionBits.CheckBit(1)); } }
        public bool Delivery { get { return (OptionBits.CheckBit(2)); } }
        public bool Takeout  { get { return (OptionBits.CheckBit(3)); } }
        public bool Curbside { get { return (OptionBits.CheckBit(4)); } }

        /// <summary>
        /// Each test upper-cases the name, so "period" matches the second check; a null name
        /// throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DTO_QUOTING_RULE") { return true; }
            if (args.ToUpper() == "PERIOD") { return true; }
            if (args.ToUpper() == "QUOTING_RULE_LINK") { return true; }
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

        internal static DbDTOQuotingRule Create(DataStoreClient ds, long quotingRuleID, object source)
        {
            DbDTOQuotingRule quotingRule = new DbDTOQuotingRule();

            DTO_QUOTING_RULE quoteRule;

            // The is-test also fails for null, so a missing source ends in the PartNotFound
            // exception rather than a half-filled record.
            if (source is DTO_QUOTING_RULE)
            {
                quoteRule = (DTO_QUOTING_RULE)source;
                quotingRule.QuotingRuleID = new DbKey.QuotingRuleID(quoteRule.QuotingRuleID);
                quotingRule.HierStrucID = new DbKey.HierStrucID(quoteRule.HierStrucID);
                quotingRule.ObjectNumber = quoteRule.ObjectNumber;
                quotingRule.NameID = new DbKey.StringNumberID(quoteRule.NameID);
                quotingRule.PeriodID = new DbKey.PeriodID(quoteRule.PeriodID);
                quotingRule.ChangeSetObjNum = quoteRule.ChangeSetObjNum;
                quotingRule.OptionBits = new Bits(quoteRule.OptionBits);
                quotingRule.QuoteTime = quoteRule.QuoteTime;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DTO_QUOTING_RULE",
                                                   RawFileType.DTO_QUOTING_RULE);
            }

            PERIOD period;
            // When no PERIOD row exists for the ID, Name and Period keep their initial values and
            // creation still goes on.
            if ((period = ds.Find_PERIOD_By_PeriodID((int)quotingRule.PeriodID)) != null)
            {
                // The name comes from the period's NameID, not from the NameID field of the
                // quoting rule.
                quotingRule.Name.Initialize(ds, period.NameID);
                quotingRule.Period.SetPeriod(ds, quotingRule, period);
            }

            // Links are looked up by the quotingRuleID argument, not by the ID read from the row,
            // so the argument decides which links are attached.
            List<QUOTING_RULE_LINK> quotingRuleLink = ds.Find_QUOTING_RULE_LINK_List_By_QuotingRuleID(quotingRuleID);
            quotingRule.QuotingRuleLinks = new List<DbQuotingRuleLink>();
            foreach (QUOTING_RULE_LINK rawRecord in quotingRuleLink)
            {
                DbQuotingRuleLink quoteRuleLink = new DbQuotingRuleLink();
                quotingRule.QuotingRuleLinks.Add(quoteRuleLink);
                quoteRuleLink.QuotingRuleLinkID = new DbKey.QuotingRuleLinkID(rawRecord.QuotingRuleLinkID);
                quoteRuleLink.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                quoteRuleLink.QuotingRuleID = new DbKey.QuotingRuleID(rawRecord.QuotingRuleID);
                quoteRuleLink.OrderMethodObjNum = rawRecord.OrderMethodObjNum;
            }
            return quotingRule;
        }
    }
}
