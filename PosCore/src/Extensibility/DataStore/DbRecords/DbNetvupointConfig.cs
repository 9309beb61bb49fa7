namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Configuration record, read from the NETVUPOINT_CONFIG table. Its HierStrucId is a plain
    /// long, unlike the DbKey type used by other records.
    /// </summary>
    public class DbNetvupointConfig : DbRecordBase
    {
        //SEMANTIC: compliant(2014-10-09)
        public DbKey.NetvupointConfigId NetvupointConfigId = new DbKey.NetvupointConfigId();
        //HierStrucId bigint not null,
        public long HierStrucId;
        //MonthsToSaveData smallint not null,
        public int MonthsToSaveData;
        //LocationId int not null,
        public int LocationId;
        //OrganizationId int not null,
        public int OrganizationId;
        //LanguageId smallint NOT NULL,
        public int LanguageId;
        //NextTransNumber bigint not null,
        public long NextTransNumber;
        //MaxJournalRecords int not null
        public int MaxJournalRecords;

        //Regenerated: 2014-10-09
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only NETVUPOINT_CONFIG maps here. Matching ignores case, and a null argument throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "NETVUPOINT_CONFIG":
                    return true;
            }
        }
    }
}
