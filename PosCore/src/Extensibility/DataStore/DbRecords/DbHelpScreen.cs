/*
 * Holds one help screen row: key, hierarchy key, name, HTML text, object number and screen type.
 * Through the overrides, generic DbRecordBase code can read its name and object number.
 * ReferencesFile matches the HELP_SCREEN table name.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;
    using System;

    public class DbHelpScreen : DbRecordBase
    {
        //SEMANTIC: compliant(2013-12-11)
        public DbKey.HlpScrnID HlpScrnID = new DbKey.HlpScrnID();
        //SEMANTIC: compliant(2013-12-11)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //Name varchar(35) NOT NULL,
        public DbStringEntry Name = new DbStringEntry();
        //Html varchar(1028) NOT NULL,
        public DbStringEntry Html = new DbStringEntry();

        public int ObjectNumber;
        //ScreenType smallint not null,
        public short ScreenType;

        #region Regenerated: 2014-11-26 
        /// <summary>
        /// Returns the stored field as is, so a record never filled in reports 0, the default for
        /// int.
        /// </summary>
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
            // Because of ToUpper, "Help_Screen" matches too. Listing the default label first does
            // not change the outcome, since C# checks every case label before falling to default.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "HELP_SCREEN":
                    return true;
            }
        }
        #endregion
    }
}
