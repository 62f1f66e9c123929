/*
 * Declares the gRPC plumbing for a service with eight remote methods over protobuf messages: seven
 * unary calls and one server-streaming call, Listen. Static marshallers convert each request and
 * response type to and from bytes through two shared helpers at the bottom of the class. Static
 * method descriptors pair each method name with its call type and marshallers. Servers subclass
 * ErrorServiceBase and register it through either BindService overload, which maps each descriptor
 * to the matching override. Clients send the same descriptors through ErrorServiceClient's
 * CallInvoker, so both sides rely on identical names and marshallers.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public static partial class ErrorService
  {
    /// <summary>
    /// Full protobuf service name. gRPC joins it with each method name to form the request path
    /// "/service/method", so client and server must use exactly the same string. Changing it stops
    /// calls from matching peers that use the old name.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ErrorService";

    /// <summary>
    /// The marshallers are declared before the method descriptors because static readonly fields
    /// are initialized in textual order. A descriptor placed above a marshaller it uses would
    /// capture null. Each marshaller pairs the shared serializer with a lambda that passes the
    /// message type's static Parser to the shared deserializer, and that parser fixes the generic
    /// T. This one handles the GetErrors request.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetErrorsRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetErrorsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetErrorsRequest.Parser));
    /// <summary>
    /// Decodes and encodes ErrorList, which is used only as the GetErrors response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ErrorList> __Marshaller_be_cyladex_g3_endpoints_services_ErrorList = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ErrorList.Parser));
    /// <summary>
    /// Handles AddErrorSubscriptionsRequest, which is used only as the AddSubscriptions request.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest> __Marshaller_be_cyladex_g3_endpoints_services_AddErrorSubscriptionsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest.Parser));
    /// <summary>
    /// Handles CurrentDeviceAddressesErrorServiceResponse, the shared response of five methods:
    /// AddSubscriptions, AddSubscription, RemoveSubscriptions, RemoveSubscription and
    /// SetSubscriptions. A change to that message's layout affects all five calls at once.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser));
    /// <summary>
    /// Handles DeviceAddress, the single-item request of both AddSubscription and
    /// RemoveSubscription.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// Handles the well-known Empty message. ClearSubscriptions uses this one marshaller for both
    /// its request and its response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Handles ErrorSubscriptions, which is the request of both the streaming Listen call and the
    /// unary SetSubscriptions call.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions> __Marshaller_be_cyladex_g3_endpoints_services_ErrorSubscriptions = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions.Parser));
    /// <summary>
    /// Handles the well-known Any message used for every item Listen streams back. Each item
    /// therefore carries a type URL plus packed bytes, and the receiver must unpack it. Nothing in
    /// this class limits which message types may arrive inside it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Any> __Marshaller_google_protobuf_Any = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Any.Parser));
    /// <summary>
    /// Handles RemoveErrorSubscriptionsRequest, which is used only as the RemoveSubscriptions
    /// request.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest> __Marshaller_be_cyladex_g3_endpoints_services_RemoveErrorSubscriptionsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest.Parser));

    /// <summary>
    /// Unary descriptor for GetErrors. The same object is used by the client (CallInvoker) and by
    /// both BindService overloads, so its name string and marshallers define the wire contract on
    /// both sides.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetErrorsRequest, global::be.cyladex.g3.proto.endpoints.ErrorList> __Method_GetErrors = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetErrorsRequest, global::be.cyladex.g3.proto.endpoints.ErrorList>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetErrors",
        __Marshaller_be_cyladex_g3_endpoints_services_GetErrorsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_ErrorList);

    /// <summary>
    /// Unary descriptor for AddSubscriptions: the request is a batch (AddErrorSubscriptionsRequest)
    /// and the response is the shared device-address response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Method_AddSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_AddErrorSubscriptionsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse);

    /// <summary>
    /// Unary descriptor for AddSubscription. It differs from AddSubscriptions only in taking a
    /// single DeviceAddress as its request; its response marshaller is the same.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Method_AddSubscription = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddSubscription",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse);

    /// <summary>
    /// Unary descriptor for ClearSubscriptions. Both request and response are Empty, so the call
    /// carries no payload and only its status matters to the caller.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ClearSubscriptions = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ClearSubscriptions",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// The only server-streaming descriptor: one ErrorSubscriptions request opens a stream of zero
    /// or more Any messages. The stream lasts until the server handler finishes or the call is
    /// cancelled or times out.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::Google.Protobuf.WellKnownTypes.Any> __Method_Listen = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::Google.Protobuf.WellKnownTypes.Any>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_be_cyladex_g3_endpoints_services_ErrorSubscriptions,
        __Marshaller_google_protobuf_Any);

    /// <summary>
    /// Unary descriptor for RemoveSubscriptions: the request is a batch removal message and the
    /// response is the shared device-address response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Method_RemoveSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_RemoveErrorSubscriptionsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse);

    /// <summary>
    /// Unary descriptor for RemoveSubscription. It uses the same request and response marshallers
    /// as AddSubscription; only the method name tells the two apart on the wire.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Method_RemoveSubscription = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveSubscription",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse);

    /// <summary>
    /// Unary descriptor for SetSubscriptions. Its request reuses the ErrorSubscriptions message
    /// that Listen takes, and its response is the shared device-address response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> __Method_SetSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_ErrorSubscriptions,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesErrorServiceResponse);

    /// <summary>Descriptor for this service.</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads the first entry of the Services list in the file descriptor held by
      // ErrorServiceReflection. The result is correct only while this service is the first one
      // declared in that descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ErrorService</summary>
    [grpc::BindServiceMethod(typeof(ErrorService), "BindService")]
    public abstract partial class ErrorServiceBase
    {
      /// <summary>
      /// Server-side default for GetErrors. A subclass overrides it and returns the ErrorList as a
      /// task. Like every method of this base class, the default throws immediately rather than
      /// returning a faulted task.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.ErrorList> GetErrors(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest request, grpc::ServerCallContext context)
      {
        // Throwing RpcException with StatusCode.Unimplemented and an empty detail makes the client
        // see that status. Any method a subclass does not override therefore fails cleanly instead
        // of hanging.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle AddSubscriptions; without an override, clients receive Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle AddSubscription for a single DeviceAddress; without an override,
      /// clients receive Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle ClearSubscriptions. The returned task must still produce an Empty
      /// message, because the unary response cannot be null.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Streaming handler: an override writes Any items to responseStream, awaiting each
      /// WriteAsync before starting the next. The stream ends when the returned task completes.
      /// Ending with an exception or an RpcException ends the call with an error status.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task Listen(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::IServerStreamWriter<global::Google.Protobuf.WellKnownTypes.Any> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle RemoveSubscriptions; without an override, clients receive
      /// Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle RemoveSubscription for a single DeviceAddress; without an override,
      /// clients receive Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to handle SetSubscriptions; without an override, clients receive Unimplemented.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> SetSubscriptions(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ErrorService</summary>
    public partial class ErrorServiceClient : grpc::ClientBase<ErrorServiceClient>
    {
      /// <summary>Creates a new client for ErrorService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ErrorServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ErrorService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ErrorServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ErrorServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ErrorServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Each unary RPC has four client overloads: blocking or async, each taking either separate
      /// headers, deadline and token, or a ready CallOptions. The separate-argument forms only
      /// bundle their arguments and delegate, so behavior lives in the CallOptions form. A null
      /// deadline means no deadline, and the default token never cancels.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.ErrorList GetErrors(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the optional arguments into CallOptions and calls the blocking overload below.
        return GetErrors(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.ErrorList GetErrors(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest request, grpc::CallOptions options)
      {
        // BlockingUnaryCall blocks the calling thread until the response arrives and throws
        // RpcException on any non-OK status. The null host argument leaves the target to the
        // channel's default.
        return CallInvoker.BlockingUnaryCall(__Method_GetErrors, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.ErrorList> GetErrorsAsync(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async form with separate arguments; it only builds CallOptions and delegates.
        return GetErrorsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.ErrorList> GetErrorsAsync(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest request, grpc::CallOptions options)
      {
        // Returns the AsyncUnaryCall at once. Awaiting it yields the ErrorList or throws
        // RpcException, and the call also exposes response headers and trailers.
        return CallInvoker.AsyncUnaryCall(__Method_GetErrors, null, options, request);
      }
      /// <summary>
      /// Blocking AddSubscriptions with separate call arguments; it delegates to the CallOptions
      /// form.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest request, grpc::CallOptions options)
      {
        // Sends AddSubscriptions through the shared descriptor and blocks until the response or an
        // RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_AddSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async AddSubscriptions with separate call arguments, forwarded as CallOptions.
        return AddSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest request, grpc::CallOptions options)
      {
        // Starts AddSubscriptions without blocking; the caller awaits the returned call for the
        // response.
        return CallInvoker.AsyncUnaryCall(__Method_AddSubscriptions, null, options, request);
      }
      /// <summary>
      /// Blocking AddSubscription for a single DeviceAddress; it delegates to the CallOptions form.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Uses the AddSubscription descriptor, not AddSubscriptions, although both return the same
        // response type.
        return CallInvoker.BlockingUnaryCall(__Method_AddSubscription, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async AddSubscription with separate call arguments, forwarded as CallOptions.
        return AddSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> AddSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Starts AddSubscription asynchronously through the CallInvoker.
        return CallInvoker.AsyncUnaryCall(__Method_AddSubscription, null, options, request);
      }
      /// <summary>
      /// Blocking ClearSubscriptions. The request must be a non-null Empty instance even though it
      /// carries no data.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ClearSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Blocks until the server answers ClearSubscriptions. Success returns Empty, and failure
        // surfaces only as an RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_ClearSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async ClearSubscriptions with separate call arguments, forwarded as CallOptions.
        return ClearSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Starts ClearSubscriptions asynchronously through the CallInvoker.
        return CallInvoker.AsyncUnaryCall(__Method_ClearSubscriptions, null, options, request);
      }
      /// <summary>
      /// Listen has only two client overloads, because a server stream cannot be read through a
      /// blocking call. It bundles the arguments and delegates.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::CallOptions options)
      {
        // Returns immediately with an AsyncServerStreamingCall. The caller reads items from its
        // ResponseStream with MoveNext and Current, each an Any to unpack. Disposing the call
        // before the stream ends cancels it. A deadline given here bounds the whole stream, not
        // each item.
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }
      /// <summary>
      /// Blocking RemoveSubscriptions with separate call arguments; it delegates to the CallOptions
      /// form.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest request, grpc::CallOptions options)
      {
        // Sends RemoveSubscriptions and blocks for the shared device-address response.
        return CallInvoker.BlockingUnaryCall(__Method_RemoveSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async RemoveSubscriptions with separate call arguments, forwarded as CallOptions.
        return RemoveSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest request, grpc::CallOptions options)
      {
        // Starts RemoveSubscriptions asynchronously through the CallInvoker.
        return CallInvoker.AsyncUnaryCall(__Method_RemoveSubscriptions, null, options, request);
      }
      /// <summary>
      /// Blocking RemoveSubscription for a single DeviceAddress; it delegates to the CallOptions
      /// form.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Uses the RemoveSubscription descriptor, whose request marshaller is the same
        // DeviceAddress marshaller used by AddSubscription.
        return CallInvoker.BlockingUnaryCall(__Method_RemoveSubscription, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async RemoveSubscription with separate call arguments, forwarded as CallOptions.
        return RemoveSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> RemoveSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Starts RemoveSubscription asynchronously through the CallInvoker.
        return CallInvoker.AsyncUnaryCall(__Method_RemoveSubscription, null, options, request);
      }
      /// <summary>
      /// Blocking SetSubscriptions with separate call arguments; it delegates to the CallOptions
      /// form.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse SetSubscriptions(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse SetSubscriptions(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::CallOptions options)
      {
        // Sends an ErrorSubscriptions message, the same type Listen takes, and blocks for the
        // shared device-address response.
        return CallInvoker.BlockingUnaryCall(__Method_SetSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> SetSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Async SetSubscriptions with separate call arguments, forwarded as CallOptions.
        return SetSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse> SetSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions request, grpc::CallOptions options)
      {
        // Starts SetSubscriptions asynchronously through the CallInvoker.
        return CallInvoker.AsyncUnaryCall(__Method_SetSubscriptions, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override ErrorServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // The ClientBase base class calls this when it needs a copy of the client with a changed
        // configuration. The copy gets a new invoker setup while using the same static
        // descriptors.
        return new ErrorServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(ErrorServiceBase serviceImpl)
    {
      // Builds a fixed definition holding all eight methods, each bound to the matching virtual
      // method on serviceImpl, so overrides in a subclass are what run. Unlike the binder overload
      // below, this one has no null check, so it needs a real implementation.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetErrors, serviceImpl.GetErrors)
          .AddMethod(__Method_AddSubscriptions, serviceImpl.AddSubscriptions)
          .AddMethod(__Method_AddSubscription, serviceImpl.AddSubscription)
          .AddMethod(__Method_ClearSubscriptions, serviceImpl.ClearSubscriptions)
          .AddMethod(__Method_Listen, serviceImpl.Listen)
          .AddMethod(__Method_RemoveSubscriptions, serviceImpl.RemoveSubscriptions)
          .AddMethod(__Method_RemoveSubscription, serviceImpl.RemoveSubscription)
          .AddMethod(__Method_SetSubscriptions, serviceImpl.SetSubscriptions).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ErrorServiceBase serviceImpl)
    {
      // When serviceImpl is null, each AddMethod gets a null handler, so the binder receives only
      // the method descriptors. Otherwise each handler is a typed delegate to the implementation's
      // virtual method.
      serviceBinder.AddMethod(__Method_GetErrors, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetErrorsRequest, global::be.cyladex.g3.proto.endpoints.ErrorList>(serviceImpl.GetErrors));
      // Registers AddSubscriptions with its unary handler, or null when no implementation is
      // given.
      serviceBinder.AddMethod(__Method_AddSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(serviceImpl.AddSubscriptions));
      // Registers AddSubscription with its unary handler, or null when no implementation is given.
      serviceBinder.AddMethod(__Method_AddSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(serviceImpl.AddSubscription));
      // Registers ClearSubscriptions; its delegate type is typed Empty to Empty, to match the
      // descriptor.
      serviceBinder.AddMethod(__Method_ClearSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ClearSubscriptions));
      // Listen alone uses ServerStreamingServerMethod, matching its ServerStreaming descriptor. A
      // unary delegate here would not match its handler signature.
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::Google.Protobuf.WellKnownTypes.Any>(serviceImpl.Listen));
      // Registers RemoveSubscriptions with its unary handler, or null when no implementation is
      // given.
      serviceBinder.AddMethod(__Method_RemoveSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(serviceImpl.RemoveSubscriptions));
      // Registers RemoveSubscription with its unary handler, or null when no implementation is
      // given.
      serviceBinder.AddMethod(__Method_RemoveSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(serviceImpl.RemoveSubscription));
      // Registers SetSubscriptions, the last of the eight methods, with its unary handler or null.
      serviceBinder.AddMethod(__Method_SetSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse>(serviceImpl.SetSubscriptions));
    }

    /// <summary>
    /// Per-type cache. Each closed generic type such as __Helper_MessageCache&lt;ErrorList&gt; has
    /// its own static field, computed once on first use, so deserialization does not repeat the
    /// reflection check for every message.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage, meaning its parser can read straight from a
      /// segmented ReadOnlySequence rather than needing one contiguous byte array.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Serializer shared by all nine marshallers. It checks the runtime message instance, not a
    /// cached type flag, and picks the buffer-writer path when possible.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // IBufferMessage types can write straight into gRPC's output buffer, which avoids building
      // an intermediate byte array.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // Announces the exact size before the buffer writer is requested, so the buffer can be
        // sized once instead of grown while writing.
        context.SetPayloadLength(message.CalculateSize());
        // Writes the encoded message into the writer supplied by the context.
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // The argument-free Complete marks the buffer-writer output as finished; without it the
        // payload is never handed over.
        context.Complete();
        return;
      }
      // Fallback for messages without buffer support: encode to a new byte array and complete with
      // that array in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Deserializer shared by all nine marshallers; T comes from the parser passed in by each
    /// marshaller's lambda.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Uses the cached per-type flag rather than a per-call check, since no message instance
      // exists yet.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses directly over the payload's possibly segmented memory, with no copy into a single
        // array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Fallback that copies the whole payload into a fresh byte array before parsing, which costs
      // one allocation the size of the message.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

  }
}
#endregion
