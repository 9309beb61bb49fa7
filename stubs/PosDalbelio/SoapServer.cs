// Stand-in for the Dalbelio POS: the SOAP 1.1 endpoint (HttpListener) of the Virtual Client service, reading and
// writing the operations' parts with the DataContractSerializer as WCF's basic HTTP binding does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using Plugins.DalbelioVC;

namespace PosDalbelio
{
    public class SoapServer : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNs = "http://tempuri.org/";
        static readonly Dictionary<string, MethodInfo> Contract = typeof(IVirtualClient).GetMethods().ToDictionary(m => m.Name);

        readonly DalbelioPos pos;
        readonly HttpListener listener = new HttpListener();

        public SoapServer(DalbelioPos pos, string prefix)
        {
            this.pos = pos;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            byte[] body;
            try
            {
                var doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                // The operation is picked by the name of the first element inside the Body, and
                // the SOAPAction header is never read. WCF's basic HTTP binding, by default,
                // dispatches on the SOAPAction instead.
                var request = doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                string op = request.LocalName;
                if (!Contract.TryGetValue(op, out var contract))
                    throw new InvalidOperationException($"No operation {op}");
                var impl = typeof(DalbelioPos).GetMethod(op) ?? throw new NotSupportedException($"Operation {op} is not served by this stand-in");
                var args = contract.GetParameters().Select(p =>
                {
                    var part = request.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == p.Name);
                    if (part == null)
                        return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
                    return new DataContractSerializer(p.ParameterType, p.Name, ServiceNs).ReadObject(new XmlNodeReader(part));
                }).ToArray();
                object result;
                try { result = impl.Invoke(pos, args); }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
                body = Envelope(w =>
                {
                    w.WriteStartElement(op + "Response", ServiceNs);
                    if (contract.ReturnType != typeof(void))
                        new DataContractSerializer(contract.ReturnType, op + "Result", ServiceNs).WriteObject(w, result);
                    w.WriteEndElement();
                });
            }
            catch (Exception ex)
            {
                status = 500;
                // Every exception sends its own message as the fault string, with the fault code
                // s:Client. WCF, by default, hides the details of an unhandled exception behind a
                // generic internal-error fault.
                body = Envelope(w =>
                {
                    w.WriteStartElement("s", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "s:Client");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            var stream = new MemoryStream();
            using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                w.WriteStartElement("s", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return stream.ToArray();
        }
    }
}
