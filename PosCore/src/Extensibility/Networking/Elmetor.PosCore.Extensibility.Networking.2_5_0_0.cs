using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.Extensibility;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using SimphonyUtilities.Settings;
using EGatewayHandlerUtils;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Used by ExtensionApplicationService.ProcessMessage() to return the response.
    /// </summary>
    public class ApplicationResponse
    {
        /// <summary>
        /// Set to false if it fails.
        /// </summary>
        public bool Success = true;

        /// <summary>
        /// Reason for the failure. Not really used; currently.
        /// </summary>
        public string ErrorText = "";

        /// <summary>
        /// This is the data to be sent back to the caller.
        /// </summary>
        public byte[] Data = new byte[0];

        /// <summary>
        /// The data as a unicode string.
        /// </summary>
        [XmlIgnore]
        public string DataAsUnicode
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.Unicode.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                // Unicode here means UTF-16LE, two bytes per character: "ab" becomes 4 bytes.
                Data = value == null ? null : System.Text.Encoding.Unicode.GetBytes(value);
            }
        }

        /// <summary>
        /// The data as an ascii string.
        /// </summary>
        [XmlIgnore]
        public string DataAsAscii
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.ASCII.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                // ASCII turns each non-ASCII character into '?', so text that is not ASCII does
                // not survive the round trip.
                Data = value == null ? null : System.Text.Encoding.ASCII.GetBytes(value);
            }
        }

        public override string ToString()
        {
            if (Success)
            {
                return "Success";
            }
            else
            {
                return string.Format("Failure: {0}", ErrorText);
            }
        }
    }   // class ApplicationResponse

}   // namespace Elmetor.PosCore.Extensibility.Networking
namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Generates NetworkAddresses using the SERVICE_HOST.HostName column in the Simphony database.
    /// </summary>
    public class DatabaseNetworkAddressGenerator : NetworkAddressGenerator
    {
        private DatabaseSettings m_DatabaseSettings;

        internal DatabaseNetworkAddressGenerator(DatabaseSettings databaseSettings)
        {
            m_DatabaseSettings = databaseSettings;
        }

        public override NetworkAddress FromServiceHostID(int serviceHostID)
        {
            // The id is an int and is put straight into the SQL text; SelectOut uses only the
            // first row and gives null when there is none.
            string sql = "select HostName from SERVICE_HOST where ServiceHostID = " + serviceHostID;
            return SelectOut(sql);
        }

        public override NetworkAddress FromWorkstationID(int workstationID)
        {
            // A workstation reaches its host through SERVICE, so a workstation whose service has
            // no host row gives null.
            string sql = @"select sh.HostName
                            from WORKSTATION w
	                            join SERVICE s on w.ServiceID = s.ServiceID
	                            join SERVICE_HOST sh on sh.ServiceHostID = s.ServiceHostID
                            where w.WorkstationID = " + workstationID;
            return SelectOut(sql);
        }

        public override NetworkAddress FromWorkstationNum(int workstationNum)
        {
            string sql = @"select sh.HostName
                            from WORKSTATION w
	                            join SERVICE s on w.ServiceID = s.ServiceID
	                            join SERVICE_HOST sh on sh.ServiceHostID = s.ServiceHostID
                            where w.ObjectNumber = " + workstationNum;
            return SelectOut(sql);
        }

        public override NetworkAddress FromCheckandPosting()
        {

            // With several Posting services, the host of whichever row the query returns first is
            // used.
            return SelectOutByServiceType(EMC.Data.Constants.ServiceType.Posting);
        }

        public override NetworkAddress FromCheckandPostingBackup()
        {
            return SelectOutByServiceType(EMC.Data.Constants.ServiceType.PostingBackup);
        }

        /// <summary>
        /// Only the first column of the first row is read, and it is turned into a URL on port
        /// 8080; no row gives null.
        /// </summary>
        private NetworkAddress SelectOut(string sql)
        {
            using (var conn = new EMC.Data.Sql.DatabaseConnection(m_DatabaseSettings))
            {
                using (var cmd = EGatewayHandlerCommon.DbUtils.CreateCommandWithParam(conn, sql))
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            string machineAddress = reader.GetString(0);
                            return FromMachineAddress(machineAddress);
                        }
                    }
                }
            }

            return null;
        }

        private NetworkAddress SelectOutByServiceType(EMC.Data.Constants.ServiceType serviceType)
        {
            int serviceTypeInt = (int)serviceType;
            string sql = @"select sh.HostName
                            from SERVICE s 
	                            join SERVICE_HOST sh on sh.ServiceHostID = s.ServiceHostID
                            where s.ServiceType = " + serviceTypeInt;
            return SelectOut(sql);
        }
    }
}
namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Generates NetworkAddresses using the SERVICE_HOST.HostName column in the Simphony database.
    /// </summary>
    public class DatastoreNetworkAddressGenerator : NetworkAddressGenerator
    {
        private DataStoreClient m_DataStoreClient;

        public DatastoreNetworkAddressGenerator(DataStoreClient dataStoreClient)
        {
           m_DataStoreClient = dataStoreClient;
        }

        public override NetworkAddress FromServiceHostID(int serviceHostID)
        {
            var dbSvcHost = m_DataStoreClient.ReadServiceHostByID(new Elmetor.PosCore.DataStore.DbRecords.DbKey.ServiceHostID(serviceHostID));
            if (dbSvcHost != null)
            {
                return FromMachineAddress(dbSvcHost.HostName);
            }
            return null;
        }

        public override NetworkAddress FromWorkstationID(int workstationID)
        {
            var dbWorkstation = m_DataStoreClient.ReadWorkstationByID(new Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID(workstationID));
            if (dbWorkstation != null)
            {
                var dbService = m_DataStoreClient.ReadServiceByID(dbWorkstation.ServiceID);
                if (dbService != null)
                {
                    // The id is read through the service, and then through its service host, and a
                    // missing record at any step gives null.
                    return FromServiceHostID((int)dbService.ServiceHostID);
                }
            }
            return null;
        }

        public override NetworkAddress FromWorkstationNum(int workstationNum)
        {
            var dbWorkstation = m_DataStoreClient.ReadWorkstationByNum(workstationNum);
            if (dbWorkstation != null)
            {
                return FromWorkstationID((int)dbWorkstation.WorkstationID);
            }
            return null;
        }

        public override NetworkAddress FromCheckandPosting()
        {
            return FindByServiceType(EMC.Data.Constants.ServiceType.Posting);
        }

        public override NetworkAddress FromCheckandPostingBackup()
        {
            return FindByServiceType(EMC.Data.Constants.ServiceType.PostingBackup);
        }

        private NetworkAddress FindByServiceType(EMC.Data.Constants.ServiceType svcType)
        {
            foreach (var svc in m_DataStoreClient.ReadAllServices())
            {
                // Services with host id 0 are skipped, so the first service of this type that has
                // a host is used.
                if (svc.ServiceType == (short)svcType && svc.ServiceHostID != 0)
                {
                    return FromServiceHostID((int)svc.ServiceHostID);
                }
            }
            return null;
        }
    }
}
namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Base class for an extension services who operate by sending and receiving network messages.
    /// </summary>
    public abstract class ExtensionApplicationService
    {
        /// <summary>
        /// The EGatewayAppParams object that this application is running against.
        /// </summary>
        internal EGatewayAppParams AppParams;

        /// <summary>
        /// The networking layer.
        /// </summary>
        internal Networking NetworkingInternal;

        /// <summary>
        /// Override this in your implementation. It will be called whenever a network
        /// message is received from another simphony app.
        /// </summary>
        /// <param name="message">This is the message from the other device.</param>
        /// <returns>The return value will be sent back to the device that sent the message.</returns>
        public abstract ApplicationResponse ProcessMessage(NetworkMessage message);

        /// <summary>
        /// Override this if you need to perform some initialization. Specifically, the Networking member will 
        /// be available at this time.
        /// </summary>
        /// <returns></returns>
        public virtual bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Override this if you need to shutdown.
        /// </summary>
        /// <returns></returns>
        public virtual bool Shutdown()
        {
            return true;
        }

        /// <summary>
        /// Does whatever XML deserialization is required. In this case,
        /// it is just deserialization. See Serializer.XmlToObject for
        /// additional help.
        /// </summary>
        /// <param name="xml">strong xml containing a xml serialization of an object</param>
        /// <returns>an object retrieved by deserializing the string.</returns>
        public object XmlToObject(string xml)
        {
            return Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(xml);
        }


        /// <summary>
        /// Does whatever XML deserialization is required. In this case,
        /// it is just deserialization. See Serializer.XmlToObject for
        /// additional help.
        /// </summary>
        /// <typeparam name="T">The type of the resultant object.</typeparam>
        /// <param name="xml">xml containing a xml serialization of an object</param>
        /// <returns>an object retrieved by deserializing the string.</returns>
        /// <remarks>
        /// Convenience function.
        /// </remarks>
        public T XmlToObject<T>(string xml)
        {
            return (T)Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(xml);
        }


        /// <summary>
        /// Does whatever XML serialization is required. In this case,
        /// it is just serialization of an object. See Serializer.ObjectToXml
        /// for additional details.
        /// </summary>
        /// <param name="obj">An object to be serialized.</param>
        /// <returns>A string containing the serialized object.</returns>
        public string ObjectToXml(object obj)
        {
            return Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(obj);
        }

        public void LogRemote(string text)
        {
            RemoteLogger.Log(text);
        }

        public void LogRemote(string fmt, params object[] data)
        {
            RemoteLogger.Log(fmt, data);
        }

        public void Log(string text)
        {
            AppParams.DebugLogger.Log("{0}", text);
        }

        public void Log(string fmt, params object[] data)
        {
            AppParams.DebugLogger.Log(fmt, data);
        }

        public enum DatabaseType
        {
            Local = 3,
            /// <summary>
            /// These numbers are cast straight to DatabaseSettings.DatabaseAlias, so they must stay
            /// equal to that enum's values, whatever order they are listed in.
            /// </summary>
            Sync = 1,
            Posting = 2
        }

        public IDbConnection GetDatabaseConnection(DatabaseType dbType)
        {
            DatabaseSettings dbSettings = DatabaseSettings.GetDbSettingsSafe((DatabaseSettings.DatabaseAlias)dbType);
            // An alias with no settings throws with a translated message naming the alias, and
            // null is never returned.
            if(dbSettings == null)
            {
                throw new Exception(string.Format(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.DatabaseConnectionNameIsInvalid), dbType.ToString()));
            }
            // Only the inner connection is returned; the caller owns it and must dispose it.
            return new EMC.Data.Sql.DatabaseConnection(dbSettings).Connection;
        }

        /// <summary>
        /// This is static and found once per process, when the type is first used, and is shared by
        /// every service.
        /// </summary>
        static bool m_IsEnterpriseServiceHost = EnterpriseUtils.IsEnterpriseServiceHost();
        public bool IsEnterpriseServiceHost
        {
            get
            {
                return m_IsEnterpriseServiceHost;
            }
        }

        public Networking Networking
        {
            get
            {
                return NetworkingInternal;
            }
        }

        /// <summary>
        /// This gets you the service host id of the current device.
        /// 0 if it could not be determined for some reason.
        /// </summary>
        public int ServiceHostID
        {
            get
            {
                // -1 means not yet looked up; a failed lookup stores 0, so it is never tried again
                // and 0 is returned from then on.
                if (m_ServiceHostID < 0)
                {
                    try
                    {
                        m_ServiceHostID = ServiceHostIDDiviner.GetServiceHostID(AppParams);
                    }
                    catch (Exception )
                    {
                        m_ServiceHostID = 0;
                    }
                }
                return m_ServiceHostID;
            }
        }

        int m_ServiceHostID = -1;

        /// <summary>
        /// The no-op logger is the default, so LogRemote can always be called even when no debug
        /// setting is configured.
        /// </summary>
        internal RemoteLogger RemoteLogger = new NullRemoteLogger();
    }


    /// <summary>
    /// This class generates instances of and initializes appliation services.
    /// </summary>
    public static class ExtensionApplicationServiceInstatiator
    {
        public static ExtensionApplicationService Create(
            Type type, 
            EGatewayAppParams appParams, 
            string appName)
        {
            // A type that does not derive from ExtensionApplicationService gives null here, and
            // the next line then throws NullReferenceException.
            var service = Activator.CreateInstance(type) as ExtensionApplicationService;

            service.AppParams = appParams;

            var databaseSettings = DatabaseSettings.GetDbSettingsSafe(DatabaseSettings.DatabaseAlias.Local);
            // Services always get the database-backed address generator built from the local
            // database settings.
            service.NetworkingInternal = new Networking(new DatabaseNetworkAddressGenerator(databaseSettings));

            string configName = string.Format("Debug.{0}.Debugging", appName);
            // The key has the form "Debug.<appName>.Debugging"; with no value set, the no-op
            // remote logger stays in place.
            string configValue = EGatewayEnvironment.Instance.GetConfigValue(configName, null);
            if (configValue != null) 
            {
                try
                {
                    service.RemoteLogger = RemoteLogging.GetLogger(configValue);
                    service.RemoteLogger.Prefix = appName;
                }
                catch (Exception ex)
                {
                    string message = string.Format("Unable to load extensibility configuration string: name [{0}], value [{1}]", configName, configValue);
                    LogUtils.LogToZone(Elmetor.LES.EGateway.ELogLevel.EDBGLOG_USER, "Extensibility", message);

                    message = string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                    LogUtils.LogToZone(Elmetor.LES.EGateway.ELogLevel.EDBGLOG_USER, "Extensibility", message);
                    
                    // A bad logger setting is logged and then replaced by the no-op logger, so
                    // service creation does not fail because of it.
                    service.RemoteLogger = new NullRemoteLogger();
                }
            }

            return service;
        }

    }


}
namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Holds information needed to send a message to another server or advanced pos device etc.
    /// </summary>
    [Serializable()]
    public class NetworkAddress
    {
        /// <summary>
        /// The fully qualified machine and path to the app receiver endpoint juste before "/SimphonyApplicationReceiver.asmx".
        /// <para>example: "http://pos-host.example:80/EGateway"</para>
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        public override string ToString()
        {
            // A null Url prints as an empty string, so ToString never returns null.
            if (this.Url == null)
            {
                return "";
            }
            else
            {
                return this.Url;
            }
        }
    }   // class NetworkAddress
    

    /// <summary>
    /// Base class for generating NetworkAddress instances.
    /// </summary>
    public abstract class NetworkAddressGenerator
    {
        /// <summary>
        /// Generate a NetworkAddress from an EGateway ServiceHost ID.
        /// </summary>
        public abstract NetworkAddress FromServiceHostID(int serviceHostID);

        /// <summary>
        /// Generate a NetworkAddress from an Simphony|OPS' WorkstationID.
        /// </summary>
        public abstract NetworkAddress FromWorkstationID(int workstationID);

        /// <summary>
        /// Generate a NetworkAddress from an Simphony|OPS' Workstation number.
        /// </summary>
        public abstract NetworkAddress FromWorkstationNum(int workstationNum);

        /// <summary>
        /// Generate a NetworkAddress for an EPOS device.
        /// </summary>
        public abstract NetworkAddress FromCheckandPosting();

        /// <summary>
        /// Generate a NetworkAddress for an EPOS device.
        /// </summary>
        [APIIgnoreMethod]
        public abstract NetworkAddress FromCheckandPostingBackup();

        /// <summary>
        /// Generate a NetworkAddress from a machine address on the default port.
        /// </summary>
        public NetworkAddress FromMachineAddress(string machineAddress)
        {
            return FromMachineAddress(machineAddress, 8080);
        }


        /// <summary>
        /// Generate a NetworkAddress from a machine address and port.
        /// </summary>
        public NetworkAddress FromMachineAddress(string machineAddress, int port)
        {
            // The URL field is added after the port, so a subclass that changes URL changes the
            // path of every address built here.
            string url = string.Format("http://{0}:{1}/{2}", machineAddress, port, URL);
            return new NetworkAddress() { Url = url };
        }


        /// <summary>
        /// Generate a NetworkAddress for the local service host by asking Egateway for its URL.
        /// </summary>
        public NetworkAddress FromEGatewayURL()
        {
            string url = EGatewaySettings.DefaultEGatewayUrl;
            return new NetworkAddress() { Url = url };
        }


        protected string URL = "egateway/egateway.asmx";
    }   // class NetworkAddressGenerator

}   // namespace Elmetor.PosCore.Extensibility.Networking
namespace Elmetor.PosCore.Extensibility.Networking
{
    /// <summary>
    /// Implements network operations
    /// </summary>
    public class Networking
    {
        public NetworkAddressGenerator AddressGenerator;

