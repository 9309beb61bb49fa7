/*
 * Builds a DbScreenLookup from a raw SCREEN_LOOKUP record, taken from the caller's source object
 * or fetched by sluID. A missing record throws DataStoreFailedException with PartNotFound.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbScreenLookupFactory
    {
        internal static DbScreenLookup Create(DataStoreClient ds, int sluID, object source)
        {
            DbScreenLookup dbScreenLookup = new DbScreenLookup();

            SCREEN_LOOKUP screenLookup = null;
            // A source of the raw type skips the lookup. Any other source, including null, is
            // looked up by sluID.
            if (source is SCREEN_LOOKUP)
            {
                screenLookup = (SCREEN_LOOKUP)source;
            }
            else if ((screenLookup = ds.Find_SCREEN_LOOKUP_By_SluID( sluID )) == null)
            {
                string logMessage = "'Find_SCREEN_LOOKUP_By_SluID( sluID )' called with " + sluID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, logMessage, RawFileType.SCREEN_LOOKUP);
            }

            dbScreenLookup.SluID = new DbKey.SluID(screenLookup.SluID);
            dbScreenLookup.HierStrucID = new DbKey.HierStrucID(screenLookup.HierStrucID);
            // This is a plain C# enum cast, so it does not check that the stored number is a
            // defined ScreenLookupType member.
            dbScreenLookup.SluType = (ScreenLookupType)screenLookup.SluType;
            dbScreenLookup.DeviceType = screenLookup.DeviceType;
            dbScreenLookup.SluIndex = screenLookup.SluIndex;
            // Name is initialized in place from ds using the raw NameID. This relies on a new
            // DbScreenLookup already holding a Name object.
            dbScreenLookup.Name.Initialize(ds, screenLookup.NameID);
            dbScreenLookup.PosRef = screenLookup.PosRef;

            return dbScreenLookup;
        }
    }
}
