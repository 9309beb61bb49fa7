/*
 * Holds one major group row: key, hierarchy key, name, report group and object number.
 * DbFamilyGroup points at it through its MajGrpID field. The overrides let generic code ask for
 * the name and object number, and ReferencesFile recognises the MAJOR_GROUP table name in any
 * case.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    public class DbMajorGroup : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.MajGrpID MajGrpID = new DbKey.MajGrpID();
        //SEMANTIC: compliant(2013-12-03)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //SEMANTIC: compliant(2013-12-03)
        public DbStringEntry Name = new DbStringEntry();
        //ReportGroup int,
        public int ReportGroup;

        public int ObjectNumber;

        #region Regenerated: 2014-11-26
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        /// <summary>
        /// Returns true unconditionally, pairing with GetObjectNumber above, which returns the
        /// ObjectNumber field.
        /// </summary>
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
            // Upper-casing first means "major_group" also returns true.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "MAJOR_GROUP":
                    return true;
            }
        }
        #endregion
    }
}