        public Networking(NetworkAddressGenerator addressGenerator)
        {
            AddressGenerator = addressGenerator;
        }

        /// <summary>
        /// Attempts to send the network message to an app. Once 
        /// This function does not return until success (and a response) or failure (with an error)
        /// </summary>
        /// <param name="message">a POS network message</param>
        /// <returns>
        /// a network response which includes ]
        /// success (true or false), an error text for failures and data in the form of byte array.
        /// The byte array is often converted to a string. The format of the returned data depends entirely
        /// on message being sent to the app which all apps should document.
        /// </returns>
        public NetworkResponse Send(NetworkMessage message)
        {
            // The checks run in this order, so a message missing both its application and its
            // address is reported as TargetNotSpecified.
            if (string.IsNullOrEmpty(message.Application))
            {
                return new NetworkResponse() { Status = NetworkStatus.TargetNotSpecified, ErrorText = "No target specified" };
            }
            else if (string.IsNullOrEmpty(message.Address.Url))
            {
                return new NetworkResponse() { Status = NetworkStatus.AddressNotSpecified, ErrorText = "No address specified" };
            }

            NetworkResponse response = new NetworkResponse();

            // Credentials are built from the target URL alone, so each send gets the client for
            // that address.
            NetCredentials credentials = new NetCredentials(null, null, message.Address.Url, false);
            try
            {
                EGatewayClientWS proxy = EGatewayClientAccessor.GetClient(credentials);
                if (proxy == null)
                {
                    response.ErrorText = "Failed to acquire client object";
                    response.Status = NetworkStatus.Error;
                    return response;
                }

                // Note: CGwExtensibilityServiceRequest.Data contains a serialized NetworkResponse or NetworkMessage object

                CGwExtensibilityServiceRequest request = new CGwExtensibilityServiceRequest();

                // The message is sent as Unicode XML inside the gateway request, and the reply
                // comes back the same way, so both ends must use the same encoding.
                string requestSerialized = Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(message);
                request.Data = System.Text.Encoding.Unicode.GetBytes(requestSerialized);
                request.DataLength = request.Data.Length;

                NetDatagram requestDatagram = null;

                using (var ms = new System.IO.MemoryStream())
                {
                    request.Serialize(ms);
                    var serializedData = ms.ToArray();
                    // The timeout from the message goes onto the datagram, so it bounds how long
                    // SendSyncRequest blocks; NetworkMessage sets it to 30 by default.
                    requestDatagram = new NetDatagram(21400,
                                            1,
                                            EGatewayDefs.EServiceClass.EXTENSIBILITY_UTILITY,
                                            serializedData,
                                            0, 
                                            serializedData.Length,
                                            message.Timeout);

                }

                NetDatagram responseDatagram;
                EGatewayDefs.EGatewayRC result = proxy.SendSyncRequest(requestDatagram, out responseDatagram);

                // The null check is made on requestDatagram, which is always set by this point, so
                // a success code is trusted to come with a responseDatagram to read.
                if (result == EGatewayDefs.EGatewayRC.EGATEWAYRC_NO_ERROR && requestDatagram != null)
                {
                    CGwExtensibilityServiceResponse cgResponse = new CGwExtensibilityServiceResponse();

                    // Only the slice given by mOffset and mLength is read from the response
                    // buffer, because that buffer can be larger than the payload.
                    cgResponse.Deserialize(new System.IO.MemoryStream(responseDatagram.mData, responseDatagram.mOffset, responseDatagram.mLength));

                    // Note: CGwExtensibilityServiceResponse.Data has the serialized NetworkResponse
                    string responseStr = System.Text.Encoding.Unicode.GetString(cgResponse.Data, 0, cgResponse.Data.Length);

                    // A reply that is not a NetworkResponse gives null through the as cast, and
                    // that null becomes an Error response instead of surfacing as an exception.
                    response = Elmetor.PosCore.Common.Classes.Serializer.XmlToObject(responseStr, typeof(NetworkResponse)) as NetworkResponse;
                    if (response == null)
                    {
                        response = new NetworkResponse();
                        response.Status = NetworkStatus.Error;
                        response.ErrorText = "Unable to deserialize CGwExtensibilityServiceResponse.Data into NetworkResponse";
                    }
                }
                else if (result == EGatewayDefs.EGatewayRC.EGATEWAYRC_SVCTIMEOUT)
                {
                    response.Status = NetworkStatus.Timeout;
                    response.ErrorText = "Timeout";
                }
                else
                {
                    response.Status = NetworkStatus.Error;
                    // Any other gateway return code becomes an Error, with the enum name turned
                    // into readable text.
                    response.ErrorText = Elmetor.PosCore.Common.Classes.TranslatedText.FixifyName(result.ToString());
                }
            }
            catch (System.Net.Sockets.SocketException ex) 
            {
                response.Status = NetworkStatus.Error;
                response.ErrorText = ex.Message;
            }

            return response;
        }
    }   // class Networking

}   // namespace Elmetor.PosCore.Extensibility.Networking
namespace Elmetor.PosCore.Extensibility.Networking
{

