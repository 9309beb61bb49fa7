/*
 * Holds one QUOTING_RULE_LINK row: an order method object number plus the row, hierarchy and
 * quoting rule keys. ReferencesFile matches the table name case-insensitively.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbQuotingRuleLink : DbRecordBase
    {
        public int OrderMethodObjNum;

        /// <summary>
        /// Upper-cases args before comparing; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "QUOTING_RULE_LINK")
            {
                return true;
            }

               return false;
        }

        public DbKey.QuotingRuleLinkID QuotingRuleLinkID = new DbKey.QuotingRuleLinkID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.QuotingRuleID QuotingRuleID = new DbKey.QuotingRuleID();
    }
}
