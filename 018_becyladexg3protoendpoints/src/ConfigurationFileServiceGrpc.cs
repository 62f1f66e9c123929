#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {
  /// <summary>
  ///Services for accessing and updating the system's configuration files.
  ///</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public static partial class ConfigurationFileService
  {
    /// <summary>
    /// This full name must match the package and service name on the server exactly, since it forms
    /// the path of every call. Renaming either side alone makes every call fail as unimplemented.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ConfigurationFileService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Messages that write straight into a buffer skip the intermediate byte array. Others fall
      // through to the copy path below, so both kinds of message still work.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The payload length has to be set before the buffer writer is asked for, and it has to
        // equal the bytes that are actually written. Calculating it from the same message right
        // before the write keeps the two in agreement.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // Complete must come after the write has finished. The early return stops the byte array
        // path below from completing the same context a second time.
        context.Complete();
        return;
      }
      // This is the fallback for messages without buffer support. It costs one extra array copy of
      // the whole message.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// This is worked out once per message type and held in a static generic class. Each
      /// deserialization then reads a cached bool instead of repeating the reflection check.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parsing from the read-only sequence avoids copying the received payload into a new
        // array. It is only taken for buffer-capable types, because the parser needs that support
        // to read a sequence.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // The payload is copied into a fresh array here, so the parsed message does not depend on
      // gRPC's receive buffer after the call.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// One marshaller is shared by both the attach call and the file stream call, since both take
    /// the same request type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.Address> __Marshaller_be_cyladex_g3_endpoints_Address = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.Address.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationsInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationsInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationFileResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse.Parser));

    /// <summary>
    /// The method name string, together with the service name, forms the wire path. It must stay
    /// identical to the server's method name even if the C# method is renamed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.Address, global::Google.Protobuf.WellKnownTypes.Empty> __Method_AttachToConfigurationFile = new grpc::Method<global::be.cyladex.g3.proto.endpoints.Address, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AttachToConfigurationFile",
        __Marshaller_be_cyladex_g3_endpoints_Address,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse> __Method_GetConfigurationsInfo = new grpc::Method<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetConfigurationsInfo",
        __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationsInfoRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationsInfoResponse);

    /// <summary>
    /// This call is server streaming. The server may send any number of response messages for one
    /// request, including none, before it closes the stream.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.Address, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse> __Method_GetConfigurationFile = new grpc::Method<global::be.cyladex.g3.proto.endpoints.Address, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetConfigurationFile",
        __Marshaller_be_cyladex_g3_endpoints_Address,
        __Marshaller_be_cyladex_g3_endpoints_services_GetConfigurationFileResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 works because the descriptor file declares this as its only service, or at least
      // its first; adding another service ahead of it in the same file would shift the index and
      // bind the wrong descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ConfigurationFileServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ConfigurationFileService</summary>
    [grpc::BindServiceMethod(typeof(ConfigurationFileService), "BindService")]
    public abstract partial class ConfigurationFileServiceBase
    {
      /// <summary>
      /// Attached to the system's application-level configuration file.
      /// </summary>
      /// <param name="request">The client-specified attachment address.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>No response payload.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> AttachToConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::ServerCallContext context)
      {
        // Methods that are not overridden answer with an Unimplemented status and do not crash the
        // server. A subclass only needs to override the calls it supports.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Gets information about a set of configuration files (which may be empty,
      /// in which case ALL supported files will be returned).
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The configuration files info.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse> GetConfigurationsInfo(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest request, grpc::ServerCallContext context)
      {
        // If this is not overridden, clients get Unimplemented even for an empty request, which
        // the contract treats as asking for all supported files.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Client-specified request for the server to return the full contents of the
      /// requested configuration file.
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task GetConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse> responseStream, grpc::ServerCallContext context)
      {
        // The handler's task completing is what ends the stream. Any message written after it
        // completes is never delivered.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ConfigurationFileService</summary>
    public partial class ConfigurationFileServiceClient : grpc::ClientBase<ConfigurationFileServiceClient>
    {
      /// <summary>Creates a new client for ConfigurationFileService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ConfigurationFileServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ConfigurationFileService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ConfigurationFileServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ConfigurationFileServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ConfigurationFileServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Attached to the system's application-level configuration file.
      /// </summary>
      /// <param name="request">The client-specified attachment address.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>No response payload.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty AttachToConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional headers, deadline and token are packed into a CallOptions and forwarded.
        // Both overloads therefore share one path to the call invoker.
        return AttachToConfigurationFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Attached to the system's application-level configuration file.
      /// </summary>
      /// <param name="request">The client-specified attachment address.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>No response payload.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty AttachToConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::CallOptions options)
      {
        // This blocks the calling thread until the server replies or the deadline passes. A failed
        // call surfaces as an RpcException rather than a null result.
        return CallInvoker.BlockingUnaryCall(__Method_AttachToConfigurationFile, null, options, request);
      }
      /// <summary>
      /// Attached to the system's application-level configuration file.
      /// </summary>
      /// <param name="request">The client-specified attachment address.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> AttachToConfigurationFileAsync(global::be.cyladex.g3.proto.endpoints.Address request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Convenience overload: it packs the optional headers, deadline and token into CallOptions
        // and forwards to the overload below.
        return AttachToConfigurationFileAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Attached to the system's application-level configuration file.
      /// </summary>
      /// <param name="request">The client-specified attachment address.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> AttachToConfigurationFileAsync(global::be.cyladex.g3.proto.endpoints.Address request, grpc::CallOptions options)
      {
        // This returns as soon as the call has started. The response and any RpcException only
        // become visible when the returned call is awaited.
        return CallInvoker.AsyncUnaryCall(__Method_AttachToConfigurationFile, null, options, request);
      }
      /// <summary>
      /// Gets information about a set of configuration files (which may be empty,
      /// in which case ALL supported files will be returned).
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The configuration files info.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse GetConfigurationsInfo(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Convenience overload: it builds CallOptions from the optional arguments and forwards to
        // the blocking overload below.
        return GetConfigurationsInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Gets information about a set of configuration files (which may be empty,
      /// in which case ALL supported files will be returned).
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The configuration files info.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse GetConfigurationsInfo(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest request, grpc::CallOptions options)
      {
        // The null host argument leaves the target host up to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_GetConfigurationsInfo, null, options, request);
      }
      /// <summary>
      /// Gets information about a set of configuration files (which may be empty,
      /// in which case ALL supported files will be returned).
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse> GetConfigurationsInfoAsync(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Convenience overload: it builds CallOptions from the optional arguments and forwards to
        // the async overload below.
        return GetConfigurationsInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Gets information about a set of configuration files (which may be empty,
      /// in which case ALL supported files will be returned).
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse> GetConfigurationsInfoAsync(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest request, grpc::CallOptions options)
      {
        // The AsyncUnaryCall returned here should be disposed by the caller if it is not awaited
        // to completion.
        return CallInvoker.AsyncUnaryCall(__Method_GetConfigurationsInfo, null, options, request);
      }
      /// <summary>
      /// Client-specified request for the server to return the full contents of the
      /// requested configuration file.
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse> GetConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // There is no blocking form for this call, because the responses arrive over time. Both
        // overloads return a call object to read from.
        return GetConfigurationFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Client-specified request for the server to return the full contents of the
      /// requested configuration file.
      /// </summary>
      /// <param name="request">The client-specified request info.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse> GetConfigurationFile(global::be.cyladex.g3.proto.endpoints.Address request, grpc::CallOptions options)
      {
        // The caller reads messages through the call's response stream. Disposing the call before
        // the end of the stream cancels it.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetConfigurationFile, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override ConfigurationFileServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase uses this to produce a new client for a changed configuration, such as one
        // with added interceptors. The current client is not modified.
        return new ConfigurationFileServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(ConfigurationFileServiceBase serviceImpl)
    {
      // Each method descriptor is paired with the matching handler on the implementation. The
      // methods that are not overridden are still registered and answer Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_AttachToConfigurationFile, serviceImpl.AttachToConfigurationFile)
          .AddMethod(__Method_GetConfigurationsInfo, serviceImpl.GetConfigurationsInfo)
          .AddMethod(__Method_GetConfigurationFile, serviceImpl.GetConfigurationFile).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ConfigurationFileServiceBase serviceImpl)
    {
      // A null implementation still registers every method with a null handler. Binders that only
      // need the method descriptors, such as reflection or code-first hosting, can then enumerate
      // them without a live service.
      serviceBinder.AddMethod(__Method_AttachToConfigurationFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.Address, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.AttachToConfigurationFile));
      serviceBinder.AddMethod(__Method_GetConfigurationsInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse>(serviceImpl.GetConfigurationsInfo));
      serviceBinder.AddMethod(__Method_GetConfigurationFile, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.Address, global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse>(serviceImpl.GetConfigurationFile));
    }

  }
}
#endregion
