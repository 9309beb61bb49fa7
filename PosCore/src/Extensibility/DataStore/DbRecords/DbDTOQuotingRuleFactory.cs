/*
 * Turns one raw DTO_QUOTING_RULE record into a DbDTOQuotingRule, together with its period details
 * and its quoting rule links. The record comes from source when the caller passes one of that
 * type. Otherwise it is fetched by quotingRuleID, and a missing record raises
 * DataStoreFailedException. The period is then looked up through the rule's PeriodID, and the
 * links are fetched in a separate query.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbDTOQuotingRuleFactory
    {
        internal static DbDTOQuotingRule Create(DataStoreClient ds, long quotingRuleID, object source)
        {
            var dbDTOQuotingRule = new DbDTOQuotingRule();

            DTO_QUOTING_RULE rec = null;

            // Passing the already-loaded raw record as source skips the fetch. Any other source
            // value, including null, fails the type test and falls through to the lookup.
            if ( source is DTO_QUOTING_RULE )
            {
                rec = (DTO_QUOTING_RULE)source;
            }
            else
            {
                rec = ds.Find_DTO_QUOTING_RULE_By_QuotingRuleID(quotingRuleID);
                if (rec == null)
                {
                    // For quotingRuleID 42 the message reads
                    // "'Find_DTO_QUOTING_RULE_By_QuotingRuleID( quotingRuleID )' called with 42".
                    string description = "'Find_DTO_QUOTING_RULE_By_QuotingRuleID( quotingRuleID )' called with " + quotingRuleID;
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, description, RawFileType.DTO_QUOTING_RULE);
                }
            }

            dbDTOQuotingRule.QuotingRuleID = new DbKey.QuotingRuleID(rec.QuotingRuleID);
            dbDTOQuotingRule.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);

            dbDTOQuotingRule.ObjectNumber = rec.ObjectNumber;
            dbDTOQuotingRule.NameID = new DbKey.StringNumberID(rec.NameID);
            dbDTOQuotingRule.PeriodID = new DbKey.PeriodID(rec.PeriodID);
            dbDTOQuotingRule.ChangeSetObjNum = rec.ChangeSetObjNum;
            dbDTOQuotingRule.OptionBits = new Bits(rec.OptionBits);
            dbDTOQuotingRule.QuoteTime = rec.QuoteTime;

            var recPeriod = ds.Find_PERIOD_By_PeriodID(dbDTOQuotingRule.PeriodID);
            // When no period record exists, Name and Period are left as the new object provides
            // them, and no error is raised.
            if (recPeriod != null)
            {
                dbDTOQuotingRule.Name.Initialize(ds, recPeriod.NameID);
                dbDTOQuotingRule.Period.SetPeriod(ds, dbDTOQuotingRule, recPeriod);
            }

            // The link query uses the quotingRuleID argument, even when the record itself came
            // from source.
            List<QUOTING_RULE_LINK> recs = ds.Find_QUOTING_RULE_LINK_List_By_QuotingRuleID(quotingRuleID);

            dbDTOQuotingRule.QuotingRuleLinks = new List<DbQuotingRuleLink>();
            foreach( var recQuotingRuleLink in recs )
            {
                var dbQuotingRuleLink = new DbQuotingRuleLink();
                dbDTOQuotingRule.QuotingRuleLinks.Add(dbQuotingRuleLink);

                dbQuotingRuleLink.QuotingRuleLinkID = new DbKey.QuotingRuleLinkID(recQuotingRuleLink.QuotingRuleLinkID);
                dbQuotingRuleLink.HierStrucID = new DbKey.HierStrucID(recQuotingRuleLink.HierStrucID);
                dbQuotingRuleLink.QuotingRuleID = new DbKey.QuotingRuleID(recQuotingRuleLink.QuotingRuleID);
                dbQuotingRuleLink.OrderMethodObjNum = recQuotingRuleLink.OrderMethodObjNum;
            }

            return dbDTOQuotingRule;
        }
    }
}
