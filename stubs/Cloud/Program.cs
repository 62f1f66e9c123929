// Stands in for the cloud's REST server that part 016's RestSharp clients call (CloudService,
// 002 CredentialManager, the repositories, SshTunnelService), at the routes WorkspaceFactory puts
// below App.config's CloudBaseUrl. A plain sign-in service on 127.0.0.1 (http://127.0.0.1:8080 unless
// --urls says otherwise): accounts answer HTTP Basic challenges, writes need the XSRF-TOKEN cookie
// echoed in the X-XSRF-TOKEN header, the PC registers a device (it logs in as ui_{tds}_{deviceID} with
// the password it chose), and installations, central units, groups, installation users and channels
// are kept in memory from what the program posts. Accounts come from --user
// email:password[:first:last] (';' between several) or POST /stub/user/.
// Billing answers unpaid: no installation has a subscription and the free trial is refused; only a
// test's own call to POST /stub/installation/{id}/service_subscription/ makes one active. The other
// /stub/ routes take what the central unit (status, tunnel) and the SSH relay (fingerprints) report.
// With RabbitMQ's management API at hand (--broker, http://cloud:cloud@127.0.0.1:15672/ unless told
// otherwise; stubs/Broker/setup makes that account) it adds each device's broker user and each
// installation's topic exchanges X.{id}.IN and X.{id}.OUT in --vhost (/), as the cloud does for
// remote connections; without a broker it only logs that.
using System.Net.Http.Json;
using System.Text;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.WebUtilities;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:8080");
builder.Logging.ClearProviders();
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull);
var app = builder.Build();
var broker = new Broker(builder.Configuration["broker"] ?? "http://cloud:cloud@127.0.0.1:15672/", builder.Configuration["vhost"] ?? "/");
var cloud = new Cloud();
foreach (var spec in (builder.Configuration["user"] ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
{
    var p = spec.Split(':');
    cloud.AddUser(new User { Email = p[0], Password = p[1], FirstName = p.ElementAtOrDefault(2) ?? p[0], SurName = p.ElementAtOrDefault(3) ?? "" });
}

IResult Fail(HttpContext ctx, int status, string message) => Results.Json(new
{
    timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), status, error = ReasonPhrases.GetReasonPhrase(status), message, path = ctx.Request.Path.Value
}, statusCode: status);
Caller Who(HttpContext ctx) => (Caller)ctx.Items["caller"];

// Every route but the availability poll and the stand-in's own routes wants an account or a device.
app.Use(async (ctx, next) =>
{
    var path = ctx.Request.Path.Value ?? "";
    if (!path.StartsWith("/meta/") && !path.StartsWith("/stub/"))
    {
        var caller = cloud.Authenticate(ctx.Request.Headers.Authorization);
        if (caller == null)
        {
            ctx.Response.Headers.WWWAuthenticate = "Basic realm=\"cloud\"";
            await Fail(ctx, 401, ctx.Request.Headers.Authorization.Count == 0 ? "Full authentication is required to access this resource" : "Bad credentials").ExecuteAsync(ctx);
            Console.WriteLine($"{ctx.Request.Method} {path} 401");
            return;
        }
        ctx.Items["caller"] = caller;
        var token = ctx.Request.Cookies["XSRF-TOKEN"];
        if (HttpMethods.IsGet(ctx.Request.Method))
        {
            if (string.IsNullOrEmpty(token))
                ctx.Response.Cookies.Append("XSRF-TOKEN", Guid.NewGuid().ToString());
        }
        else if (string.IsNullOrEmpty(token) || token != ctx.Request.Headers["X-XSRF-TOKEN"])
        {
            await Fail(ctx, 403, "Invalid CSRF Token").ExecuteAsync(ctx);
            Console.WriteLine($"{ctx.Request.Method} {path} 403");
            return;
        }
    }
    await next();
    Console.WriteLine($"{ctx.Request.Method} {path}{ctx.Request.QueryString} {ctx.Response.StatusCode}");
});

app.MapGet("/meta/hello/", () => new { time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), os = Environment.OSVersion.Platform.ToString() });

app.MapGet("/user/", (HttpContext ctx) => Who(ctx).User);

