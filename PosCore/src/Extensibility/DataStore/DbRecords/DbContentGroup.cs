/*
 * Holds one content group record together with its child rows. ReferencesFile matches both
 * CONTENT_GROUP and CONTENT_GROUP_DATA in any letter case, which fits the DbContentGroupData rows
 * the group carries in ContentGroupData.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbContentGroup : DbRecordBase
    {

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONTENT_GROUP")
            {
                return true;
            }
            if (args.ToUpper() == "CONTENT_GROUP_DATA")
            {
                return true;
            }
            return false;
        }

        public DbKey.ContentGroupID ContentGroupID = new DbKey.ContentGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.ServiceID OwnerServiceID = new DbKey.ServiceID();
        public string Name;

        //0=Criteria, 1=ItemID, 2=OrderType
        public int GroupType;
        public string Description;
        public string Data;
        /// <summary>
        /// A raw int; no named flag accessors read it in this class.
        /// </summary>
        public int Options;

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add rows without a null check.
        /// </summary>
        public List<DbContentGroupData> ContentGroupData = new List<DbContentGroupData>();
    }

}
