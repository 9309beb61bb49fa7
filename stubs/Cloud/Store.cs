// Stand-in for the MiveZo cloud: the in-memory state (venues, tokens, patrons with their quick-pays, orders).
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Cloud;

public class Venue
{
    // Keys of the venue file that the cloud keeps to itself.
    public static readonly string[] PrivateKeys = { "refresh_token", "username", "password", "cc_gifting_settings" };

    public JsonObject Data;                 // as GET venues/status returns it
    public string Id => Data["id"]?.ToString();
    public string RefreshToken;             // the token the venue was given; issued ones are derived from it
    public string Username, Password;
    public JsonObject GiftingSettings = new JsonObject();
    public Dictionary<string, JsonObject> Patrons = new Dictionary<string, JsonObject>();   // by quick-pay id, open ones
    public List<JsonObject> ClosedPatrons = new List<JsonObject>();
    public Dictionary<string, JsonNode> SyncedOrders = new Dictionary<string, JsonNode>();   // by TicketIdentifier JSON
    public JsonArray OpenTickets = new JsonArray();
    public JsonNode OrdersError;
    public JsonArray Employees = new JsonArray();
    public List<JsonObject> PosErrors = new List<JsonObject>();
    public JsonObject Online;
}

public class Store
{
    private readonly List<Venue> venues = new List<Venue>();
    private readonly Dictionary<string, (string venueId, DateTime expires)> accessTokens = new Dictionary<string, (string, DateTime)>();
    private int connections;
    public static readonly TimeSpan AccessTokenLifetime = TimeSpan.FromHours(1);

    public string FirstVenueId { get { lock (this) return venues.FirstOrDefault()?.Id; } }

    public Venue AddVenue(JsonObject file)
    {
        var v = new Venue { Data = (JsonObject)file.DeepClone() };
        v.RefreshToken = file["refresh_token"]?.ToString() ?? NewToken();
        v.Username = file["username"]?.ToString();
        v.Password = file["password"]?.ToString();
        if (file["cc_gifting_settings"] is JsonObject g) v.GiftingSettings = (JsonObject)g.DeepClone();
        foreach (var k in Venue.PrivateKeys) v.Data.Remove(k);
        lock (this) venues.Add(v);
        return v;
    }

    public Venue FindVenue(string id) { lock (this) return venues.FirstOrDefault(v => v.Id == id); }
    public Venue FindVenueByUser(string username) { lock (this) return venues.FirstOrDefault(v => v.Username != null && string.Equals(v.Username, username, StringComparison.OrdinalIgnoreCase)); }
    public Venue FirstVenue { get { lock (this) return venues.FirstOrDefault(); } }

