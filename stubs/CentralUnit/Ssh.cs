// SSH at the unit's port: password or the project's key (stubs/keys), exec requests and a shell's
// lines (after its pty) answered by Shell, SCP (scp -t / scp -f) on the files under the root, and
// the SFTP subsystem (Sftp).
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.DevTunnels.Ssh;
using Microsoft.DevTunnels.Ssh.Algorithms;
using Microsoft.DevTunnels.Ssh.Events;
using Microsoft.DevTunnels.Ssh.IO;
using Microsoft.DevTunnels.Ssh.Messages;
using Microsoft.DevTunnels.Ssh.Services;
using Microsoft.DevTunnels.Ssh.Tcp;

namespace CentralUnit;

public static class Ssh
{
    private static SshServer server;

    public static async Task RunAsync(IPAddress address, int port)
    {
        var key = RSA.Create();
        key.ImportFromPem(File.ReadAllText(Path.Combine(Program.Options["keys"], "g3_doip_prosoft_public_key.pem")));
        var projectKey = new Rsa.KeyPair();
        projectKey.ImportParameters(key.ExportParameters(false));

        var config = new SshSessionConfiguration();
        // The program signs its key with SHA-1 ("ssh-rsa"), which the library leaves out by default.
        config.PublicKeyAlgorithms.Add(new RsaSha1());
        // A refused account fails five tries (none, the key under its three signature names, the
        // password): a unit answers the last as a failure (OpenSSH allows 6); the library's 5 drops the session.
        config.MaxClientAuthenticationAttempts = 6;
        config.AddService(typeof(Stderr), null);
        server = new SshServer(config, new System.Diagnostics.TraceSource("ssh"));
        server.Credentials = new SshServerCredentials(SshAlgorithms.PublicKey.ECDsaSha2Nistp256.GenerateKeyPair());
        server.SessionAuthenticating += (s, e) =>
        {
            // A unit going down drops the session; it does not refuse the account.
            if (DateTime.Now < Program.AwayUntil)
            {
                e.AuthenticationTask = ((SshSession)s).CloseAsync(SshDisconnectReason.ByApplication, "going down").ContinueWith(_ => (System.Security.Claims.ClaimsPrincipal)null);
                return;
            }
            var ok = e.Username == Program.Options["user"] && (
                e.AuthenticationType == SshAuthenticationType.ClientPassword && e.Password == Program.Options["password"] ||
                (e.AuthenticationType == SshAuthenticationType.ClientPublicKey || e.AuthenticationType == SshAuthenticationType.ClientPublicKeyQuery)
                    && e.PublicKey.GetPublicKeyBytes(null).Equals(projectKey.GetPublicKeyBytes(null)));
            e.AuthenticationTask = Task.FromResult(ok ? new System.Security.Claims.ClaimsPrincipal() : null);
        };
        server.ChannelOpening += (s, e) =>
        {
            // The stream is made when the channel opens, so no byte sent after the request is lost.
            var stream = new SshStream(e.Channel);
            e.Channel.Request += (s2, r) =>
            {
                if (r.RequestType == ChannelRequestTypes.Command)
                {
                    var command = r.Request.ConvertTo<CommandRequestMessage>().Command;
                    r.IsAuthorized = true;
                    r.ResponseContinuation = m => { _ = Task.Run(() => Run(e.Channel, stream, command)); return Task.CompletedTask; };
                }
                else if (r.RequestType == "subsystem")
                {
                    r.IsAuthorized = true;
                    r.ResponseContinuation = m => { _ = Task.Run(() => Sftp.Serve(e.Channel, stream)); return Task.CompletedTask; };
                }
                else if (r.RequestType == "shell")
                {
                    r.IsAuthorized = true;
                    r.ResponseContinuation = m => { _ = Task.Run(() => RunShell(e.Channel, stream)); return Task.CompletedTask; };
                }
                else r.IsAuthorized = r.RequestType is "env" or "pty-req";
            };
        };
        server.ExceptionRaised += (s, e) => Console.Error.WriteLine("ssh: " + e.Message);
        await server.AcceptSessionsAsync(port, address);
    }

    // Drops every session: the unit goes away (restart, reboot).
    public static void DropSessions()
    {
        foreach (var session in server.Sessions.ToList())
            _ = session.CloseAsync(SshDisconnectReason.ByApplication, "going down");
    }

