/*
 * Groups dining table status definitions under one object number, with a default index, a disabled
 * index and a StatusDefinitions list of DbDiningTableStatusDef rows that starts empty.
 */
using System;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiningTableStatusDefSet : DbRecordBase
    {
        public DbKey.DiningTableStatusDefSetID DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID();
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID();
        public int ObjectNumber;
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int DefaultIndex;
        public int DisabledIndex;

        public List<DbDiningTableStatusDef> StatusDefinitions = new List<DbDiningTableStatusDef>();

        /// <summary>
        /// Matches both the set table and DINING_TABLE_STATUS_DEF, the table its member definitions
        /// come from. DbDiningTableStatusDef also matches that second name.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE_STATUS_DEF_SET")
                return true;
            if (args.ToUpper() == "DINING_TABLE_STATUS_DEF")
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
    }
}
