/*
 * Runs a TCP listener that reads each client's UTF-8 text and queues it as a Request on
 * ProxyManager.responseQueue when it is valid JSON. StartListening blocks the caller in an accept
 * loop: each pass issues one asynchronous accept, then waits on allDone until AcceptCallback
 * signals it. AcceptCallback starts a ReadCallback chain that accumulates text in a StateObject
 * until a read returns less than a full buffer. StopListening closes the listener to end the loop,
 * and the static restartServer flag tells the loop and the callback whether this is a restart.
 * SendResponse later writes each result to the Request's own socket, or to every IP endpoint in
 * endPoints for a Notification.
 */
using MiveZo.LWBrainProxy.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;


namespace MiveZo.LWBrainProxy
{
    /// <summary>
    /// Per-connection receive state: the same 4096-byte buffer is reused for every read, while sb
    /// keeps all text decoded so far.
    /// </summary>
    internal class StateObject
    {
        public const int BufferSize = 4096;
        public byte[] buffer = new byte[BufferSize];
        public StringBuilder sb = new StringBuilder();  
        public Socket workSocket = null;  
    }  
  
    public class ProxyServer : IDisposable
    {
        private IPAddress ProxyIP;
        private int ProxyPort;
        /// <summary>
        /// Reset before each BeginAccept and set by AcceptCallback, so at most one accept is
        /// pending per loop pass.
        /// </summary>
        private readonly ManualResetEvent allDone = new ManualResetEvent(false);
        private bool started = false;

        private static readonly int SEND_TIMEOUT = 10000;

        private Socket listener = null;
        /// <summary>
        /// Static, so it is shared by every ProxyServer instance; StopListening sets it and
        /// StartListening clears it on entry.
        /// </summary>
        private static bool restartServer = false;

        private static readonly int LISTENER_BACKLOG_CONNECTIONS = 100;

        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// IPAddress.Parse throws on a malformed address string; the parsed address family also
        /// chooses the listener socket's family.
        /// </summary>
        public ProxyServer(string ProxyIP, int ProxyPort)
        {
            this.ProxyIP = IPAddress.Parse(ProxyIP);
            this.ProxyPort = ProxyPort;
        }

        public String GetAddress()
        {
            return this.ProxyIP.ToString();
        }

        public int GetPort()
        {
            return this.ProxyPort;
        }