    private static async Task Run(SshChannel channel, SshStream stream, string command)
    {
        uint status;
        try
        {
            if (command.StartsWith("scp ")) status = Scp(stream, command);
            else
            {
                var output = new MemoryStream();
                var error = new MemoryStream();
                status = (uint)Shell.Run(command, stream, output, error);
                // The error first: an empty output's write sends the channel's EOF.
                await Stderr.Send(channel, error.ToArray());
                await stream.WriteAsync(output.ToArray());
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("exec failed: " + ex);
            await Stderr.Send(channel, Encoding.UTF8.GetBytes(ex.Message + "\n"));
            status = 1;
        }
        await channel.CloseAsync(status);
    }

    // A shell: each line (ended by Enter's \r or by \n) runs as an exec command does, until the
    // client closes it.
    private static async Task RunShell(SshChannel channel, SshStream stream)
    {
        for (string line; (line = ReadLine(stream)) != null;)
        {
            var output = new MemoryStream();
            try { Shell.Run(line, stream, output, output); }
            catch (Exception ex) { output.Write(Encoding.UTF8.GetBytes(ex.Message + "\n")); }
            await stream.WriteAsync(output.ToArray());
        }
        await channel.CloseAsync();
    }

    // The SCP protocol's sink (-t) and source (-f) sides for one file at a time.
    private static uint Scp(SshStream stream, string command)
    {
        var args = Shell.Split(command);
        var path = args[^1];
        if (args.Contains("-t"))
        {
            var directory = Program.Local(path);
            stream.WriteByte(0);
            while (true)
            {
                var line = ReadLine(stream);
                if (line == null) return 0;
                if (line.StartsWith("C"))
                {
                    var parts = line.Split(' ', 3);
                    var data = new byte[long.Parse(parts[1])];
                    stream.WriteByte(0);
                    stream.ReadExactly(data);
                    stream.ReadByte();
                    var file = Path.Combine(Directory.Exists(directory) || !File.Exists(directory) ? directory : Path.GetDirectoryName(directory), parts[2]);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, data);
                }
                else if (line.StartsWith("D")) directory = Path.Combine(directory, line.Split(' ', 3)[2]);
                else if (line.StartsWith("E")) directory = Path.GetDirectoryName(directory);
                stream.WriteByte(0);
            }
        }
        var local = Program.Local(path);
        ReadLine(stream, first: true);
        if (!File.Exists(local))
        {
            stream.Write(Encoding.UTF8.GetBytes("\u0001scp: " + path + ": No such file or directory\n"));
            return 1;
        }
        var content = File.ReadAllBytes(local);
        stream.Write(Encoding.UTF8.GetBytes($"C0644 {content.Length} {Path.GetFileName(local)}\n"));
        stream.ReadByte();
        // An empty write would send the channel's EOF.
        if (content.Length > 0) stream.Write(content);
        stream.WriteByte(0);
        stream.ReadByte();
        return 0;
    }

    // A line ended by \n (or a terminal's \r); with first, just the client's one \0 that starts a
    // download.
    private static string ReadLine(Stream stream, bool first = false)
    {
        var line = new List<byte>();
        while (true)
        {
            var b = stream.ReadByte();
            if (b < 0) return null;
            if (first || b == '\n' || b == '\r') return Encoding.UTF8.GetString(line.ToArray());
            line.Add((byte)b);
        }
    }

    // A command's stderr as SSH_MSG_CHANNEL_EXTENDED_DATA of type 1, which the library has no call
    // for: sent by a service of the stand-in's own, as the library sends messages of one's own.
    [ServiceActivation(SessionRequest = "stderr")]
    private class Stderr(SshSession session) : SshService(session)
    {
        public static Task Send(SshChannel channel, byte[] text) => text.Length == 0 ? Task.CompletedTask :
            channel.Session.ActivateService<Stderr>().SendMessageAsync(new Message { RecipientChannel = channel.RemoteChannelId, Text = text }, CancellationToken.None);

        private class Message : ChannelMessage
        {
            public byte[] Text;
            public override byte MessageType => 95;
            protected override void OnWrite(ref SshDataWriter writer) { base.OnWrite(ref writer); writer.Write(1u); writer.WriteBinary(Text); }
        }
    }

    // "ssh-rsa": RSA signatures over SHA-1, checked with the client's public key.
    private class RsaSha1 : Rsa, IVerifier
    {
        private RSAParameters key;

        public RsaSha1() : base(KeyAlgorithmName, "SHA2-256") { }

        public override IVerifier CreateVerifier(IKeyPair keyPair) => new RsaSha1 { key = ((Rsa.KeyPair)keyPair).ExportParameters(false) };

        public int DigestLength => 20;

        public bool Verify(Microsoft.DevTunnels.Ssh.Buffer data, Microsoft.DevTunnels.Ssh.Buffer signature)
        {
            using var rsa = RSA.Create(key);
            return rsa.VerifyData(data.ToArray(), signature.ToArray(), System.Security.Cryptography.HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
        }

        public void Dispose() { }
    }
}
