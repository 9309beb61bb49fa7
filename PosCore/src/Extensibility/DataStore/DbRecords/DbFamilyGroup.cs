/*
 * Holds one family group row: its key, hierarchy key, name, object number, report group and the
 * key of its major group, which ties it to a DbMajorGroup record. The four overrides expose the
 * name and object number to code written against DbRecordBase. The static ReferencesFile tells a
 * caller whether a table name belongs to this type.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbFamilyGroup : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.FamGrpID FamGrpID = new DbKey.FamGrpID();
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;
        //ReportGroup int,
        public int ReportGroup;

        //MajGrpID MajGrpID,
        public DbKey.MajGrpID MajGrpID = new DbKey.MajGrpID();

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
            // The name is upper-cased before the switch, so a match ignores case: "family_group"
            // becomes "FAMILY_GROUP" and returns true. A null name throws on ToUpper.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "FAMILY_GROUP":
                    return true;
            }
        }
        #endregion
    }
}
