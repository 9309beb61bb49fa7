// Stand-in for the gateway's unique record id (a GUID carried in messages) and the conversions the handlers use.
using System;
using System.Text;

namespace Elmetor.LES.EGateway
{
    [Serializable]
    public class CGwDruid
    {
        public Guid mGuid;

        public CGwDruid() { }

        public CGwDruid(Guid guid) { mGuid = guid; }

        public override string ToString() { return mGuid.ToString("D"); }

        public override bool Equals(object obj)
        {
            var other = obj as CGwDruid;
            return other != null && other.mGuid == mGuid;
        }

        public override int GetHashCode() { return mGuid.GetHashCode(); }
    }
}

namespace Elmetor.EGatewayHandlerCommon
{
    using Elmetor.LES.EGateway;

    public static class ConvertUtils
    {
        /// <summary>Null for a null, empty or malformed text.</summary>
        public static CGwDruid StringToCGwDruid(string text)
        {
            Guid g;
            return Guid.TryParse(text, out g) ? new CGwDruid(g) : null;
        }

        public static string CGwDruidToString(CGwDruid druid)
        {
            return druid == null ? null : druid.ToString();
        }

        /// <summary>The first bitCount bits as '0'/'1', most significant bit of each byte first.</summary>
        public static string BytesToBitString(byte[] bytes, int bitCount)
        {
            var sb = new StringBuilder(bitCount);
            for (int i = 0; i < bitCount && i / 8 < bytes.Length; i++)
            {
                sb.Append((bytes[i / 8] & (0x80 >> (i % 8))) != 0 ? '1' : '0');
            }
            return sb.ToString();
        }

        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static long DateTimeToTimeT(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
