/*
 * Holds one revenue center group: key, hierarchy key, name, object number and a list of its member
 * entries as DbRevenueCenterGroupRvc records. The overrides expose the name and object number to
 * DbRecordBase code. ReferencesFile claims both the group table name and its member table name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbRevenueCenterGroup : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.RvcGroupID RvcGroupID = new DbKey.RvcGroupID();
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-03)
        public DbStringEntry Name = new DbStringEntry();

        public int ObjectNumber;

        /// <summary>
        /// Starts empty rather than null, so code can enumerate or add to it on a new record
        /// without a null check.
        /// </summary>
        public List<DbRevenueCenterGroupRvc> Rvcs = new List<DbRevenueCenterGroupRvc>();

        #region Regenerated: 2014-11-26 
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
        #endregion

        #region Regenerated: 2013-12-05
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "REVENUE_CENTER_GROUP":
                // Two labels share one return, so either name, in any case, returns true.
                case "REVENUE_CENTER_GROUP_RVC":
                    return true;
            }
        }
        #endregion
    }
}
