// Stand-in for the gateway's small utilities: blank-string test, activity timing, GMS package serialization.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.LES.EGateway
{
    public static partial class StringUtil
    {
        public static bool IsBlank(string s)
        {
            return String.IsNullOrWhiteSpace(s);
        }
    }

    public static partial class StopwatchExtensions
    {
        /// <summary>Runs the activity and logs how long it took.</summary>
        public static void TimeThisActivity(Action activity)
        {
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                activity();
            }
            finally
            {
                LogUtils.Log(ELogLevel.DETAILED_FLOW, String.Format("{0} took {1} ms", activity.Method.Name, sw.ElapsedMilliseconds));
            }
        }
    }

    /// <summary>GMS packages: values written one after another (lists as a count and the items' public fields), carried as base64.</summary>
    public static partial class GMSSerialize
    {
        public static void Serialize<T>(ref BinaryWriter writer, T value)
        {
            MemoryStreamSerializer.WriteValue(writer, value, typeof(T));
        }

        public static BinaryReader GetPackageBinaryReader(string package)
        {
            return new BinaryReader(new MemoryStream(Convert.FromBase64String(package ?? "")), Encoding.UTF8);
        }

        public static void Deserialize<T>(ref BinaryReader reader, ref T value)
        {
            value = (T)MemoryStreamSerializer.ReadValue(reader, typeof(T));
        }

        public static void Deserialize<T>(ref BinaryReader reader, ref System.Collections.ArrayList list)
        {
            List<T> items = null;
            Deserialize<T>(ref reader, ref items);
            list = items == null ? null : new System.Collections.ArrayList(items);
        }

        public static void Deserialize<T>(ref BinaryReader reader, ref List<T> list)
        {
            list = (List<T>)MemoryStreamSerializer.ReadValue(reader, typeof(List<T>));
        }
    }
}
