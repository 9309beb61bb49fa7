/*
 * Turns one GROUP_EVENT_TYPE raw row into a typed event-type record that carries menu and sub-menu
 * level indexes. Sub-types refer to it through GroupEventTypeID, but Create loads none of them.
 * Create copies the row and resolves the name through the data store, or throws PartNotFound when
 * given another type. The overrides expose ObjectNumber and Name to callers that hold only a
 * DbRecordBase.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGroupEventType : DbRecordBase
    {
        public GroupEventTypeID GroupEventTypeID;
        public HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Both level indexes are copied as stored integers, with no range check.
        /// </summary>
        public int MenuLvlIndex;
        public int SubMenuLvlIndex;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GROUP_EVENT_TYPE") return true;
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

        internal static DbGroupEventType Create(DataStoreClient ds, long groupEventTypeID, object source)
        {
            DbGroupEventType result = new DbGroupEventType();
            if (source is GROUP_EVENT_TYPE)
            {
                GROUP_EVENT_TYPE row = (GROUP_EVENT_TYPE)source;
                result.GroupEventTypeID = new GroupEventTypeID(row.GroupEventTypeID);
                result.HierStrucID = new HierStrucID(row.HierStrucID);
                result.ObjectNumber = row.ObjectNumber;
                // This is the only place that needs the DataStoreClient; it resolves the name from
                // its string ID.
                result.Name.Initialize(ds, row.NameID);
                result.MenuLvlIndex = row.MenuLvlIndex;
                result.SubMenuLvlIndex = row.SubMenuLvlIndex;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_TYPE", RawFileType.GROUP_EVENT_TYPE);
            }

            return result;
        }
    }
}
