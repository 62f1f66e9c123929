/*
 * Defines one protobuf request message, which holds a device address and a cycle direction, and a
 * unary gRPC operation named Cycle that takes that request and returns Empty. The reflection
 * class's static constructor builds the file descriptor once. The message's Descriptor reads that
 * descriptor's first message type, and the service's Descriptor reads its first service. The two
 * static marshallers serialize and parse both message types through shared helpers. The client
 * stub sends calls through CallInvoker using __Method_Cycle, and a server subclass overrides Cycle
 * and is registered through BindService.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from regime_group_service.proto</summary>
  public static partial class RegimeGroupServiceReflection {
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Any first access to this property runs the static constructor first, so callers get the
    /// built descriptor and never the unset field.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static RegimeGroupServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpyZWdpbWVfZ3JvdXBfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5nMy5l",
            "bmRwb2ludHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90",
            "bxoVc2hhcmVkX21lc3NhZ2VzLnByb3RvInAKF1JlZ2ltZUdyb3VwQ3ljbGVS",
            "ZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJl",
            "c3MSLAoJZGlyZWN0aW9uGAIgASgOMg5DeWNsZURpcmVjdGlvblIJZGlyZWN0",
            "aW9uMk4KElJlZ2ltZUdyb3VwU2VydmljZRI4CgVDeWNsZRIXUmVnaW1lR3Jv",
            "dXBDeWNsZVJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHliBnByb3Rv",
            "Mw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor here forces that class's static
      // initialization before this descriptor is built, so a failure there surfaces as a type
      // initialization error in this class too.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The proto is serialized again after its package is changed, and that changed form is what
      // gets registered. The names Address and Direction are matched in order to the message's
      // fields, binding them to the C# properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest), global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class RegimeGroupCycleRequest : pb::IMessage<RegimeGroupCycleRequest>, pb::IBufferMessage {
    /// <summary>
    /// A single parser instance is shared, and each parse starts from a new empty message created
    /// by the factory lambda.
    /// </summary>
    private static readonly pb::MessageParser<RegimeGroupCycleRequest> _parser = new pb::MessageParser<RegimeGroupCycleRequest>(() => new RegimeGroupCycleRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RegimeGroupCycleRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.RegimeGroupServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RegimeGroupCycleRequest() { }
    public RegimeGroupCycleRequest(RegimeGroupCycleRequest other) : this() {
      // Address is deep-cloned, so later changes to the copy's nested address do not reach the
      // original; Direction is a value and is copied as is.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RegimeGroupCycleRequest Clone() { return new RegimeGroupCycleRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Next is the default, so a freshly built request and one whose Direction was never sent on
    /// the wire both hold Next.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection direction_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RegimeGroupCycleRequest); }
    public bool Equals(RegimeGroupCycleRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Hash parts are skipped for fields at their default, so any two messages that Equals treats
      // as equal still get the same hash.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Only fields that differ from their defaults are written. Tag 10 is field 1 with wire type 2,
    /// (1&lt;&lt;3)|2, for the length-delimited address. Tag 16 is field 2 with wire type 0,
    /// (2&lt;&lt;3)|0, for the varint enum. A request with no address and Direction Next therefore
    /// serializes to zero bytes, plus any unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      // Unknown fields collected while parsing are written back after the known ones, so data from
      // a newer sender survives a read and rewrite.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each known field costs one tag byte plus its payload. For example, an address that
      // serializes to 5 bytes takes 1 length byte plus 5, giving 6, and the tag makes 7.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RegimeGroupCycleRequest other) {
      if (other == null) return;
      // A present address is merged field by field into the existing one and does not replace it;
      // one is created first if this message has none.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Because Next cannot be told apart from "not set", merging an other whose Direction is Next
      // keeps this message's current Direction.
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags that match no known
      // field are kept in _unknownFields and are not dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When the address field appears more than once, each occurrence is merged into the
            // same instance, matching protobuf's rule for repeated singular message fields.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The raw integer is cast without a range check, so an enum number this code does not
            // define is still stored in Direction and written back.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class RegimeGroupService
  {
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.RegimeGroupService";
    /// <summary>
    /// Buffer-capable messages declare their length and then write straight into the gRPC buffer
    /// writer. Other messages fall back to one serialized byte array.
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
      /// Evaluated once for each closed type T, so the interface check is not repeated on every
      /// deserialization.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Buffer-capable parsers read the payload as a read-only sequence; other parsers get the
        // payload copied into a new byte array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest> __Marshaller_be_cyladex_g3_endpoints_services_RegimeGroupCycleRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Both the client stub and BindService use this method descriptor, which joins the service
    /// name, the method name "Cycle" and the two marshallers into one unary call definition.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Cycle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Cycle",
        __Marshaller_be_cyladex_g3_endpoints_services_RegimeGroupCycleRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.RegimeGroupServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(RegimeGroupService), "BindService")]
    public abstract partial class RegimeGroupServiceBase
    {
      /// <summary>
      /// Unless a subclass overrides this method, every Cycle call fails with
      /// StatusCode.Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Cycle(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class RegimeGroupServiceClient : grpc::ClientBase<RegimeGroupServiceClient>
    {
      public RegimeGroupServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public RegimeGroupServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected RegimeGroupServiceClient() : base()
      {
      }
      protected RegimeGroupServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// The headers, deadline and cancellation token are packed into CallOptions and sent through
      /// the overload below.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Cycle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest request, grpc::CallOptions options)
      {
        // This call blocks the calling thread until the server replies; a non-OK status is raised
        // as an RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_Cycle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest request, grpc::CallOptions options)
      {
        // Returns at once; the reply and the response headers are read later by awaiting the
        // returned AsyncUnaryCall.
        return CallInvoker.AsyncUnaryCall(__Method_Cycle, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to create a copy of the client with a changed configuration, so the
      /// copy keeps this subclass type.
      /// </summary>
      protected override RegimeGroupServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new RegimeGroupServiceClient(configuration);
      }
    }
    public static grpc::ServerServiceDefinition BindService(RegimeGroupServiceBase serviceImpl)
    {
      // The implementation's Cycle method becomes the handler for __Method_Cycle in an immutable
      // service definition.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Cycle, serviceImpl.Cycle).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, RegimeGroupServiceBase serviceImpl)
    {
      // When serviceImpl is null, the method is still registered with a null handler, so the
      // binder sees the method's description without an implementation.
      serviceBinder.AddMethod(__Method_Cycle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RegimeGroupCycleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Cycle));
    }
  }

}

#endregion Designer generated code
