/*
 * Builds a DbService from a SERVICE row, taken from source or looked up by serviceID. It then
 * flattens the fields of the service's SERVICE_HOST row onto the same object rather than into a
 * nested host record. The host step runs only when the copied ServiceHostID is valid and a
 * matching row is found. Otherwise the host-derived fields, Name among them, stay as they were
 * before the host step.
 */
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbServiceFactory
   {
      //-------------------------------------------------------------------------
      internal static DbService Create( DataStoreClient ds, int serviceID, object source )
      {
         DbService  recNew = new DbService();
         RawRecords.SERVICE  rec = null;
         if( source is RawRecords.SERVICE )
         {
            rec = (RawRecords.SERVICE)source;
         }
         else
         {
            if( (rec = ds.Find_SERVICE_By_ServiceID( serviceID )) == null )
            {
               string  str = "'Find_SERVICE_By_ServiceID( serviceID )' called with " + serviceID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.SERVICE );
            }
         }
         recNew.ServiceID = new ServiceID( rec.ServiceID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ServiceHostID = new ServiceHostID( rec.ServiceHostID );
         recNew.Protocol = rec.Protocol;
         recNew.Port = rec.Port;
         recNew.URL = rec.URL;
         recNew.ServiceType = rec.ServiceType;
         recNew.Description = rec.Description;
         recNew.SecAuthCurrentKeyID = rec.SecAuthCurrentKeyID;
         recNew.SecAuthOldKeyID = rec.SecAuthOldKeyID;
         recNew.ClearTotalsTime = rec.ClearTotalsTime;
         recNew.DbUpdateFrequency = rec.DbUpdateFrequency;

         // Checking Valid first skips the lookup for a service with no host ID. A valid ID with no
         // matching row is also tolerated, not treated as an error.
         if( recNew.ServiceHostID.Valid )
         {
            RawRecords.SERVICE_HOST  rec2 = ds.Find_SERVICE_HOST_By_ServiceHostID( recNew.ServiceHostID );
            if( rec2 != null )
            {
               recNew.Name.Initialize( ds, rec2.NameID );
               // The host's ServiceType and OptionBits go into ServiceHostServiceType and
               // ServiceHostOptionBits, so they stay apart from the service's own ServiceType.
               recNew.ServiceHostServiceType = rec2.ServiceType;
               recNew.IsConnectionless = rec2.IsConnectionless;
               recNew.DefaultGateway = rec2.DefaultGateway;
               recNew.NetMask = rec2.NetMask;
               recNew.HostName = rec2.HostName;
               recNew.ServiceHostOptionBits = new Bits( rec2.OptionBits );
               recNew.SimphonyPlatform = rec2.SimphonyPlatform;
               recNew.Version = rec2.Version;
               recNew.SecRecAuthKeyId = new SecRecAuthKeyID( rec2.SecRecAuthKeyId );
            }
         }

         return recNew;
      }
   }
}
