// Stand-in for the Simphony POS: the EGateway SOAP 1.1 endpoint (/EGateway/SimphonyPosApiWeb.asmx), dispatching on SOAPAction to the in-memory POS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using static PosSimphony.SimphonyPos;

namespace PosSimphony
{
    public sealed class SoapServer : IDisposable
    {
        public static readonly XNamespace Ns = "http://elmetor-hosting.com/EGateway/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Path = "/EGateway/SimphonyPosApiWeb.asmx";

        // Configuration request types (positions in EConfigurationInfoType) and the response fields that carry them,
        // in the order the fields are declared in the response type.
        static readonly (int type, string field)[] ConfigFields =
        {
            (4, "ServiceCharge"), (16, "Version"), (6, "TenderMedia"), (18, "Tables"), (11, "RevenueCenters"),
            (2, "MenuItemPrice"), (17, "Employees"), (5, "Discounts"), (1, "MenuItemDefinitions"), (13, "MenuItemMasters"),
        };

        readonly SimphonyPos pos;
        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public SoapServer(SimphonyPos pos, int port)
        {
            this.pos = pos;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/EGateway/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "Simphony EGateway" };
            thread.Start();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            int status = 200;
            XElement reply;
            try
            {
                if (!string.Equals(ctx.Request.Url.AbsolutePath, Path, StringComparison.OrdinalIgnoreCase) || ctx.Request.HttpMethod != "POST")
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string op = action.StartsWith(Ns.NamespaceName) ? action.Substring(Ns.NamespaceName.Length) : action;
                XDocument doc;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    doc = XDocument.Parse(reader.ReadToEnd());
                var request = doc.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
                XElement[] body;
                lock (pos.Sync)
                    body = Dispatch(op, request);
                reply = new XElement(Ns + (op + "Response"), body);
            }
            catch (Exception ex)
            {
                status = 500;
                reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        XElement[] Dispatch(string op, XElement req)
        {
            switch (op)
            {
                case "GetConfigurationInfo":
                {
                    var types = Children(Child(req, "configurationInfoType")).Select(e => int.Parse(e.Value)).ToList();
                    var fields = ConfigFields.Where(f => types.Contains(f.type)).Select(f => E(f.field, pos.ConfigXml(f.type)));
                    return new[] { E("configInfoResponse", Result(null), fields) };
                }
                case "GetOpenChecks":
                {
                    int emp = Int(req, "employeeObjectNum");
                    var open = pos.Checks.Where(c => !c.Closed && (emp == 0 || c.EmployeeObjectNum == emp));
                    return new[] { E("openChecks", Result(null), E("CheckSummary", open.Select(c => Summary("SimphonyPosApi_CheckSummary", c)))) };
                }
                case "GetChecks":
                {
                    var filter = Child(req, "ppCheckFilter");
                    bool closed = Str(filter, "IncludeClosedCheck") == "true";
                    DateTime from = XmlConvert.ToDateTime(Str(filter, "LookUpStartDate") ?? "0001-01-01T00:00:00", XmlDateTimeSerializationMode.Unspecified);
                    var checks = pos.Checks.Where(c => (closed || !c.Closed) && c.OpenTime >= from);
                    return new[] { E("ppChecksResponse", Result(null), E("Checks", checks.Select(c => Summary("SimphonyPosApi_CheckSummaryEx", c)))) };
                }
                case "GetCheckDetail":
                {
                    var filter = Child(req, "ppCheckDetailFilter");
                    var check = pos.Checks.FirstOrDefault(c => c.CheckNum == Int(filter, "CheckNumber") && c.CheckSeq == Int(filter, "CheckSeqNumber"));
                    if (check == null)
                        return new[] { E("ppCheckDetailResponse", Result(new PosError("CheckNotFound", $"Check {Int(filter, "CheckNumber")} not found"))) };
                    return new[] { E("ppCheckDetailResponse", Result(null), E("CheckDetail", pos.DetailXml(check))) };
                }
                case "AddToExistingCheckEx":
                case "PostTransactionEx":
                {
                    var gc = Child(req, "pGuestCheck");
                    Check check = null;
                    PosError error = null;
                    try
                    {
                        check = op == "PostTransactionEx"
                            ? pos.Open(Int(gc, "CheckEmployeeObjectNum"), Int(gc, "CheckOrderType"), Int(gc, "CheckTableObjectNum"), Int(gc, "CheckGuestCount"), Str(gc, "CheckID"))
                            : pos.Pickup(Int(gc, "CheckNum"), Int(gc, "CheckSeq"));
                        pos.Apply(check, Str(gc, "CheckID"), Child(req, "ppMenuItems"), Child(req, "pServiceChg"), Child(req, "pSubTotalDiscount"), Child(req, "pTmedDetail"));
                    }
                    catch (PosError e)
                    {
                        error = e;
                        if (op == "PostTransactionEx" && check != null)
                            pos.Checks.Remove(check);
                        check = null;
                    }
                    return new[] { GuestCheck(gc, check, error), Totals(check, error) };
                }
            }
            throw new InvalidOperationException($"Operation '{op}' is not served by this stand-in");
        }

        static XElement E(string name, params object[] content) => new XElement(Ns + name, content);

        static XElement Result(PosError error) =>
            E("OperationalResult", E("ErrorCode", error?.Code ?? "Success"), E("ErrorMessage", error?.Message ?? ""), E("Success", error == null ? "true" : "false"));

        XElement Summary(string element, Check c) =>
            E(element, E("CheckEmployeeObjectNum", pos.EmployeeByObjectNum(c.EmployeeObjectNum).EmployeeID),   // reported as the employee's ID, as the plug-in maps it
                c.CheckID != null ? E("CheckID", c.CheckID) : null, E("CheckNum", c.CheckNum),
                E("CheckOpenTime", XmlConvert.ToString(c.OpenTime, XmlDateTimeSerializationMode.RoundtripKind)), E("CheckOrderType", c.OrderType),
                E("CheckSeq", c.CheckSeq), E("CheckTableGroup", c.GuestCount), E("CheckTableObjectNum", c.TableObjectNum),
                E("CheckTotalDue", Money(pos.Due(c))));

        static XElement GuestCheck(XElement sent, Check c, PosError error)
        {
            if (c == null)
                return E("pGuestCheck", Result(error ?? new PosError("CheckNotFound", "Check not found")),
                    sent?.Elements().Where(e => e.Name.LocalName != "OperationalResult").Select(e => new XElement(Ns + e.Name.LocalName, e.Nodes())));
            return E("pGuestCheck", Result(null), E("CheckDateToFire", XmlConvert.ToString(DateTime.MinValue, XmlDateTimeSerializationMode.Unspecified)),
                E("CheckEmployeeObjectNum", c.EmployeeObjectNum), E("CheckGuestCount", c.GuestCount), c.CheckID != null ? E("CheckID", c.CheckID) : null,
                E("CheckNum", c.CheckNum), E("CheckOrderType", c.OrderType), E("CheckRevenueCenterID", 0), E("CheckSeq", c.CheckSeq),
                E("CheckStatusBits", c.Closed ? 1 : 0), E("CheckTableObjectNum", c.TableObjectNum));
        }

        XElement Totals(Check c, PosError error)
        {
            if (c == null)
                return E("pTotalsResponse", Result(error));
            return E("pTotalsResponse", Result(null), E("TotalsAutoSvcChgTotals", Money(0)), E("TotalsOtherTotals", Money(c.Other)),
                E("TotalsSubTotal", Money(c.SubTotal)), E("TotalsTaxTotals", Money(pos.Tax(c))), E("TotalsTotalDue", Money(pos.Due(c))));
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }
    }
}
