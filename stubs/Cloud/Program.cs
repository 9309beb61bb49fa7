// Stand-in for the MiveZo cloud: auth/token, the UAPI REST calls, the SignalR hub /signalr, the update folder and the public venue-registration calls, state in memory.
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.FileProviders;

namespace Cloud;

public static class Program
{
    // Written by stubs/Cloud/setup.sh.
    const string TlsDir = "/var/lib/mivezo-cloud";

    public static int Main(string[] args)
    {
        string venueFile = null, updateDir = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--venue") venueFile = args[++i];
            else if (args[i] == "--update") updateDir = args[++i];
        }
        if (venueFile == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project stubs/Cloud -- --venue <venue.json> [--update <folder>]");
            return 2;
        }

        var store = new Store();
        store.AddVenue(JsonNode.Parse(File.ReadAllText(venueFile)).AsObject());

        var builder = WebApplication.CreateBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var cert = X509Certificate2.CreateFromPemFile(Path.Combine(TlsDir, "server.crt"), Path.Combine(TlsDir, "server.key"));
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 443, l => l.UseHttps(cert)));
        builder.Services.AddSingleton(store);
        builder.Services.AddSignalR();
        var app = builder.Build();

        // Print each call: method, host, path, body; and the status when it failed.
        app.Use(async (ctx, next) =>
        {
            var req = ctx.Request;
            string body = "";
            if (req.ContentLength > 0 || req.Headers.TransferEncoding.Count > 0)
            {
                req.EnableBuffering();
                using (var reader = new StreamReader(req.Body, leaveOpen: true)) body = await reader.ReadToEndAsync();
                req.Body.Position = 0;
            }
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {req.Method} {req.Host}{req.Path}{req.QueryString} {body}".TrimEnd());
            await next();
            if (ctx.Response.StatusCode >= 400) Console.WriteLine($"  -> {ctx.Response.StatusCode}");
        });

        // The hub takes the venue's access token (Authorization header or access_token query).
        app.Use(async (ctx, next) =>
        {
            if (ctx.Request.Path.StartsWithSegments("/signalr"))
            {
                var token = ctx.Request.Query["access_token"].ToString();
                var venue = store.VenueByAccessToken(string.IsNullOrEmpty(token) ? Bearer(ctx.Request) : token);
                if (venue == null)
                {
                    ctx.Response.StatusCode = 401;
                    return;
                }
                ctx.Items["venue"] = venue.Id;
            }
            await next();
        });

        if (updateDir != null)
        {
            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = new PhysicalFileProvider(Path.GetFullPath(updateDir)),
                RequestPath = "/update",
                ServeUnknownFileTypes = true
            });
        }

        Routes.Map(app, store);
        app.MapHub<EventHub>("/signalr");

        Console.WriteLine($"MiveZo cloud stand-in on https://127.0.0.1:443, venue {store.FirstVenueId}" + (updateDir != null ? $", update folder {Path.GetFullPath(updateDir)}" : ""));
        app.Run();
        return 0;
    }

    public static string Bearer(HttpRequest req)
    {
        var auth = req.Headers.Authorization.ToString();
        return auth.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : null;
    }
}

// Every client gets the events pushed with POST /_events on its "event" method (one string: the event JSON).
public class EventHub : Hub
{
    private readonly Store store;
    public EventHub(Store store) { this.store = store; }

    public override Task OnConnectedAsync()
    {
        Console.WriteLine($"  signalr connected {Context.ConnectionId} venue {Context.GetHttpContext()?.Items["venue"]} ({store.ConnectionOpened()} connected)");
        return base.OnConnectedAsync();
    }

    public override Task OnDisconnectedAsync(Exception exception)
    {
        Console.WriteLine($"  signalr disconnected {Context.ConnectionId} ({store.ConnectionClosed()} connected)");
        return base.OnDisconnectedAsync(exception);
    }
}
