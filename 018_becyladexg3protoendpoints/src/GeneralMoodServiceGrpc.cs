/*
 * Client-side gRPC wiring for a service with a single unary call that sends a DeviceAddress and
 * receives an Empty. The helpers serialize and parse messages, the two marshallers apply them per
 * type, and the one Method descriptor ties them to the service and method names.
 * GeneralMoodServiceClient issues the call through its inherited CallInvoker.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {

  public static partial class GeneralMoodService
  {
    /// <summary>
    /// Used in the call path /ServiceName/SetOn; it must match the server side exactly.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.GeneralMoodService";
    /// <summary>
    /// Writes straight into the transport buffer for IBufferMessage types; otherwise it goes
    /// through a byte array copy.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// Computed once per message type through the static generic class, not on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Picks the zero-copy ReadOnlySequence parse when the type supports it.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Only call descriptor for this service: unary, DeviceAddress in, Empty out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    public partial class GeneralMoodServiceClient : grpc::ClientBase<GeneralMoodServiceClient>
    {
      public GeneralMoodServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      protected GeneralMoodServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Folds headers, deadline and cancellation token into CallOptions and forwards them to the
      /// overload below.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Non-blocking start; await the result to get the Empty, or the RpcException raised on
        // failure.
        return CallInvoker.AsyncUnaryCall(__Method_SetOn, null, options, request);
      }
      /// <summary>
      /// Called by ClientBase when it derives a reconfigured client, so that the copy keeps this
      /// type.
      /// </summary>
      protected override GeneralMoodServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new GeneralMoodServiceClient(configuration);
      }
    }
  }

}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
