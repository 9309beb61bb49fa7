/*
 * Holds one cashier row as public fields and exposes its object number and name through the
 * DbRecordBase overrides, both of which report that they are supported.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCashier : DbRecordBase
    {
        public DbKey.CashierID CashierID = new DbKey.CashierID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int ShiftNumber;
        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();

        /// <summary>
        /// Returns true only when the upper-cased argument equals CASHIER, so "cashier" and
        /// "Cashier" both match. A null argument throws before any comparison is made.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "CASHIER")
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
