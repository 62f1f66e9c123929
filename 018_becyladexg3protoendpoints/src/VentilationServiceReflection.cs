/*
 * Builds the protobuf descriptor for two ventilation requests and a gRPC service with two unary
 * operations, then exposes both message classes, a server base class and a client over it. The
 * static constructor decodes the embedded descriptor, takes its package from
 * StateUpdateServiceReflection and links Empty and the shared messages. Each message's Descriptor
 * picks its entry by position: 0 for SetStateRequest and 1 for CycleVentilationRequest. Both
 * messages share one layout, with an address as field 1 and an enum as field 2, and the same
 * write, size and merge pattern. SetState and Cycle each get one Method object, built from shared
 * marshallers and used by both the client and BindService.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from ventilation_service.proto</summary>
  public static partial class VentilationServiceReflection {
    /// <summary>
    /// Written once by the static constructor; every message and service Descriptor in this file
    /// reads from it, so any of them triggers the setup.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The names in each string array must match the C# property names of their class, because the
    /// runtime binds field accessors by these names. The order of the two entries must match the
    /// order of the messages in the data.
    /// </summary>
    static VentilationServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chl2ZW50aWxhdGlvbl9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVu",
            "ZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3Rv",
            "GhVzaGFyZWRfbWVzc2FnZXMucHJvdG8iYgoPU2V0U3RhdGVSZXF1ZXN0EicK",
            "B2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSJgoFc3Rh",
            "dGUYAiABKA4yEFZlbnRpbGF0aW9uU3RhdGVSBXN0YXRlInsKF0N5Y2xlVmVu",
            "dGlsYXRpb25SZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJl",
            "c3NSB2FkZHJlc3MSNwoPY3ljbGVfZGlyZWN0aW9uGAIgASgOMg5DeWNsZURp",
            "cmVjdGlvblIOY3ljbGVEaXJlY3Rpb24ygwEKElZlbnRpbGF0aW9uU2Vydmlj",
            "ZRIzCghTZXRTdGF0ZRIPU2V0U3RhdGVSZXF1ZXN0GhYuZ29vZ2xlLnByb3Rv",
            "YnVmLkVtcHR5EjgKBUN5Y2xlEhdDeWNsZVZlbnRpbGF0aW9uUmVxdWVzdBoW",
            "Lmdvb2dsZS5wcm90b2J1Zi5FbXB0eWIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // This reads StateUpdateServiceReflection.Descriptor, so that class's static setup runs
      // first and its package decides where these types live.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // Because the package was changed after parsing, the descriptor is built from the
      // re-serialized proto and not from descriptorData. Empty and SharedMessages are passed
      // because the request fields and the replies refer to types declared there.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetStateRequest), global::be.cyladex.g3.proto.endpoints.SetStateRequest.Parser, new[]{ "Address", "State" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest), global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest.Parser, new[]{ "Address", "CycleDirection" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetStateRequest : pb::IMessage<SetStateRequest>, pb::IBufferMessage {
    /// <summary>
    /// The factory returns a fresh, empty SetStateRequest for each parse, which InternalMergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<SetStateRequest> _parser = new pb::MessageParser<SetStateRequest>(() => new SetStateRequest());
    /// <summary>
    /// Collects fields whose tags the switch below does not handle, so they are written back
    /// unchanged. It stays null while no such field has been read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetStateRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 must stay the first message in the descriptor; CycleVentilationRequest relies
      // on position 1.
      get { return global::be.cyladex.g3.proto.endpoints.VentilationServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetStateRequest() { }
    /// <summary>
    /// Deep copy: the address is cloned and the unknown fields are cloned, so later changes to
    /// either message do not show in the other.
    /// </summary>
    public SetStateRequest(SetStateRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetStateRequest Clone() { return new SetStateRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    /// <summary>
    /// AutoVent is the state treated as unset. It is never written, hashed or merged from a source,
    /// so a request meant to select AutoVent sends no State bytes, and the receiver sees the
    /// default.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VentilationState state_ = global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent;
    public global::be.cyladex.g3.proto.endpoints.VentilationState State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetStateRequest); }
    /// <summary>
    /// Checks reference identity first, then compares Address by value (nulls are allowed on both
    /// sides), then State, then any preserved unknown fields.
    /// </summary>
    public bool Equals(SetStateRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs in only the fields that differ from their unset values, starting from 1, so two
    /// messages that Equals accepts give the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) hash ^= State.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in field-number order and appends unknown fields last. A message with a null
    /// address, AutoVent and nothing unknown produces zero bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        // 10 is (1 << 3) | 2: field number 1 with the length-delimited wire type that nested
        // messages use.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) {
        // 16 is (2 << 3) | 0: field number 2 as a varint, which is how enums are encoded.
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// This must agree byte for byte with InternalWriteTo, because the gRPC serializer sets the
    /// payload length from it before writing. For example, an address whose body is 5 bytes costs 1
    /// tag + 1 length + 5 = 7 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// An address in the source is merged into the existing one, creating it if needed, so fields
    /// already set in the target address survive unless the source sets them too. A source State of
    /// AutoVent leaves the target's State unchanged.
    /// </summary>
    public void MergeFrom(SetStateRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) State = other.State;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. Fields may arrive in any
      // order, and a later value for field 2 replaces an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 10 or 16 is kept, including field 1 or 2 sent with an unexpected
            // wire type, which gives a different tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A second field 1 in the same input merges into the address read earlier instead of
            // replacing it.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number is cast to VentilationState without a range check, so values outside the
            // defined members pass through unchanged.
            State = (global::be.cyladex.g3.proto.endpoints.VentilationState) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CycleVentilationRequest : pb::IMessage<CycleVentilationRequest>, pb::IBufferMessage {
    /// <summary>
    /// Each parse starts from a new, empty CycleVentilationRequest.
    /// </summary>
    private static readonly pb::MessageParser<CycleVentilationRequest> _parser = new pb::MessageParser<CycleVentilationRequest>(() => new CycleVentilationRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CycleVentilationRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 1 depends on this message being second in the descriptor data and in the
      // type-info array of the static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.VentilationServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CycleVentilationRequest() { }
    /// <summary>
    /// Clones the address and the unknown fields so the copy owns its own nested objects; the
    /// direction enum is a value and is copied directly.
    /// </summary>
    public CycleVentilationRequest(CycleVentilationRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      cycleDirection_ = other.cycleDirection_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CycleVentilationRequest Clone() { return new CycleVentilationRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int CycleDirectionFieldNumber = 2;
    /// <summary>
    /// Next is treated as unset: it is not written, not hashed and not copied by MergeFrom. A
    /// request for Next and a request that never set CycleDirection therefore look the same on the
    /// wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection cycleDirection_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection CycleDirection {
      get { return cycleDirection_; }
      set { cycleDirection_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CycleVentilationRequest); }
    /// <summary>
    /// Matches when both addresses are equal or both null, the directions match and the preserved
    /// unknown fields are equal.
    /// </summary>
    public bool Equals(CycleVentilationRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (CycleDirection != other.CycleDirection) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Only fields away from their unset values change the hash, keeping it consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= CycleDirection.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Emits the address and then the direction, skipping either when unset, followed by any
    /// preserved unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Tag 16 marks field 2 as a varint. Its value is the enum's integer, so a direction with
      // numeric value 1 is written as the two bytes 16, 1.
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) CycleDirection);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Mirrors InternalWriteTo. For example, a direction with value 1 and no address gives 1 tag
    /// byte + 1 varint byte = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CycleDirection);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null source is ignored. The source's address is merged into this one, and the direction is
    /// taken only when the source's direction is not Next.
    /// </summary>
    public void MergeFrom(CycleVentilationRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) CycleDirection = other.CycleDirection;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Stops when ReadTag returns 0; a message with no bytes leaves the address null and the
      // direction at Next.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10 and 16 go into the unknown-field set instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // The address is created on first use and merged into afterwards, so repeated
            // occurrences combine.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number is cast directly to CycleDirection; undefined numbers are kept as they
            // are.
            CycleDirection = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class VentilationService
  {
    /// <summary>
    /// This name is joined with "SetState" or "Cycle" to form each call path, so the client and
    /// server must agree on it exactly.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.VentilationService";
    /// <summary>
    /// Buffer messages report their size, then write directly into the context's buffer writer
    /// before Complete marks the payload finished. Any other message is serialized to one array and
    /// handed over whole.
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
      /// Because this is a static field of a generic class, the interface check runs once per
      /// message type rather than on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages parse from the payload as a read-only sequence without copying; other
    /// messages get the payload copied into a new array.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetStateRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetStateRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetStateRequest.Parser));
    /// <summary>
    /// One Empty marshaller serves as the reply marshaller for both SetState and Cycle.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest> __Marshaller_be_cyladex_g3_endpoints_services_CycleVentilationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest.Parser));
    /// <summary>
    /// Unary: one SetStateRequest in, one Empty out. The client methods and both BindService
    /// overloads use this object.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetStateRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetState = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetStateRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetState",
        __Marshaller_be_cyladex_g3_endpoints_services_SetStateRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Cycle follows the same pattern with its own request marshaller and the shared Empty reply
    /// marshaller.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Cycle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Cycle",
        __Marshaller_be_cyladex_g3_endpoints_services_CycleVentilationRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Services[0] is the only service in this descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.VentilationServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(VentilationService), "BindService")]
    public abstract partial class VentilationServiceBase
    {
      /// <summary>
      /// Callers get an Unimplemented status for any method a subclass does not override; SetState
      /// and Cycle can be overridden separately.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetState(global::be.cyladex.g3.proto.endpoints.SetStateRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Cycle(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class VentilationServiceClient : grpc::ClientBase<VentilationServiceClient>
    {
      public VentilationServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public VentilationServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected VentilationServiceClient() : base()
      {
      }
      protected VentilationServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetState(global::be.cyladex.g3.proto.endpoints.SetStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Wraps headers, deadline and cancellation token in CallOptions. The same pattern applies
        // to the other three convenience overloads.
        return SetState(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetState(global::be.cyladex.g3.proto.endpoints.SetStateRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the Empty reply arrives; a failed status surfaces as an
        // exception from the invoker.
        return CallInvoker.BlockingUnaryCall(__Method_SetState, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetStateAsync(global::be.cyladex.g3.proto.endpoints.SetStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetStateAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetStateAsync(global::be.cyladex.g3.proto.endpoints.SetStateRequest request, grpc::CallOptions options)
      {
        // Returns immediately; the reply, headers and status are read through the returned
        // AsyncUnaryCall.
        return CallInvoker.AsyncUnaryCall(__Method_SetState, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Cycle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest request, grpc::CallOptions options)
      {
        // Synchronous Cycle call through the shared __Method_Cycle; it is otherwise the same as
        // SetState.
        return CallInvoker.BlockingUnaryCall(__Method_Cycle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest request, grpc::CallOptions options)
      {
        // Asynchronous Cycle call; the caller awaits the returned AsyncUnaryCall for the Empty
        // reply.
        return CallInvoker.AsyncUnaryCall(__Method_Cycle, null, options, request);
      }
      protected override VentilationServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Lets ClientBase create a copy with a new configuration while keeping the
        // VentilationServiceClient type.
        return new VentilationServiceClient(configuration);
      }
    }
    public static grpc::ServerServiceDefinition BindService(VentilationServiceBase serviceImpl)
    {
      // serviceImpl.SetState and serviceImpl.Cycle are taken as method groups, so serviceImpl must
      // not be null for this overload.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetState, serviceImpl.SetState)
          .AddMethod(__Method_Cycle, serviceImpl.Cycle).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, VentilationServiceBase serviceImpl)
    {
      // A null serviceImpl registers both methods with null handlers, so a binder can list
      // SetState and Cycle without an implementation.
      serviceBinder.AddMethod(__Method_SetState, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetStateRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetState));
      serviceBinder.AddMethod(__Method_Cycle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CycleVentilationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Cycle));
    }
  }

}

#endregion Designer generated code
