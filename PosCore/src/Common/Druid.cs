using System;
using Elmetor.EGatewayHandlerCommon;
namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// Simphony2 Druid (PosCore Universal ID) class
    /// </summary>
    public class Druid
    {
        private string m_Druid = string.Empty;
        /// <summary>
        /// Shared by every Druid generated afterwards. Until Initialize runs, generated IDs end in
        /// 99999999.
        /// </summary>
        private static string m_PidString = "99999999";

        /// <summary>
        /// Constructor of PosCore universal ID.
        /// </summary>
        /// <param name="druid">universal ID</param>
        public Druid(string druid)
        {
            // The string is stored as given, with no checks.
            m_Druid = druid;
        }

        /// <summary>
        /// Constructor which automatically generates Universal ID.
        /// </summary>
        public Druid()
        {
            m_Druid = NewDruid();
        }

        /// <summary>
        /// Convert class instance to string value
        /// </summary>
        /// <returns>string value of class</returns>
        public override string ToString()
        {
            return m_Druid;
        }

        /// <summary>
        /// Convert class to CGwDruid class
        /// </summary>
        /// <returns>CGwDruid class</returns>
        public Elmetor.LES.EGateway.CGwDruid ConvertToCGwDruid()
        {
            return Druid.ConvertToCGwDruid(this);
        }

        /// <summary>
        /// Generate PosCore universal ID.
        /// </summary>
        /// <returns>string representation of PosCore universal ID.</returns>
        private static string NewDruid()
        {
            // 32 hex digits from the GUID plus the 8-digit PID string make 40 characters, the same
            // length as ZeroDruid.
            return Guid.NewGuid().ToString("N") + m_PidString;
        }

        /// <summary>
        /// Zero Druid
        /// </summary>
        /// <returns>Returns a zero Druid.</returns>
        public static Druid ZeroDruid()
        {
            return new Druid((new string('0', 40)));
        }

        /// <summary>
        /// Generate new Druid
        /// </summary>
        /// <returns>Returns a new Druid.</returns>
        public static Druid Generate()
        {
            return new Druid();
        }

        /// <summary>
        /// Initialize the PID string portion of the druid for this workstation
        /// </summary>
        /// <param name="workstationId"></param>
        public static void Initialize(int workstationId)
        {
            // Keeps the last 8 digits, zero-padded: workstation 42 gives "00000042", and 123456789
            // gives "23456789".
            m_PidString = (workstationId % 100000000).ToString("00000000");
        }

        /// <summary>
        /// Convert class CGwDruid
        /// </summary>
        /// <param name="druid">string value of class</param>
        /// <returns>CGwDruid class</returns>
        public static Elmetor.LES.EGateway.CGwDruid ConvertToCGwDruid(Druid druid)
        {
            return ConvertUtils.StringToCGwDruid(druid.ToString());
        }
    }
}