// Devices
app.MapGet("/device/", (HttpContext ctx) => { lock (cloud) return cloud.Devices.Where(d => d.User == Who(ctx).User).ToList(); });
app.MapPost("/device/", async (HttpContext ctx, [FromBody] Device device) =>
{
    lock (cloud) cloud.AddDevice(device, Who(ctx).User);
    await broker.AddUser(device.LoginName, cloud.Passwords[device.LoginName]);
    return device;
});
app.MapGet("/device/{id:long}/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Devices.FirstOrDefault(d => d.DeviceId == id && d.User == Who(ctx).User) is { } device ? Results.Ok(device) : Fail(ctx, 404, "No device with that id");
});
app.MapDelete("/device/{id:long}/", async (HttpContext ctx, long id) =>
{
    Device device;
    lock (cloud)
    {
        device = cloud.Devices.FirstOrDefault(d => d.DeviceId == id && d.User == Who(ctx).User);
        if (device == null) return Fail(ctx, 404, "No device with that id");
        cloud.RemoveDevice(device);
    }
    await broker.RemoveUser(device.LoginName);
    return Results.Ok(device);
});

// Installations
app.MapGet("/installation/", (HttpContext ctx, string role) =>
{
    lock (cloud) return cloud.Installations.Where(i => role == "si" ? cloud.IsIntegrator(i, Who(ctx).User) : cloud.Sees(i, Who(ctx).User)).ToList();
});
app.MapGet("/installation/serial", (HttpContext ctx, int serial) =>
{
    lock (cloud) return cloud.Installations.Where(i => cloud.Sees(i, Who(ctx).User) && i.CentralUnits.Any(c => c.SerialNumber == serial)).ToList();
});
app.MapPost("/installation/", async (HttpContext ctx, [FromBody] Installation installation) =>
{
    lock (cloud) cloud.AddInstallation(installation, Who(ctx).User);
    await broker.AddExchanges(installation.InstallationId);
    return installation;
});
app.MapGet("/installation/{id:long}/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Visible(id, Who(ctx)) is { } installation ? Results.Ok(installation) : Fail(ctx, 404, "No installation with that id");
});
app.MapDelete("/installation/{id:long}/", async (HttpContext ctx, long id) =>
{
    Installation installation;
    lock (cloud)
    {
        installation = cloud.Visible(id, Who(ctx));
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        if (!cloud.IsIntegrator(installation, Who(ctx).User)) return Fail(ctx, 403, "Only the system integrator can delete this installation");
        cloud.Installations.Remove(installation);
        cloud.Channels.RemoveAll(c => c.Installation.InstallationId == id);
    }
    await broker.RemoveExchanges(id);
    return Results.Ok(installation);
});
app.MapPost("/installation/{id:long}/central_unit/", (HttpContext ctx, long id, [FromBody] CentralUnit centralUnit) =>
{
    lock (cloud)
    {
        var installation = cloud.Visible(id, Who(ctx));
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        return Results.Ok(cloud.AddCentralUnit(installation, centralUnit));
    }
});
app.MapDelete("/installation/{id:long}/central_unit/", async (HttpContext ctx, long id) =>
{
    var wrapper = await ctx.Request.ReadFromJsonAsync<CentralUnit>();
    lock (cloud)
    {
        var installation = cloud.Visible(id, Who(ctx));
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        var centralUnit = installation.CentralUnits.FirstOrDefault(c => wrapper.CentralUnitId != 0 ? c.CentralUnitId == wrapper.CentralUnitId : c.SerialNumber == wrapper.SerialNumber);
        if (centralUnit == null) return Fail(ctx, 404, "No central unit with that id in this installation");
        installation.CentralUnits.Remove(centralUnit);
        return Results.Ok(centralUnit);
    }
});
app.MapGet("/installation/{id:long}/installation_user/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Visible(id, Who(ctx)) is { } installation ? Results.Ok(installation.InstallationUsers) : Fail(ctx, 404, "No installation with that id");
});
app.MapPost("/installation/{id:long}/installation_user/", (HttpContext ctx, long id, [FromBody] InstallationUser user) =>
{
    lock (cloud)
    {
        var installation = cloud.Visible(id, Who(ctx));
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        cloud.AddInstallationUser(installation, user);
        return Results.Ok(user);
    }
});
app.MapGet("/installation/{id:long}/installation_group/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Visible(id, Who(ctx)) is { } installation ? Results.Ok(installation.InstallationGroups) : Fail(ctx, 404, "No installation with that id");
});
app.MapPost("/installation/{id:long}/installation_group/", (HttpContext ctx, long id, [FromBody] InstallationGroup group) =>
{
    lock (cloud)
    {
        var installation = cloud.Visible(id, Who(ctx));
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        cloud.AddInstallationGroup(installation, group);
        return Results.Ok(group);
    }
});
// Unpaid: the free trial is refused.
app.MapPost("/installation/{id:long}/service_subscription/free/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Visible(id, Who(ctx)) == null ? Fail(ctx, 404, "No installation with that id") : Fail(ctx, 402, "No free trial is available for this installation: the service has to be paid for");
});

