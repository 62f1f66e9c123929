// Stand-in for a central unit (G3 DoIP) on the local network, for running the program's jobs
// without one: SSH with exec, a shell, SCP and an SFTP directory listing at --port (default 55955),
// the OAuth challenge login over HTTPS at port - 2, gRPC (h2c) at port - 1, and an SSDP responder.
// Its file system is the folder given as --root: the absolute paths the program names live under
// it. It listens on 127.0.0.1 only, or on --address inside a network namespace a test made, where
// it also answers the SSDP search.
//   dotnet run --project stubs/CentralUnit -- --root <folder> [--port 55955] [--user prosoft --password prosoft]
//     [--serial 123456] [--type 10309] [--mac 02:00:00:00:00:01]
//     [--installation <cloud id>] [--number 1] [--broker amqp://...] [--cloud http://...] [--relay 127.0.0.1] (Amqp.cs)
using System.Net;
using System.Security.Cryptography;

namespace CentralUnit;

public static class Program
{
    public static Dictionary<string, string> Options = new()
    {
        ["root"] = "cu-root", ["address"] = "127.0.0.1", ["port"] = "55955", ["user"] = "prosoft", ["password"] = "prosoft",
        ["serial"] = "123456", ["type"] = "10309", ["mac"] = "02:00:00:00:00:01",
        // The client secret the program's OAuth client sends with its signature (ApiGatewayClientBuilder).
        ["client-secret"] = "YOUR_CLIENT_SECRET",
        ["keys"] = Path.Combine(AppContext.BaseDirectory, "keys"),
    };

    public static string Root => Path.GetFullPath(Options["root"]);
    public static int Port => int.Parse(Options["port"]);
    public static IPAddress Address => IPAddress.Parse(Options["address"]);

    // The unit is away (restarting or rebooting) until this time.
    public static DateTime AwayUntil;

    // The path under the root for a path on the unit.
    public static string Local(string path) => Path.Combine(Root, path.TrimStart('/'));

    // A new unit's files: its environment, identity, time zone and installed packages; the serial
    // and type are written at each start, from the options.
    private static void Seed()
    {
        void Write(string path, string text, bool always = false)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Local(path)));
            if (always || !File.Exists(Local(path))) File.WriteAllText(Local(path), text);
        }
        Write("/cyladex/config/cyladexd.env", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cyladexd.env")));
        Write("/cyladex/config/serialnumber", Options["serial"] + "\n", true);
        Write("/cyladex/config/tdstype", Options["type"] + "\n", true);
        Write("/etc/timezone", "Europe/Brussels\n");
        // The operating system's build, which the program reads as hex: 0x1350000 = 20250624, a current one.
        Write("/home/app/config/updates.json", "{\n  \"version\": 1350000,\n  \"updates\": []\n}\n");
        foreach (var package in new[] { "doip-bundle:5.0.0", "firmware-bundle:5.0.0", "tunnel-bundle:1.0.0", "tunnel:1.0.0", "m4fw-tds10300:1.0.0" })
            Write("/var/lib/rpm/installed/" + package.Split(':')[0], package.Split(':')[1] + "\n");
        Write(FactoryReset.Tester, "connection tester\n");
        // The unit's own key pair, made once for its serial (as the program pads it): the public half
        // lies where the program reads it and where the other units' keys land.
        var environment = Shell.Environment();
        var serial = int.Parse(Options["serial"]).ToString("000000000");
        if (!File.Exists(Local($"{environment["REMOTE_CENTRALUNIT_CERTIFICATE_HOME"]}/{serial}_public_key.pem")))
        {
            using var key = RSA.Create(2048);
            Write($"{environment["CENTRALUNIT_CERTIFICATE_HOME"]}/{serial}_private_key.pem", key.ExportRSAPrivateKeyPem(), true);
            Write($"{environment["REMOTE_CENTRALUNIT_CERTIFICATE_HOME"]}/{serial}_public_key.pem", key.ExportSubjectPublicKeyInfoPem(), true);
        }
        Directory.CreateDirectory(Local(Shell.Environment()["LOG_STORE"]));
        Directory.CreateDirectory(Local("/tmp"));
        Directory.CreateDirectory(Local("/backup/dump"));
    }

    public static async Task Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2) Options[args[i].TrimStart('-')] = args[i + 1];
        Directory.CreateDirectory(Root);
        Seed();
        var builder = WebApplication.CreateBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddGrpc();
        builder.Services.AddSingleton<Grpc.AspNetCore.Server.Model.IServiceMethodProvider<Outputs>, Outputs>();
        var certificate = OAuth.Certificate();
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            kestrel.Listen(Address, Port - 2, o => o.UseHttps(certificate));
            kestrel.Listen(Address, Port - 1, o => o.Protocols = Microsoft.AspNetCore.Server.Kestrel.Core.HttpProtocols.Http2);
        });
        var app = builder.Build();
        OAuth.Map(app);
        Diagnostics.Map(app);
        app.MapGrpcService<ConnectionEndpoint>();
        app.MapGrpcService<InterfaceEndpoint>();
        app.MapGrpcService<ProjectInfoEndpoint>();
        await app.StartAsync();
        if (!IPAddress.IsLoopback(Address)) _ = Ssdp.RunAsync(Address);
        var ssh = Ssh.RunAsync(Address, Port);
        _ = Amqp.RunAsync();
        await Task.WhenAny(ssh, app.WaitForShutdownAsync());
        if (ssh.IsFaulted) await ssh;
    }
}
