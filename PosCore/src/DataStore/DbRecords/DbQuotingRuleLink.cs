/*
 * Holds one quoting rule link row pairing a QuotingRuleID with an OrderMethodObjNum;
 * ReferencesFile matches QUOTING_RULE_LINK in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbQuotingRuleLink : DbRecordBase
    {
        public DbKey.QuotingRuleLinkID QuotingRuleLinkID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.QuotingRuleID QuotingRuleID;
        public int OrderMethodObjNum;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "QUOTING_RULE_LINK") return true;
            return false;
        }
    }
}
