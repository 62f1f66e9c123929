// The unit's remote side, through the cloud's AMQP broker (RabbitMQ), for the program's remote
// connections (File > Open location): once its project names an installation (or given
// --installation; a later project that names another moves it there), it takes what the program
// publishes on the installation's exchange X.{id}.IN for its number (--number, else the one its
// project gives it, else 1) and answers on X.{id}.OUT:
// tokens (only while the installation has an active remote_prosoft_connection subscription in the
// cloud, --cloud), the connection handshake and its pongs (also on {id}.{nr}.sys.kal), calls by
// their grpcendpoint header on the same services as its gRPC side, and the tunnel: on a start it
// posts the relay (--relay, 127.0.0.1), the port on 127.0.0.1 where its reverse tunnel ends (leading
// to its SSH port) and its account to the cloud, as a unit whose reverse tunnel is up. It logs in to
// the broker as --broker (amqp://cloud:cloud@127.0.0.1:5672/).
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Grpc.Core;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace CentralUnit;

public static class Amqp
{
    private const int PongInterval = 5;
    private static IModel channel;
    private static string installation, number;
    private static readonly HttpClient cloud = new() { Timeout = TimeSpan.FromSeconds(5) };
    // Open streams of calls, by correlation id, to end on a stream cancel.
    private static readonly ConcurrentDictionary<string, CancellationTokenSource> streams = new();

    private static string Option(string name, string value) => Program.Options.GetValueOrDefault(name, value);

    public static async Task RunAsync()
    {
        cloud.BaseAddress = new Uri(Option("cloud", "http://127.0.0.1:8080/"));
        var factory = new ConnectionFactory { Uri = new Uri(Option("broker", "amqp://cloud:cloud@127.0.0.1:5672/")) };
        // A project sent later may name another installation: the unit then leaves and joins that one.
        while (true)
            await JoinAsync(factory);
    }

    private static string Installation() => Option("installation", ProjectInfo("project_installation_id"));

    private static bool ProjectNamesAnother() => Installation() is { } named && named is not ("" or "0") && named != installation;

    private static async Task JoinAsync(ConnectionFactory factory)
    {
        // A unit joins the installation its project names (project.inf), unless told one.
        while ((installation = Installation()) is null or "" or "0")
            await Task.Delay(1000);
        // Its number in the installation is the one its project's gateway settings give it ("S;cu;2").
        number = Option("number", GatewaySetting("cu") ?? "1");
        // The installation's exchanges are the cloud's: wait until they are there.
        IConnection connection;
        while (true)
        {
            connection = null;
            try
            {
                connection = factory.CreateConnection();
                channel = connection.CreateModel();
                var queue = channel.QueueDeclare($"CU.{installation}.{number}", false, true, true).QueueName;
                channel.QueueBind(queue, $"X.{installation}.IN", $"{installation}.{number}.#");
                var consumer = new EventingBasicConsumer(channel);
                consumer.Received += (s, e) =>
                {
                    var body = e.Body.ToArray();
                    _ = Task.Run(() => Handle(e.RoutingKey, e.BasicProperties, body));
                };
                channel.BasicConsume(queue, true, consumer);
                break;
            }
            catch (Exception ex) when (ex is RabbitMQ.Client.Exceptions.BrokerUnreachableException or RabbitMQ.Client.Exceptions.OperationInterruptedException)
            {
                // A try that failed ends its connection: the queue it declared is exclusive to it and
                // would lock out every later try.
                connection?.Dispose();
                Console.WriteLine("amqp: waiting for the broker and installation " + installation + ": " + ex.Message);
                await Task.Delay(2000);
                if (ProjectNamesAnother()) return;
            }
        }
        Console.WriteLine($"amqp: installation {installation}, unit {number}");
        // The unit's keep-alive: a pong each interval, for every connection of the installation.
        while (!ProjectNamesAnother())
        {
            await Task.Delay(TimeSpan.FromSeconds(PongInterval));
            if (DateTime.Now >= Program.AwayUntil)
                Publish($"{installation}.{number}.sys.kal", null, new Dictionary<string, object>(), Pong(false));
        }
        lock (channel)
            connection.Dispose();
    }

