// The OAuth challenge login over HTTPS at port - 2: a salt for a session, the client's RSA-SHA1
// signature over salt and client secret checked with the public half of the program's key
// (stubs/keys/api_gateway_client_public_key.pem), then a token that the gRPC calls must carry.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CentralUnit;

public static class OAuth
{
    private static readonly ConcurrentDictionary<string, byte[]> salts = new();

    // The tokens handed out, by token id.
    public static readonly ConcurrentDictionary<string, string> Tokens = new();

    // A token a refresh replaced stays valid until its timeout, as on the unit: a call the program
    // sent with it before the refresh's answer came back still passes.
    public static readonly ConcurrentDictionary<string, DateTime> Replaced = new();

    public static void Map(WebApplication app)
    {
        var clientKey = RSA.Create();
        clientKey.ImportFromPem(File.ReadAllText(Path.Combine(Program.Options["keys"], "api_gateway_client_public_key.pem")));
        const string path = "/oauth/authorize";

        app.MapGet(path, (HttpContext http, string client_flow_type, string client_id, string session_id) =>
        {
            var salt = RandomNumberGenerator.GetBytes(32);
            salts[session_id] = salt;
            http.Response.Headers["response-path"] = "/challenge";
            http.Response.Headers["sign-function"] = "SHA1WithRSA";
            http.Response.Headers["cu-number"] = "1";
            return Convert.ToBase64String(salt);
        });
        app.MapPost(path + "/challenge", (HttpContext http) =>
        {
            var form = http.Request.Form;
            if (DateTime.Now < Program.AwayUntil) return Results.StatusCode(503);
            if (!salts.TryRemove(form["session_id"].ToString(), out var salt)) return Results.Unauthorized();
            var signed = salt.Concat(Encoding.UTF8.GetBytes(Program.Options["client-secret"])).ToArray();
            if (!clientKey.VerifyData(signed, Convert.FromBase64String(form["challenge_response"]), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1))
                return Results.Unauthorized();
            var id = Guid.NewGuid().ToString();
            Tokens[id] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
            http.Response.Headers["timeout-millis"] = "60000";
            http.Response.Headers["jwtId"] = id;
            http.Response.Headers["refresh-token-path"] = "/oauth/refresh";
            http.Response.Headers["release-token-path"] = "/oauth/release";
            http.Response.Headers["grpc-port"] = (Program.Port - 1).ToString();
            return Results.Text(Tokens[id]);
        });
        app.MapPost("/oauth/refresh", (HttpContext http) =>
        {
            var id = http.Request.Form["token_id"].ToString();
            if (!Tokens.ContainsKey(id)) return Results.Unauthorized();
            Replaced[Tokens[id]] = DateTime.Now.AddMilliseconds(60000);
            Tokens[id] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
            http.Response.Headers["jwtid"] = id;
            return Results.Text(Tokens[id]);
        });
        app.MapPost("/oauth/release", (HttpContext http) =>
            Tokens.TryRemove(http.Request.Form["token_id"].ToString(), out _) ? Results.Ok() : Results.Unauthorized());
    }

    // The server certificate for the unit's address, issued by a CA the stand-in makes once for the
    // user (beside Mono's store, so every copy of the stand-in shares it) and adds to Mono's trust
    // store of the user (cert-sync), as a unit's CA is trusted. cert-sync keeps only the CAs it is
    // given and never replaces a file of the same subject, so each CA's subject is its own.
    public static X509Certificate2 Certificate()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "central-unit-stand-in")).FullName;
        var caFile = Path.Combine(folder, "ca.pfx");
        if (!File.Exists(caFile))
        {
            var request = new CertificateRequest($"CN=Central unit stand-in CA {DateTime.UtcNow:yyyyMMddHHmmssfff}", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            File.WriteAllBytes(caFile, request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(10)).Export(X509ContentType.Pfx));
        }
        var ca = new X509Certificate2(caFile, (string)null, X509KeyStorageFlags.Exportable);
        var caPem = Path.Combine(folder, "ca.crt");
        File.WriteAllText(caPem, ca.ExportCertificatePem());
        Process.Start(new ProcessStartInfo("cert-sync", new[] { "--user", "--quiet", caPem }) { RedirectStandardOutput = true })?.WaitForExit();

        var key = RSA.Create(2048);
        var server = new CertificateRequest("CN=" + Program.Address, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        // Mono reads no IP entries, so the address is a DNS name too.
        names.AddDnsName(Program.Address.ToString());
        names.AddIpAddress(Program.Address);
        server.CertificateExtensions.Add(names.Build());
        server.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        using var issued = server.Create(ca, DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1), RandomNumberGenerator.GetBytes(8));
        return new X509Certificate2(issued.CopyWithPrivateKey(key).Export(X509ContentType.Pfx));
    }
}