    /// <summary>
    /// Holds information needed to send a response to a remote device.
    /// </summary>
    [Serializable()]
    public class NetworkMessage
    {
        public const int TIMEOUT = 30;

        public NetworkMessage()
        {
            // The fields are given the same defaults again in the constructor, so a message has no
            // null members unless a caller sets one to null later.
            Address = new NetworkAddress();
            Application = "";
            Source = "";
            Command = "";
            Data = new byte[0];
            Timeout = TIMEOUT;
        }

        public NetworkAddress Address = new NetworkAddress();

        public string Application = "";

        public string Source = "";

        public string Command = "";

        public byte[] Data = new byte[0];

        /// <summary>
        /// The data as a unicode string.
        /// </summary>
        [XmlIgnore]
        public string DataAsUnicode
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.Unicode.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                // Setting null stores null Data, and the getter then gives null back in place of
                // an empty string.
                Data = value == null ? null : System.Text.Encoding.Unicode.GetBytes(value);
            }
        }

        /// <summary>
        /// The data as an ascii string.
        /// </summary>
        [XmlIgnore]
        public string DataAsAscii
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.ASCII.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                Data = value == null ? null : System.Text.Encoding.ASCII.GetBytes(value);
            }
        }

        /// <summary>
        /// Timeout is passed as-is into the gateway datagram, in whatever unit that datagram uses.
        /// </summary>
        public int Timeout
        {
            get;
            set;
        }

        public override string ToString()
        {
            return string.Format("Address={0}, Application={1}, Source={2}, Command={3}", Address, Application, Source, Command);
        }
    }   // class NetworkMessage

}   // namespace Elmetor.PosCore.Extensibility.Networking
namespace Elmetor.PosCore.Extensibility.Networking
{

