// Stand-in for the ELMETOR_RES POS: the SOAP 1.1 document/literal endpoint (HttpListener); each operation's request and
// response wrappers are mapped from the web-service proxy's own method signatures, as an ASMX server maps them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Plugins.ResPosApi;

namespace PosResPos
{
    public class SoapServer : IDisposable
    {
        public const string Ns = "http://schemas.elmetor.com/RESPOS";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        class Operation { public XmlSerializer Request, Response; }

        readonly PosState state;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Operation> operations = new Dictionary<string, Operation>();
        /// <summary>The operations called so far, in order.</summary>
        public readonly List<string> Calls = new List<string>();
        Thread loop;

        public SoapServer(PosState state, string prefix)
        {
            this.state = state;
            listener.Prefixes.Add(prefix);
            var importer = new XmlReflectionImporter();
            foreach (var m in typeof(ResPosApiWebService).GetMethods().Where(x => x.IsDefined(typeof(SoapDocumentMethodAttribute), false)))
            {
                var ps = m.GetParameters();
                var inMap = importer.ImportMembersMapping(m.Name, Ns, ps.Where(p => !p.IsOut).Select(Member).ToArray(), true);
                var outMap = importer.ImportMembersMapping(m.Name + "Response", Ns, ps.Where(p => p.ParameterType.IsByRef).Select(Member).ToArray(), true);
                // One mapping per call: Mono keys a call's mappings by their member types, which a request and its response can share.
                operations[m.Name] = new Operation { Request = XmlSerializer.FromMappings(new XmlMapping[] { inMap })[0], Response = XmlSerializer.FromMappings(new XmlMapping[] { outMap })[0] };
            }
        }

        static XmlReflectionMember Member(ParameterInfo p) => new XmlReflectionMember
        {
            MemberName = p.Name,
            MemberType = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType,
            XmlAttributes = new XmlAttributes(p)
        };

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

        /// <summary>
        /// Every request under the prefix is read as a SOAP call, whatever its HTTP method or path.
        /// A GET with no body fails to load as XML and gets a SOAP fault with status 500, whereas
        /// an ASMX server answers a GET with its HTML help page.
        /// </summary>
        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            try
            {
                var doc = new XmlDocument();
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    doc.LoadXml(reader.ReadToEnd());
                XmlElement request = doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                // The operation is picked by the local name of the first element inside the SOAP
                // Body, and the SOAPAction header is never read, whereas an ASMX server routes on
                // SOAPAction by default.
                if (!operations.TryGetValue(request.LocalName, out var op))
                    throw new InvalidOperationException($"Unknown operation {request.LocalName}");
                lock (Calls) Calls.Add(request.LocalName);
                var args = (object[])op.Request.Deserialize(new XmlNodeReader(request));
                object[] results = state.Call(request.LocalName, args);
                body = Envelope(w => op.Response.Serialize(w, results));
            }
            catch (Exception ex)
            {
                status = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", (ex as TargetInvocationException)?.InnerException?.Message ?? ex.Message);
                    w.WriteElementString("detail", "");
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
