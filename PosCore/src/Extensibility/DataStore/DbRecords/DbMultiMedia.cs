/*
 * Holds a multimedia row with its media type, its name and the data entries composed under it.
 * ReferencesFile answers for the multimedia and multimedia data tables, the latter pairing with
 * the Data list, and the record reports both an object number and a name.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbMultiMedia

    public class DbMultiMedia : DbRecordBase
    {
        public int ObjectNumber;
        public short MediaType;

        #region Composed Database Record Fields

        public DbKey.MediaID MediaID = new DbKey.MediaID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Starts as an empty list, never null, so enumeration needs no null check.
        /// </summary>
        public List<DbMultiMediaData> Data = new List<DbMultiMediaData>();

        #endregion Composed Database Record Fields

        /// <summary>
        /// Example: "multimedia_data" upper-cases to "MULTIMEDIA_DATA" and returns true; "MEDIA"
        /// returns false.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MULTIMEDIA") return true;
            if (args.ToUpper() == "MULTIMEDIA_DATA") return true;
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

    #endregion DbMultiMedia
}