// Central units
app.MapGet("/central_unit/{id:long}/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.CentralUnit(id, Who(ctx)) is { } centralUnit ? Results.Ok(centralUnit) : Fail(ctx, 404, "No central unit with that id");
});
app.MapGet("/central_unit/{id:long}/status/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.CentralUnit(id, Who(ctx)) is { } centralUnit ? Results.Ok(new { connected = centralUnit.Connected }) : Fail(ctx, 404, "No central unit with that id");
});
app.MapDelete("/central_unit/{id:long}/ssh_tunnel/", (HttpContext ctx, long id) =>
{
    lock (cloud)
    {
        var centralUnit = cloud.CentralUnit(id, Who(ctx));
        if (centralUnit == null) return Fail(ctx, 404, "No central unit with that id");
        centralUnit.SshTunnelHost = null;
        centralUnit.SshTunnelPort = 0;
        centralUnit.ProsoftUser = null;
        centralUnit.ProsoftUserPassword = null;
        return Results.Ok(centralUnit);
    }
});

// Channels: one for each installation and device.
app.MapPost("/channel/", (HttpContext ctx, [FromBody] Channel channel) =>
{
    lock (cloud)
    {
        var caller = Who(ctx);
        var installation = cloud.Visible(channel.Installation?.InstallationId ?? 0, caller);
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        if (caller.Device == null) return Fail(ctx, 403, "Only a device can open a channel");
        return Results.Ok(cloud.AddChannel(installation, caller.Device));
    }
});
app.MapGet("/channel/{installationId:long}/", (HttpContext ctx, long installationId) =>
{
    lock (cloud)
    {
        var channel = cloud.Channels.FirstOrDefault(c => c.Installation.InstallationId == installationId && c.Device == Who(ctx).Device);
        return channel != null ? Results.Ok(channel) : Fail(ctx, 404, "No installationChannel with that installationID and deviceID");
    }
});

// Relay servers and the service catalogue
app.MapGet("/ssh/finger/", () => { lock (cloud) return cloud.RelayServers.ToList(); });
app.MapGet("/service/", () => new[] { new { serviceName = "remote_prosoft_connection", systemRequirements = Array.Empty<object>() } });

