/*
 * Runs a TCP server on a given address and port. It reads each accepted connection as UTF-8 text
 * until the accumulated text parses as XML, then stores that document in
 * SquirrelController.apiResponse. StartListening blocks its caller in a loop that resets an event,
 * posts one asynchronous accept and waits. AcceptCallback sets the event so the next accept is
 * posted, then starts a receive chain in which ReadCallback re-posts itself until the XML is
 * complete. StopListening, also reached through Dispose, closes the socket from another thread;
 * this makes the loop fail and leave, and its finally block clears the started flag.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

using NLog;

namespace Plugins
{
    /// <summary>
    /// Per-connection receive state: buffer is reused for every read on workSocket, while sb keeps
    /// the decoded text of all reads so far.
    /// </summary>
    class StateObject
    {
        // Size of receive buffer.  
        public const int BufferSize = 1024;

        // Receive buffer.  
        public byte[] buffer = new byte[BufferSize];
        // Received data string.  
        public StringBuilder sb = new StringBuilder();

        // Client socket.
        public Socket workSocket = null;
    }

    class AsyncSquirrelApiResponseListener: IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        // The max amount of end points that can be stored in the listner queue. 
        private static readonly int LISTENER_BACKLOG_CONNECTIONS = 3;        
        

        private Socket listener;
        /// <summary>
        /// Manual-reset event that paces the accept loop so that only one accept is pending at a
        /// time.
        /// </summary>
        private ManualResetEvent allDone = new ManualResetEvent(false);

        private string ipAddress;
        private int port;

        /// <summary>
        /// Becomes true once the first accept is posted, and is cleared when the loop exits or
        /// StopListening runs.
        /// </summary>
        private bool started;

        public AsyncSquirrelApiResponseListener(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        public void StartListening()
        {
            // Parsing and socket creation sit outside the try, so an invalid address string throws
            // to the caller.
            IPAddress endIP = IPAddress.Parse(ipAddress);
            IPEndPoint local = new IPEndPoint(endIP, port);

            this.listener = new Socket(endIP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                Log.Debug("Starting Squirrel API response listener to catch the reply...");

                this.listener.Bind(local);
                this.listener.Listen(LISTENER_BACKLOG_CONNECTIONS);
                

                // The loop has no normal exit; only an exception, such as one caused by a closed
                // or cleared listener, leaves it.
                while (true) 
                {
                    this.allDone.Reset();

                    Log.Debug("Waiting incomming Squirrel connection");
                    // The listening socket is passed as the async state so AcceptCallback can call
                    // EndAccept on it.
                    this.listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
                    this.started = true;
                    // Wait until a connection is made before continuing. 
                    this.allDone.WaitOne();
                }
            }
            catch (ObjectDisposedException)
            {
                Log.Debug("Squirrel listener is already disponsed");
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Problem with starting Squirrel listener");
            }
            finally
            {
                this.started = false;
                // The field may already be null here if StopListening swapped it out first.
                if (this.listener != null)
                {
                    try
                    {
                        this.listener.Close();
                    }
                    catch (Exception e)
                    {
                        Log.Debug(e, e.Message);
                    }
                }
            }

        }

        public void StopListening()
        {
            try
            {
                // The atomic swap hands the socket to a single caller; later calls get null and
                // close nothing.
                Socket temp = Interlocked.Exchange(ref this.listener, null);
                temp?.Close();
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Error while stopping Squirrel listener");
            }
            finally
            {
                this.started = false;
            }
        }

        public void Dispose()
        {
            this.StopListening();
        }

        public bool IsStarted()
        {
            return this.started;
        }

        /// <summary>
        /// The event is set before EndAccept so the accept loop resumes even if EndAccept throws,
        /// as it does once the listener is closed.
        /// </summary>
        public void AcceptCallback(IAsyncResult ar)
        {
            // Signal the main thread to continue.
            this.allDone.Set();

            Log.Debug("Squirrel client socket connection accepted");

            try
            {
                // Get the socket that handles the client request.  
                Socket listener = (Socket)ar.AsyncState;
                Socket handler = listener.EndAccept(ar);

                // Create the state object.  
                StateObject state = new StateObject();
                state.workSocket = handler;
                // Each read fills at most BufferSize (1024) bytes, and each accepted connection
                // gets its own StateObject.
                handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Problem with Squirrel socket");
            }
        }

        public void ReadCallback(IAsyncResult ar)
        {
            String content = String.Empty;

            // Retrieve the state object and the handler socket  
            // from the asynchronous state object.  
            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            // Read data from the client socket.   
            try
            {
            int bytesRead = handler.EndReceive(ar);

            // A read of zero bytes means the peer closed the connection, so the chain ends without
            // setting a response.
            if (bytesRead > 0)
            {
                // There  might be more data, so store the data received so far.  
                state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, bytesRead));

                // Check for end-of-response.   
                content = state.sb.ToString();
                XDocument response = null;
                try
                {
                    // The whole accumulated text is parsed after every read, and an XmlException
                    // is treated as incomplete data. For example, a 1500-byte reply fails to parse
                    // after the first 1024 bytes and parses after the next 476.
                    response = XDocument.Parse(content);
                }
                catch (System.Xml.XmlException)
                {
                }
                // Once a document parses, it is published through a static field and no further
                // receive is posted on this connection.
                if (response != null)
                {
                    Log.Debug("Response received => "+content);
                    
                    // Set the response so the Squirrel plugin can directly process this. 
                    SquirrelController.apiResponse = response;
                }
                else
                {
                    // Not all data received. Get more.  
                    handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                }
            }
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Problem with Squirrel socket");
            }
        }

    }
}
