// Stand-in for the MiveZo cloud: the HTTP calls the programs and installer make, answered from the in-memory state.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;

namespace Cloud;

public static class Routes
{
    static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static IResult Json(JsonNode n, int status = 200) => Results.Text(n?.ToJsonString(Plain) ?? "null", "application/json", null, status);
    static IResult Error(int status, string message) => Json(new JsonObject { ["error"] = true, ["message"] = message }, status);

    static async Task<JsonObject> ReadObject(HttpRequest req)
    {
        using var reader = new StreamReader(req.Body);
        var text = await reader.ReadToEndAsync();
        if (string.IsNullOrWhiteSpace(text)) return new JsonObject();
        try { return JsonNode.Parse(text) as JsonObject; }
        catch (JsonException) { return null; }
    }

    static Venue Authorized(HttpRequest req, Store store) => store.VenueByAccessToken(Program.Bearer(req));

    public static void Map(WebApplication app, Store store)
    {
        // ---- auth ----
        app.MapPost("/auth/token", async (HttpRequest req) =>
        {
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            Venue v;
            switch (body["grant_type"]?.ToString())
            {
                case "refresh_token":
                    // LWBrain sends the token under API_KEY, the installer under refresh_token.
                    v = store.VenueByRefreshToken(body["API_KEY"]?.ToString() ?? body["refresh_token"]?.ToString());
                    break;
                case "password":
                    v = store.FindVenueByUser(body["username"]?.ToString());
                    if (v != null && v.Password != body["password"]?.ToString()) v = null;
                    break;
                default:
                    return Json(new JsonObject { ["error"] = "unsupported_grant_type" }, 400);
            }
            if (v == null) return Json(new JsonObject { ["error"] = "invalid_grant" }, 400);
            return Json(store.IssueTokens(v));
        });

        app.MapPost("/auth/logout", (HttpRequest req) =>
        {
            if (!store.RevokeAccessToken(Program.Bearer(req))) return Results.Unauthorized();
            return Json(new JsonObject { ["logged_out"] = true });
        });

        // ---- venue ----
        app.MapGet("/venues/status", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            lock (store) return Json(v.Data.DeepClone());
        });

