/*
 * Holds the four gifting item and tender values sent with the cloud settings. InitSettings builds
 * an instance from JSON text, and GiftingSettingsChanged compares an already parsed dictionary
 * with an instance to tell whether any of those values differ.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NLog;

namespace MiveZo.Core
{
    public class MiveZoGiftingSettings
    {
        /// <summary>
        /// JSON keys for the four properties below, matched case-sensitively.
        /// </summary>
        public static readonly string GIFTING_ITEM_ID    = "GiftingItemId";
        public static readonly string GIFTING_ITEM_NAME  = "GiftingItemName";
        public static readonly string GIFTING_TENDER_ID  = "GiftingTenderId";
        public static readonly string GIFTING_TENDER_NAME = "GiftingTenderName";

        public string GiftingItemId { get; set; }
        public string GiftingItemName { get; set; }
        public string GiftingTenderId { get; set; }
        public string GiftingTenderName { get; set; }

        // load settings downloaded from cloud with config script
        public static MiveZoGiftingSettings InitSettings(string json)
        {
            var settings = new MiveZoGiftingSettings();

            // The text must be a JSON object, and nothing is caught here, so a parse error
            // propagates to the caller. A missing key leaves its property null, while a key
            // holding a null value gives an empty string through Convert.ToString.
            var values = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            object value = null;
            if (values.TryGetValue(GIFTING_ITEM_ID, out value))
            {
                settings.GiftingItemId = Convert.ToString(value);
            }
            if (values.TryGetValue(GIFTING_ITEM_NAME, out value))
            {
                settings.GiftingItemName = Convert.ToString(value);
            }
            if (values.TryGetValue(GIFTING_TENDER_ID, out value))
            {
                settings.GiftingTenderId = Convert.ToString(value);
            }
            if (values.TryGetValue(GIFTING_TENDER_NAME, out value))
            {
                settings.GiftingTenderName = Convert.ToString(value);
            }
            return settings;
        }

        /// <summary>
        /// Returns true at the first key whose value differs. Keys absent from json are not
        /// compared, and a null json or a conversion error gives false.
        /// </summary>
        public bool GiftingSettingsChanged(Dictionary<string, object> json)
        {
            if (json == null)
            {
                return false;
            }

            try
            {
                object value = null;
                // Values are compared as text, so a JSON number 12 matches a stored "12". A null
                // value becomes an empty string and so differs from a property that is still null.
                if (json.TryGetValue(GIFTING_ITEM_ID, out value) && !string.Equals(this.GiftingItemId, Convert.ToString(value)))
                {
                    return true;
                }
                if (json.TryGetValue(GIFTING_ITEM_NAME, out value) && !string.Equals(this.GiftingItemName, Convert.ToString(value)))
                {
                    return true;
                }
                if (json.TryGetValue(GIFTING_TENDER_ID, out value) && !string.Equals(this.GiftingTenderId, Convert.ToString(value)))
                {
                    return true;
                }
                if (json.TryGetValue(GIFTING_TENDER_NAME, out value) && !string.Equals(this.GiftingTenderName, Convert.ToString(value)))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Warn(string.Format("Exception: {0}", e.ToString()));
                return false;
            }
            return false;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
