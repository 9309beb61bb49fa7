// Stand-in for the gateway's server side with the check and posting service behind it: takes the datagrams EGatewayClientWS posts
// over HTTP at the service's URL, and the service's own totals posting engine holds the checks written to it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Elmetor.TotalsPosting;

namespace Elmetor.LES.EGateway
{
    public sealed class EGatewayServer : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();

        /// <summary>The check and posting service's engine (not a workstation's): it holds the checks posted to it.</summary>
        public TotalsPostingHandler Posting { get; } = new TotalsPostingHandler(false, null);

        /// <summary>The service URL the gateway serves.</summary>
        public string Url { get; }

        /// <summary>Serves the gateway at the host and port of the service URL.</summary>
        public EGatewayServer(string url)
        {
            Url = url;
            mListener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            mListener.Start();
            new Thread(Loop) { IsBackground = true, Name = "EGateway" }.Start();
        }

        public void Dispose()
        {
            mListener.Close();
        }

        private void Loop()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = mListener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            using (HttpListenerResponse response = ctx.Response)
            {
                var body = new MemoryStream();
                Handle(NetDatagram.ReadFrom(ctx.Request.InputStream)).WriteTo(body);
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = body.Length;
                body.WriteTo(response.OutputStream);
            }
        }

        /// <summary>A check written with its sale goes to the posting engine, which answers; other messages get the gateway's error reply.</summary>
        private NetDatagram Handle(NetDatagram dgIn)
        {
            if (dgIn.mMsgType == (int)EMsgTypes.eMsgType_WriteCheckPostSaleItems_Req)
            {
                var req = new CGwWriteCheckPostSaleReq();
                req.Deserialize(new MemoryStream(dgIn.mData, dgIn.mOffset, dgIn.mLength));
                var rsp = new CGwWriteCheckRsp();
                bool deserialized;
                Posting.HandleWriteCheckPostSaleMessage(req, rsp, out deserialized);
                var ms = new MemoryStream();
                rsp.Serialize(ms);
                return new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass, ms.ToArray(), 0, (int)ms.Length, 0, dgIn.mSeqNumber);
            }
            byte[] text = Encoding.Unicode.GetBytes("message type " + dgIn.mMsgType + " is not served here");
            return new NetDatagram((int)EGatewayDefs.EGMessageType.MSG_TYPE_ERROR_RESP, dgIn.mMsgVersion, dgIn.mServiceClass, text, 0, text.Length, 0, dgIn.mSeqNumber);
        }
    }
}
