/*
 * Holds one SCREEN_LOOKUP row and exposes it through the DbRecordBase object-number and name
 * hooks. SluIndex serves as the object number and Name as the name. Create converts the raw row,
 * casting the type code to ScreenLookupType and resolving the name text through the
 * DataStoreClient by NameID.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbScreenLookup : DbRecordBase
    {
        public DbKey.SluID SluID;
        public DbKey.HierStrucID HierStrucID;
        public ScreenLookupType SluType;
        public int DeviceType;
        public int SluIndex;
        public DbStringEntry Name;
        public long PosRef;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SCREEN_LOOKUP") return true;
            return false;
        }

        /// <summary>
        /// Returns SluIndex, not the SluID key. The number callers see is therefore the lookup's
        /// index value, and two rows with different keys can report the same number.
        /// </summary>
        public override int GetObjectNumber()
        {
            return SluIndex;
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

        internal static DbScreenLookup Create(DataStoreClient ds, int sluID, object source)
        {
            DbScreenLookup rval = new DbScreenLookup();
            if (source is SCREEN_LOOKUP)
            {
                var src = (SCREEN_LOOKUP)source;
                rval.SluID = new DbKey.SluID(src.SluID);
                rval.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                // A plain enum cast: a raw value with no named ScreenLookupType member still
                // converts without error and simply holds that number.
                rval.SluType = (ScreenLookupType)src.SluType;
                rval.DeviceType = src.DeviceType;
                rval.SluIndex = src.SluIndex;
                // Name is resolved by handing the client and NameID to Initialize, so the text
                // depends on the DataStoreClient passed to Create.
                rval.Name.Initialize(ds, src.NameID);
                rval.PosRef = src.PosRef;
            }
            else throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SCREEN_LOOKUP", RawFileType.SCREEN_LOOKUP);

            return rval;
        }
    }
}
