/*
 * Builds a DbAssemblyConfig from an ASSEMBLY_CONFIG row and then attaches the CONTENT_DATA row
 * that the config points to. The main row comes from source when source is an ASSEMBLY_CONFIG;
 * otherwise it comes from a lookup by assemblyConfigID that throws if nothing is found. The
 * content row is fetched second, using the ContentDataID already copied onto the result, so that
 * copy must happen before the sub-object step.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbAssemblyConfigFactory
   {
      internal static DbAssemblyConfig Create( DataStoreClient ds, long assemblyConfigID, object source )
      {
         DbAssemblyConfig pDb = new DbAssemblyConfig();
         ASSEMBLY_CONFIG pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is ASSEMBLY_CONFIG )
         {
            // got here from a found parent
            pRaw = (ASSEMBLY_CONFIG) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_ASSEMBLY_CONFIG_By_AssemblyConfigID( assemblyConfigID );
            // Any source that is null or not an ASSEMBLY_CONFIG falls through to this lookup, so a
            // source of the wrong type is ignored rather than rejected.
            if( pRaw == null )
            {
               string sInfo = "'Find_ASSEMBLY_CONFIG_By_AssemblyConfigID( assemblyConfigID )' called with " + assemblyConfigID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.ASSEMBLY_CONFIG );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.AssemblyConfigID = new DbKey.AssemblyConfigID( pRaw.AssemblyConfigID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         // Name is not a plain copy: it is initialized through the data store from the raw NameID.
         pDb.Name.Initialize( ds, pRaw.NameID );
         pDb.ContentDataID = new DbKey.ContentDataID( pRaw.ContentDataID );
         pDb.ModuleType = pRaw.ModuleType;
         pDb.AssemblyName = pRaw.AssemblyName;
         pDb.MinimumCompatibility = pRaw.MinimumCompatibility;
         pDb.MaximumCompatibility = pRaw.MaximumCompatibility;



         //-------------------------------------------
         // Assemble and Copy the sub-objects.

         //-------------------------------------------
         {
            // Uses the typed key set above, converted back to long, so it follows the main row's
            // ContentDataID whichever way that row was obtained.
            CONTENT_DATA pContentDataRaw = ds.Find_CONTENT_DATA_By_ContentDataID( (long) pDb.ContentDataID );
            // A missing content row is not an error: ContentData then keeps whatever values the
            // new DbAssemblyConfig gave it.
            if( pContentDataRaw != null )
            {
               pDb.ContentData.ContentDataID = new DbKey.ContentDataID( pContentDataRaw.ContentDataID );
               pDb.ContentData.DataBlob = pContentDataRaw.DataBlob;
               pDb.ContentData.Source = pContentDataRaw.Source;
               pDb.ContentData.FileNameOrigin = pContentDataRaw.FileNameOrigin;
               pDb.ContentData.ContentTypeID = pContentDataRaw.ContentTypeID;
               pDb.ContentData.HierStrucID = new DbKey.HierStrucID( pContentDataRaw.HierStrucID );
               pDb.ContentData.WriteToDiskFileName = pContentDataRaw.WriteToDiskFileName;
               pDb.ContentData.Configuration = pContentDataRaw.Configuration;
               pDb.ContentData.Target = pContentDataRaw.Target;
               pDb.ContentData.DataText = pContentDataRaw.DataText;
               pDb.ContentData.EncConfiguration = pContentDataRaw.EncConfiguration;
               pDb.ContentData.EncryptionKeyID = pContentDataRaw.EncryptionKeyID;
            }
         }

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