    public int NextVenueId()
    {
        lock (this) return venues.Select(v => int.TryParse(v.Id, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
    }

    public int ConnectionOpened() => Interlocked.Increment(ref connections);
    public int ConnectionClosed() => Interlocked.Decrement(ref connections);
    public int Connections => Volatile.Read(ref connections);

    // ---- tokens ----

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(20)).ToLowerInvariant();

    // A refresh token issued to a venue is "<nonce>.<HMAC of the nonce keyed by the venue's token>", so
    // it stays valid across restarts of the stand-in, as the venue's stored token does.
    private static string Sign(string key, string nonce) =>
        Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(nonce))).ToLowerInvariant().Substring(0, 32);

    public Venue VenueByRefreshToken(string token)
    {
        if (string.IsNullOrEmpty(token)) return null;
        var parts = token.Split('.');
        lock (this)
            return venues.FirstOrDefault(v => token == v.RefreshToken || (parts.Length == 2 && Sign(v.RefreshToken, parts[0]) == parts[1]));
    }

    public JsonObject IssueTokens(Venue v)
    {
        var access = NewToken();
        var nonce = NewToken();
        lock (this) accessTokens[access] = (v.Id, DateTime.UtcNow + AccessTokenLifetime);
        return new JsonObject
        {
            ["access_token"] = access,
            ["refresh_token"] = nonce + "." + Sign(v.RefreshToken, nonce),
            ["token_type"] = "bearer",
            ["expires_in"] = (int)AccessTokenLifetime.TotalSeconds,
            ["venue_id"] = v.Id
        };
    }

    public bool RevokeAccessToken(string token)
    {
        lock (this) return token != null && accessTokens.Remove(token);
    }

    public Venue VenueByAccessToken(string token)
    {
        if (string.IsNullOrEmpty(token)) return null;
        lock (this)
        {
            if (!accessTokens.TryGetValue(token, out var t)) return null;
            if (t.expires < DateTime.UtcNow)
            {
                accessTokens.Remove(token);
                return null;
            }
            return venues.FirstOrDefault(v => v.Id == t.venueId);
        }
    }

    // ---- quick-pay statuses (the names QuickPayStatus.Status gives the numbers) ----

    static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
    {
        [-1] = "NONE", [1] = "CHECKED_IN", [2] = "ACTIVE", [4] = "VOIDED", [5] = "PAID", [6] = "CLOSED", [7] = "MODIFIED",
        [9] = "CLEARED", [10] = "CONFIRM_PAYMENT", [11] = "CANCELLED", [12] = "CONFIRM_GIFT", [13] = "AUTO_CLOSED",
        [14] = "TEMPORARY_PROCESSING", [15] = "INVALID_OLD_TICKET", [16] = "PAYMENT_REQUESTED", [17] = "QUICK_ENTRY"
    };
    // After these the quick-pay is over and leaves the venue's patron list.
    static readonly HashSet<string> FinalStatuses = new HashSet<string> { "CLOSED", "AUTO_CLOSED", "VOIDED" };

    public static string StatusName(JsonNode n)
    {
        if (n == null) return null;
        var s = n.ToString();
        return int.TryParse(s, out var i) && StatusNames.TryGetValue(i, out var name) ? name : s;
    }

    // The event types as LWBrain numbers them (SignalREventListener.EventType).
    static readonly string[] EventTypes =
    {
        "PATRON_CHECKIN", "PATRON_ASSIGN", "PATRON_CLEAR", "PATRON_PAYMENT", "REORDER", "VENUE_SETTINGS_UPDATE", "PATRON_CHECK_OUT",
        "HEALTH_CHECK", "PATRON_SYNC", "CHECK_APPLY_REWARD", "APPLY_REWARD", "FORCE_UPDATE_CHECK", "PATRON_CONFIRM_PAYMENT",
        "SERVER_CALL", "CLEAR_SERVER_CALL", "GIFTING_SETTINGS_UPDATE", "GIFTING_PATRON_PURCHASE", "PATRON_PAYMENT_AUTO_CLOSE"
    };

    public static string EventName(JsonNode n)
    {
        var s = n?.ToString();
        return int.TryParse(s, out var i) && i >= 0 && i < EventTypes.Length ? EventTypes[i] : s;
    }

    // ---- patrons and quick-pays ----

    public static JsonObject Quickpay(JsonObject patron) => patron["quickpay"].AsObject();

    public JsonArray OpenPatrons(Venue v)
    {
        lock (this) return new JsonArray(v.Patrons.Values.Select(p => (JsonNode)p.DeepClone()).ToArray());
    }

    public JsonObject FindPatron(Venue v, string quickpayId)
    {
        lock (this) return v.Patrons.TryGetValue(quickpayId, out var p) ? p : null;
    }

    // A patron event the cloud sends also records what it says about the patron and the quick-pay, as the
    // cloud did when the patron acted; events without patron_id and quickpay_id carry no patron.
    public void ApplyEvent(JsonObject e)
    {
        var type = EventName(e["type"]);
        var qid = e["quickpay_id"]?.ToString();
        if (e["patron_id"] == null || string.IsNullOrEmpty(qid)) return;
        lock (this)
        {
            var v = venues.FirstOrDefault(x => x.Id == e["venue_id"]?.ToString()) ?? venues[0];
            if (type == "PATRON_CHECK_OUT")
            {
                if (v.Patrons.Remove(qid, out var gone)) v.ClosedPatrons.Add(gone);
                return;
            }
            if (!v.Patrons.TryGetValue(qid, out var p))
            {
                p = new JsonObject
                {
                    ["id"] = e["patron_id"].DeepClone(),
                    ["quickpay"] = new JsonObject { ["id"] = qid, ["status"] = "CHECKED_IN", ["tip"] = 0, ["total_amount_due"] = 0, ["gift_amount"] = 0 }
                };
                v.Patrons[qid] = p;
            }
            var q = Quickpay(p);
            foreach (var k in new[] { "first_name", "last_name", "pos_customer_id", "photo_url", "food_preferences" })
                if (e[k] != null) p[k] = e[k].DeepClone();
            foreach (var (from, to) in new[] { ("table_name", "table_name"), ("tips", "tip"), ("total_amount", "total_amount_due"), ("gift_amount", "gift_amount"),
                                               ("reward_amount", "reward_amount"), ("reward_title", "reward_title"), ("ec_charge", "ec_charge"),
                                               ("server_name", "server_name"), ("ticket_creation_time", "ticket_creation_time") })
                if (e[from] != null) q[to] = e[from].DeepClone();
            var ticket = e["TicketIdentifier"] ?? e["ticket_id"];
            if (ticket != null) p["pos_check"] = ticket.DeepClone();
            if (e["quickpay"] is JsonObject eq)
                foreach (var kv in eq)
                    if (kv.Key != "id") q[kv.Key] = kv.Value?.DeepClone();
            switch (type)
            {
                case "PATRON_CHECKIN": q["status"] = "CHECKED_IN"; break;
                case "PATRON_PAYMENT":
                case "PATRON_PAYMENT_AUTO_CLOSE": q["status"] = "PAID"; break;
                case "PATRON_CONFIRM_PAYMENT": q["status"] = "CONFIRM_PAYMENT"; break;
            }
        }
    }

    // PATCH patrons/{pid}/quickpay/{qid} and orders/{check}/quickpay/{qid}: the status (under status, state or
    // quickpay_status), the POS check (posTicket, pos_check_details) and any other field the brain reports.
    public JsonObject PatchQuickpay(Venue v, JsonObject patron, string orderId, JsonObject body)
    {
        lock (this)
        {
            var q = Quickpay(patron);
            foreach (var kv in body)
            {
                switch (kv.Key)
                {
                    case "status":
                    case "state":
                    case "quickpay_status":
                        q["status"] = StatusName(kv.Value);
                        break;
                    case "posTicket":
                    case "pos_check_details":
                        patron["pos_check"] = kv.Value?.DeepClone();
                        break;
                    default:
                        q[kv.Key] = kv.Value?.DeepClone();
                        break;
                }
            }
            if (orderId != null) q["order_id"] = orderId;
            var status = q["status"]?.ToString();
            if (orderId == null && status == "CHECKED_IN")
            {
                // The patron was taken off the check.
                patron.Remove("pos_check");
                q.Remove("order_id");
            }
            if (status != null && FinalStatuses.Contains(status))
            {
                q["closed_at"] = DateTime.UtcNow.ToString("o");
                v.Patrons.Remove(q["id"].ToString());
                v.ClosedPatrons.Add(patron);
            }
            return (JsonObject)patron.DeepClone();
        }
    }

    // POST orders/sync: the check the patron sits on, its items and totals.
    public JsonObject SyncOrder(Venue v, JsonObject patron, JsonObject body)
    {
        lock (this)
        {
            var q = Quickpay(patron);
            if (body["TicketIdentifier"] != null)
            {
                patron["pos_check"] = body["TicketIdentifier"].DeepClone();
                v.SyncedOrders[body["TicketIdentifier"].ToJsonString()] = body.DeepClone();
            }
            if (body["pos_customer_id"] != null) patron["pos_customer_id"] = body["pos_customer_id"].DeepClone();
            foreach (var (from, to) in new[] { ("order_string", "order_string"), ("cashPayments", "cash_payments"), ("totalSalesTax", "total_tax"),
                                               ("totalAmount", "total_amount"), ("totalAmountDue", "total_amount_due"),
                                               ("pos_reported_amount_due", "pos_reported_amount_due"), ("employee", "server_name") })
                if (body[from] != null) q[to] = body[from].DeepClone();
            if (q["status"]?.ToString() == "CHECKED_IN") q["status"] = "ACTIVE";
            return (JsonObject)patron.DeepClone();
        }
    }

    // A patron by id and quick-pay id, open or closed.
    public JsonObject FindAnyPatron(Venue v, string patronId, string quickpayId)
    {
        lock (this)
            return v.Patrons.Values.Concat(v.ClosedPatrons).FirstOrDefault(p => p["id"]?.ToString() == patronId && Quickpay(p)["id"]?.ToString() == quickpayId);
    }

    // The closed quick-pays (transactions) whose closing time lies in [from, to]; a blank bound is open.
    public JsonArray Transactions(Venue v, DateTime? from, DateTime? to)
    {
        lock (this)
            return new JsonArray(v.ClosedPatrons
                .Where(p => DateTime.TryParse(Quickpay(p)["closed_at"]?.ToString(), null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var at)
                            && (from == null || at >= from) && (to == null || at <= to))
                .Select(p => (JsonNode)p.DeepClone()).ToArray());
    }

    // PATCH venues/{id}: venue_ec_charge and the venue_settings keys sent (venue_settings stays JSON text or an object, as it was).
    public JsonObject UpdateVenue(Venue v, JsonObject body)
    {
        lock (this)
        {
            if (body["venue_ec_charge"] != null) v.Data["venue_ec_charge"] = body["venue_ec_charge"].DeepClone();
            if (body["venue_settings"] is JsonObject changes)
            {
                var current = v.Data["venue_settings"];
                var text = current is JsonValue val && val.TryGetValue<string>(out var t) ? t : null;
                var settings = (text != null ? JsonNode.Parse(text) : current) as JsonObject ?? new JsonObject();
                foreach (var kv in changes)
                    if (kv.Value != null) settings[kv.Key] = kv.Value.DeepClone();
                v.Data["venue_settings"] = text != null ? JsonValue.Create(settings.ToJsonString()) : settings.DeepClone();
            }
            return (JsonObject)v.Data.DeepClone();
        }
    }

    public JsonObject Dump()
    {
        lock (this)
        {
            var arr = new JsonArray();
            foreach (var v in venues)
                arr.Add(new JsonObject
                {
                    ["venue"] = v.Data.DeepClone(),
                    ["username"] = v.Username,
                    ["cc_gifting_settings"] = v.GiftingSettings.DeepClone(),
                    ["online"] = v.Online?.DeepClone(),
                    ["patrons"] = new JsonArray(v.Patrons.Values.Select(p => (JsonNode)p.DeepClone()).ToArray()),
                    ["closed_patrons"] = new JsonArray(v.ClosedPatrons.Select(p => (JsonNode)p.DeepClone()).ToArray()),
                    ["synced_orders"] = new JsonArray(v.SyncedOrders.Values.Select(o => o.DeepClone()).ToArray()),
                    ["open_tickets"] = v.OpenTickets.DeepClone(),
                    ["orders_error"] = v.OrdersError?.DeepClone(),
                    ["employees"] = v.Employees.DeepClone(),
                    ["pos_errors"] = new JsonArray(v.PosErrors.Select(x => (JsonNode)x.DeepClone()).ToArray())
                });
            return new JsonObject { ["signalr_connections"] = Connections, ["venues"] = arr };
        }
    }
}
