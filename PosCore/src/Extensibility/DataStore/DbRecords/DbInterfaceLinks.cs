/*
 * Holds an INTERFACE_LINK row with a link index and three key objects. Its ReferencesFile accepts
 * the INTERFACE_LINK table name after upper-casing the argument.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbInterfaceLinks : DbRecordBase
    {
        public int LinkIndex;

        /// <summary>
        /// Returns true for INTERFACE_LINK in any letter case; null args throws.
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
