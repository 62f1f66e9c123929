/*
 * Builds the protobuf descriptor for one ventilation-controller request and one unary gRPC
 * operation, then exposes a message class, a server base class and a client over it. A static
 * constructor decodes the embedded descriptor, takes its package from StateUpdateServiceReflection
 * and links it to the Empty and shared-message descriptors. The message and service Descriptor
 * properties index into that result, so the first read of either runs that setup. The request is
 * written by InternalWriteTo, sized by CalculateSize and read back by InternalMergeFrom. Client
 * calls and BindService both go through the single SetMode Method object.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from ventilation_controller_service.proto</summary>
  public static partial class VentilationControllerServiceReflection {
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first read of
    /// Descriptor, so callers never see it unassigned unless that constructor throws.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Parses the decoded bytes, patches the package, re-serializes and passes the result to
    /// FromGeneratedCode. The strings "Address" and "Mode" must match the C# property names,
    /// because the runtime binds field accessors to properties by these names.
    /// </summary>
    static VentilationControllerServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiR2ZW50aWxhdGlvbl9jb250cm9sbGVyX3NlcnZpY2UucHJvdG8SIGJlLmN5",
            "bGFkZXguZzMuZW5kcG9pbnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYv",
            "ZW1wdHkucHJvdG8aFXNoYXJlZF9tZXNzYWdlcy5wcm90byJ9CiNTZXRWZW50",
            "aWxhdGlvbkNvbnRyb2xsZXJNb2RlUmVxdWVzdBInCgdhZGRyZXNzGAEgASgL",
            "Mg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEi0KBG1vZGUYAiABKA4yGVZlbnRp",
            "bGF0aW9uQ29udHJvbGxlck1vZGVSBG1vZGUyZgocVmVudGlsYXRpb25Db250",
            "cm9sbGVyU2VydmljZRJGCgdTZXRNb2RlEiNTZXRWZW50aWxhdGlvbkNvbnRy",
            "b2xsZXJNb2RlUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eWIGcHJv",
            "dG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading that Descriptor runs StateUpdateServiceReflection's static setup first, so a
      // package change there also moves every type described here.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The patched proto is serialized again so that FromGeneratedCode sees the new package. The
      // dependency array must cover the files the data imports, or cross-file type names cannot
      // resolve.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest), global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest.Parser, new[]{ "Address", "Mode" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetVentilationControllerModeRequest : pb::IMessage<SetVentilationControllerModeRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<SetVentilationControllerModeRequest> _parser = new pb::MessageParser<SetVentilationControllerModeRequest>(() => new SetVentilationControllerModeRequest());
    /// <summary>
    /// Keeps fields with tags this class does not handle, so they survive a parse-and-rewrite round
    /// trip; it stays null until the first such field is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetVentilationControllerModeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the descriptor, so the message order in
      // the data must not change.
      get { return global::be.cyladex.g3.proto.endpoints.VentilationControllerServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetVentilationControllerModeRequest() { }
    /// <summary>
    /// Address is cloned rather than shared, so editing the copy's address leaves the source
    /// unchanged.
    /// </summary>
    public SetVentilationControllerModeRequest(SetVentilationControllerModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      mode_ = other.mode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetVentilationControllerModeRequest Clone() { return new SetVentilationControllerModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ModeFieldNumber = 2;
    /// <summary>
    /// Pilot counts as unset: it is skipped when writing, hashing and merging. A new instance and
    /// one set explicitly to Pilot therefore serialize the same way, with no Mode bytes.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VentilationControllerMode mode_ = global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot;
    public global::be.cyladex.g3.proto.endpoints.VentilationControllerMode Mode {
      get { return mode_; }
      set { mode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetVentilationControllerModeRequest); }
    public bool Equals(SetVentilationControllerModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two null addresses as equal and a null against a non-null address as
      // unequal before it calls DeviceAddress.Equals.
      if (!object.Equals(Address, other.Address)) return false;
      if (Mode != other.Mode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only fields that differ from their unset state, so
      // messages that Equals matches also hash the same.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) hash ^= Mode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        // 10 is (1 << 3) | 2: field 1 with the length-delimited wire type used for nested
        // messages. 16 below is (2 << 3) | 0: field 2 as a varint.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Mode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each field that is present costs one tag byte plus its body, and ComputeMessageSize
      // already includes the length prefix. For example, a Mode with numeric value 3 adds 1 + 1 =
      // 2 bytes.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Address is merged field by field into any existing address rather than replacing it. Mode is
    /// copied only when the source's Mode is not Pilot, so a source left at Pilot never overwrites
    /// the target's Mode.
    /// </summary>
    public void MergeFrom(SetVentilationControllerModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) Mode = other.Mode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Empty input leaves every field
      // at its default.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognized tag goes here, including field 2 sent with a different wire type,
            // since that gives a different tag number.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number is cast without checking it against the enum's defined members, so an
            // undefined value is kept as it arrived.
            Mode = (global::be.cyladex.g3.proto.endpoints.VentilationControllerMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class VentilationControllerService
  {
    /// <summary>
    /// gRPC joins this name with each method name to form the call path "/service/method", and
    /// client and server must use the same path.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.VentilationControllerService";
    /// <summary>
    /// Buffer messages are sized first so the payload length is known, then written straight into
    /// the context's buffer writer. Other messages are first turned into a complete byte array.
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
      /// The static initializer runs once per closed type T, so the interface check is not repeated
      /// on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetVentilationControllerModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// A single Method object carries the service name, the method name and both marshallers for
    /// the client and the server.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetMode",
        __Marshaller_be_cyladex_g3_endpoints_services_SetVentilationControllerModeRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.VentilationControllerServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(VentilationControllerService), "BindService")]
    public abstract partial class VentilationControllerServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetMode(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest request, grpc::ServerCallContext context)
      {
        // Unless a subclass overrides SetMode, callers receive an Unimplemented status.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class VentilationControllerServiceClient : grpc::ClientBase<VentilationControllerServiceClient>
    {
      public VentilationControllerServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public VentilationControllerServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected VentilationControllerServiceClient() : base()
      {
      }
      protected VentilationControllerServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetMode(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This overload packs headers, deadline and cancellation token into CallOptions and passes
        // them to the overload below.
        return SetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetMode(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest request, grpc::CallOptions options)
      {
        // Blocks until the reply or an error status arrives; the null host leaves target selection
        // to the invoker.
        return CallInvoker.BlockingUnaryCall(__Method_SetMode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetModeAsync(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetModeAsync(global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetMode, null, options, request);
      }
      protected override VentilationControllerServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this to build a copy with a changed configuration, so the copy keeps
        // this concrete client type.
        return new VentilationControllerServiceClient(configuration);
      }
    }
    public static grpc::ServerServiceDefinition BindService(VentilationControllerServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetMode, serviceImpl.SetMode).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, VentilationControllerServiceBase serviceImpl)
    {
      // When serviceImpl is null, the method is registered with a null handler, so a binder can
      // list the method without an implementation.
      serviceBinder.AddMethod(__Method_SetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetVentilationControllerModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetMode));
    }
  }

}

#endregion Designer generated code
