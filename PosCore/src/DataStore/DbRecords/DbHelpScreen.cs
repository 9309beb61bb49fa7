/*
 * Holds one help screen row and builds it from a raw HELP_SCREEN record. Create accepts only that
 * raw type and throws PartNotFound for anything else. It copies the object number and screen type
 * and sets up two DbStringEntry fields, Name and Html, from their raw ids through the data store
 * client. The overrides make ObjectNumber and Name readable through DbRecordBase.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbHelpScreen : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.HlpScrnID HlpScrnID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int ObjectNumber;
        public DbStringEntry Name;
        public short ScreenType;
        /// <summary>
        /// Html is a DbStringEntry like Name. Create sets it up from the separate raw HtmlID, not
        /// from NameID.
        /// </summary>
        public DbStringEntry Html;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Comparison is case-insensitive via ToUpper, so "help_screen" matches. A null args
            // throws.
            if (args.ToUpper() == "HELP_SCREEN")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        /// <summary>
        /// Returns true so that callers holding a DbRecordBase know GetObjectNumber gives this
        /// screen's ObjectNumber. SupportsName does the same for GetName.
        /// </summary>
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbHelpScreen Create(DataStoreClient ds, int hlpScrnID, object source)
        {
            DbHelpScreen record = new DbHelpScreen();
            // A null source fails this test too, so it raises the same PartNotFound exception as a
            // wrong record type.
            if (source is RawRecords.HELP_SCREEN) {
                RawRecords.HELP_SCREEN rawRecord = (RawRecords.HELP_SCREEN)source;
                record.HlpScrnID = new DbKey.HlpScrnID(rawRecord.HlpScrnID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                // Each string entry is initialized from its own id with the same data store
                // client. Swapping NameID and HtmlID here would exchange the two texts without any
                // error.
                record.Name.Initialize(ds, rawRecord.NameID);
                record.ScreenType = rawRecord.ScreenType;
                record.Html.Initialize(ds, rawRecord.HtmlID);
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "HELP_SCREEN", RawFileType.HELP_SCREEN);
            return record;
        }

    }
}
