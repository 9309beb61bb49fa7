// Stand-in for the CyviZa POS: the SOAP 1.1 document/literal endpoint (HttpListener) that answers the seven operations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Plugins.DDPosApi;

namespace PosCyviza
{
    public class SoapServer : IDisposable
    {
        public const string Ns = "https://www.CyviZa.com/Version2/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly PosState state;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        Thread loop;

        public SoapServer(PosState state, string prefix)
        {
            this.state = state;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true };
            loop.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }

        XmlSerializer SerializerFor(Type type, string element)
        {
            lock (serializers)
            {
                if (!serializers.TryGetValue(element, out var s))
                    serializers[element] = s = new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = Ns });
                return s;
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            try
            {
                var doc = new XmlDocument();
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    doc.LoadXml(reader.ReadToEnd());
                XmlElement request = null;
                foreach (XmlNode n in doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes)
                    if (n is XmlElement e) { request = e; break; }
                string op = request.LocalName.EndsWith("REQUEST") ? request.LocalName.Substring(0, request.LocalName.Length - "REQUEST".Length) : request.LocalName;
                object response = Dispatch(op, request);
                body = Envelope(w => SerializerFor(response.GetType(), op + "RESPONSE").Serialize(w, response));
            }
            catch (Exception ex)
            {
                status = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Client");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        T Read<T>(XmlElement e) => (T)SerializerFor(typeof(T), e.LocalName).Deserialize(new XmlNodeReader(e));

        object Dispatch(string op, XmlElement e)
        {
            switch (op)
            {
                case "SERVICESTATUS": return state.ServiceStatus(Read<SERVICESTATUSREQUESTTYPE>(e));
                case "MENUEXPORTLIST": return state.MenuExportList(Read<MENUEXPORTLISTREQUESTTYPE>(e));
                case "MENUEXPORT": return state.MenuExport(Read<MENUEXPORTREQUESTTYPE>(e));
                case "STAFFEXPORT": return state.StaffExport(Read<STAFFEXPORTREQUESTTYPE>(e));
                case "CHECKLIST": return state.CheckList(Read<CHECKLISTREQUESTTYPE>(e));
                case "CHECKEXPORT": return state.CheckExport(Read<CHECKEXPORTREQUESTTYPE>(e));
                case "CHECKIMPORT": return state.CheckImport(Read<CHECKIMPORTREQUESTTYPE>(e));
            }
            throw new InvalidOperationException($"Unknown operation {op}");
        }

        static string Envelope(Action<XmlWriter> writeBody)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(new StringWriter(sb), new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }
    }
}
