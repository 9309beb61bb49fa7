/*
 * Resolves service URLs and a few configuration values for the POS data store client. The Find_
 * methods filter one column and read rows from m_DbDataStore. The static getters read
 * EGatewayEnvironment configuration, and the service ID getter falls back to a database query. A
 * service URL is built by reading a service row and its host row into a ServiceDefinition, then
 * calling FormFullUrl. Posting, backup posting and cash management lookups scan every service for
 * the property's hierarchy and a given service type, and take the first one whose definition
 * resolves. mSvcHostId caches the configured service host ID after its first use.
 */
using EGatewayDB.Services;
using EMC.Data.Sql;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using SimphonyUtilities.Settings;
using System;
using EMC.Data.Constants;
using System.Collections.Generic;
using System.Data;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Reads at most one row matching WkstaRvcTouchscrnID and wraps row 0 of the result.
        /// </summary>
        internal WORKSTATION_REV_CTR_TOUCHSCRN Find_WORKSTATION_REV_CTR_TOUCHSCRN_By_WkstaRvcTouchscrnID(int _WkstaRvcTouchscrnID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WkstaRvcTouchscrnID", TypeCode.Int32, _WkstaRvcTouchscrnID);
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("WORKSTATION_REV_CTR_TOUCHSCRN", filter);
            // No data set and an empty data set both map to null, so callers must null-check.
            if (dataSet == null || dataSet.Rows <= 0) { return null; }
            return new WORKSTATION_REV_CTR_TOUCHSCRN(dataSet, 0);
        }
        /// <summary>
        /// Returns every row for the workstation. The result is an empty list, not null, when the
        /// store returns nothing.
        /// </summary>
        internal List<WORKSTATION_REV_CTR_TOUCHSCRN> Find_WORKSTATION_REV_CTR_TOUCHSCRN_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("WORKSTATION_REV_CTR_TOUCHSCRN", filter);
            List<WORKSTATION_REV_CTR_TOUCHSCRN> ret = new List<WORKSTATION_REV_CTR_TOUCHSCRN>();
            if (dataSet != null) { for (int i = 0; i < dataSet.Rows; i++) { ret.Add(new WORKSTATION_REV_CTR_TOUCHSCRN(dataSet, i)); } };
            return ret;
        }
        /// <summary>
        /// Same single-row pattern as the touchscreen lookup, keyed on WkstnRoutingGroupID. Returns
        /// null when no row is found.
        /// </summary>
        internal WORKSTATION_ROUTING_GROUP Find_WORKSTATION_ROUTING_GROUP_By_WkstnRoutingGroupID(int _WkstnRoutingGroupID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WkstnRoutingGroupID", TypeCode.Int32, _WkstnRoutingGroupID);
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("WORKSTATION_ROUTING_GROUP", filter);
            if (dataSet == null || dataSet.Rows <= 0) { return null; }
            return new WORKSTATION_ROUTING_GROUP(dataSet, 0);
        }
        /// <summary>
        /// Returns an empty list rather than null when the store yields no data set.
        /// </summary>
        internal List<WORKSTATION_ROUTING_GROUP> Find_WORKSTATION_ROUTING_GROUP_List_By_WorkstationID(int _WorkstationID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("WorkstationID", TypeCode.Int32, _WorkstationID);
            BinaryDataSet dataSet = m_DbDataStore.ReadRecords("WORKSTATION_ROUTING_GROUP", filter);
            List<WORKSTATION_ROUTING_GROUP> ret = new List<WORKSTATION_ROUTING_GROUP>();
            if (dataSet != null) { for (int i = 0; i < dataSet.Rows; i++) { ret.Add(new WORKSTATION_ROUTING_GROUP(dataSet, i)); } };
            return ret;
        }
        /// <summary>
        /// Single-row lookup keyed on ConfigID. Returns null when nothing matches.
        /// </summary>
        internal WS_HEU_ALG_CONFIG Find_WS_HEU_ALG_CONFIG_By_ConfigID(int _ConfigID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            filter.Add("ConfigID", TypeCode.Int32, _ConfigID);
            BinaryDataSet dataSet = m_DbDataStore.ReadOneRecord("WS_HEU_ALG_CONFIG", filter);
            if (dataSet == null || dataSet.Rows <= 0) { return null; }
            return new WS_HEU_ALG_CONFIG(dataSet, 0);
        }

        /// <summary>
        /// Passes an empty string as the fallback for GATEWAY_SECURE_PORT_CONFIG_KEY, and the value
        /// is returned unparsed.
        /// </summary>
        public static string GetGatewaySecurePort()
        {
            return EGatewayEnvironment.Instance.GetConfigValue(GATEWAY_SECURE_PORT_CONFIG_KEY, "");
        }

        /// <summary>
        /// Every message gets the "GetServices" prefix. If LogUtils.mLogger is not set, the message
        /// is silently dropped.
        /// </summary>
        public static void LogMessage(string msg, ELogLevel logLvl, ErrorCode errorCode = ErrorCode.e_success)
        {
            string fullMsg = "***** GetServices: " + msg;
            if (LogUtils.mLogger != null)
            {
                // The text goes in as the argument of a "{0}" template instead of as the template
                // itself.
                LogUtils.mLogger.Log(logLvl, "{0}", errorCode, fullMsg);
            }
        }

        /// <summary>
        /// A missing key and an unparsable value both give 0. For example, "12a" fails TryParse,
        /// which sets the out value to 0.
        /// </summary>
        public static long GetWorkstationID()
        {
            long workstationIDVal = 0;
            string wsidStr = EGatewayEnvironment.Instance.GetConfigValue("WorkstationID", null);
            if (wsidStr is null)
            {
                wsidStr = "0";
            }
            // The TryParse result is discarded on purpose: the out value alone decides the
            // outcome.
            var _ = Int64.TryParse(wsidStr, out workstationIDVal);
            return workstationIDVal;
        }

        /// <summary>
        /// A missing key gives null, and the `is string` test is false for null, so the language ID
        /// stays 0. An unparsable value also ends as 0 through TryParse.
        /// </summary>
        public static int GetKdsControllerLanguageID()
        {
            int lang = 0;
            var langString = EGatewayEnvironment.Instance.GetConfigValue("KdsControllerLangID", null);
            if(langString is string)
            {
                Int32.TryParse(langString, out lang);
            }
            return lang;
        }

        /// <summary>
        /// The config key wins when it parses to a non-zero value. Otherwise the ServiceID column
        /// of the WORKSTATION row for GetWorkstationID() is queried.
        /// </summary>
        public static long GetWorkstationServiceID(DatabaseSettings dbSettings)
        {
            long serviceIDVal = 0;
            string serviceIDStr = EGatewayEnvironment.Instance.GetConfigValue("WSTATIONServiceID", null);
            if (serviceIDStr is null)
            {
                serviceIDStr = "0";
            }
            var _ = Int64.TryParse(serviceIDStr, out serviceIDVal);

            // A literal "0" in config is treated the same as a missing key and also triggers the
            // database lookup.
            if (serviceIDVal == 0)
            {
                long workstationIDVal = GetWorkstationID();
                // Not found in the Config file. Let's try to find it in the DB
                try
                {
                    using (DatabaseConnection conn = new DatabaseConnection(dbSettings))
                    {
                        // The workstation ID is a parsed long formatted straight into the SQL
                        // text.
                        string query = String.Format("SELECT ServiceID from WORKSTATION where WorkstationID = {0}", workstationIDVal);
                        using (IDataReader reader = conn.ExecuteReaderSql(query))
                        {
                            // The return value of Read is not checked. Any exception from
                            // connecting, querying or reading the column is caught below, so
                            // serviceIDVal stays 0.
                            reader.Read();
                            serviceIDVal = DbUtils.GetInt64(reader, 0);
                        }
                    }
                } catch (Exception)
                {
                    // The failure is only logged, and the method still returns normally.
                    LogMessage($"SELECT ServiceID from WORKSTATION where WorkstationID [{workstationIDVal}] not found", ELogLevel.ELOGLEVEL_ERROR);
                }
            }

            return serviceIDVal;
        }

        /// <summary>
        /// Returns the URL of the first Posting service in the property hierarchy whose service and
        /// host rows both exist. serviceID is set only alongside a returned URL; otherwise the
        /// result is null and serviceID is 0.
        /// </summary>
        public string GetPostingServiceUrl(out long serviceID, ServiceHostID localServiceHostId)
        {
            serviceID = 0;
            long hierStrucID = Property_HierStrucID();
            List<DbService> serviceList = ReadAllServices();
            for (int i = 0; i < serviceList.Count; i++)
            {
                DbService service = serviceList[i];
                // ServiceType is stored as a short, so the enum is cast before comparing.
                if (service.HierStrucID == hierStrucID && service.ServiceType == (short)ServiceType.Posting)
                {
                    // A service whose host row is missing yields null here, and the scan moves on
                    // to the next candidate.
                    ServiceDefinition sd = GetServiceDefinition(service.ServiceID, localServiceHostId);
                    if (sd != null)
                    {
                        serviceID = service.ServiceID.Value;
                        return GetServiceUrl(sd);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Follows client, then controller, then service. When the controller's BackupIsActive flag
        /// is set, the backup service ID replaces the primary one. A missing client or controller
        /// returns default(ServiceID), which callers test with Valid.
        /// </summary>
        public ServiceID GetKdsServiceId(long clientId)
        {
            KdsClientID kdsClientId = DbKeyKdsClientId(clientId);
            DbKdsClient dbClient = ReadKdsClientByID(kdsClientId);
            if(dbClient != null)
            {
                DbKdsController dbController = ReadKdsControllerByID(dbClient.KdsControllerID);
                if(dbController != null)
                {
                    if(dbController.BackupIsActive)
                    {
                        return dbController.BackupServiceID;
                    }
                    return dbController.ServiceID;
                }
            }
            return default(ServiceID);
        }

        /// <summary>
        /// Returns String.Empty when no valid ID exists. It can still return null when the service
        /// or host row is missing, so callers see two empty forms.
        /// </summary>
        public string GetKdsServiceUrl(long clientId, ServiceHostID localServiceHostId)
        {
            var id = GetKdsServiceId(clientId);
            if (id.Valid)
            {
                return GetServiceUrl(id, localServiceHostId);
            }
            return String.Empty;

        }
        /// <summary>
        /// The configured ServiceHostID is parsed once and cached in mSvcHostId. Later calls reuse
        /// the cached value even if the configuration changes.
        /// </summary>
        public string GetServiceUrl(ServiceID serviceId)
        {
            if (!mSvcHostId.HasValue)
            {
                EGatewayEnvironment.Int32TryParse(EGatewayEnvironment.Instance.GetConfigValue("ServiceHostID", ""), out var svcHostId);
                mSvcHostId = svcHostId;
            }
            return GetServiceUrl(serviceId, new ServiceHostID(mSvcHostId.Value));
        }
        /// <summary>
        /// Returns null when either the service row or its host row is missing.
        /// </summary>
        public string GetServiceUrl(ServiceID serviceId, ServiceHostID localServiceHostId)
        {
            ServiceDefinition sd = GetServiceDefinition(serviceId, localServiceHostId);
            return GetServiceUrl(sd);
        }
        /// <summary>
        /// Treats a null definition as "no URL", which lets the lookup overloads chain without null
        /// checks.
        /// </summary>
        public string GetServiceUrl(ServiceDefinition sd)
        {
            if (sd != null)
            {
                return sd.FormFullUrl();
            }
            return null;
        }

        /// <summary>
        /// Returns null unless both the service row and its host row exist.
        /// </summary>
        public ServiceDefinition GetServiceDefinition(ServiceID serviceId, ServiceHostID localServiceHostId)
        {
            DbService service = ReadServiceByID(serviceId);
            if (service != null)
            {
                DbServiceHost host = ReadServiceHostByID(service.ServiceHostID);
                if (host != null)
                {
                    // When the service runs on the caller's own service host, the definition gets
                    // an empty host name instead of the stored one.
                    bool isLocalServiceHost = host.ServiceHostID == localServiceHostId;
                    ServiceDefinition sd = new ServiceDefinition()
                    {
                        // If the Service is bound to localhost, let EGW resolve the host name.
                        // (worker machines should send its own host name)
                        HostName = isLocalServiceHost ? string.Empty : host.HostName,
                        Port = service.Port,
                        Protocol = service.Protocol,
                        URL = service.URL
                    };
                    return sd;
                }
            }
            return null;
        }

        /// <summary>
        /// Requires a workstation row with a valid ServiceID. Otherwise it returns null without
        /// reading any service.
        /// </summary>
        public ServiceDefinition GetWSServiceDefinition(WorkstationID wsId, ServiceHostID localServiceHostId)
        {
            DbWorkstation ws = ReadWorkstationByID(wsId);
            if(ws != null && ws.ServiceID.Valid)
            {
                return GetServiceDefinition(ws.ServiceID, localServiceHostId);
            }
            return null;
        }

        /// <summary>
        /// Same guard as GetWSServiceDefinition, but it returns the formed URL.
        /// </summary>
        public string GetWSServiceUrl(WorkstationID wsId, ServiceHostID localServiceHostId)
        {
            DbWorkstation ws = ReadWorkstationByID(wsId);
            if (ws != null && ws.ServiceID.Valid)
            {
                return GetServiceUrl(ws.ServiceID, localServiceHostId);
            }
            return null;
        }

        /// <summary>
        /// Builds a URL for this machine from its own name plus the workstation's port and
        /// protocol. workstation is dereferenced, so it must not be null. comparisonHostName is
        /// handed to FormFullUrl together with the machine name.
        /// </summary>
        public static string GetMyUrl(string comparisonHostName, DbWorkstation workstation)
        {
            var sd = new ServiceDefinition()
            {
                HostName = Win32Class.GetMachineName(),
                Port = workstation.Port,
                Protocol = workstation.Protocol,
                URL = string.Empty
            };
            return sd.FormFullUrl(sd.HostName, comparisonHostName);
        }

        /// <summary>
        /// Builds a host-only URL: port 0, empty protocol and empty path.
        /// </summary>
        public static string GetUrl(string hostName)
        {
            var sd = new ServiceDefinition()
            {
                HostName = hostName,
                Port = 0,
                Protocol = string.Empty,
                URL = string.Empty
            };
            return sd.FormFullUrl(sd.HostName);
        }

        /// <summary>
        /// Pairs the given host name with the workstation's port and protocol. The path is left
        /// empty.
        /// </summary>
        public static string GetUrl(string hostName, DbWorkstation workstation)
        {
            var sd = new ServiceDefinition()
            {
                HostName = hostName,
                Port = workstation.Port,
                Protocol = workstation.Protocol,
                URL = string.Empty
            };
            return sd.FormFullUrl(sd.HostName);
        }

        /// <summary>
        /// Same scan as GetPostingServiceUrl, but it matches PostingBackup and does not report the
        /// service ID.
        /// </summary>
        public string GetBackupPostingServiceUrl(ServiceHostID localServiceHostId)
        {
            long hierStrucID = Property_HierStrucID();
            List<DbService> serviceList = ReadAllServices();
            for (int i = 0; i < serviceList.Count; i++)
            {
                DbService service = serviceList[i];
                if (service.HierStrucID == hierStrucID && service.ServiceType == (short)ServiceType.PostingBackup)
                {
                    ServiceDefinition sd = GetServiceDefinition(service.ServiceID, localServiceHostId);
                    if (sd != null)
                    {
                        return GetServiceUrl(sd);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Queries the database directly with a service/host join instead of using ReadAllServices.
        /// It uses the m_PropertyHierStrucID field rather than Property_HierStrucID(), and keeps
        /// the stored host name even for the local host.
        /// </summary>
        public string GetBackupPostingServiceUrl(DatabaseSettings dbSettings, out int cpBakServiceID)
        {
            cpBakServiceID = 0;
            long hierStrucID = m_PropertyHierStrucID;
            string query = $@"select h.HostName, s.Port, s.Protocol, s.URL, s.ServiceID from SERVICE s
                    join SERVICE_HOST h on h.ServiceHostID = s.ServiceHostID
                    where s.HierStrucID = @hier and s.ServiceType = {(short)ServiceType.PostingBackup}";
            // The hierarchy ID is bound as an Int64 parameter, while the service type is written
            // into the SQL as the enum's numeric constant.
            using (DatabaseConnection conn = new DatabaseConnection(dbSettings))
            using (IDbCommand command = DbUtils.CreateCommandWithParam(conn, query))
            {
                (new DbParams(conn.DataBaseSource)).AddAndSet(command, "hier", DbType.Int64, hierStrucID);
                using (IDataReader reader = command.ExecuteReader())
                {
                    // With no matching row, the result is null and cpBakServiceID stays 0. When
                    // several rows match, only the first row read is used.
                    if (!reader.Read())
                    {
                        return null;
                    }

                    ServiceDefinition sd = new ServiceDefinition();
                    sd.HostName = DbUtils.GetString(reader, 0);
                    sd.Port = DbUtils.GetInt32(reader, 1);
                    sd.Protocol = DbUtils.GetString(reader, 2);
                    sd.URL = DbUtils.GetString(reader, 3);
                    // ServiceID is read as Int32 here, unlike the long IDs used elsewhere in this
                    // class.
                    cpBakServiceID = DbUtils.GetInt32(reader, 4);

                    return sd.FormFullUrl(true);
                }
            }
        }

        /// <summary>
        /// Returns the configured cash management URL, or an empty string when CM_URL_CONFIG_KEY is
        /// absent.
        /// </summary>
        private static string GetCashManagementUrl()
        {
            return EGatewayEnvironment.Instance.GetConfigValue(CM_URL_CONFIG_KEY, "");
        }

        /// <summary>
        /// A non-empty configured URL is returned as is, and serviceID then stays 0 because no
        /// service row is consulted. Only an empty or missing setting falls back to the database
        /// scan.
        /// </summary>
        public string GetCashManagementUrl(out long serviceID, ServiceHostID localServiceHostId)
        {
            serviceID = 0;
            string cmUrl = GetCashManagementUrl();

            if (String.IsNullOrEmpty(cmUrl))
            {
                cmUrl = GetCashManagementURLFromServiceDefinitionBesideWebConfigFile(localServiceHostId, out serviceID);
            }

            return cmUrl;
        }

        /// <summary>
        /// Picks the first CashManagement service in the property hierarchy that has a resolvable
        /// host. It returns null with serviceID 0 when none exists.
        /// </summary>
        private string GetCashManagementURLFromServiceDefinitionBesideWebConfigFile(ServiceHostID localServiceHostId, out long serviceID)
        {
            serviceID = 0;
            long hierStrucID = Property_HierStrucID();
            List<DbService> serviceList = ReadAllServices();
            for (int i = 0; i < serviceList.Count; i++)
            {
                DbService service = serviceList[i];
                if (service.HierStrucID == hierStrucID && service.ServiceType == (short)ServiceType.CashManagement)
                {
                    ServiceDefinition sd = GetServiceDefinition(service.ServiceID, localServiceHostId);
                    if (sd != null)
                    {
                        serviceID = service.ServiceID.Value;
                        return GetServiceUrl(sd);
                    }
                }
            }

            return null;
        }
    }
}
