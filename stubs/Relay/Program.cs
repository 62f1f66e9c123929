// Stand-in for the SSH relay server of remote connections (the cloud hands out its host; the
// program's SSH client takes port 22): a plain SSH server on --address (127.0.0.1) and --port (22)
// that lets its one account (--user, --password) forward a local port to a host and port on its
// side (direct-tcpip), where a unit's reverse tunnel ends; here the central-unit stand-in's own SSH
// port. Its host key (ECDSA) is made at each start and its MD5 fingerprint registered with the
// cloud stand-in (--cloud) under the address, as the cloud lists its relay servers.
//   dotnet run --project stubs/Relay -- [--address 127.0.0.1] [--port 22] [--user relay --password relay] [--cloud http://127.0.0.1:8080/]
using System.Net;
using System.Net.Http.Json;
using System.Security.Cryptography;
using Microsoft.DevTunnels.Ssh;
using Microsoft.DevTunnels.Ssh.Algorithms;
using Microsoft.DevTunnels.Ssh.Events;
using Microsoft.DevTunnels.Ssh.Tcp;

var options = new Dictionary<string, string>
{
    ["address"] = "127.0.0.1", ["port"] = "22", ["user"] = "relay", ["password"] = "relay", ["cloud"] = "http://127.0.0.1:8080/",
};
for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];

var config = new SshSessionConfiguration();
config.AddService(typeof(PortForwardingService));
var server = new SshServer(config, new System.Diagnostics.TraceSource("relay"));
var hostKey = SshAlgorithms.PublicKey.ECDsaSha2Nistp256.GenerateKeyPair();
server.Credentials = new SshServerCredentials(hostKey);
server.SessionAuthenticating += (s, e) =>
{
    var ok = e.AuthenticationType == SshAuthenticationType.ClientPassword && e.Username == options["user"] && e.Password == options["password"];
    e.AuthenticationTask = Task.FromResult(ok ? new System.Security.Claims.ClaimsPrincipal() : null);
};
server.ExceptionRaised += (s, e) => Console.Error.WriteLine("relay: " + e.Message);

// The key-type names match the fingerprint fields by substring: "ecdsa-sha2-nistp256" finds the dsa field first.
var fingerprint = string.Join(":", MD5.HashData(hostKey.GetPublicKeyBytes(null).ToArray()).Select(b => b.ToString("x2")));
using (var cloud = new HttpClient { BaseAddress = new Uri(options["cloud"]) })
    for (int i = 0; ; i++)
    {
        try
        {
            (await cloud.PostAsJsonAsync("stub/ssh/finger/", new { hostname = options["address"], dsaFingerprint = fingerprint, ecdsaFingerprint = fingerprint })).EnsureSuccessStatusCode();
            break;
        }
        catch (HttpRequestException ex) when (i < 30)
        {
            Console.Error.WriteLine("relay: waiting for the cloud: " + ex.Message);
            await Task.Delay(1000);
        }
    }

var accepting = server.AcceptSessionsAsync(int.Parse(options["port"]), IPAddress.Parse(options["address"]));
Console.WriteLine($"Relay stand-in listening on {options["address"]}:{options["port"]}, host key {fingerprint}");
await accepting;
