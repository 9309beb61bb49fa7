/*
 * Holds configuration values, each with a hard-coded default, and builds an instance either from
 * those defaults or from optional JSON text.
 */
using System.Dynamic;
using Newtonsoft.Json;
using NLog;

namespace Plugins {
    class PluginSettings
    {
        public string PrimaryNameItemId { get; set; } = "10016";
        public string MemoNameItemId { get; set; } = "10637";
        public string ServerNumber { get; set; } = "1";
        public string XmlOpenChecksInPath { get; set; } = @"C:\sc\XML\OPEN_CHECKS\REQ";
        public string XmlOpenChecksOutPath { get; set; } = @"C:\sc\XML\xml_request";
        public string XmlOrderInPath { get; set; } = @"C:\sc\XML\XML_ORDERING\REQ";
        public string XmlOrderOutPath { get; set; } = @"C:\sc\XML\xml_confirm";
        public string TerminalNumber { get; set; } = "1";
        public string ECPaymentTypeId { get; set; } = "13";
        public string RewardDiscountId { get; set; } = "4";
        public string XmlOrderClosePath { get; set; } = @"C:\sc\XML\xml_close";
        public string GiftingTableNumber { get; set; } = "999";

        public static PluginSettings LoadSettings(string json = null)
        {
            var p = new PluginSettings();

            // Null, empty or whitespace-only input returns the defaults unchanged; otherwise
            // Json.NET builds a fresh object whose initializers run first, so keys absent from the
            // JSON keep their defaults, while the literal text null yields a null result.
            if (!string.IsNullOrWhiteSpace(json))
                p = JsonConvert.DeserializeObject<PluginSettings>(json);

            return p;
        }
    }
}