    /// <summary>
    /// Holds information needed to send a response to a remote device.
    /// </summary>
    [Serializable()]
    public class NetworkResponse
    {
        /// <summary>
        /// Indicates the success or failure of the request.
        /// </summary>
        public NetworkStatus Status;

        /// <summary>
        /// Could be computed, but floats around as useful.
        /// </summary>
        public bool IsSuccess { get { return Status == NetworkStatus.Success; } }

        /// <summary>
        /// Error in case the Status indicates failure.
        /// </summary>
        public string ErrorText = "";

        /// <summary>
        /// This is the data to be sent back to the caller.
        /// </summary>
        public byte[] Data = new byte[0];

        public NetworkResponse()
        {
        }

        [APIIgnoreMethod]
        public NetworkResponse(NetworkStatus status, string errorText)
        {
            Status = status;
            ErrorText = errorText;
        }

        public override string ToString()
        {
            return string.Format("Status {0}, ErrorText {1}", Status, ErrorText);
        }

        /// <summary>
        /// The data as a unicode string.
        /// </summary>
        [XmlIgnore]
        public string DataAsUnicode
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.Unicode.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                Data = value == null ? null : System.Text.Encoding.Unicode.GetBytes(value);
            }
        }

        /// <summary>
        /// The data as an ascii string.
        /// </summary>
        [XmlIgnore]
        public string DataAsAscii
        {
            get
            {
                if (Data != null)
                {
                    return System.Text.Encoding.ASCII.GetString(Data, 0, Data.Length);
                }
                return null;
            }
            set
            {
                Data = value == null ? null : System.Text.Encoding.ASCII.GetBytes(value);
            }
        }

    }   // class NetworkResponse

}   // namespace Elmetor.PosCore.Extensibility.Networking
