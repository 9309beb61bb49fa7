/*
 * Holds one combo side: its number, the owning combo's key, a combo group object number and a side
 * count. It matches only the COMBO_SIDE table and leaves object number and name to DbRecordBase.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbComboSide : DbRecordBase
    {
        public DbKey.ComboSideID ComboSideID = new DbKey.ComboSideID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public short SideNumber;
        public DbKey.ComboID ComboID = new DbKey.ComboID();
        public int ComboGroupObjNum;
        public short SideCount;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "COMBO_SIDE")
                return true;
            return false;
        }


    }
}
