/*
 * Builds a DbCreditDriverInstance from a raw CREDIT_DRIVER_INSTANCE record, then adds the linked
 * SERVICE and SERVICE_HOST records. The instance record comes from source when it has the right
 * type; otherwise it comes from a lookup by credDrvInstID, which throws PartNotFound on a miss.
 * The service is found through the instance's ServiceID, and the host through the ServiceHostID
 * copied onto the service, so the two lookups must run in this order.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbCreditDriverInstanceFactory {
        internal static DbCreditDriverInstance Create(DataStoreClient ds, int credDrvInstID, object source)
        {
            var retval = new DbCreditDriverInstance();

            RawRecords.CREDIT_DRIVER_INSTANCE r = null;
            if (source is RawRecords.CREDIT_DRIVER_INSTANCE)
            {
                r = ((RawRecords.CREDIT_DRIVER_INSTANCE)source);
            }
            else if ((r = ds.Find_CREDIT_DRIVER_INSTANCE_By_CredDrvInstID(credDrvInstID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_CREDIT_DRIVER_INSTANCE_By_CredDrvInstID( credDrvInstID )' called with " + credDrvInstID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.CREDIT_DRIVER_INSTANCE);
            }

            // Translate raw record into DB object.
            retval.CredDrvInstID = new DbKey.CredDrvInstID(r.CredDrvInstID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            retval.ObjectNumber = r.ObjectNumber;
            // NameID is kept as a string key here, not initialized into a name object as other
            // factories do with their names.
            retval.NameID = new DbKey.StringNumberID(r.NameID);
            retval.CredDrvID = new DbKey.CredDrvID(r.CredDrvID);
            retval.ConfigInfo = r.ConfigInfo;
            retval.ServiceID = new DbKey.ServiceID(r.ServiceID);
            var re = ds.Find_SERVICE_By_ServiceID((int)retval.ServiceID);
            // A missing service is not an error; the Service fields then keep whatever values the
            // new instance starts with.
            if (re != null)
            {
                retval.Service.ServiceID = new DbKey.ServiceID(re.ServiceID);
                retval.Service.HierStrucID = new DbKey.HierStrucID(re.HierStrucID);
                retval.Service.ServiceHostID = new DbKey.ServiceHostID(re.ServiceHostID);
                retval.Service.Protocol = re.Protocol;
                retval.Service.Port = re.Port;
                retval.Service.URL = re.URL;
                retval.Service.ServiceType = re.ServiceType;
                retval.Service.Description = re.Description;
                retval.Service.SecAuthCurrentKeyID = re.SecAuthCurrentKeyID;
                retval.Service.SecAuthOldKeyID = re.SecAuthOldKeyID;
                retval.Service.ClearTotalsTime = re.ClearTotalsTime;
                retval.Service.DbUpdateFrequency = re.DbUpdateFrequency;
            }
            // The host lookup runs whether or not a service was found, and it reads ServiceHostID
            // from the Service object. With no service record, that value is the one the new
            // instance started with, not one from the data store.
            var se = ds.Find_SERVICE_HOST_By_ServiceHostID((int)retval.Service.ServiceHostID);
            // A missing host likewise leaves ServiceHost unfilled and does not throw.
            if (se != null)
            {
                retval.ServiceHost.ServiceHostID = new DbKey.ServiceHostID(se.ServiceHostID);
                retval.ServiceHost.HierStrucID = new DbKey.HierStrucID(se.HierStrucID);
                retval.ServiceHost.Name.Initialize(ds, se.NameID);
                retval.ServiceHost.ServiceType = se.ServiceType;
                retval.ServiceHost.IsConnectionless = se.IsConnectionless;
                retval.ServiceHost.DefaultGateway = se.DefaultGateway;
                retval.ServiceHost.NetMask = se.NetMask;
                retval.ServiceHost.HostName = se.HostName;
                retval.ServiceHost.OptionBits = new Bits(se.OptionBits);
                retval.ServiceHost.SimphonyPlatform = se.SimphonyPlatform;
                retval.ServiceHost.Version = se.Version;
                retval.ServiceHost.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(se.SecRecAuthKeyId);
            }

            return retval;
        }
    }
}