    private static byte[] Pong(bool configuration) => new FromDoipCommandRequest
    {
        Pong = configuration
            ? new PongResultReport { PongConfigurationInfo = new PongConfigurationInfo { IntervalFrequency = PongInterval, ProjectId = ProjectId(), CentralUnitNumber = int.Parse(number) } }
            : new PongResultReport { PongResult = new PongResult() }
    }.ToByteArray();

    // A value of the project on the unit (its project.inf), or null.
    private static string ProjectInfo(string key)
    {
        var file = Program.Local("/cyladex/doip/project.inf");
        return File.Exists(file) ? File.ReadLines(file).FirstOrDefault(l => l.StartsWith(key + "="))?.Substring(key.Length + 1).Trim() : null;
    }

    // A value of the gateway settings on the unit (an "S;key;value" line), or null.
    private static string GatewaySetting(string key)
    {
        var environment = Shell.Environment();
        var file = Program.Local(environment["GATEWAY_CONFIG_HOME"] + "/" + environment["API_GATEWAY_SETTINGS_INI_FILE_NAME"]);
        return File.Exists(file) ? File.ReadLines(file).Select(l => l.Split(';')).FirstOrDefault(f => f.Length > 2 && f[0] == "S" && f[1] == key)?[2].Trim() : null;
    }

    private static string ProjectId() => ProjectInfo("project_identifier") ?? Guid.Empty.ToString();

    private static void Publish(string routingKey, string correlationId, Dictionary<string, object> headers, byte[] body)
    {
        lock (channel)
        {
            var properties = channel.CreateBasicProperties();
            properties.CorrelationId = correlationId;
            properties.ContentType = "application/protobuf";
            properties.Headers = headers;
            channel.BasicPublish($"X.{installation}.OUT", routingKey, properties, body);
        }
    }

    private static void Reply(IBasicProperties request, Dictionary<string, object> headers, byte[] body) =>
        Publish($"{installation}.{number}.direct.{request.ReplyTo}", request.CorrelationId, headers, body ?? Array.Empty<byte>());

    private static void Error(IBasicProperties request, string description, string type = null, StatusCode status = StatusCode.Unknown)
    {
        var headers = new Dictionary<string, object> { ["result"] = "error", ["errorDescription"] = description, ["statusCode"] = ((int)status).ToString() };
        if (type != null) headers["errorType"] = type;
        if (Header(request, "jwtid") is { } jwtId) headers["jwtid"] = jwtId;
        Reply(request, headers, null);
    }

    private static string Header(IBasicProperties properties, string name) =>
        properties.Headers != null && properties.Headers.TryGetValue(name, out var value) && value is byte[] bytes ? Encoding.UTF8.GetString(bytes) : null;

