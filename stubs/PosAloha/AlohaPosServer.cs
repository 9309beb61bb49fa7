// Stand-in for the Aloha terminal's TCP interface: one JSON request per connection, the reply sent in one write, then closed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PosAloha
{
    public class AlohaPosServer : IDisposable
    {
        public const int MaxReply = 65534;   // the plug-in reads its reply with one receive of this size

        readonly AlohaPos _pos;
        readonly TcpListener _listener;

        public AlohaPosServer(AlohaPos pos, IPAddress address, int port)
        {
            _pos = pos;
            _listener = new TcpListener(address, port);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    client.ReceiveTimeout = 10000;
                    var buffer = new byte[MaxReply];
                    var text = new StringBuilder();
                    JObject request = null;
                    // The request has no length prefix: read until the text parses as one JSON object.
                    while (request == null)
                    {
                        int n = stream.Read(buffer, 0, buffer.Length);
                        if (n == 0) return;
                        text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                        try { request = JObject.Parse(text.ToString()); } catch (JsonReaderException) { }
                    }
                    JToken reply = _pos.Handle(request);
                    var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                    if (bytes.Length > MaxReply)
                        bytes = Encoding.UTF8.GetBytes(new JObject { ["message"] = "Reply too large 0FF" }.ToString(Formatting.None));
                    Console.WriteLine($"{request["Function"]} -> {Encoding.UTF8.GetString(bytes)}");
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (IOException) { }
            }
        }

        public void Dispose() => _listener.Stop();
    }
}
