/*
 * Sends one request to the Aloha socket over a new TCP connection and returns the JSON reply as a
 * dynamic Json.NET object, or null when the exchange fails. A static lock makes every call, across
 * all AlohaSocket instances, run one at a time. SendAndReceive serializes the request, connects,
 * sends, and reads into a StateObject buffer until the collected text parses as JSON, then
 * deserializes it. Exceptions raised during the exchange are logged and swallowed, and the socket
 * is shut down and closed on every path.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NLog;
using Plugins.Aloha;

namespace Plugins
{
    // State Object for reading client data asynchronously
    public class StateObject
    {
        // Size of receive buffer.
        public const int BufferSize = 65534;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
    }

    internal class AlohaSocket
    {
        // To be sure that the Aloha Plugin is handling one request/respond at a time
        private static readonly object _tcpConnectionLock = new object();

        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Supplies the address, port and timeout used by every call.
        /// </summary>
        public PluginSettings _PluginSettings;

        public AlohaSocket(PluginSettings pluginSettings)
        {
            _PluginSettings = pluginSettings;
        }

        /// <summary>
        /// Returns null on a timeout, an empty reply or a caught exception, so callers must test
        /// the result before reading members from it.
        /// </summary>
        public dynamic SendAndReceive(AlohaPluginJsonObject request, IPEndPoint endPoint = null)
        {
            Log.Info("SendAndReceive - begin");

            dynamic alohaResponse = null;
            lock (_tcpConnectionLock)
            {
                // Serialization, address parsing and socket creation all run before the try, so a
                // failure here reaches the caller as an exception instead of a null result.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                // A supplied endPoint overrides the configured address and port for the
                // connection.
                var ipEndpoint = endPoint == null ? new IPEndPoint(IPAddress.Parse(_PluginSettings.AlohaSocketIpAddress), _PluginSettings.AlohaSocketPort) : endPoint;
                var socket = new Socket(
                    IPAddress.Parse(_PluginSettings.AlohaSocketIpAddress).AddressFamily,
                    SocketType.Stream, ProtocolType.Tcp);

                try
                {
                    // Connect
                    var asyncResult = socket.BeginConnect(ipEndpoint, null, null);
                    // Connect, send and each receive wait up to SendTimeoutMS, so a call can block
                    // for several multiples of that value while holding the lock.
                    if (asyncResult.AsyncWaitHandle.WaitOne(_PluginSettings.SendTimeoutMS(), true))
                    {
                        // EndConnect rethrows any connection error, such as a refused connection,
                        // which the generic catch then logs.
                        socket.EndConnect(asyncResult);
                        Log.Info($"Query to Aloha: \n{json}");
                        // Send
                        var data = Encoding.UTF8.GetBytes(json);
                        // The request goes out as bare UTF-8 JSON with no length prefix or
                        // terminator; the reply is likewise delimited only by whether it parses as
                        // JSON.
                        asyncResult = socket.BeginSend(data, 0, data.Length, SocketFlags.None, null, null);
                        if (asyncResult.AsyncWaitHandle.WaitOne(_PluginSettings.SendTimeoutMS(), true))
                        {
                            socket.EndSend(asyncResult);
                            // Receive
                            Log.Info($"BeginReceive with {socket.RemoteEndPoint}");
                            string responseString = string.Empty;
                            var stateObject = new StateObject();
                            // Receives are repeated until the collected text parses as JSON, the
                            // terminal closes the connection or a wait times out.
                            asyncResult = socket.BeginReceive(stateObject.buffer, 0, StateObject.BufferSize, SocketFlags.None, null, null);
                            if (asyncResult.AsyncWaitHandle.WaitOne(_PluginSettings.SendTimeoutMS(), true))
                            {
                                // Read all data
                                int bytesRead = socket.EndReceive(asyncResult);
                                // Zero bytes on the first read means the remote side closed the
                                // connection without replying.
                                if (bytesRead > 0)
                                {
                                    // A single Decoder is kept for all reads, so a multi-byte
                                    // UTF-8 character split across two reads is decoded once both
                                    // halves have arrived.
                                    var decoder = Encoding.UTF8.GetDecoder();
                                    // Sized for the worst case of one full buffer, so GetChars
                                    // never overflows it.
                                    var chars = new char[Encoding.UTF8.GetMaxCharCount(StateObject.BufferSize)];
                                    while (bytesRead > 0)
                                    {
                                        int charCount = decoder.GetChars(stateObject.buffer, 0, bytesRead, chars, 0);
                                        stateObject.sb.Append(chars, 0, charCount);
                                        // The whole accumulated text is checked after each read.
                                        // Example: a reply arriving as {"Ok": and then true} fails
                                        // the check after the first read and passes after the
                                        // second, when the builder holds {"Ok":true}.
                                        if (MiveZo.Core.Utilities.IsValidJson(stateObject.sb.ToString()))
                                            break;
                                        asyncResult = socket.BeginReceive(stateObject.buffer, 0, StateObject.BufferSize, SocketFlags.None, null, null);
                                        // On a timeout the loop stops with whatever has arrived;
                                        // incomplete JSON then makes DeserializeObject throw, and
                                        // the catch leaves the result null.
                                        if (!asyncResult.AsyncWaitHandle.WaitOne(_PluginSettings.SendTimeoutMS(), true))
                                            break;
                                        // A return of 0 means the remote side closed the
                                        // connection, and the loop condition then ends the loop.
                                        bytesRead = socket.EndReceive(asyncResult);
                                    }
                                    responseString = stateObject.sb.ToString();
                                }
                                else
                                {
                                    Log.Warn($"ReceiveCallback - "
                                    + "no bytes read");
                                }

                                // Interprete response
                                if (!string.IsNullOrWhiteSpace(responseString))
                                {
                                    // Without a target type, Json.NET returns a JToken (a JObject
                                    // for an object reply), which callers read through dynamic
                                    // member access.
                                    alohaResponse = Newtonsoft.Json.JsonConvert.DeserializeObject(responseString);
                                    Log.Info($"Response:" +
                                            MiveZo.Core.Utilities.formatJSON(responseString));
                                }
                                else
                                {
                                    Log.Warn("ReceiveCallback - " +
                                             "Response is null!");
                                    alohaResponse = null;
                                }
                            }
                            else
                            {
                                Log.Warn(
                                    $"SendAndReceive - Receive timed out: {_PluginSettings.ReceiveTimeoutMS()}");
                                socket.EndConnect(asyncResult);
                            }
                        }
                        else
                        {
                            Log.Warn($"SendAndReceive - Send timed out: {_PluginSettings.SendTimeoutMS()}");
                            socket.EndConnect(asyncResult);
                        }
                    }
                    else
                    {
                        Log.Warn($"SendAndReceive - Connect timed out: {_PluginSettings.SendTimeoutMS()}");
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Raised when the socket is used after it has been closed; this is logged only
                    // at debug level.
                    Log.Debug("Aloha Socket is already disposed");
                }
                catch (Exception e)
                {
                    // Any other failure, including socket errors and malformed replies, is logged
                    // and ends with a null result.
                    Log.Error(e, "Problem with starting Aloha Socket");
                }
                finally
                {
                    // Shutdown throws when the socket never connected; the catch keeps that from
                    // escaping the finally block, and the socket is closed either way.
                    try
                    {
                        socket?.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception e)
                    {
                        Log.Debug(e, "Problem with releasing Aloha socket");
                    }
                    socket?.Close();
                }
            }

            return alohaResponse;
        }
    }
}