        /// <summary>
        /// ServiceToken is bound dynamically and must expose IsCancellationRequested; otherwise the
        /// runtime binder throws and the general catch logs it.
        /// </summary>
        public void StartListening(object ServiceToken)
        {
            restartServer = false;

            // Establish the local endpoint for the socket.  
            IPEndPoint localEndPoint = new IPEndPoint(ProxyIP, ProxyPort);

            // Create a TCP/IP socket.  
            listener = new Socket(this.ProxyIP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // Bind the socket to the local endpoint and listen for incoming connections.  
            try
            {
                Log.Debug(string.Format("Starting Proxy Server to catch the reply at {0}:{1}..", localEndPoint.Address, localEndPoint.Port));
                listener.Bind(localEndPoint);
                listener.Listen(LISTENER_BACKLOG_CONNECTIONS);

                // Cancellation is only checked after allDone is set, that is after a connection
                // arrives or the listener is closed.
                while (!((dynamic)ServiceToken).IsCancellationRequested && !restartServer)
                {
                    // Set the event to nonsignaled state.  
                    allDone.Reset();

                    // Start an asynchronous socket to listen for connections.  
                    Log.Debug("Waiting incomming Proxy connection...");
                    listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
                    // Becomes true only after the first accept has been issued, not when Bind or
                    // Listen succeed.
                    started = true;

                    // Wait until a connection is made before continuing.  
                    allDone.WaitOne();
                }
            }
            catch (ObjectDisposedException)
            {
                // Reached when StopListening closed the listener and the loop then calls
                // BeginAccept on it.
                ProxyServer.Log.Debug("Proxy Server is already disponsed");
            }
            catch (Exception e)
            {
                Log.Error(e, "Problem with starting Proxy Server");
            }
            finally
            {
                started = false;
                // The field is null if StopListening already took and closed the socket, so there
                // is nothing left to close.
                if (listener != null)
                {
                    try
                    {
                        listener.Close();
                    }
                    catch (Exception e)
                    {
                        Log.Error(e, e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Passing restart true makes the accept loop exit and makes AcceptCallback skip EndAccept
        /// on the closed listener.
        /// </summary>
        public void StopListening(bool restart = false)
        {
            try
            {
                restartServer = restart;
                // Atomically takes the socket and leaves null, so concurrent calls close it at
                // most once.
                var socket = Interlocked.Exchange(ref listener, null);
                // Close/Dispose should close/dispose the socket once regardless of the state it's in.
                socket?.Close();
                Log.Debug("StopListener: Proxy Server successfully stopped!");
            }
            catch (Exception e)
            {
                Log.Error(e, "Error while stopping Proxy listener");
            }
            finally
            {
                started = false;
            }
        }

        /// <summary>
        /// Stops without restart, so restartServer ends up false.
        /// </summary>
        public void Dispose()
        {
            StopListening();
        }

        public bool IsStarted()
        {
            return started;
        }

        /// <summary>
        /// Target list for notifications; SendResponse marks failed entries and removes them after
        /// each pass.
        /// </summary>
        static internal List<IPEndPoint> endPoints = new List<IPEndPoint>();
        //  used to wait for a connection.  
        private void AcceptCallback(IAsyncResult ar)
        {
            Log.Debug("Proxy client socket connection accepted");
            Socket listener = (Socket)ar.AsyncState;

            try
            {
                // Signal the main thread to continue, also when the listener was closed for a restart.
                allDone.Set();

                // During a restart the listener is already closed, so no client socket is taken
                // from it.
                if (!restartServer)
                {
                    // Get the socket that handles the client request.  
                    Socket client = listener.EndAccept(ar);

                    // Create the state object.  
                    StateObject state = new StateObject();
                    state.workSocket = client;
                    // Read results continue in ReadCallback with this state, so the chain owns
                    // client until it closes or enqueues it.
                    client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                }
                else
                {
                    Log.Debug("Stop trying to accepts an incoming connection. 2 seconds...");
                    // Blocks this callback thread for two seconds: a new, never-set event simply
                    // times out.
                    new ManualResetEvent(false).WaitOne(2000);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Problem with Proxy client socket");
            }
        }

        private void ReadCallback(IAsyncResult ar)
        {
            var content = String.Empty;

            // Retrieve the state object and the handler socket  
            // from the asynchronous state object.  
            StateObject state = (StateObject)ar.AsyncState;
            Socket client_socket = state.workSocket;

            try
            {
                // Read data from the client socket.   
                int bytesRead = client_socket.EndReceive(ar);

                // Zero bytes means the peer closed its side; nothing is parsed or queued.
                if (bytesRead > 0)
                {
                    state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, bytesRead));
                    content = state.sb.ToString();

                    // A full buffer means more data may follow. Example: 5000 bytes arrive as 4096
                    // then 904; the first read re-posts the receive, the second processes all 5000
                    // bytes of text.
                    var endLoop = (bytesRead == state.buffer.Length);
                    if (!endLoop)
                    {
                        if (!string.IsNullOrWhiteSpace(content))
                        {
                            Log.Debug("Response received => " + content);

                            if (MiveZo.Core.Utilities.IsValidJson(content))
                            {
                                Guid uuid = Guid.NewGuid();
                                Log.Debug($"Received UAPI action request from the portal:\n{MiveZo.Core.Utilities.formatJSON(content)} (UUID: {uuid})");

                                // The open client socket travels inside the Request so
                                // SendResponse can reply on the same connection.
                                ProxyManager.responseQueue.Enqueue(new Request(content, uuid, client_socket));
                            }
                            else
                            {
                                Log.Debug("Unable to send request to server because recieved string isn't JSON");
                            }
                        }
                        else
                        {
                            Log.Debug("Incorrect query!");
                        }
                    }
                    else
                    {
                        // Not all data received. Get more.  
                        client_socket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Problem with Proxy client socket");
                // On a read failure the client is closed and no Request is queued.
                client_socket.Close();
            }
        }

        /// <summary>
        /// CommunicateWithServer runs before the try block, so its exceptions reach the caller
        /// directly; failures while sending are rethrown from the catch.
        /// </summary>
        public static void SendResponse(IResponse response)
        {
                string resp = response.CommunicateWithServer();
            try
            {
                if (string.IsNullOrWhiteSpace(resp))
                    Log.Debug("Response is null!");
                else
                {
                    if (response is Request)
                    {
                        Socket client = ((Request)response).GetClient();
                        // Limits each blocking Send to 10 seconds.
                        client.SendTimeout = SEND_TIMEOUT;
                        Log.Debug($"Try to sending UAPI action response to\nAddress:{client.RemoteEndPoint},\nUUID: {response.guid}\nResponse:\n{resp}");

                        if (client.Connected)
                        {
                            client.Send(Encoding.UTF8.GetBytes(resp));
                            Log.Debug($"Data sent, UUID: {response.guid}.");
                        }
                        else
                            Log.Debug($"Socket isn't connected, UUID: {response.guid}!");
                        // The client socket is closed whether or not data was sent, so each
                        // Request gets exactly one reply.
                        client.Close();
                    }
                    else if (response is Notification)
                    {
                        if (endPoints.Count > 0)
                        {
                            foreach (IPEndPoint ep in endPoints)
                            {
                                // Each endpoint gets a fresh IPv4 socket per notification; no
                                // connection is kept between notifications.
                                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                Log.Debug($"Attempt to connect to {ep}, UUID: {response.guid}\nNotification:\n{resp}");
                                try
                                {
                                    socket.Connect(ep);
                                    Log.Debug($"Attempt to send data, UUID: {response.guid}");

                                    if (socket.Connected)
                                    {
                                        socket.Send(Encoding.UTF8.GetBytes(resp));
                                        Log.Debug($"Data sent, UUID: {response.guid}.");
                                    }
                                    else
                                    {
                                        Log.Debug($"Socket isn't connected - remove it from list, UUID: {response.guid}!");
                                        // Nulling Address marks this endpoint for the RemoveAll
                                        // after the loop.
                                        ep.Address = null;
                                    }
                                    // Skipped when Connect or Send throws; Close below still runs
                                    // in both cases.
                                    socket.Shutdown(SocketShutdown.Both);
                                }
                                catch (Exception e)
                                {
                                    Log.Debug(e, $"Something wents wrong, UUID: {response.guid}!");
                                    // Any connect or send error also marks the endpoint, so
                                    // unreachable targets are dropped after this pass.
                                    ep.Address = null;
                                }
                                socket.Close();
                            }
                            // Removal waits until after the foreach because the list cannot change
                            // while it is being enumerated.
                            endPoints.RemoveAll(p => p.Address == null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
