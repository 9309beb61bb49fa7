/*
 * Holds snake_case key strings such as user_name and ticket_id, so other code refers to field
 * names through one shared class instead of repeating literals. Most entries map a camelCase
 * member to its underscore form; single-word keys such as body or code are unchanged.
 */
namespace MiveZo.LWBrainProxy.Utilities
{
    public static class FieldName
    {
        /// <summary>
        /// These are plain static fields, not const or readonly, so an assignment at run time
        /// changes the key seen by every later reader.
        /// </summary>
        public static string body = "body";
        public static string code = "code";
        public static string token = "token";
        public static string status = "status";
        public static string action = "action";
        public static string password = "password";
        public static string userName = "user_name";
        public static string deviceId = "device_id";
        public static string patronId = "patron_id";
        public static string patrons = "patrons";
        public static string patronFirstName = "patron_first_name";
        public static string patronLastName = "patron_last_name";
        public static string ticket = "ticket";
        public static string ticketId = "ticket_id";
        public static string quickpayId = "quickpay_id";
        public static string venueQuickpayId = "venue_quickpay_id";
        public static string grantType = "grant_type";
        public static string refreshToken = "refresh_token";
        public static string employeeName = "employee_name";
        public static string fromDate = "from_date";
        public static string toDate = "to_date";
        public static string id = "id";
        public static string venueEcCharge = "venue_ec_charge";
        public static string venueSettings = "venue_settings";
        public static string reorder = "reorder";
        public static string reorderTimeout = "reorder_timeout";
        public static string photoUrl = "photo_url";
}
}
