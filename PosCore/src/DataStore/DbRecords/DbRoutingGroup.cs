/*
 * Maps a raw ROUTING_GROUP row into a routing group record that holds only a key, hierarchy link,
 * object number and name. Create checks the source type and copies the fields. Object number and
 * name are exposed through the DbRecordBase overrides.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbRoutingGroup : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "ROUTING_GROUP") { return true; }
         return false;
      }

      // Attributes
       public DbKey.RoutingGroupID RoutingGroupID;		// PKeyUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public int ObjectNumber;		// Counter
       public DbStringEntry Name;		// StringID

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Takes an int ID where several other records here take a long. Any source that is not a
        /// RawRecords.ROUTING_GROUP, null included, throws PartNotFound.
        /// </summary>
        internal static DbRoutingGroup Create(DataStoreClient ds, int routingGroupID, object source)
        {
            DbRoutingGroup result = new DbRoutingGroup();
            if (source is RawRecords.ROUTING_GROUP)
            {
                RawRecords.ROUTING_GROUP raw = (RawRecords.ROUTING_GROUP)source;
                result.RoutingGroupID = new DbKey.RoutingGroupID(raw.RoutingGroupID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                // Name is bound to the row's NameID through the store instead of being copied as
                // text.
                result.Name.Initialize(ds, raw.NameID);
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ROUTING_GROUP", RawFileType.ROUTING_GROUP); }

            return result;
        }
    }

}