    private static async Task Handle(string routingKey, IBasicProperties properties, byte[] body)
    {
        var key = routingKey.Substring(installation.Length + number.Length + 2);
        var lines = Encoding.UTF8.GetString(body).Split("\r\n");
        Console.WriteLine($"amqp: {key} {Header(properties, "grpcendpoint")}");
        try
        {
            // While the unit restarts, what comes in waits in its queue until it is back.
            while (DateTime.Now < Program.AwayUntil) await Task.Delay(100);
            switch (key)
            {
                case "oauth.req_new_token_for_device":
                    await Token(properties, Guid.NewGuid().ToString());
                    return;
                case "oauth.req_refresh_token":
                    if (OAuth.Tokens.ContainsKey(lines[0])) await Token(properties, lines[0]);
                    else Error(properties, "JWT Token not found", status: StatusCode.Unauthenticated);
                    return;
                case "oauth.trigger_release_token":
                    OAuth.Tokens.TryRemove(lines[0], out _);
                    return;
                case "stream.cancel":
                    if (streams.TryRemove(properties.CorrelationId ?? "", out var stream)) stream.Cancel();
                    return;
            }
            if (!Authorized(properties))
            {
                Error(properties, "Invalid jwt token", status: StatusCode.Unauthenticated);
                return;
            }
            if (key == "tunnel.req_start_tunnel" || key == "tunnel.req_release_tunnel")
            {
                var open = key.EndsWith("start_tunnel");
                // The reverse tunnel: the relay forwards to its own loopback, where the tunnel's end
                // leads to this unit's SSH port.
                await cloud.PutAsJsonAsync($"stub/central_unit/{Program.Options["serial"]}/", new
                {
                    connected = true,
                    sshTunnelHost = open ? Option("relay", "127.0.0.1") : "",
                    sshTunnelPort = TunnelPort(),
                    prosoftUser = open ? Program.Options["user"] : "",
                    prosoftUserPassword = open ? Program.Options["password"] : "",
                });
                Console.WriteLine("amqp: tunnel " + (open ? "opened" : "released"));
                return;
            }
            if (!key.StartsWith("doip.trigger")) return;
            var endpoint = Header(properties, "grpcendpoint") ?? "";
            if (endpoint == "/ConnectionService/Connect")
            {
                // The handshake opens the connection with the pong configuration; pings get a pong.
                Reply(properties, new Dictionary<string, object> { ["result"] = "success" }, Pong(Header(properties, "stream") != "true"));
                return;
            }
            await Call(endpoint, properties, body);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"amqp: {routingKey} failed: {ex}");
            Error(properties, ex.Message, status: ex is RpcException rpc ? rpc.StatusCode : StatusCode.Internal);
        }
    }

    // The end of the unit's reverse tunnel on the relay's side (same machine): a port of its own on
    // 127.0.0.1, opened at the first tunnel start, that carries each connection to the unit's SSH port.
    private static TcpListener tunnel;

    private static int TunnelPort()
    {
        lock (cloud)
        {
            if (tunnel != null) return ((IPEndPoint)tunnel.LocalEndpoint).Port;
            tunnel = new TcpListener(IPAddress.Loopback, 0);
            tunnel.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var relay = await tunnel.AcceptTcpClientAsync();
                    _ = Task.Run(async () =>
                    {
                        using var from = relay;
                        using var unit = new TcpClient();
                        await unit.ConnectAsync(Program.Address, Program.Port);
                        await Task.WhenAny(relay.GetStream().CopyToAsync(unit.GetStream()), unit.GetStream().CopyToAsync(relay.GetStream()));
                    });
                }
            });
            return ((IPEndPoint)tunnel.LocalEndpoint).Port;
        }
    }

    private static bool Authorized(IBasicProperties properties) =>
        Header(properties, "authorization")?.Replace("Bearer ", "") is { } token && OAuth.Tokens.Values.Contains(token);

    // A token while the installation's remote connection subscription is active, else the licence error.
    private static async Task Token(IBasicProperties request, string id)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var found = await cloud.GetFromJsonAsync<JsonElement>($"stub/installation/{installation}/");
        var active = found.TryGetProperty("serviceSubscriptions", out var subscriptions) && subscriptions.ValueKind == JsonValueKind.Array &&
            subscriptions.EnumerateArray().Any(s => s.GetProperty("service").GetProperty("serviceName").GetString() == "remote_prosoft_connection" &&
                s.GetProperty("activated").GetInt64() + s.GetProperty("duration").GetInt64() > now);
        if (!active)
        {
            OAuth.Tokens.TryRemove(id, out _);
            Error(request, "The installation has no active subscription for remote connections", "LicenseExpiredException");
            return;
        }
        OAuth.Tokens[id] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        Reply(request, new Dictionary<string, object> { ["timeout-millis"] = "60000", ["jwtId"] = id, ["project-id"] = ProjectId() }, Encoding.UTF8.GetBytes(OAuth.Tokens[id]));
    }

    // A call by its endpoint (/Service/Method) on the unit's gRPC service of that name: unary calls
    // answer once, server streams answer each message until they end (result finished) or are cancelled.
    private static async Task Call(string endpoint, IBasicProperties request, byte[] body)
    {
        var parts = endpoint.Split('/', StringSplitOptions.RemoveEmptyEntries);
        var service = parts.Length == 2 ? typeof(Amqp).Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && t.BaseType?.DeclaringType?.Name == parts[0]
            && t.BaseType.GetCustomAttribute<BindServiceMethodAttribute>() != null) : null;
        var method = service?.GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
        var parameters = method?.GetParameters();
        if (method == null || method.DeclaringType != service || parameters[0].ParameterType.GetInterface(nameof(IMessage)) == null)
        {
            Error(request, $"Method {endpoint} is unimplemented", status: StatusCode.Unimplemented);
            return;
        }
        var parser = (MessageParser)parameters[0].ParameterType.GetProperty("Parser").GetValue(null);
        var cancel = new CancellationTokenSource();
        var context = new Context(endpoint, request, cancel.Token);
        var handler = Activator.CreateInstance(service);
        if (parameters.Length == 2)
        {
            var task = (Task)method.Invoke(handler, new object[] { parser.ParseFrom(body), context });
            await task;
            var response = (IMessage)task.GetType().GetProperty("Result").GetValue(task);
            Reply(request, new Dictionary<string, object> { ["result"] = "success" }, response.ToByteArray());
            return;
        }
        streams[request.CorrelationId ?? ""] = cancel;
        var writer = Activator.CreateInstance(typeof(Writer<>).MakeGenericType(parameters[1].ParameterType.GetGenericArguments()[0]), request);
        try { await (Task)method.Invoke(handler, new[] { parser.ParseFrom(body), writer, context }); }
        catch (Exception) when (cancel.IsCancellationRequested) { }
        streams.TryRemove(request.CorrelationId ?? "", out _);
        Reply(request, new Dictionary<string, object> { ["result"] = "finished" }, null);
    }

    private class Writer<T> : IServerStreamWriter<T> where T : IMessage
    {
        private readonly IBasicProperties request;

        public Writer(IBasicProperties request) => this.request = request;

        public WriteOptions WriteOptions { get; set; }

        public Task WriteAsync(T message)
        {
            Reply(request, new Dictionary<string, object> { ["result"] = "success" }, message.ToByteArray());
            return Task.CompletedTask;
        }
    }

    // A call's context as the gRPC handlers read it: the request's headers (its token) and its cancellation.
    private class Context : ServerCallContext
    {
        private readonly string method;
        private readonly Metadata headers = new();
        private readonly CancellationToken cancellation;

        public Context(string method, IBasicProperties request, CancellationToken cancellation)
        {
            this.method = method;
            this.cancellation = cancellation;
            foreach (var name in new[] { "authorization", "jwtid" })
                if (Header(request, name) is { } value) headers.Add(name, value);
        }

        protected override string MethodCore => method;
        protected override string HostCore => "amqp";
        protected override string PeerCore => "amqp";
        protected override DateTime DeadlineCore => DateTime.MaxValue;
        protected override Metadata RequestHeadersCore => headers;
        protected override CancellationToken CancellationTokenCore => cancellation;
        protected override Metadata ResponseTrailersCore { get; } = new();
        protected override Status StatusCore { get; set; }
        protected override WriteOptions WriteOptionsCore { get; set; }
        protected override AuthContext AuthContextCore => new(null, new Dictionary<string, List<AuthProperty>>());
        protected override ContextPropagationToken CreatePropagationTokenCore(ContextPropagationOptions options) => throw new NotSupportedException();
        protected override Task WriteResponseHeadersAsyncCore(Metadata responseHeaders) => Task.CompletedTask;
    }
}
