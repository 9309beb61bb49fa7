/*
 * Builds a DbPrinter from a PRINTER row, taken from source or looked up by printerID. It then
 * fills two embedded objects from related tables: the SERVICE row named by the printer's
 * ServiceID, and the SERVICE_HOST row named by that service's ServiceHostID. The two lookups form
 * a chain, so the host step depends on the service step having run first. A missing service or
 * host is not an error; the matching embedded object is left as it was before the lookup.
 */
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbPrinterFactory
   {
      //-------------------------------------------------------------------------
      internal static DbPrinter Create( DataStoreClient ds, int printerID, object source )
      {
         DbPrinter  recNew = new DbPrinter();
         RawRecords.PRINTER  rec = null;
         if( source is RawRecords.PRINTER )
         {
            rec = (RawRecords.PRINTER)source;
         }
         else
         {
            // Unlike a missing service or host, a missing printer row throws with PartNotFound.
            if( (rec = ds.Find_PRINTER_By_PrinterID( printerID )) == null )
            {
               string  str = "'Find_PRINTER_By_PrinterID( printerID )' called with " + printerID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.PRINTER );
            }
         }
         recNew.PrinterID = new PrinterID( rec.PrinterID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         // The name text is resolved from NameID through the store rather than stored on the
         // printer row.
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.ConnectionString = rec.ConnectionString;
         recNew.ConfigurationString = rec.ConfigurationString;
         recNew.ServiceID = new ServiceID( rec.ServiceID );
         recNew.LineFeedsPerFormFeed = rec.LineFeedsPerFormFeed;
         recNew.OptionBits = new Bits( rec.OptionBits );
         recNew.LocalOptionBits = new Bits( rec.LocalOptionBits );
         recNew.KdsClientID = new KdsClientID( rec.KdsClientID );
         recNew.TrailingLinefeeds = rec.TrailingLinefeeds;

         {
            // The lookup uses the typed ServiceID copied above. If no row matches, Service keeps
            // its prior values, including its ServiceHostID.
            RawRecords.SERVICE  rec2 = ds.Find_SERVICE_By_ServiceID( recNew.ServiceID );
            if( rec2 != null )
            {
               recNew.Service.ServiceID = new ServiceID( rec2.ServiceID );
               recNew.Service.HierStrucID = new HierStrucID( rec2.HierStrucID );
               recNew.Service.ServiceHostID = new ServiceHostID( rec2.ServiceHostID );
               recNew.Service.Protocol = rec2.Protocol;
               recNew.Service.Port = rec2.Port;
               recNew.Service.URL = rec2.URL;
               recNew.Service.ServiceType = rec2.ServiceType;
               recNew.Service.Description = rec2.Description;
               recNew.Service.SecAuthCurrentKeyID = rec2.SecAuthCurrentKeyID;
               recNew.Service.SecAuthOldKeyID = rec2.SecAuthOldKeyID;
               recNew.Service.ClearTotalsTime = rec2.ClearTotalsTime;
               recNew.Service.DbUpdateFrequency = rec2.DbUpdateFrequency;
            }
         }

         {
            // This uses Service.ServiceHostID, which is filled from data only when the service row
            // was found. Moving this block above the service lookup would query with an ID the
            // service step had not set.
            RawRecords.SERVICE_HOST  rec2 = ds.Find_SERVICE_HOST_By_ServiceHostID( recNew.Service.ServiceHostID );
            if( rec2 != null )
            {
               recNew.ServiceHost.ServiceHostID = new ServiceHostID( rec2.ServiceHostID );
               recNew.ServiceHost.HierStrucID = new HierStrucID( rec2.HierStrucID );
               // The host's name is resolved through the store into ServiceHost.Name, which is
               // separate from the printer's own Name.
               recNew.ServiceHost.Name.Initialize( ds, rec2.NameID );
               recNew.ServiceHost.ServiceType = rec2.ServiceType;
               recNew.ServiceHost.IsConnectionless = rec2.IsConnectionless;
               recNew.ServiceHost.DefaultGateway = rec2.DefaultGateway;
               recNew.ServiceHost.NetMask = rec2.NetMask;
               recNew.ServiceHost.HostName = rec2.HostName;
               recNew.ServiceHost.OptionBits = new Bits( rec2.OptionBits );
               recNew.ServiceHost.SimphonyPlatform = rec2.SimphonyPlatform;
               recNew.ServiceHost.Version = rec2.Version;
               recNew.ServiceHost.SecRecAuthKeyId = new SecRecAuthKeyID( rec2.SecRecAuthKeyId );
            }
         }

         return recNew;
      }
   }
}
