/*
 * Defines a payment record holding a check's total due and open time, plus a static class of fixed
 * plugin constants.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using NLog;


namespace Plugins
{
    public class ResPosPaymentData
    {
        /// <summary>
        /// The total is kept as a string, and nothing here parses it.
        /// </summary>
        public string CheckTotalDue { get; set; }

        public DateTime CheckOpenTime { get; set; }
    }
    static class PluginConstants
    {
        public static readonly string PluginName = "ELMETOR_RES";
        public static readonly string POSProgram = "OPS";
        public static readonly int MatchPastDays = 7;
        public static readonly char ID_SEPARATOR = '-';
    }
}