// The stand-in's own routes: accounts, a paid subscription (tests only), what the central unit and the relay report.
app.MapPost("/stub/user/", ([FromBody] User user) => { lock (cloud) cloud.AddUser(user); return user; });
app.MapPost("/stub/installation/{id:long}/service_subscription/", (HttpContext ctx, long id, [FromBody] Subscription subscription) =>
{
    lock (cloud)
    {
        var installation = cloud.Installations.FirstOrDefault(i => i.InstallationId == id);
        if (installation == null) return Fail(ctx, 404, "No installation with that id");
        subscription.ServiceSubscriptionId = ++cloud.LastId;
        subscription.Activated = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        if (subscription.Duration == 0) subscription.Duration = (long)TimeSpan.FromDays(365).TotalMilliseconds;
        installation.ServiceSubscriptions.Add(subscription);
        return Results.Ok(subscription);
    }
});
app.MapGet("/stub/installation/{id:long}/", (HttpContext ctx, long id) =>
{
    lock (cloud) return cloud.Installations.FirstOrDefault(i => i.InstallationId == id) is { } installation ? Results.Ok(installation) : Fail(ctx, 404, "No installation with that id");
});
app.MapPut("/stub/central_unit/{serial:int}/", (int serial, [FromBody] CentralUnitReport report) =>
{
    lock (cloud)
    {
        var centralUnits = cloud.Installations.SelectMany(i => i.CentralUnits).Where(c => c.SerialNumber == serial).ToList();
        foreach (var c in centralUnits)
        {
            c.Connected = report.Connected ?? c.Connected;
            c.SshTunnelHost = report.SshTunnelHost ?? c.SshTunnelHost;
            c.SshTunnelPort = report.SshTunnelPort ?? c.SshTunnelPort;
            c.ProsoftUser = report.ProsoftUser ?? c.ProsoftUser;
            c.ProsoftUserPassword = report.ProsoftUserPassword ?? c.ProsoftUserPassword;
        }
        return centralUnits;
    }
});
app.MapPost("/stub/ssh/finger/", ([FromBody] RelayServer relay) =>
{
    lock (cloud)
    {
        cloud.RelayServers.RemoveAll(r => r.Hostname == relay.Hostname);
        cloud.RelayServers.Add(relay);
        return relay;
    }
});

app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("Cloud stand-in listening on " + string.Join(", ", app.Urls)));
app.Run();

record Caller(User User, Device Device);

class Cloud
{
    public long LastId;
    public readonly List<User> Users = new();
    public readonly List<Device> Devices = new();
    public readonly List<Installation> Installations = new();
    public readonly List<Channel> Channels = new();
    public readonly List<RelayServer> RelayServers = new();
    // Passwords by account e-mail or device login name.
    public readonly Dictionary<string, string> Passwords = new(StringComparer.OrdinalIgnoreCase);

    public void AddUser(User user)
    {
        Users.RemoveAll(u => string.Equals(u.Email, user.Email, StringComparison.OrdinalIgnoreCase));
        user.UserId = (int)++LastId;
        user.Language ??= "en";
        Passwords[user.Email] = user.Password;
        user.Password = null;
        Users.Add(user);
    }

