/*
 * Defines the gRPC contract for a logging service with two calls that both take a LogLevelRequest:
 * SetLogLevel, a unary call answered with Empty, and Listen, a server stream of Any messages.
 * Static Method descriptors pair each call name with marshallers that turn messages into payloads
 * and back. Servers subclass LoggingServiceBase and register it through a BindService overload.
 * Clients wrap a channel or call invoker in LoggingServiceClient, whose overloads all route to the
 * same descriptors. Both peers must agree on service and method names, or calls do not match.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using pbwkt = global::Google.Protobuf.WellKnownTypes;
using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints.logging {

  #region Services
  public static class LoggingService
  {
    /// <summary>
    /// Sent with every call as the /service/method path, so it must equal the name the server
    /// registered.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.logging.LoggingService";

    /// <summary>
    /// Messages that implement IBufferMessage are sized first and then written straight into the
    /// context's buffer writer. All others are turned into a byte array and handed over in one
    /// step. Both paths end with Complete, which finishes the payload.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(pb::IMessage message, grpc::SerializationContext context)
    {
      if (message is pb::IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// Evaluated once per T, because each closed generic type has its own static field. This
      /// keeps the IBufferMessage check off every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(pb::IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Buffer-aware messages parse from the payload as a read-only sequence. All others parse from
    /// a newly allocated array.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, pb::MessageParser<T> parser) where T : pb::IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// One marshaller per message type, shared by every descriptor that uses it. The lambda binds
    /// the matching Parser.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest> __Marshaller_be_cyladex_g3_endpoints_services_logging_LogLevelRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<pbwkt::Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, pbwkt::Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<pbwkt::Any> __Marshaller_google_protobuf_Any = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, pbwkt::Any.Parser));

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Empty> __Method_SetLogLevel = new grpc::Method<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetLogLevel",
        __Marshaller_be_cyladex_g3_endpoints_services_logging_LogLevelRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Server-streaming descriptor: a single request opens a stream of Any, so readers must check
    /// each item's type URL before unpacking it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Any> __Method_Listen = new grpc::Method<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Any>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_be_cyladex_g3_endpoints_services_logging_LogLevelRequest,
        __Marshaller_google_protobuf_Any);

    /// <summary>
    /// Returns the first service declared in the descriptor held by LoggingServiceReflection.
    /// </summary>
    public static pbr::ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.logging.LoggingServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>
    /// The attribute names the static BindService method that gRPC for ASP.NET Core calls to find
    /// the handlers. Any call left without an override throws.
    /// </summary>
    [grpc::BindServiceMethod(typeof(LoggingService), "BindService")]
    public abstract class LoggingServiceBase
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<pbwkt::Empty> SetLogLevel(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::ServerCallContext context)
      {
        // Without an override, the call ends with status Unimplemented and an empty detail string.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task Listen(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::IServerStreamWriter<pbwkt::Any> responseStream, grpc::ServerCallContext context)
      {
        // Same default for the stream: nothing is written and the client sees Unimplemented.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>
    /// Keeps no per-call state of its own. Every call goes through the base class CallInvoker.
    /// </summary>
    public class LoggingServiceClient : grpc::ClientBase<LoggingServiceClient>
    {
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public LoggingServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public LoggingServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// The parameterless constructor leaves no channel, so its calls fail unless a subclass
      /// overrides them. The configuration constructor serves NewInstance.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected LoggingServiceClient() : base()
      {
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected LoggingServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Packs headers, deadline and cancellation token into CallOptions, so both overloads behave
      /// alike.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual pbwkt::Empty SetLogLevel(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLogLevel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual pbwkt::Empty SetLogLevel(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply or an RpcException arrives.
        return CallInvoker.BlockingUnaryCall(__Method_SetLogLevel, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<pbwkt::Empty> SetLogLevelAsync(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLogLevelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<pbwkt::Empty> SetLogLevelAsync(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::CallOptions options)
      {
        // Returns at once, and the caller awaits ResponseAsync. Disposing the returned call
        // cancels it if it is still running.
        return CallInvoker.AsyncUnaryCall(__Method_SetLogLevel, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<pbwkt::Any> Listen(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<pbwkt::Any> Listen(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest request, grpc::CallOptions options)
      {
        // The caller reads ResponseStream until MoveNext returns false. Disposing the call cancels
        // the stream.
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }

      /// <summary>
      /// Lets base-class helpers such as WithHost build a copy that carries the new configuration.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override LoggingServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new LoggingServiceClient(configuration);
      }
    }

    /// <summary>
    /// For Grpc.Core servers: registers both handlers of the implementation under the descriptors
    /// above in one builder chain.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(LoggingServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetLogLevel, serviceImpl.SetLogLevel)
          .AddMethod(__Method_Listen, serviceImpl.Listen).Build();
    }

    /// <summary>
    /// A null implementation registers each method with a null handler, which lets a binder list
    /// the methods without an instance. Otherwise each handler is wrapped in the delegate type for
    /// its call kind, unary or server streaming.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, LoggingServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetLogLevel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Empty>(serviceImpl.SetLogLevel));
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest, pbwkt::Any>(serviceImpl.Listen));
    }
  }
  #endregion

}

#endregion Designer generated code
