/*
 * Carries one print class: key, object number, name, an order device output string, a routing
 * group by object number and one option flag. It exposes object number and name to DbRecordBase
 * callers.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPrintClass : DbRecordBase
    {
        public DbKey.PrintClassID PrintClassID = new DbKey.PrintClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public string OrderDeviceOutput;
        public int RoutingGroupObjNum;
        /// <summary>
        /// Sized for one position, which only TBD below reads.
        /// </summary>
        public Bits OptionBits = new Bits(1);

        public Boolean TBD
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        /// <summary>
        /// Upper-cases the argument and compares it with PRINT_CLASS, so "print_class" matches and
        /// "PRINT" does not.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "PRINT_CLASS")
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
