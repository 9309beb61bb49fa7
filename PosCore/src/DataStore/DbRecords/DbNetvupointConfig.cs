/*
 * Holds the netvupoint configuration row as typed fields. Create reads the row by id through the
 * data store client instead of converting a passed object. When the lookup finds nothing, it
 * returns a default record rather than throwing. Only the primary key is wrapped in a DbKey type;
 * the hierarchy id and all settings are copied as plain numbers.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbNetvupointConfig : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.NetvupointConfigId NetvupointConfigId;


        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public long HierStrucId;
        public int MonthsToSaveData;
        public int LocationId;
        public int OrganizationId;
        public int LanguageId;
        /// <summary>
        /// NextTransNumber is a long copied from the raw row. Nothing in this record advances it.
        /// </summary>
        public long NextTransNumber;
        public int MaxJournalRecords;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive match through ToUpper, so "netvupoint_config" matches. A null args
            // throws.
            if (args.ToUpper() == "NETVUPOINT_CONFIG")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbNetvupointConfig Create(DataStoreClient ds, int netvupointConfigId, object source)
        {
            DbNetvupointConfig record = new DbNetvupointConfig();
            RawRecords.NETVUPOINT_CONFIG rawRecord;
            // The row is fetched by netvupointConfigId through the data store client, unlike the
            // sibling records, which type-test the object they receive.
            rawRecord = ds.Find_NETVUPOINT_CONFIG_By_NetvupointConfigId(netvupointConfigId);
            // When the lookup returns null, nothing is thrown. The caller gets a record whose
            // fields keep their default values and must detect that case itself.
            if (rawRecord != null) {
                record.NetvupointConfigId = new DbKey.NetvupointConfigId(rawRecord.NetvupointConfigId);
                record.HierStrucId = rawRecord.HierStrucId;
                record.MonthsToSaveData = rawRecord.MonthsToSaveData;
                record.LocationId = rawRecord.LocationId;
                record.OrganizationId = rawRecord.OrganizationId;
                record.LanguageId = rawRecord.LanguageId;
                record.NextTransNumber = rawRecord.NextTransNumber;
                record.MaxJournalRecords = rawRecord.MaxJournalRecords;
            }
            return record;
        }

    }
}