        app.MapGet("/cc-gifting-settings", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            lock (store) return Json(v.GiftingSettings.DeepClone());
        });

        app.MapPost("/venues/{id}/online", async (HttpRequest req, string id) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            if (v.Id != id) return Error(403, $"token is for venue {v.Id}");
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var online = new JsonObject
            {
                ["venue_id"] = v.Id,
                ["pos_connected"] = body["pos_connected"]?.DeepClone(),
                ["version"] = body["version"]?.DeepClone(),
                ["last_seen"] = DateTime.UtcNow.ToString("o")
            };
            lock (store) v.Online = online;
            return Json(online.DeepClone());
        });

        app.MapPost("/venues/{id}/pos_error", async (HttpRequest req, string id) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            if (v.Id != id) return Error(403, $"token is for venue {v.Id}");
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var error = new JsonObject { ["venue_id"] = v.Id, ["received"] = DateTime.UtcNow.ToString("o"), ["error"] = body };
            lock (store)
            {
                v.PosErrors.Add(error);
                error["id"] = v.PosErrors.Count;
            }
            return Json(error.DeepClone());
        });

        app.MapPatch("/venues/{id}", async (HttpRequest req, string id) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            if (v.Id != id) return Error(403, $"token is for venue {v.Id}");
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            return Json(store.UpdateVenue(v, body));
        });

        // A server call cleared at the venue: the cloud tells the venue's brains (CLEAR_SERVER_CALL event).
        app.MapPost("/venues/{id}/clear_server_call", async (HttpRequest req, string id, IHubContext<EventHub> hub) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            if (v.Id != id) return Error(403, $"token is for venue {v.Id}");
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            // No patron_id at the top: the brain handles a server call as a venue event, not a patron one.
            var e = new JsonObject { ["type"] = "CLEAR_SERVER_CALL", ["venue_id"] = v.Id, ["arguments"] = body };
            await hub.Clients.All.SendAsync("event", e.ToJsonString(Plain));
            return Json(new JsonObject { ["type"] = "CLEAR_SERVER_CALL", ["sent_to"] = store.Connections });
        });

        // ---- patrons, quick-pays, orders ----
        app.MapGet("/patrons", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            return Json(new JsonObject { ["venue_id"] = v.Id, ["patrons"] = store.OpenPatrons(v) });
        });

        app.MapGet("/patrons/{patronId}/quickpay/{quickpayId}", (HttpRequest req, string patronId, string quickpayId) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var patron = store.FindAnyPatron(v, patronId, quickpayId);
            if (patron == null) return Error(404, $"no quick-pay {quickpayId} of patron {patronId}");
            lock (store) return Json(patron.DeepClone());
        });

        app.MapGet("/transactions", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            DateTime? Bound(string name) => DateTime.TryParse(req.Query[name].ToString(), null, System.Globalization.DateTimeStyles.AdjustToUniversal, out var d) ? d : null;
            return Json(new JsonObject { ["venue_id"] = v.Id, ["transactions"] = store.Transactions(v, Bound("from_date"), Bound("to_date")) });
        });

        app.MapPatch("/patrons/{patronId}/quickpay/{quickpayId}", async (HttpRequest req, string patronId, string quickpayId) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var patron = store.FindPatron(v, quickpayId);
            if (patron == null || patron["id"]?.ToString() != patronId) return Error(404, $"no open quick-pay {quickpayId} of patron {patronId}");
            return Json(store.PatchQuickpay(v, patron, null, body));
        });

        app.MapPatch("/orders/{orderId}/quickpay/{quickpayId}", async (HttpRequest req, string orderId, string quickpayId) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var patron = store.FindPatron(v, quickpayId);
            if (patron == null) return Error(404, $"no open quick-pay {quickpayId}");
            return Json(store.PatchQuickpay(v, patron, orderId, body));
        });

        app.MapPost("/orders/sync", async (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var qid = body["venue_quickpay_id"]?.ToString();
            var patron = string.IsNullOrEmpty(qid) ? null : store.FindPatron(v, qid);
            if (patron == null) return Error(404, $"no open quick-pay {qid}");
            if (body["patron_id"] != null && body["patron_id"].ToString() != patron["id"]?.ToString())
                return Error(409, $"quick-pay {qid} belongs to patron {patron["id"]}");
            return Json(store.SyncOrder(v, patron, body));
        });

        app.MapPost("/orders", async (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            // The open checks come under "tickets", or under "orders" with an error when the POS fee is misconfigured.
            var tickets = (body["tickets"] ?? body["orders"]) as JsonArray ?? new JsonArray();
            lock (store)
            {
                v.OpenTickets = (JsonArray)tickets.DeepClone();
                v.OrdersError = body["error"]?.DeepClone();
            }
            return Json(new JsonObject { ["venue_id"] = v.Id, ["tickets"] = tickets.Count, ["error"] = body["error"]?.DeepClone() });
        });

        app.MapGet("/orders", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            lock (store) return Json(new JsonObject { ["venue_id"] = v.Id, ["tickets"] = v.OpenTickets.DeepClone(), ["error"] = v.OrdersError?.DeepClone() });
        });

        app.MapGet("/employees", (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            lock (store) return Json(new JsonObject { ["venue_id"] = v.Id, ["employees"] = v.Employees.DeepClone() });
        });

        app.MapPost("/employees", async (HttpRequest req) =>
        {
            var v = Authorized(req, store);
            if (v == null) return Results.Unauthorized();
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var employees = body["employees"] as JsonArray ?? new JsonArray();
            lock (store) v.Employees = (JsonArray)employees.DeepClone();
            return Json(new JsonObject { ["venue_id"] = v.Id, ["employees"] = employees.Count });
        });

        // ---- public venue registration (installer) ----
        app.MapPost("/public/venues/user/{username}", (string username) =>
        {
            var taken = store.FindVenueByUser(username) != null;
            return Json(new JsonObject { ["error"] = taken, ["message"] = taken ? "user exists" : "user is free" });
        });

        app.MapPost("/public/venue", async (HttpRequest req) =>
        {
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var fields = new[] { "VENUE_NAME", "VENUE_ZIP", "VENUE_PHONE", "VENUE_USERNAME", "VENUE_PASSWORD", "VENUE_POS_TYPE" };
            var missing = fields.Where(f => string.IsNullOrWhiteSpace(body[f]?.ToString())).ToArray();
            if (missing.Length > 0) return Error(400, "missing " + string.Join(", ", missing));
            lock (store)
            {
                if (store.FindVenueByUser(body["VENUE_USERNAME"].ToString()) != null) return Error(409, "user exists");
                var first = store.FirstVenue;
                var settings = new JsonObject { ["pos_type"] = body["VENUE_POS_TYPE"].ToString() };
                var venue = new JsonObject
                {
                    ["id"] = store.NextVenueId(),
                    ["name"] = body["VENUE_NAME"].ToString(),
                    ["zip"] = body["VENUE_ZIP"].ToString(),
                    ["phone"] = body["VENUE_PHONE"].ToString(),
                    ["venue_status_id"] = 6,        // NEW_INSTALL
                    ["active"] = true,
                    ["venue_ec_charge"] = 0.75,
                    ["venue_ec_charge_enabled"] = true,
                    ["x_LogMaxArchiveDays"] = 30,
                    // Same form (JSON text or object) as the venue the stand-in was started with.
                    ["venue_settings"] = first?.Data["venue_settings"] is JsonObject ? settings : JsonValue.Create(settings.ToJsonString()),
                    ["created"] = DateTimeOffset.FromUnixTimeMilliseconds(body["CLIENT_DATE"]?.GetValue<long>() ?? DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()).ToString("o"),
                    ["username"] = body["VENUE_USERNAME"].ToString(),
                    ["password"] = body["VENUE_PASSWORD"].ToString()
                };
                var v = store.AddVenue(venue);
                return Json(new JsonObject { ["venue_id"] = v.Id, ["id"] = v.Id, ["name"] = v.Data["name"]?.DeepClone() });
            }
        });

        app.MapPost("/public/venues/account/verify", async (HttpRequest req) =>
        {
            var body = await ReadObject(req);
            if (body == null) return Error(400, "invalid JSON");
            var v = store.FindVenueByUser(body["username"]?.ToString());
            if (v == null || v.Password != body["password"]?.ToString()) return Error(401, "unknown account or wrong password");
            return Json(new JsonObject { ["id"] = v.Id, ["pos_type"] = PosType(v) });
        });

        // ---- stand-in controls ----
        // Push an event (its JSON as sent) to every connected hub client, after recording what it says about the patron.
        app.MapPost("/_events", async (HttpRequest req, IHubContext<EventHub> hub) =>
        {
            using var reader = new StreamReader(req.Body);
            var text = await reader.ReadToEndAsync();
            JsonObject e;
            try { e = JsonNode.Parse(text) as JsonObject; }
            catch (JsonException) { e = null; }
            if (e == null) return Error(400, "the event must be a JSON object");
            store.ApplyEvent(e);
            await hub.Clients.All.SendAsync("event", text);
            return Json(new JsonObject { ["type"] = e["type"]?.DeepClone(), ["sent_to"] = store.Connections });
        });

        app.MapGet("/_state", () => Json(store.Dump()));
    }

    // pos_type from venue_settings, which may be JSON text or an object.
    static string PosType(Venue v)
    {
        var s = v.Data["venue_settings"];
        if (s is JsonValue val && val.TryGetValue<string>(out var text))
        {
            try { s = JsonNode.Parse(text); } catch (JsonException) { return null; }
        }
        return (s as JsonObject)?["pos_type"]?.ToString();
    }
}
