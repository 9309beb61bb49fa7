/*
 * Holds one row tying a workstation to a routing group: its own key, the workstation key, the
 * hierarchy key, the routing group object number and an order device bit mask kept as text. It has
 * no name or object-number override, so those stay with DbRecordBase.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using RawRecords;

    public class DbWorkstationRoutingGroup : DbRecordBase
    {
        //SEMANTIC: compliant(2014-10-09)
        public DbKey.WkstnRoutingGroupID WkstnRoutingGroupID = new DbKey.WkstnRoutingGroupID();
        //SEMANTIC: compliant(2014-10-09)
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        //SEMANTIC: compliant(2014-10-09)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //RoutingGroupObjNum int,
        public int RoutingGroupObjNum;
        //OrderDeviceBitMask varchar(16)
        public string OrderDeviceBitMask;


        //Regenerated: 2014-11-11
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Matching ignores case, and every name other than WORKSTATION_ROUTING_GROUP returns
            // false.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "WORKSTATION_ROUTING_GROUP":
                    return true;
            }
        }
    }
}
