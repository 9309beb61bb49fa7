/*
 * Holds the Aloha connection address, IDs and timeouts, with built-in defaults used when no JSON
 * is supplied. Timeouts are kept in seconds and converted to milliseconds on request.
 */
namespace Plugins
{
    using System;
    using Newtonsoft.Json;

    public class PluginSettings
    {
        public string AlohaSocketIpAddress { get; set; } = "192.168.1.201";
        public int AlohaSocketPort { get; set; } = 3310;
        public long EmployeeJobCodeId { get; set; } = 151;
        public long TerminalId { get; set; } = 1;
        public long OrderModeId { get; set; } = 1;
        public long EmployeeNumber { get; set; } = 998;
        public long OpenPriceItemId { get; set; } = 800010;
        public long PatronNameItemId { get; set; } = 900002;
        public long RewardTenderTypeId { get; set; } = 23;
        public int SendTimeout { get; set; } = 10;
        public int ReceiveTimeout { get; set; } = 10;
        public long TransferTableNumber { get; set; } = 1;
        public string TableNamePrefix { get; set; } = "Table";

        /// <summary>
        /// Converts seconds to milliseconds with a one-second floor: 10 gives 10000, while 0 or a
        /// negative value gives 1000.
        /// </summary>
        public int SendTimeoutMS()
        {
            return Math.Max(1000, (this.SendTimeout * 1000));
        }

        /// <summary>
        /// Same conversion as SendTimeoutMS, applied to ReceiveTimeout.
        /// </summary>
        public int ReceiveTimeoutMS()
        {
            return Math.Max(1000, (this.ReceiveTimeout * 1000));
        }


        /// <summary>
        /// Blank or null input returns the defaults. Properties missing from the JSON keep their
        /// initializer values, because Json.NET builds the object through the parameterless
        /// constructor first.
        /// </summary>
        public static PluginSettings LoadSettings(string json = null)
        {
            PluginSettings settings = new PluginSettings();
            if (!String.IsNullOrWhiteSpace(json))
            {
                settings = JsonConvert.DeserializeObject<PluginSettings>(json);
            }

            return settings;
        }
    }
}
