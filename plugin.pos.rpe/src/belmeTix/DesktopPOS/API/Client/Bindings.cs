/*
 * Builds the WCF bindings that client proxies use to reach services. The named-pipe binding is the
 * one the Customer, Employee, Menu, Payment and Table API classes pass to their service clients.
 * The TCP binding has the same limits and adds Windows authentication. Both factories create a new
 * binding on every call, so a caller can change its copy without affecting anyone else. Timeouts,
 * size limits and reader quotas match across the two, so a message that fits one binding fits the
 * other.
 */
using System;
using System.Net.Security;
using System.ServiceModel;

namespace belmeTix.DesktopPOS.API.Client
{
    public class Bindings
    {
        public static NetNamedPipeBinding GetDefaultBinding()
        {
            // On the pipe, transport security both encrypts and signs each message. Under buffered
            // transfer, MaxBufferSize must equal MaxReceivedMessageSize, which WCF checks, so
            // raising only one of them makes the binding fail validation. The reader quotas cap
            // the XML in each message: a string longer than 8192 characters, or an array longer
            // than 65536 elements, fails deserialization.
            return new NetNamedPipeBinding
            {
                SendTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                CloseTimeout = TimeSpan.FromMinutes(1),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxConnections = 10,
                TransactionProtocol = TransactionProtocol.OleTransactions,
                TransactionFlow = false,
                TransferMode = TransferMode.Buffered,
                MaxBufferPoolSize = 524288,
                MaxBufferSize = 65536000,
                MaxReceivedMessageSize = 65536000,
                ReaderQuotas =
                {
                    MaxDepth = 32,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 65536,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 16384
                },

                Security =
                {
                    Mode = NetNamedPipeSecurityMode.Transport,
                    Transport =
                    {
                        ProtectionLevel = ProtectionLevel.EncryptAndSign
                    }
                }
            };
        }

        public static NetTcpBinding GetNetTcpBinding()
        {
            // This element carries only the Ordered setting. OptionalReliableSession copies it
            // into the binding's reliable-session options.
            System.ServiceModel.Channels.ReliableSessionBindingElement reliableElement =
                new System.ServiceModel.Channels.ReliableSessionBindingElement();
            reliableElement.Ordered = true;

            // The limits match GetDefaultBinding, but this binding runs over TCP and uses
            // transport security that authenticates with the caller's Windows credentials.
            return new NetTcpBinding
            {
                SendTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                CloseTimeout = TimeSpan.FromMinutes(1),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxConnections = 10,
                TransactionProtocol = TransactionProtocol.OleTransactions,
                TransactionFlow = false,
                TransferMode = TransferMode.Buffered,

                MaxBufferPoolSize = 524288,
                MaxBufferSize = 65536000,
                MaxReceivedMessageSize = 65536000,

                ReaderQuotas =
                {
                    MaxDepth = 32,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 65536,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 16384
                },

                Security =
                            {
                                Mode = SecurityMode.Transport,
                                Transport =
                                {
                                    ClientCredentialType = TcpClientCredentialType.Windows,
                                    ProtectionLevel = ProtectionLevel.EncryptAndSign,
                                }
                            },
                ReliableSession = new OptionalReliableSession(reliableElement)
            };
        }
    }
}
