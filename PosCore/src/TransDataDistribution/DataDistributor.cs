/*
 * Answers transactional-data-distribution requests that arrive as gateway datagrams, and looks up
 * gateway web-service clients for other services. DataDistributor decodes the request bytes and
 * passes the request to a DataDistributionService built in its constructor. It then encodes the
 * reply into an outgoing datagram that repeats the incoming header fields. The service is also
 * kept in a static field, so code without the instance can reach it. SimphonyServiceLocator finds
 * clients by service type, workstation or service ID; on a cache miss it reads services or
 * workstations from a DataStoreClient, and it caches the IDs and built clients in static maps
 * shared by all callers.
 */
using EMC.Data.Constants;
using EMC.Data.Sql;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.LES.EGateway.MiddleTier;
using Elmetor.LES.EGateway.Protocols.WS;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Receipts.PrintJobs.Records;
using Elmetor.PosCore.ReceiptServices.ReceiptRequestResponse;
using Elmetor.PosCore.TransDataDistribution;
using Elmetor.TotalsPosting;
using SimphonyUtilities.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Elmetor.PosCore.TransDataDistribution
{
    public class DataDistributor
    {
        /// <summary>
        /// Service that HandleMessage uses on this instance.
        /// </summary>
        private DataDistributionService mTransDataDistributionService;
        /// <summary>
        /// Shared copy of the service; it is null until the first DataDistributor is constructed
        /// and is replaced by each later construction.
        /// </summary>
        private static DataDistributionService mStaticTransDataDistributionService;
        /// <summary>
        /// Constructor for this obejct
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="transTypeReadDataAccesors"></param>
        /// <param name="dsClient"></param>
        public DataDistributor(DatabaseSettings dbSettings, Dictionary<TransactionalDataType, IDistributionReadDataAccess> transTypeReadDataAccesors, DataStoreClient dsClient)
        {
            mStaticTransDataDistributionService = mTransDataDistributionService = new DataDistributionService(transTypeReadDataAccesors, dbSettings, dsClient);
        }

        /// <summary>
        /// Returns the service of the most recently constructed DataDistributor, or null if none
        /// has been built yet.
        /// </summary>
        public static DataDistributionService GetDataDistributionService()
        {
            return mStaticTransDataDistributionService;
        }
        
        /// <summary>
        /// Handles one request: the incoming payload bytes become a CGwTDDRequest, the service
        /// computes the reply, and the reply is encoded into dgOut. Exceptions from decoding or
        /// from the service are not caught here and reach the caller; on the normal path the return
        /// code is RC_OK.
        /// </summary>
        public EGatewayRC HandleMessage(NetDatagram dgIn, out NetDatagram dgOut, EGatewayAppParams appParams)
        {
            CGwTDDResponse rply = null;
            CGwTDDRequest rqst = new CGwTDDRequest();
            DeserializeRequest(dgIn, rqst);
            rply = mTransDataDistributionService.GetDataForDistribution(rqst);
            return SerializeResponse(dgIn, rply, out dgOut);
        }



        /// <summary>
        /// Reads the request from the datagram's payload array mData through a memory stream, which
        /// is disposed once Deserialize returns.
        /// </summary>
        private void DeserializeRequest(NetDatagram dgIn, SerializeableBase rqst)
        {
            using (MemoryStream data = new MemoryStream(dgIn.mData))
            {
                rqst.Deserialize(data);
            }
        }







        /// <summary>
        /// The reply datagram copies the message type, version, service class, timeout and sequence
        /// number from the request, so only the payload is new. The whole serialized buffer is
        /// used, from offset 0 to its full length.
        /// </summary>
        private EGatewayRC SerializeResponse(NetDatagram dgIn, SerializeableBase resp, out NetDatagram dgOut)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                resp.Serialize(ms);
                byte[] msBytes = ms.ToArray();
                dgOut = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass, msBytes, 0, msBytes.Length, dgIn.mTimeoutSec, dgIn.mSeqNumber);
            }
            return EGatewayRC.RC_OK;

        }
    }

    /// <summary>
    /// Caches service lookups in three static maps. Each map is locked on its own and never held
    /// across a database read, so two callers can miss together and both write the same key.
    /// </summary>
    public static class SimphonyServiceLocator
    {
        /// <summary>
        /// Maps a service ID to its cached client and ID; this is the only map that holds built
        /// clients.
        /// </summary>
        private static Dictionary<ServiceID, ServiceInformation> mServicesByServiceID = new Dictionary<ServiceID, ServiceInformation>();
        /// <summary>
        /// Maps a workstation to a service ID; a hit here still needs mServicesByServiceID, or a
        /// build, to get the client.
        /// </summary>
        private static Dictionary<WorkstationID, ServiceID> mServiceIDByWorkstationID = new Dictionary<WorkstationID, ServiceID>();
        /// <summary>
        /// Maps a service type to the ID of the service of that type at this data store's hierarchy
        /// level; it uses the same two-step lookup.
        /// </summary>
        private static Dictionary<ServiceType, ServiceID> mServiceIDByServiceType = new Dictionary<ServiceType, ServiceID>();
        /// <summary>
        /// Finds a client for a service type in two cached steps: type to ID, then ID to client. On
        /// a type miss it reads every service and takes the first one whose hierarchy ID equals the
        /// data store's HierStrucID property and whose type matches. It then fetches or builds that
        /// service's client and caches the ID. It returns null when no service matches; nothing is
        /// cached then, so each later call reads all services again.
        /// </summary>
        public static EGatewayClientWS GetClientByServiceType(EMC.Data.Constants.ServiceType serviceType, DataStoreClient dataStore)
        {
            EGatewayClientWS result = null;
            ServiceID serviceId = default(ServiceID);
            bool foundIdForType = false;
            ServiceInformation service = null;
            lock (mServiceIDByServiceType)
            {
                foundIdForType = mServiceIDByServiceType.TryGetValue(serviceType, out serviceId);

            }
            if (foundIdForType)
            {
                bool serviceFound = false;
                lock (mServicesByServiceID)
                {
                    serviceFound = mServicesByServiceID.TryGetValue(serviceId, out service);

                }
                if (serviceFound)
                {
                    result = service.Client;
                }
                else
                {
                    // The ID is known but its client is not cached, so GetClientByServiceID builds
                    // the client and stores it in mServicesByServiceID.
                    result = GetClientByServiceID(mServiceIDByServiceType[serviceType], dataStore);

                }
            }
            else
            {
                List<DbService> allServices = dataStore.ReadAllServices();
                long myHierarchyClkStrucID = dataStore.Property_HierStrucID();
                foreach (DbService aService in allServices)
                {
                    if ((long)aService.HierStrucID == myHierarchyClkStrucID && aService.ServiceType == (int)serviceType)
                    {
                        // Building this log line calls GetServiceUrl, which is one more call to
                        // the data store for the matched service.
                        LogUtils.Log(ELogLevel.LOG_INFORMATION, string.Format("INFORMATION: The Service Type we are looking for is {1} which has a ServiceID of {0} and has a URL of {2}.",
                                    aService.ServiceID,
                                    serviceType.ToString(),
                                    GetServiceUrl((int)aService.ServiceID, dataStore)), EGatewayAppParams.LOG_ZONE_INDEX.LZ_TDD, ErrorCode.ET_OK);

                        result = GetClientByServiceID(aService.ServiceID, dataStore);
                        lock (mServiceIDByServiceType)
                        {
                            // The indexer overwrites rather than throws if another thread cached
                            // the same type in the meantime.
                            mServiceIDByServiceType[serviceType] = aService.ServiceID;
                        }

                        break;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the cached client for the ID, or builds one from the service URL that the data
        /// store gives and caches it with the ID. A miss is cached even when the URL is empty
        /// because dataStore was null.
        /// </summary>
        public static EGatewayClientWS GetClientByServiceID(ServiceID serviceID, DataStoreClient dataStore)
        {
            EGatewayClientWS result = null;
            ServiceInformation serviceInfo = null;
            bool serviceInfoFound = false;
            lock (mServicesByServiceID)
            {
                serviceInfoFound = mServicesByServiceID.TryGetValue(serviceID, out serviceInfo);

            }
            if (serviceInfoFound)
            {
                result = serviceInfo.Client;
            }
            else
            {
                // The client is built outside the lock; if two threads miss together, both build
                // one and the later one is kept in the cache.
                serviceInfo = new ServiceInformation();
                serviceInfo.Client = GetClient(serviceID, dataStore);
                serviceInfo.ServiceID = (int)serviceID;
                lock (mServicesByServiceID)
                {
                    mServicesByServiceID[serviceID] = serviceInfo;
                }
                result = serviceInfo.Client;

            }
            return result;

        }


        /// <summary>
        /// Same two-step lookup as GetClientByServiceType, keyed by workstation instead. On a miss
        /// it scans every workstation record, uses the first one with the same ID and caches that
        /// record's service ID. When nothing matches it returns null and caches nothing.
        /// </summary>
        public static EGatewayClientWS GetClientByWorkstationID(WorkstationID workstationID, DataStoreClient dataStore)
        {
            EGatewayClientWS result = null;
            ServiceInformation service = null;
            ServiceID serviceId = default(ServiceID);
            bool foundIdForType = false;
            lock (mServiceIDByWorkstationID)
            {
                foundIdForType = mServiceIDByWorkstationID.TryGetValue(workstationID, out serviceId);

            }
            if (foundIdForType)
            {
                bool serviceFound = false;
                lock (mServicesByServiceID)
                {
                    serviceFound = mServicesByServiceID.TryGetValue(serviceId, out service);

                }
                if (serviceFound)
                {
                    result = service.Client;
                }
                else
                {
                    result = GetClientByServiceID(mServiceIDByWorkstationID[workstationID], dataStore);
 
                }

            }
            else
            {
                foreach (var workstationRec in dataStore.ReadAllWorkstations())
                {
                    if (workstationRec.WorkstationID == workstationID)
                    {
                        result = GetClientByServiceID(workstationRec.ServiceID, dataStore);
                        lock (mServiceIDByWorkstationID)
                        {
                            mServiceIDByWorkstationID[workstationID] = workstationRec.ServiceID;
                        }

                        break;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Returns the service ID as an int, or -1 when no workstation record matches. Only the
        /// workstation-to-ID map is used, and no client is built.
        /// </summary>
        public static int GetServiceIDByWorkstationID(WorkstationID workstationID, DataStoreClient dataStore)
        {
            int result = -1;
            ServiceID serviceId = default(ServiceID);
            bool foundIdForType = false;
            lock (mServiceIDByWorkstationID)
            {
                foundIdForType = mServiceIDByWorkstationID.TryGetValue(workstationID, out serviceId);

            }
            if (foundIdForType)
            {
                result = (int)serviceId;
            }
            else
            {
                foreach (var workstationRec in dataStore.ReadAllWorkstations())
                {
                    if (workstationRec.WorkstationID == workstationID)
                    {
                        result = (int)workstationRec.ServiceID;
                        lock (mServiceIDByWorkstationID)
                        {
                            // This map is shared with GetClientByWorkstationID, so a later client
                            // lookup for this workstation skips the scan.
                            mServiceIDByWorkstationID.Add(workstationID, workstationRec.ServiceID);
                        }

                        break;
                    }
                }

            }

            return result;

        }

        /// <summary>
        /// Returns the service ID as an int, or -1 when no service at this hierarchy level has the
        /// type. A miss is not cached, so the next call reads all services again.
        /// </summary>
        public static int GetServiceIDByServiceType(EMC.Data.Constants.ServiceType serviceType, DataStoreClient dataStore)
        {
            int result = -1;
            ServiceID serviceId = default(ServiceID);
            bool foundIdForType = false;
            lock (mServiceIDByServiceType)
            {
                foundIdForType = mServiceIDByServiceType.TryGetValue(serviceType, out serviceId);

            }
            if (foundIdForType)
            {
                result = (int)serviceId;
            }
            else
            {
                List<DbService> allServices = dataStore.ReadAllServices();
                // Use HIER_STRUC_ID to get the service of our own hierarchy level.
                long myHierarchyClkStrucID = dataStore.Property_HierStrucID();
                foreach (DbService aService in allServices)
                {
                    if ((long)aService.HierStrucID == myHierarchyClkStrucID && aService.ServiceType == (int)serviceType)
                    {
                        LogUtils.Log(ELogLevel.LOG_INFORMATION, string.Format("INFORMATION: The Service Type we are looking for is {1} which has a ServiceID of {0} and has a URL of {2}.",
                                    aService.ServiceID,
                                    serviceType.ToString(),
                                    GetServiceUrl((int)aService.ServiceID, dataStore)), EGatewayAppParams.LOG_ZONE_INDEX.LZ_TDD, ErrorCode.ET_OK);
                        result = (int)aService.ServiceID;
                        lock (mServiceIDByServiceType)
                        {
                            // The cached ID is shared with GetClientByServiceType, which then
                            // skips its own service scan.
                            mServiceIDByServiceType.Add(serviceType, aService.ServiceID);
                        }

                        break;
                    }
                }


            }
            return result;

        }

        /// <summary>
        /// Returns an empty string when no data store is given; otherwise the data store supplies
        /// the URL for the ID.
        /// </summary>
        private static string GetServiceUrl(int serviceID, DataStoreClient dataStore)
        {

            if (dataStore != null)
            {
                return dataStore.GetServiceUrl(new ServiceID(serviceID));
            }

            return "";
        }

        /// <summary>
        /// Builds the gateway web-service client from the service's URL, passing its ID as an int.
        /// </summary>
        private static EGatewayClientWS GetClient(ServiceID serviceID, DataStoreClient dataStore)
        {
            return EGatewayClientAccessor.GetClient(GetServiceUrl((int)serviceID, dataStore), (int)serviceID);
        }



    }

    /// <summary>
    /// Value stored in mServicesByServiceID: the built client and the ID it was built for.
    /// </summary>
    public class ServiceInformation
    {
        public EGatewayClientWS Client { get; set; }
        public int ServiceID { get; set; }
    }

    /// <summary>
    /// Supplies SimphonyDataStore instances to <see cref="SimphonyServiceLocator"/>, typically setup by client code.
    /// </summary>
    public static class SimphonyServiceLocatorDataStoreClientFetcher
    {
        /// <summary>
        /// Used to access DataStore on the Operations Server
        /// </summary>
        public static DataStoreClient OpsDataStoreClient { get; set; }

        /// <summary>
        /// Used to access DataStore on the CAPS Server
        /// </summary>
        public static DataStoreClient CapsDataStoreClient { get; set; }
    }
}
