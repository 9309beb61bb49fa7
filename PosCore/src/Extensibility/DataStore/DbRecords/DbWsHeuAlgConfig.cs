/*
 * Holds one configuration row of a name and an integer value, with plain int hierarchy and
 * workstation IDs rather than DbKey types.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    [Serializable()]
    public class DbWsHeuAlgConfig : DbRecordBase
    {

        public DbKey.ConfigID ConfigID = new DbKey.ConfigID();
        public int HierStrucID;
        public int WorkstationID;
        public string ConfigName;
        public int ConfigValue;

        public new static bool ReferencesFile(string args)
        {
            // Any casing of WS_HEU_ALG_CONFIG matches; null args throws.
            if (args.ToUpper() == "WS_HEU_ALG_CONFIG")
                return true;
            else
                return false;
        }
    }
}
