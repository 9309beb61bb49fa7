/*
 * Carries one routing group with only a key, hierarchy, object number and name, and exposes object
 * number and name to DbRecordBase callers. DbMenuItemClass and DbPrintClass each carry a
 * RoutingGroupObjNum field that names a routing group by object number.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRoutingGroup : DbRecordBase
    {
        public DbKey.RoutingGroupID RoutingGroupID = new DbKey.RoutingGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Matches ROUTING_GROUP only, in any letter case.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "ROUTING_GROUP")
                return true;
            return false;
        }


        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }
}
