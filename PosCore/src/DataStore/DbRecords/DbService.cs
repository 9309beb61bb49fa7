/*
 * Combines a raw service record with its service host record into one object describing a service
 * endpoint. Create copies the service fields. Only when ServiceHostID is valid and the host record
 * is found does it also copy the host's name, network settings, option bits and version.
 * GetServiceDefinition packs protocol, host name, port and URL into a gateway ServiceDefinition,
 * so HostName is null there when no host was loaded. GetTypeDescriptor names ServiceType through
 * the ServiceType enum.
 */
using System;
using Elmetor.PosCore;
using Elmetor.PosCore.Common;
using EMC.Data.Constants;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbService : DbRecordBase
    {
        public DbKey.ServiceID ServiceID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ServiceHostID ServiceHostID;
        public string Protocol;
        public int Port;
        public string URL;
        public short ServiceType;
        public string Description;
        public long SecAuthCurrentKeyID;
        public long SecAuthOldKeyID;
        public DateTime ClearTotalsTime;
        public int DbUpdateFrequency;
        public DbStringEntry Name;
        public int ServiceHostServiceType;
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        /// <summary>
        /// This default stays when no host record is loaded.
        /// </summary>
        public Bits ServiceHostOptionBits = new Bits(1);
        public int SimphonyPlatform;
        public string Version;
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId;

        /// <summary>
        /// A value with no matching enum member yields its number as text.
        /// </summary>
        public string GetTypeDescriptor()
        {
            return ((ServiceType)this.ServiceType).ToString();
        }

        public global::EGatewayDB.Services.ServiceDefinition GetServiceDefinition()
        {
            return new global::EGatewayDB.Services.ServiceDefinition()
            {
                Protocol = this.Protocol,
                HostName = this.HostName,
                Port = this.Port,
                URL = this.URL
            };
        }

        /// <summary>
        /// Reads bit 1 of the host option bits.
        /// </summary>
        public bool TBD
        {
            get { return ServiceHostOptionBits.CheckBit(1); }
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.SERVICE)
            {
                return true;
            }

            if (args.ToUpper() == RawFile.SERVICE_HOST)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// source must be a raw SERVICE record, or PartNotFound is thrown. Host data is optional
        /// and its absence raises no error.
        /// </summary>
        internal static DbService Create(DataStoreClient ds, int serviceID, object source)
        {
            DbService dbService = new DbService();
            if (source is RawRecords.SERVICE)
            {
                RawRecords.SERVICE service = (RawRecords.SERVICE)source;
                dbService.ServiceID = new DbKey.ServiceID(service.ServiceID);
                dbService.HierStrucID = new DbKey.HierStrucID(service.HierStrucID);
                dbService.ServiceHostID = new DbKey.ServiceHostID(service.ServiceHostID);
                dbService.Protocol = service.Protocol;
                dbService.Port = service.Port;
                dbService.URL = service.URL;
                dbService.ServiceType = service.ServiceType;
                dbService.Description = service.Description;
                dbService.SecAuthCurrentKeyID = service.SecAuthCurrentKeyID;
                dbService.SecAuthOldKeyID = service.SecAuthOldKeyID;
                dbService.ClearTotalsTime = service.ClearTotalsTime;
                dbService.DbUpdateFrequency = service.DbUpdateFrequency;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.SERVICE, RawFileType.SERVICE);
            }

            // An invalid host key skips the lookup entirely. If the lookup finds nothing, all host
            // fields keep their defaults.
            if (dbService.ServiceHostID.Valid)
            {
                RawRecords.SERVICE_HOST serviceHost = ds.Find_SERVICE_HOST_By_ServiceHostID((int)dbService.ServiceHostID);
                if (serviceHost != null)
                {
                    dbService.Name.Initialize(ds, serviceHost.NameID);
                    dbService.ServiceHostServiceType = serviceHost.ServiceType;
                    dbService.IsConnectionless = serviceHost.IsConnectionless;
                    dbService.DefaultGateway = serviceHost.DefaultGateway;
                    dbService.NetMask = serviceHost.NetMask;
                    dbService.HostName = serviceHost.HostName;
                    dbService.ServiceHostOptionBits = new Bits(serviceHost.OptionBits);
                    dbService.SimphonyPlatform = serviceHost.SimphonyPlatform;
                    dbService.Version = serviceHost.Version;
                    dbService.SecRecAuthKeyId = new DbKey.SecRecAuthKeyID(serviceHost.SecRecAuthKeyId);
                }
            }

            return dbService;
        }
    }
}
