// Stand-in for the Squirrel gateway's TCP side: takes one XML request per connection and sends the reply on a new connection to the caller's reply port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PosSquirrel
{
    public class SquirrelPosServer : IDisposable
    {
        readonly SquirrelPos pos;
        readonly TcpListener listener;
        readonly int replyPort;
        public Action<string> Log = s => { };
        /// <summary>Requests the gateway leaves without a reply, as one that does not answer in time.</summary>
        public Func<XDocument, bool> Unanswered = r => false;

        public SquirrelPosServer(SquirrelPos pos, IPAddress address, int port, int replyPort)
        {
            this.pos = pos;
            this.replyPort = replyPort;
            listener = new TcpListener(address, port);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Start()
        {
            listener.Start();
            Task.Run(AcceptLoop);
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            string text;
            IPAddress caller;
            using (client)
            {
                caller = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                client.ReceiveTimeout = 10000;
                // The sender closes its connection after the request: read to the end.
                using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                    text = reader.ReadToEnd();
            }
            XDocument reply;
            try
            {
                var request = XDocument.Parse(text);
                if (Unanswered(request))
                    return;
                reply = pos.Handle(request);
                Log("<= " + request.Root.Name + "  => " + reply.Root.Name + " " + (string)reply.Root.Attribute("success"));
            }
            catch (Exception e)
            {
                Log("bad request: " + e.Message);
                return;
            }
            Send(caller, reply.ToString());
        }

        /// <summary>
        /// The reply goes to the caller's listener, which may still be starting, so the connect is retried for a few
        /// seconds. That listener takes a read shorter than its 1024-byte buffer as the end of the message.
        /// </summary>
        void Send(IPAddress caller, string reply)
        {
            var data = Encoding.UTF8.GetBytes(reply);
            if (data.Length % 1024 == 0)
                data = Encoding.UTF8.GetBytes(reply + "\n");
            for (int attempt = 0; attempt < 30; attempt++)
            {
                try
                {
                    using (var c = new TcpClient())
                    {
                        c.Connect(caller, replyPort);
                        c.GetStream().Write(data, 0, data.Length);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Log("no listener on " + caller + ":" + replyPort + " for the reply");
        }

        public void Dispose() => listener.Stop();
    }
}
