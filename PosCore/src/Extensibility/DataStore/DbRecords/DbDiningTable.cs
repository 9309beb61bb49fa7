/*
 * Carries one dining table row and exposes its object number and name to DbRecordBase callers. It
 * names its table class by object number in DiningTableClassNum rather than by key.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiningTable : DbRecordBase
    {
        public DbKey.DiningTableID DiningTableID = new DbKey.DiningTableID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int DiningTableClassNum;

        /// <summary>
        /// Upper-cases the argument before comparing, so "dining_table" matches but
        /// DINING_TABLE_CLASS does not. A null argument throws.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "DINING_TABLE")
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
