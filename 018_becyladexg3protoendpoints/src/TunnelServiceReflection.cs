/*
 * Defines the wire messages and the gRPC contract of a tunnel service with three calls. Open takes
 * a TunnelOpenMessage holding a Normal or Force mode, Release takes and returns Empty, and Listen
 * streams Body messages of raw bytes back to the caller. TunnelServiceReflection builds the
 * protobuf file descriptor once in its static constructor, and each message's Descriptor property
 * indexes into it, so the order of the type list there decides which descriptor each class gets.
 * Both message classes read and write the proto3 wire format directly through IBufferMessage. They
 * skip fields that hold their default and keep fields they do not recognize in an unknown-field
 * set. TunnelService links the messages to method definitions through shared marshallers, then
 * exposes them as an overridable server base, a client, and two BindService paths that register a
 * server implementation.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from tunnel_service.proto</summary>
  public static partial class TunnelServiceReflection {
    /// <summary>
    /// Set only by the static constructor. The runtime runs that constructor before the first
    /// access to the class, so Descriptor returns a built value, and if building fails every access
    /// throws a TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Decodes the embedded descriptor bytes, rewrites their package, and links the result against
    /// its dependency, so the message and service types can later be looked up by index.
    /// </summary>
    static TunnelServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChR0dW5uZWxfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5nMy5lbmRwb2lu",
            "dHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90byJMChFU",
            "dW5uZWxPcGVuTWVzc2FnZRIYCgRtb2RlGAEgASgOMgRNb2RlUgRtb2RlIh0K",
            "BE1vZGUSCgoGTk9STUFMEAASCQoFRk9SQ0UQASIgCgRCb2R5EhgKB2NvbnRl",
            "bnQYASABKAxSB2NvbnRlbnQypwEKDVR1bm5lbFNlcnZpY2USMQoET3BlbhIR",
            "VHVubmVsT3Blbk1lc3NhZ2UaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSOQoH",
            "UmVsZWFzZRIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRoWLmdvb2dsZS5wcm90",
            "b2J1Zi5FbXB0eRIoCgZMaXN0ZW4SFi5nb29nbGUucHJvdG9idWYuRW1wdHka",
            "BEJvZHkwAWIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor here forces that class's static
      // constructor to run first, so this initializer depends on that one finishing, and that
      // class must not read this Descriptor while it is being built.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The dependency array supplies the Empty descriptor that Open, Release and Listen refer to.
      // The type-info entries must follow the order of the messages in the data: entry 0 pairs
      // with MessageTypes[0] used by TunnelOpenMessage, and entry 1 pairs with MessageTypes[1]
      // used by Body. Each entry names the C# properties of its fields, and the first also names
      // the nested Mode enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage), global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Parser, new[]{ "Mode" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.Body), global::be.cyladex.g3.proto.endpoints.Body.Parser, new[]{ "Content" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class TunnelOpenMessage : pb::IMessage<TunnelOpenMessage>, pb::IBufferMessage {
    /// <summary>
    /// One parser shared by all callers; its factory makes a fresh empty message for each parse,
    /// which InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<TunnelOpenMessage> _parser = new pb::MessageParser<TunnelOpenMessage>(() => new TunnelOpenMessage());
    /// <summary>
    /// Holds fields whose tags this class does not recognize. It stays null until such a field is
    /// read or merged in, and every use below checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunnelOpenMessage> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.TunnelServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunnelOpenMessage() { }
    /// <summary>
    /// Copy constructor behind Clone: the mode is a value and is copied directly, while the unknown
    /// fields are cloned rather than shared with the source.
    /// </summary>
    public TunnelOpenMessage(TunnelOpenMessage other) : this() {
      mode_ = other.mode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunnelOpenMessage Clone() { return new TunnelOpenMessage(this); }
    public const int ModeFieldNumber = 1;
    /// <summary>
    /// Starts at Normal, enum value 0 and so the proto3 default; a message left at Normal writes
    /// nothing for this field and adds nothing to its hash.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode mode_ = global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode.Normal;
    public global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode Mode {
      get { return mode_; }
      // No range check: any integer cast to Mode is stored, including numbers the enum does not
      // name.
      set { mode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunnelOpenMessage); }
    public bool Equals(TunnelOpenMessage other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Compares enum values, then unknown fields; two messages that differ only in unrecognized
      // data are not equal.
      if (Mode != other.Mode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only members that differ from their defaults, so every message at
    /// Normal with no unknown fields hashes to 1, in line with Equals treating them as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Mode != global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode.Normal) hash ^= Mode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Proto3 skips the default, so Normal writes nothing. For Force, tag byte 8 is field 1
      // shifted left three bits with wire type 0 (varint), followed by the value, giving the two
      // bytes 8 and 1.
      if (Mode != global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode.Normal) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Mode);
      }
      // Unknown fields are written after the known one, so data this class skipped while parsing
      // is written back out.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Must agree with InternalWriteTo byte for byte, because the serializer sets the payload
      // length from it before writing. Force gives 1 tag byte plus 1 value byte, 2 in all; Normal
      // gives 0.
      if (Mode != global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode.Normal) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TunnelOpenMessage other) {
      if (other == null) return;
      // Only a non-default mode overwrites, so merging in a message whose mode is Normal cannot
      // reset this one from Force back to Normal.
      if (other.Mode != global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode.Normal) Mode = other.Mode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Tag 8 sets Mode, and the last
    /// occurrence wins if it repeats. Any other tag, including field 1 sent with another wire type,
    /// goes to the unknown-field set.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Mode = (global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Types.Mode) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// These numbers are what travels on the wire; OriginalName keeps the schema names NORMAL and
      /// FORCE for JSON and reflection.
      /// </summary>
      public enum Mode {
        [pbr::OriginalName("NORMAL")] Normal = 0,
        [pbr::OriginalName("FORCE")] Force = 1,
      }
    }
  }

  public sealed partial class Body : pb::IMessage<Body>, pb::IBufferMessage {
    private static readonly pb::MessageParser<Body> _parser = new pb::MessageParser<Body>(() => new Body());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Body> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.TunnelServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Body() { }
    public Body(Body other) : this() {
      content_ = other.content_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Body Clone() { return new Body(this); }
    public const int ContentFieldNumber = 1;
    /// <summary>
    /// Starts as the shared empty ByteString, and the setter rejects null through CheckNotNull, so
    /// Content is never null and the Length checks below need no null test.
    /// </summary>
    private pb::ByteString content_ = pb::ByteString.Empty;
    public pb::ByteString Content {
      get { return content_; }
      set { content_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as Body); }
    public bool Equals(Body other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // ByteString overloads != to compare contents, so two messages holding equal bytes in
      // different instances are equal.
      if (Content != other.Content) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Empty content writes nothing. Otherwise tag byte 10 is field 1 with wire type 2
      // (length-delimited), followed by a varint length and the bytes.
      if (Content.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Content);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For 3 bytes of content: 1 tag byte + 1 length byte + 3 data bytes = 5. Content of 128
      // bytes or more needs a two-byte length varint.
      if (Content.Length != 0) size += 1 + pb::CodedOutputStream.ComputeBytesSize(Content);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(Body other) {
      if (other == null) return;
      // A non-empty Content from other replaces this one's rather than being appended; empty
      // content in other leaves this one unchanged.
      if (other.Content.Length != 0) Content = other.Content;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 replaces the previous content, so only the last one
            // counts.
            Content = input.ReadBytes();
            break;
          }
        }
      }
    }
  }

  public static partial class TunnelService
  {
    /// <summary>
    /// Routes calls on the wire. It is a literal, not read from the descriptor, so the package
    /// rewrite in TunnelServiceReflection does not change it, and client and server must use this
    /// exact string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.TunnelService";
    /// <summary>
    /// Buffer messages are written straight into the transport's buffer writer after the payload
    /// length is set from CalculateSize; other messages are first copied into a byte array.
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
    /// Each closed generic type gets its own static field, so the reflection check for
    /// IBufferMessage runs once per message type rather than on every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages parse from the payload sequence without copying it; other messages parse
    /// from a new byte array of the payload.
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
    /// One marshaller per message type, each pairing the shared serializer with that type's parser.
    /// The Empty marshaller serves Open's response, both sides of Release, and Listen's request.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage> __Marshaller_be_cyladex_g3_endpoints_services_TunnelOpenMessage = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.Body> __Marshaller_be_cyladex_g3_endpoints_services_Body = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.Body.Parser));
    /// <summary>
    /// Unary: one TunnelOpenMessage in, one Empty out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Open = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Open",
        __Marshaller_be_cyladex_g3_endpoints_services_TunnelOpenMessage,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Release = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Release",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Server streaming: the caller sends one Empty, and the server may write any number of Body
    /// messages before the call completes.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.Body> __Method_Listen = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.Body>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_be_cyladex_g3_endpoints_services_Body);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 selects the first service in the file descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.TunnelServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(TunnelService), "BindService")]
    public abstract partial class TunnelServiceBase
    {
      /// <summary>
      /// Each handler throws RpcException with StatusCode.Unimplemented and empty detail unless a
      /// subclass overrides it, so a client calling an unoverridden method gets that status back.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Open(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Release(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Returns a plain Task: the server writes each Body through responseStream, and the stream
      /// ends when the task completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.Body> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class TunnelServiceClient : grpc::ClientBase<TunnelServiceClient>
    {
      /// <summary>
      /// Forwards to ClientBase; the channel or invoker given here becomes the CallInvoker that
      /// every call below goes through.
      /// </summary>
      public TunnelServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public TunnelServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected constructors are for subclasses; the configuration overload is the one
      /// NewInstance uses.
      /// </summary>
      protected TunnelServiceClient() : base()
      {
      }
      protected TunnelServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs headers, deadline and cancellation token into CallOptions and passes them to the
      /// next overload; each client method below follows this pattern.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Open(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Open(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Open(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response or an error arrives. The null argument is
        // the host, so no host override is applied.
        return CallInvoker.BlockingUnaryCall(__Method_Open, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> OpenAsync(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OpenAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> OpenAsync(global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage request, grpc::CallOptions options)
      {
        // Returns at once; the AsyncUnaryCall gives access to the response task, the response
        // headers and the final status.
        return CallInvoker.AsyncUnaryCall(__Method_Open, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Release(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Release(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Release(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Release, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReleaseAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReleaseAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ReleaseAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Release, null, options, request);
      }
      /// <summary>
      /// Listen has no blocking form. The caller reads Body messages one by one from the returned
      /// call's ResponseStream, and disposing the call cancels it.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.Body> Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.Body> Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to make a copy of the client with a changed configuration, for
      /// example from WithHost.
      /// </summary>
      protected override TunnelServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new TunnelServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a service definition for a Grpc.Core server. Each AddMethod pairs a method definition
    /// with a handler bound to serviceImpl, so this overload fails for a null serviceImpl.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(TunnelServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Open, serviceImpl.Open)
          .AddMethod(__Method_Release, serviceImpl.Release)
          .AddMethod(__Method_Listen, serviceImpl.Listen).Build();
    }
    /// <summary>
    /// The BindServiceMethod attribute on TunnelServiceBase finds this overload by name. When
    /// serviceImpl is null, each method is added with a null handler, so a binder can learn the
    /// methods without an implementation instance.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, TunnelServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_Open, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunnelOpenMessage, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Open));
      serviceBinder.AddMethod(__Method_Release, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Release));
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.Body>(serviceImpl.Listen));
    }
  }

}

#endregion Designer generated code
