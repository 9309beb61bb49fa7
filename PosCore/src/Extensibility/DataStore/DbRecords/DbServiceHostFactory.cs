/*
 * Builds a DbServiceHost from a SERVICE_HOST row, taken from source when it has that type or
 * looked up by serviceHostID otherwise. A failed lookup throws a PartNotFound exception. IDs,
 * option bits and the key ID are wrapped in typed objects, the name is resolved from NameID
 * through the store, and the remaining columns are copied as they are.
 */
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbServiceHostFactory
   {
      //-------------------------------------------------------------------------
      internal static DbServiceHost Create( DataStoreClient ds, int serviceHostID, object source )
      {
         DbServiceHost  recNew = new DbServiceHost();
         RawRecords.SERVICE_HOST  rec = null;
         // When source is a SERVICE_HOST, the serviceHostID argument is not used at all.
         if( source is RawRecords.SERVICE_HOST )
         {
            rec = (RawRecords.SERVICE_HOST)source;
         }
         else
         {
            if( (rec = ds.Find_SERVICE_HOST_By_ServiceHostID( serviceHostID )) == null )
            {
               string  str = "'Find_SERVICE_HOST_By_ServiceHostID( serviceHostID )' called with " + serviceHostID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.SERVICE_HOST );
            }
         }
         recNew.ServiceHostID = new ServiceHostID( rec.ServiceHostID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.ServiceType = rec.ServiceType;
         recNew.IsConnectionless = rec.IsConnectionless;
         recNew.DefaultGateway = rec.DefaultGateway;
         recNew.NetMask = rec.NetMask;
         recNew.HostName = rec.HostName;
         recNew.OptionBits = new Bits( rec.OptionBits );
         recNew.SimphonyPlatform = rec.SimphonyPlatform;
         recNew.Version = rec.Version;
         recNew.SecRecAuthKeyId = new SecRecAuthKeyID( rec.SecRecAuthKeyId );

         return recNew;
      }
   }
}
