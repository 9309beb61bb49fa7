/*
 * Holds one INTERFACE_LINK row: a link index plus the row, hierarchy and interface keys.
 * ReferencesFile returns true only for that table name, compared after upper-casing.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbInterfaceLink : DbRecordBase
    {
        public int LinkIndex;

        /// <summary>
        /// "interface_link" and "INTERFACE_LINK" both return true; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "INTERFACE_LINK")
            {
                return true;
            }

               return false;
        }

        public DbKey.InterfaceLinkID InterfaceLinkID = new DbKey.InterfaceLinkID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.InterfaceID InterfaceID = new DbKey.InterfaceID();
    }
}
