/*
 * Turns one GROUP_EVENT_SUB_TYPE raw row into a typed sub-type record that points back to its
 * parent group event type. The name is resolved by handing the data store and the row's NameID to
 * DbStringEntry.Initialize. The overrides expose ObjectNumber and Name to callers that hold only a
 * DbRecordBase. Create either copies the row or throws PartNotFound.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGroupEventSubType : DbRecordBase
    {
        public GroupEventSubTypeID GroupEventSubTypeID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Holds only the parent's key; Create does not load the parent DbGroupEventType record.
        /// </summary>
        public GroupEventTypeID GroupEventTypeID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GROUP_EVENT_SUB_TYPE") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        /// <summary>
        /// Returning true tells base-typed callers that GetObjectNumber gives this record's
        /// ObjectNumber.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Returning true pairs with GetName, so DbRecordBase callers can read Name.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }

        internal static DbGroupEventSubType Create(DataStoreClient ds, long groupEventSubTypeID, object source)
        {
            DbGroupEventSubType result = new DbGroupEventSubType();
            if (source is GROUP_EVENT_SUB_TYPE)
            {
                GROUP_EVENT_SUB_TYPE row = (GROUP_EVENT_SUB_TYPE)source;
                result.GroupEventSubTypeID = new GroupEventSubTypeID(row.GroupEventSubTypeID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                // This is the only line that needs ds; it resolves the name from its string ID.
                result.Name.Initialize(ds, row.NameID);
                result.GroupEventTypeID = new GroupEventTypeID(row.GroupEventTypeID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_SUB_TYPE", RawFileType.GROUP_EVENT_SUB_TYPE);
            }

            return result;
        }
    }
}
