/*
 * Builds the descriptor for one request message, SetChargingPowerLimitRequest, and exposes it as a
 * unary gRPC call that returns Empty. The static constructor decodes the embedded bytes, takes the
 * package from StateUpdateServiceReflection, and binds the single message class to
 * MessageTypes[0]. The message writes its two fields only when they are set, and keeps unknown
 * fields when parsing. ChargingPointService wraps both types in marshallers and one Method object.
 * The client class calls that Method through its CallInvoker, and BindService registers it against
 * a server class derived from ChargingPointServiceBase.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from charging_point_service.proto</summary>
  public static partial class ChargingPointServiceReflection {
    /// <summary>
    /// Assigned only by the static constructor below, before any caller can read Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ChargingPointServiceReflection() {
      // The chunks must remain one valid base64 text; otherwise, type initialization fails with
      // FormatException as the inner exception.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxjaGFyZ2luZ19wb2ludF9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4Lmcz",
            "LmVuZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnBy",
            "b3RvGhVzaGFyZWRfbWVzc2FnZXMucHJvdG8ieQocU2V0Q2hhcmdpbmdQb3dl",
            "ckxpbWl0UmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNz",
            "UgdhZGRyZXNzEjAKFGNoYXJnaW5nX3Bvd2VyX2xpbWl0GAIgASgFUhJjaGFy",
            "Z2luZ1Bvd2VyTGltaXQyZQoUQ2hhcmdpbmdQb2ludFNlcnZpY2USTQoVU2V0",
            "Q2hhcmdpbmdQb3dlckxpbWl0EhxTZXRDaGFyZ2luZ1Bvd2VyTGltaXRSZXF1",
            "ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // The package must be set before the next statement re-serializes the bytes; reading the
      // other class's Descriptor runs its static constructor first.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // With a single GeneratedClrTypeInfo entry, SetChargingPowerLimitRequest binds to
      // MessageTypes[0]; Empty and the shared messages are passed in so that references to them
      // resolve.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest), global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest.Parser, new[]{ "Address", "ChargingPowerLimit" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetChargingPowerLimitRequest : pb::IMessage<SetChargingPowerLimitRequest>, pb::IBufferMessage {
    /// <summary>
    /// A shared parser whose factory hands each parse a new empty request to fill.
    /// </summary>
    private static readonly pb::MessageParser<SetChargingPowerLimitRequest> _parser = new pb::MessageParser<SetChargingPowerLimitRequest>(() => new SetChargingPowerLimitRequest());
    /// <summary>
    /// Stays null until a field with an unhandled tag is read; it is then kept so that writing the
    /// message passes it through.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetChargingPowerLimitRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ChargingPointServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetChargingPowerLimitRequest() { }
    public SetChargingPowerLimitRequest(SetChargingPowerLimitRequest other) : this() {
      // Clones the address so the copy does not share it with the original; the int is copied by
      // value.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      chargingPowerLimit_ = other.chargingPowerLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetChargingPowerLimitRequest Clone() { return new SetChargingPowerLimitRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ChargingPowerLimitFieldNumber = 2;
    /// <summary>
    /// Zero is the default, so a limit of 0 is neither written nor hashed and reads back as 0
    /// either way.
    /// </summary>
    private int chargingPowerLimit_;
    public int ChargingPowerLimit {
      get { return chargingPowerLimit_; }
      set { chargingPowerLimit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetChargingPowerLimitRequest); }
    public bool Equals(SetChargingPowerLimitRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Two null addresses compare equal; otherwise the comparison is delegated to
      // DeviceAddress.Equals.
      if (!object.Equals(Address, other.Address)) return false;
      if (ChargingPowerLimit != other.ChargingPowerLimit) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      // Only non-default fields are XORed in, matching the fields InternalWriteTo emits.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (ChargingPowerLimit != 0) hash ^= ChargingPowerLimit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        // 10 = (1 << 3) | 2: field 1 as a length-delimited nested message.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (ChargingPowerLimit != 0) {
        // 16 = (2 << 3) | 0: field 2 as a varint; negative limits take ten bytes.
        output.WriteRawTag(16);
        output.WriteInt32(ChargingPowerLimit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // For example, a limit of 11000 is below 16384, so its varint takes 2 bytes, giving 1 + 2 =
      // 3; this must match what InternalWriteTo writes.
      if (ChargingPowerLimit != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChargingPowerLimit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetChargingPowerLimitRequest other) {
      // A null source is ignored, the address is merged into any existing one, and a zero limit
      // leaves the current value in place.
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.ChargingPowerLimit != 0) ChargingPowerLimit = other.ChargingPowerLimit;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Stops at tag 0, the end of this message; a repeated field 2 keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unhandled tags are preserved rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reusing an existing address makes repeated occurrences of field 1 merge together.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            ChargingPowerLimit = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public static partial class ChargingPointService
  {
    /// <summary>
    /// Combined with a method name, it forms the call path, for example
    /// "/be.cyladex.g3.endpoints.services.ChargingPointService/SetChargingPowerLimit", which client
    /// and server must agree on.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ChargingPointService";
    /// <summary>
    /// For IBufferMessage messages, the length is declared first and the message is written
    /// straight into the transport's buffer writer, avoiding an intermediate array. Other messages
    /// are serialized to a byte array and handed over in one call.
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
    /// <summary>
    /// As a static generic class, it runs the type check once per message type T, on first use, and
    /// reuses the result for every later call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer-capable messages parse directly from the payload's read-only sequence; others need
    /// the payload copied into a new array first.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// Pairs the shared serializer with a deserializer bound to this message's parser, so both
    /// directions go through the helpers above.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetChargingPowerLimitRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Unary means one request and one response, with no streaming in either direction.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetChargingPowerLimit = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetChargingPowerLimit",
        __Marshaller_be_cyladex_g3_endpoints_services_SetChargingPowerLimitRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads from the descriptor built in ChargingPointServiceReflection, so first access here
      // runs that class's static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.ChargingPointServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(ChargingPointService), "BindService")]
    public abstract partial class ChargingPointServiceBase
    {
      /// <summary>
      /// The default body answers every call with StatusCode.Unimplemented; a server class must
      /// override it to handle requests.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetChargingPowerLimit(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class ChargingPointServiceClient : grpc::ClientBase<ChargingPointServiceClient>
    {
      /// <summary>
      /// Calls made by this client go through the channel's call invoker.
      /// </summary>
      public ChargingPointServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public ChargingPointServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// These protected constructors serve subclasses such as test doubles, and NewInstance below.
      /// </summary>
      protected ChargingPointServiceClient() : base()
      {
      }
      protected ChargingPointServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Folds the headers, deadline and token into CallOptions and delegates; a null deadline
      /// means no deadline is set.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetChargingPowerLimit(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetChargingPowerLimit(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetChargingPowerLimit(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives or an RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_SetChargingPowerLimit, null, options, request);
      }
      /// <summary>
      /// Same folding as the blocking overload, but it returns without waiting.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetChargingPowerLimitAsync(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetChargingPowerLimitAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetChargingPowerLimitAsync(global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest request, grpc::CallOptions options)
      {
        // The response and headers are obtained by awaiting the returned AsyncUnaryCall, which
        // should be disposed afterwards.
        return CallInvoker.AsyncUnaryCall(__Method_SetChargingPowerLimit, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it derives a client with changed configuration, so the derived
      /// client keeps this concrete type.
      /// </summary>
      protected override ChargingPointServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ChargingPointServiceClient(configuration);
      }
    }
    /// <summary>
    /// Produces a ServerServiceDefinition that maps the single Method object to the
    /// implementation's override.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(ChargingPointServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetChargingPowerLimit, serviceImpl.SetChargingPowerLimit).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ChargingPointServiceBase serviceImpl)
    {
      // A null serviceImpl still registers the method, with a null handler, so a binder can list
      // the method without an instance.
      serviceBinder.AddMethod(__Method_SetChargingPowerLimit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetChargingPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetChargingPowerLimit));
    }
  }

}

#endregion Designer generated code
