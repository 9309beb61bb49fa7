// Stand-in for the gateway message serialization: ISerializable, SerializeableBase (public fields in declaration order) and MemoryStreamSerializer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Elmetor.LES.EGateway
{
    public interface ISerializable
    {
        void Serialize(Stream s);
        void Deserialize(Stream s);
    }

    /// <summary>Base of the gateway messages: writes and reads the public instance fields of the runtime type.</summary>
    [Serializable]
    public class SerializeableBase : ISerializable
    {
        public int sVersion = 1;

        public virtual void Serialize(Stream s)
        {
            MemoryStreamSerializer.WriteObject(new BinaryWriter(s, Encoding.UTF8), this, GetType());
        }

        public virtual void Deserialize(Stream s)
        {
            MemoryStreamSerializer.ReadInto(new BinaryReader(s, Encoding.UTF8), this, GetType());
        }

        /// <summary>Creates an empty message of this message's own type.</summary>
        public SerializeableBase CreateMemberNonStatic()
        {
            return (SerializeableBase)Activator.CreateInstance(GetType(), true);
        }

        /// <summary>Creates an instance of a member's type (used when reading nested members).</summary>
        public static object CreateMemberNonStatic(Type t)
        {
            return t == typeof(string) ? (object)String.Empty : Activator.CreateInstance(t, true);
        }
    }

    public static class MemoryStreamSerializer
    {
        public static void Serialize(Stream s, int v) { new BinaryWriter(s).Write(v); }
        public static void Serialize(Stream s, long v) { new BinaryWriter(s).Write(v); }
        public static void Serialize(Stream s, bool v) { new BinaryWriter(s).Write(v); }
        public static void Serialize(Stream s, string v) { WriteValue(new BinaryWriter(s, Encoding.UTF8), v, typeof(string)); }
        public static void Serialize(Stream s, object v) { WriteValue(new BinaryWriter(s, Encoding.UTF8), v, v == null ? typeof(object) : v.GetType()); }

        public static void Deserialize(Stream s, out int v) { v = new BinaryReader(s).ReadInt32(); }
        public static void Deserialize(Stream s, out bool v) { v = new BinaryReader(s).ReadBoolean(); }
        public static void Deserialize(Stream s, ref long v) { v = new BinaryReader(s).ReadInt64(); }
        public static void Deserialize(Stream s, ref string v) { v = (string)ReadValue(new BinaryReader(s, Encoding.UTF8), typeof(string)); }

        private static IEnumerable<FieldInfo> Fields(Type t)
        {
            var chain = new List<Type>();
            for (Type x = t; x != null && x != typeof(object); x = x.BaseType) chain.Insert(0, x);
            foreach (Type x in chain)
                foreach (FieldInfo f in x.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) yield return f;
        }

        internal static void WriteObject(BinaryWriter w, object o, Type t)
        {
            foreach (FieldInfo f in Fields(t)) WriteValue(w, f.GetValue(o), f.FieldType);
            w.Flush();
        }

        internal static void ReadInto(BinaryReader r, object o, Type t)
        {
            foreach (FieldInfo f in Fields(t)) f.SetValue(o, ReadValue(r, f.FieldType));
        }

        internal static void WriteValue(BinaryWriter w, object v, Type t)
        {
            if (t.IsEnum) { w.Write(Convert.ToInt64(v)); return; }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write((bool)v); return;
                case TypeCode.Byte: w.Write((byte)v); return;
                case TypeCode.SByte: w.Write((sbyte)v); return;
                case TypeCode.Int16: w.Write((short)v); return;
                case TypeCode.UInt16: w.Write((ushort)v); return;
                case TypeCode.Int32: w.Write((int)v); return;
                case TypeCode.UInt32: w.Write((uint)v); return;
                case TypeCode.Int64: w.Write((long)v); return;
                case TypeCode.UInt64: w.Write((ulong)v); return;
                case TypeCode.Single: w.Write((float)v); return;
                case TypeCode.Double: w.Write((double)v); return;
                case TypeCode.Decimal: w.Write((decimal)v); return;
                case TypeCode.Char: w.Write((char)v); return;
                case TypeCode.DateTime: w.Write(((DateTime)v).ToBinary()); return;
                case TypeCode.String: w.Write(v != null); if (v != null) w.Write((string)v); return;
            }
            if (t == typeof(Guid)) { w.Write(((Guid)v).ToByteArray()); return; }
            if (t == typeof(TimeSpan)) { w.Write(((TimeSpan)v).Ticks); return; }
            if (Nullable.GetUnderlyingType(t) != null)
            {
                w.Write(v != null);
                if (v != null) WriteValue(w, v, Nullable.GetUnderlyingType(t));
                return;
            }
            w.Write(v != null);
            if (v == null) return;
            if (t == typeof(byte[])) { var b = (byte[])v; w.Write(b.Length); w.Write(b); return; }
            if (t.IsArray)
            {
                var a = (Array)v; w.Write(a.Length);
                foreach (object e in a) WriteValue(w, e, t.GetElementType());
                return;
            }
            if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType)
            {
                var l = (IList)v; w.Write(l.Count);
                foreach (object e in l) WriteValue(w, e, t.GetGenericArguments()[0]);
                return;
            }
            if (t == typeof(object) || t.IsInterface || t.IsAbstract)
            {
                // Values held as object travel with their type name.
                w.Write(v.GetType().AssemblyQualifiedName);
                WriteValue(w, v, v.GetType());
                return;
            }
            WriteObject(w, v, t);
        }

        internal static object ReadValue(BinaryReader r, Type t)
        {
            if (t.IsEnum) return Enum.ToObject(t, r.ReadInt64());
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.Decimal: return r.ReadDecimal();
                case TypeCode.Char: return r.ReadChar();
                case TypeCode.DateTime: return DateTime.FromBinary(r.ReadInt64());
                case TypeCode.String: return r.ReadBoolean() ? r.ReadString() : null;
            }
            if (t == typeof(Guid)) return new Guid(r.ReadBytes(16));
            if (t == typeof(TimeSpan)) return new TimeSpan(r.ReadInt64());
            if (Nullable.GetUnderlyingType(t) != null) return r.ReadBoolean() ? ReadValue(r, Nullable.GetUnderlyingType(t)) : null;
            if (!r.ReadBoolean()) return null;
            if (t == typeof(byte[])) return r.ReadBytes(r.ReadInt32());
            if (t.IsArray)
            {
                int n = r.ReadInt32();
                Array a = Array.CreateInstance(t.GetElementType(), n);
                for (int i = 0; i < n; i++) a.SetValue(ReadValue(r, t.GetElementType()), i);
                return a;
            }
            if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType)
            {
                int n = r.ReadInt32();
                var l = (IList)Activator.CreateInstance(t);
                for (int i = 0; i < n; i++) l.Add(ReadValue(r, t.GetGenericArguments()[0]));
                return l;
            }
            if (t == typeof(object) || t.IsInterface || t.IsAbstract)
            {
                return ReadValue(r, Type.GetType(r.ReadString(), true));
            }
            object o = Activator.CreateInstance(t, true);
            ReadInto(r, o, t);
            return o;
        }
    }

    /// <summary>Serializes gateway messages into datagrams and back, logging failures.</summary>
    public static class CompactDataSupport
    {
        public static void SerializeToStream(string senderId, EGatewayHandlerCommon.EGLogger logger, int msgType, int msgVersion,
            EGatewayDefs.EServiceClass serviceClass, int timeoutSec, uint seqNumber, ISerializable msg, ref NetDatagram datagram)
        {
            var ms = new MemoryStream();
            msg.Serialize(ms);
            datagram = new NetDatagram(msgType, msgVersion, serviceClass, ms.GetBuffer(), 0, (int)ms.Length, timeoutSec, seqNumber);
        }

        public static bool DeserializeStream(string context, EGatewayHandlerCommon.EGLogger logger, ISerializable msg, byte[] data)
        {
            try
            {
                msg.Deserialize(new MemoryStream(data ?? new byte[0]));
                return true;
            }
            catch (Exception ex)
            {
                if (logger != null) logger.Log(ELogLevel.LOGSYS_ERROR, "{0}: cannot read {1}: {2}", ErrorCode.GENERAL_ERROR, context, msg.GetType().Name, ex.Message);
                return false;
            }
        }
    }
}