    public Caller Authenticate(string authorization)
    {
        if (authorization == null || !authorization.StartsWith("Basic ")) return null;
        string[] pair;
        try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':', 2); }
        catch (FormatException) { return null; }
        lock (this)
        {
            if (pair.Length != 2 || !Passwords.TryGetValue(pair[0], out var password) || password != pair[1]) return null;
            var device = Devices.FirstOrDefault(d => d.LoginName == pair[0]);
            var user = device?.User ?? Users.FirstOrDefault(u => string.Equals(u.Email, pair[0], StringComparison.OrdinalIgnoreCase));
            return user == null ? null : new Caller(user, device);
        }
    }

    public void AddDevice(Device device, User user)
    {
        device.DeviceId = ++LastId;
        device.User = user;
        Passwords[device.LoginName] = device.Password;
        device.Password = null;
        Devices.Add(device);
    }

    public void RemoveDevice(Device device)
    {
        Devices.Remove(device);
        Passwords.Remove(device.LoginName);
        Channels.RemoveAll(c => c.Device == device);
    }

    public bool IsIntegrator(Installation installation, User user) => installation.IntegratorId == user.UserId ||
        installation.InstallationUsers.Any(x => x.User?.UserId == user.UserId && x.Roles.Contains("si"));

    public bool Sees(Installation installation, User user) => installation.IntegratorId == user.UserId ||
        installation.InstallationUsers.Any(x => x.User?.UserId == user.UserId);

    public Installation Visible(long id, Caller caller) => Installations.FirstOrDefault(i => i.InstallationId == id && Sees(i, caller.User));

    public CentralUnit CentralUnit(long id, Caller caller) =>
        Installations.Where(i => Sees(i, caller.User)).SelectMany(i => i.CentralUnits).FirstOrDefault(c => c.CentralUnitId == id);

    public void AddInstallation(Installation installation, User integrator)
    {
        installation.InstallationId = ++LastId;
        installation.IntegratorId = integrator.UserId;
        var centralUnits = installation.CentralUnits ?? new List<CentralUnit>();
        var users = installation.InstallationUsers ?? new List<InstallationUser>();
        var groups = installation.InstallationGroups ?? new List<InstallationGroup>();
        installation.CentralUnits = new List<CentralUnit>();
        installation.InstallationUsers = new List<InstallationUser>();
        installation.InstallationGroups = new List<InstallationGroup>();
        installation.ServiceSubscriptions = new List<Subscription>();
        foreach (var group in groups) AddInstallationGroup(installation, group);
        foreach (var user in users) AddInstallationUser(installation, user);
        foreach (var centralUnit in centralUnits) AddCentralUnit(installation, centralUnit);
        Installations.Add(installation);
    }

    public CentralUnit AddCentralUnit(Installation installation, CentralUnit centralUnit)
    {
        centralUnit.CentralUnitId = ++LastId;
        centralUnit.InstallationId = installation.InstallationId;
        centralUnit.Installation = null;
        installation.CentralUnits.Add(centralUnit);
        return centralUnit;
    }

    // An installation user with the e-mail of an account is that account's.
    public void AddInstallationUser(Installation installation, InstallationUser user)
    {
        user.InstallationUserId = ++LastId;
        user.Installation = new IdRef { InstallationId = installation.InstallationId };
        user.Roles ??= new List<string>();
        if (user.User?.Email != null)
            user.User = Users.FirstOrDefault(u => string.Equals(u.Email, user.User.Email, StringComparison.OrdinalIgnoreCase)) ?? user.User;
        if (user.InstallationGroup != null)
            user.InstallationGroup = installation.InstallationGroups.FirstOrDefault(g => g.IdInProsoft == user.InstallationGroup.IdInProsoft) ?? user.InstallationGroup;
        installation.InstallationUsers.Add(user);
        installation.Users = installation.InstallationUsers.Where(x => x.User?.UserId > 0).Select(x => x.User).Distinct().ToList();
    }

    public void AddInstallationGroup(Installation installation, InstallationGroup group)
    {
        group.InstallationGroupId = ++LastId;
        group.Installation = new IdRef { InstallationId = installation.InstallationId };
        installation.InstallationGroups.Add(group);
    }

    public Channel AddChannel(Installation installation, Device device)
    {
        var channel = Channels.FirstOrDefault(c => c.Installation.InstallationId == installation.InstallationId && c.Device == device);
        if (channel != null) return channel;
        channel = new Channel { ChannelInfoId = ++LastId, Installation = new IdRef { InstallationId = installation.InstallationId }, Device = device };
        Channels.Add(channel);
        return channel;
    }
}

// RabbitMQ's management API: the broker users of devices and the exchanges of installations.
class Broker
{
    private readonly HttpClient _http;
    private readonly string _vhost;

