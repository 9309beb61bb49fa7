// Stand-in for the gateway datagram: message type, version, service class, payload slice, return code, sequence number.
using System;
using System.IO;
using System.Threading;

namespace Elmetor.LES.EGateway
{
    public class NetDatagram
    {
        public const EGatewayDefs.EServiceClass SERVICE_CLASS_LASER_PRINT = EGatewayDefs.EServiceClass.REQ_RSP_SERVICE_CLASS;
        public const EGatewayDefs.EServiceClass SERVICE_CLASS_POS_TO_KDS = EGatewayDefs.EServiceClass.EGWSC_KDS;

        private static int sLastSeqNumber;

        public int mMsgType;
        public int mMsgVersion;
        public EGatewayDefs.EServiceClass mServiceClass;
        public byte[] mData;
        public int mOffset;
        public int mLength;
        public int mTimeoutSec;
        public uint mSeqNumber;
        public EGatewayDefs.EGatewayRC mRC;

        public NetDatagram(int msgType, int msgVersion, EGatewayDefs.EServiceClass serviceClass)
            : this(msgType, msgVersion, serviceClass, new byte[0], 0, 0) { }

        public NetDatagram(int msgType, int msgVersion, EGatewayDefs.EServiceClass serviceClass, byte[] data, int offset, int length)
            : this(msgType, msgVersion, serviceClass, data, offset, length, 0) { }

        public NetDatagram(int msgType, int msgVersion, EGatewayDefs.EServiceClass serviceClass, byte[] data, int offset, int length, int timeoutSec)
            : this(msgType, msgVersion, serviceClass, data, offset, length, timeoutSec, (uint)Interlocked.Increment(ref sLastSeqNumber)) { }

        public NetDatagram(int msgType, int msgVersion, EGatewayDefs.EServiceClass serviceClass, byte[] data, int offset, int length, int timeoutSec, uint seqNumber)
        {
            mMsgType = msgType;
            mMsgVersion = msgVersion;
            mServiceClass = serviceClass;
            mData = data ?? new byte[0];
            mOffset = offset;
            mLength = length;
            mTimeoutSec = timeoutSec;
            mSeqNumber = seqNumber;
            mRC = EGatewayDefs.EGatewayRC.EGW_RC_OK;
        }

        /// <summary>Writes the datagram as its wire form: header fields, then the payload slice.</summary>
        public void WriteTo(Stream s)
        {
            var w = new BinaryWriter(s);
            w.Write(mMsgType);
            w.Write(mMsgVersion);
            w.Write((int)mServiceClass);
            w.Write(mTimeoutSec);
            w.Write(mSeqNumber);
            w.Write((int)mRC);
            w.Write(mLength);
            w.Write(mData, mOffset, mLength);
            w.Flush();
        }

        /// <summary>Reads a datagram written by WriteTo.</summary>
        public static NetDatagram ReadFrom(Stream s)
        {
            var r = new BinaryReader(s);
            int msgType = r.ReadInt32();
            int version = r.ReadInt32();
            var svc = (EGatewayDefs.EServiceClass)r.ReadInt32();
            int timeout = r.ReadInt32();
            uint seq = r.ReadUInt32();
            var rc = (EGatewayDefs.EGatewayRC)r.ReadInt32();
            int length = r.ReadInt32();
            byte[] data = r.ReadBytes(length);
            return new NetDatagram(msgType, version, svc, data, 0, data.Length, timeout, seq) { mRC = rc };
        }

        public override string ToString()
        {
            return String.Format("NetDatagram type {0} v{1} class {2} seq {3} rc {4} len {5}", mMsgType, mMsgVersion, mServiceClass, mSeqNumber, mRC, mLength);
        }
    }
}
