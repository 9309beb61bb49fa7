/*
 * Holds one heuristic-algorithm configuration row as a name and integer value for a hierarchy and
 * workstation, built from a raw WS_HEU_ALG_CONFIG record. Create accepts only that raw type and
 * throws PartNotFound otherwise. It wraps only ConfigID in a DbKey type and copies the other four
 * values as stored.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbWsHeuAlgConfig : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.ConfigID ConfigID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int HierStrucID;
        /// <summary>
        /// HierStrucID and WorkstationID are plain ints here, not DbKey types, so the compiler does
        /// not check them against other keys.
        /// </summary>
        public int WorkstationID;
        public string ConfigName;
        public int ConfigValue;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Upper-casing makes "ws_heu_alg_config" match as well. A null args throws.
            if (args.ToUpper() == "WS_HEU_ALG_CONFIG")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbWsHeuAlgConfig Create(DataStoreClient ds, int configID, object source)
        {
            DbWsHeuAlgConfig record = new DbWsHeuAlgConfig();
            // Null fails this type test too and raises the same PartNotFound exception.
            if (source is RawRecords.WS_HEU_ALG_CONFIG) {
                RawRecords.WS_HEU_ALG_CONFIG rawRecord = (RawRecords.WS_HEU_ALG_CONFIG)source;
                record.ConfigID = new DbKey.ConfigID(rawRecord.ConfigID);
                record.HierStrucID = rawRecord.HierStrucID;
                record.WorkstationID = rawRecord.WorkstationID;
                // ConfigName and ConfigValue are copied as stored. Duplicate names or null strings
                // are not checked here.
                record.ConfigName = rawRecord.ConfigName;
                record.ConfigValue = rawRecord.ConfigValue;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "WS_HEU_ALG_CONFIG", RawFileType.WS_HEU_ALG_CONFIG);
            return record;
        }

    }
}