    public Broker(string url, string vhost)
    {
        var uri = new Uri(url);
        _http = new HttpClient { BaseAddress = new Uri(uri.GetLeftPart(UriPartial.Authority) + "/api/"), Timeout = TimeSpan.FromSeconds(5) };
        if (uri.UserInfo.Length > 0)
            _http.DefaultRequestHeaders.Authorization = new("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(Uri.UnescapeDataString(uri.UserInfo))));
        _vhost = Uri.EscapeDataString(vhost);
    }

    public async Task AddUser(string name, string password)
    {
        if (await Send(HttpMethod.Put, $"users/{name}", new { password, tags = "" }))
            await Send(HttpMethod.Put, $"permissions/{_vhost}/{name}", new { configure = ".*", write = ".*", read = ".*" });
    }

    public Task RemoveUser(string name) => Send(HttpMethod.Delete, $"users/{name}");

    public async Task AddExchanges(long installationId)
    {
        foreach (var direction in new[] { "IN", "OUT" })
            await Send(HttpMethod.Put, $"exchanges/{_vhost}/X.{installationId}.{direction}", new { type = "topic", durable = true });
    }

    public async Task RemoveExchanges(long installationId)
    {
        foreach (var direction in new[] { "IN", "OUT" })
            await Send(HttpMethod.Delete, $"exchanges/{_vhost}/X.{installationId}.{direction}");
    }

    private async Task<bool> Send(HttpMethod method, string path, object body = null)
    {
        try
        {
            var response = await _http.SendAsync(new HttpRequestMessage(method, path) { Content = body == null ? null : JsonContent.Create(body) });
            Console.WriteLine($"broker: {method} {path} {(int)response.StatusCode}");
            return response.IsSuccessStatusCode;
        }
        catch (Exception e)
        {
            Console.WriteLine($"broker: {method} {path} failed: {e.Message}");
            return false;
        }
    }
}

class User
{
    [JsonPropertyName("userID")] public int UserId { get; set; }
    public string FirstName { get; set; }
    public string SurName { get; set; }
    public string Email { get; set; }
    public string Language { get; set; }
    public bool ProPending { get; set; }
    public string Password { get; set; }
}

class Device
{
    [JsonPropertyName("deviceID")] public long DeviceId { get; set; }
    public string Name { get; set; }
    public User User { get; set; }
    public int TdsNumber { get; set; }
    public string Password { get; set; }
    public string MachineIdentifier { get; set; }
    [JsonIgnore] public string LoginName => $"ui_{TdsNumber}_{DeviceId}";
}

class IdRef
{
    [JsonPropertyName("installationID")] public long InstallationId { get; set; }
}

class CentralUnit
{
    [JsonPropertyName("centralUnitID")] public long CentralUnitId { get; set; }
    public int IdInProsoft { get; set; }
    public string Password { get; set; }
    public int SerialNumber { get; set; }
    public int TdsNumber { get; set; }
    public string SshTunnelHost { get; set; }
    public int SshTunnelPort { get; set; }
    public string ProsoftUser { get; set; }
    public string ProsoftUserPassword { get; set; }
    [JsonPropertyName("installationID")] public long InstallationId { get; set; }
    public string JprosoftVersion { get; set; }
    // Only in the body of the add and remove calls.
    public IdRef Installation { get; set; }
    [JsonIgnore] public bool Connected { get; set; }
}

class CentralUnitReport
{
    public bool? Connected { get; set; }
    public string SshTunnelHost { get; set; }
    public int? SshTunnelPort { get; set; }
    public string ProsoftUser { get; set; }
    public string ProsoftUserPassword { get; set; }
}

class InstallationGroup
{
    [JsonPropertyName("installationGroupID")] public long InstallationGroupId { get; set; }
    public int IdInProsoft { get; set; }
    public string Name { get; set; }
    public IdRef Installation { get; set; }
}

class InstallationUser
{
    [JsonPropertyName("installationUserID")] public long InstallationUserId { get; set; }
    public User User { get; set; }
    public int? IdInProsoft { get; set; }
    public string Name { get; set; }
    public List<string> Roles { get; set; }
    public string TagNumber { get; set; }
    public string CardNumber { get; set; }
    public bool PortaEnabled { get; set; }
    public InstallationGroup InstallationGroup { get; set; }
    public IdRef Installation { get; set; }
}

class Service
{
    public string ServiceName { get; set; }
}

class Subscription
{
    [JsonPropertyName("serviceSubscriptionID")] public long ServiceSubscriptionId { get; set; }
    public Service Service { get; set; }
    public long Activated { get; set; }
    public long Duration { get; set; }
}

class Installation
{
    public string Name { get; set; }
    [JsonPropertyName("installationID")] public long InstallationId { get; set; }
    public List<CentralUnit> CentralUnits { get; set; }
    public List<User> Users { get; set; }
    public List<InstallationUser> InstallationUsers { get; set; }
    public List<InstallationGroup> InstallationGroups { get; set; }
    public List<Subscription> ServiceSubscriptions { get; set; }
    [JsonIgnore] public int IntegratorId { get; set; }
}

class Channel
{
    [JsonPropertyName("channelInfoID")] public long ChannelInfoId { get; set; }
    public IdRef Installation { get; set; }
    public Device Device { get; set; }
}

class RelayServer
{
    public string Hostname { get; set; }
    public string DsaFingerprint { get; set; }
    public string EcdsaFingerprint { get; set; }
    public string Ed25519Fingerprint { get; set; }
    public string RsaFingerprint { get; set; }
}
