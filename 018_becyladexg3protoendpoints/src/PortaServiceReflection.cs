/*
 * Declares three protobuf messages and a gRPC service with one server-streaming call, Listen,
 * which takes a LogRequest and streams back Any values. The first message holds optional start and
 * end SimpleDateTime values, the second a time and a text, and the third a list of the second. A
 * static constructor builds one shared file descriptor from embedded bytes, and each message's
 * Descriptor picks its entry from that descriptor by index. Each message reads and writes itself
 * through the IBufferMessage methods. The gRPC serializer calls CalculateSize before writing, so
 * the payload length can be set first. Servers derive from PortaServiceBase and register through
 * BindService, and clients call Listen on PortaServiceClient.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from porta_service.proto</summary>
  public static partial class PortaServiceReflection {
    /// <summary>
    /// Assigned once by the static constructor below; every Descriptor property in this file reads
    /// it, so touching any of them runs that constructor first.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Parses the embedded bytes into a FileDescriptorProto, rewrites its package, serializes it
    /// again, and builds the descriptor against two dependencies: the Any descriptor and the
    /// SharedMessages descriptor.
    /// </summary>
    static PortaServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNwb3J0YV9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcxoZZ29vZ2xlL3Byb3RvYnVmL2FueS5wcm90bxoVc2hhcmVk",
            "X21lc3NhZ2VzLnByb3RvIlQKCkxvZ1JlcXVlc3QSJAoFc3RhcnQYASABKAsy",
            "DlNpbXBsZURhdGVUaW1lUgVzdGFydBIgCgNlbmQYAiABKAsyDlNpbXBsZURh",
            "dGVUaW1lUgNlbmQiSAoIUG9ydGFMb2cSIgoEdGltZRgBIAEoCzIOU2ltcGxl",
            "RGF0ZVRpbWVSBHRpbWUSGAoHbWVzc2FnZRgCIAEoCVIHbWVzc2FnZSI3Cg5Q",
            "YWNrZWRQb3J0YUxvZxIlCglsb2dfZW50cnkYASADKAsyCFBvcnRhTG9nUghs",
            "b2dFbnRyeTI8CgxQb3J0YVNlcnZpY2USLAoGTGlzdGVuEgpMb2dSZXF1ZXN0",
            "GhQuZ29vZ2xlLnByb3RvYnVmLkFueTABYgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading the other class's Descriptor runs that class's static initializer first. This
      // assignment must come before ToByteArray below, or the rewritten package would not reach
      // the built descriptor.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The type infos must stay in the same order as the messages in the data, because
      // LogRequest, PortaLog and PackedPortaLog read MessageTypes[0], [1] and [2] by position.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.LogRequest), global::be.cyladex.g3.proto.endpoints.LogRequest.Parser, new[]{ "Start", "End" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PortaLog), global::be.cyladex.g3.proto.endpoints.PortaLog.Parser, new[]{ "Time", "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PackedPortaLog), global::be.cyladex.g3.proto.endpoints.PackedPortaLog.Parser, new[]{ "LogEntry" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class LogRequest : pb::IMessage<LogRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared by all callers; the factory gives each parse a fresh, empty LogRequest to fill.
    /// </summary>
    private static readonly pb::MessageParser<LogRequest> _parser = new pb::MessageParser<LogRequest>(() => new LogRequest());
    /// <summary>
    /// Keeps fields whose tags this class does not know, so they are written back out on
    /// serialization. It stays null until such a field is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LogRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.PortaServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LogRequest() { }
    /// <summary>
    /// Clones the nested messages rather than sharing them, so later edits to the copy's Start or
    /// End leave the source unchanged.
    /// </summary>
    public LogRequest(LogRequest other) : this() {
      start_ = other.start_ != null ? other.start_.Clone() : null;
      end_ = other.end_ != null ? other.end_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LogRequest Clone() { return new LogRequest(this); }
    /// <summary>
    /// The wire tags follow from these numbers as (number &lt;&lt; 3) | 2 for length-delimited
    /// data: field 1 gives 10 and field 2 gives 18, the constants used in the read and write code
    /// below.
    /// </summary>
    public const int StartFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.SimpleDateTime start_;
    public global::be.cyladex.g3.proto.endpoints.SimpleDateTime Start {
      get { return start_; }
      // Accepts null, which marks the field as absent; InternalWriteTo then skips it and
      // CalculateSize counts nothing for it.
      set { start_ = value; }
    }
    public const int EndFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.SimpleDateTime end_;
    public global::be.cyladex.g3.proto.endpoints.SimpleDateTime End {
      get { return end_; }
      set { end_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as LogRequest); }
    public bool Equals(LogRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals covers the case where one side is null and the other is not.
      if (!object.Equals(Start, other.Start)) return false;
      if (!object.Equals(End, other.End)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only the parts that are present, so two requests with neither time
    /// set hash the same.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (start_ != null) hash ^= Start.GetHashCode();
      if (end_ != null) hash ^= End.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (start_ != null) {
        // The tag is written first, then WriteMessage writes a length prefix followed by the
        // nested message bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Start);
      }
      if (end_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(End);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // One byte covers the tag 10 or 18. ComputeMessageSize already includes the varint length
      // prefix of the nested message.
      if (start_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Start);
      if (end_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(End);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Nested times are merged field by field into the existing instance, creating it when absent,
    /// rather than replaced. A null argument leaves this object unchanged.
    /// </summary>
    public void MergeFrom(LogRequest other) {
      if (other == null) return;
      if (other.start_ != null) {
        if (start_ == null) Start = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
        Start.MergeFrom(other.Start);
      }
      if (other.end_ != null) {
        if (end_ == null) End = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
        End.MergeFrom(other.End);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's bytes, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If tag 10 appears twice, the second occurrence merges into the Start read first
            // instead of replacing it, as protobuf requires for embedded messages.
            if (start_ == null) Start = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
            input.ReadMessage(Start);
            break;
          }
          case 18: {
            if (end_ == null) End = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
            input.ReadMessage(End);
            break;
          }
        }
      }
    }
  }

  public sealed partial class PortaLog : pb::IMessage<PortaLog>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory yields an empty PortaLog, with Message set to "" and Time set to
    /// null.
    /// </summary>
    private static readonly pb::MessageParser<PortaLog> _parser = new pb::MessageParser<PortaLog>(() => new PortaLog());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PortaLog> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.PortaServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PortaLog() { }
    public PortaLog(PortaLog other) : this() {
      time_ = other.time_ != null ? other.time_.Clone() : null;
      // Strings are immutable, so sharing the reference gives an independent copy.
      message_ = other.message_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PortaLog Clone() { return new PortaLog(this); }
    public const int TimeFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.SimpleDateTime time_;
    public global::be.cyladex.g3.proto.endpoints.SimpleDateTime Time {
      get { return time_; }
      set { time_ = value; }
    }
    public const int MessageFieldNumber = 2;
    /// <summary>
    /// Starts as "" so Message is never null. The setter below throws on null, so that state cannot
    /// be reached through the property either.
    /// </summary>
    private string message_ = "";
    public string Message {
      get { return message_; }
      set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as PortaLog); }
    public bool Equals(PortaLog other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Time, other.Time)) return false;
      // Strings compare by value here, so two entries with equal text are equal regardless of
      // reference.
      if (Message != other.Message) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (time_ != null) hash ^= Time.GetHashCode();
      // An empty Message counts the same as an unset one, matching the write path, which also
      // leaves it out.
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (time_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Time);
      }
      // An empty text is the proto3 default and is not written, so a round trip turns it back into
      // "", never into null.
      if (Message.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (time_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      // The one byte is for tag 18. ComputeStringSize counts the UTF-8 length prefix plus the
      // encoded bytes.
      if (Message.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PortaLog other) {
      if (other == null) return;
      if (other.time_ != null) {
        if (time_ == null) Time = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
        Time.MergeFrom(other.Time);
      }
      // An empty text in the source does not overwrite a non-empty one here, so a merge can set a
      // text but never clear it.
      if (other.Message.Length != 0) Message = other.Message;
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
            if (time_ == null) Time = new global::be.cyladex.g3.proto.endpoints.SimpleDateTime();
            input.ReadMessage(Time);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 replaces the previous value, so the last text on the wire
            // wins.
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PackedPortaLog : pb::IMessage<PackedPortaLog>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PackedPortaLog> _parser = new pb::MessageParser<PackedPortaLog>(() => new PackedPortaLog());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PackedPortaLog> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.PortaServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PackedPortaLog() { }
    public PackedPortaLog(PackedPortaLog other) : this() {
      // Cloning the RepeatedField copies the list together with its message elements, so the two
      // objects do not share entries.
      logEntry_ = other.logEntry_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PackedPortaLog Clone() { return new PackedPortaLog(this); }
    public const int LogEntryFieldNumber = 1;
    /// <summary>
    /// Encodes each list element under tag 10 (field 1, length-delimited), one tag and length
    /// prefix per entry, and decodes them with PortaLog.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.PortaLog> _repeated_logEntry_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.PortaLog.Parser);
    /// <summary>
    /// Readonly, so callers change the contents through LogEntry but cannot swap in another list.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.PortaLog> logEntry_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.PortaLog>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.PortaLog> LogEntry { get { return logEntry_; } }
    public override bool Equals(object other) { return Equals(other as PackedPortaLog); }
    public bool Equals(PackedPortaLog other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Compares element by element in order, so the same entries in a different order are not
      // equal.
      if (!logEntry_.Equals(other.logEntry_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // An empty list is hashed too, unlike the optional fields in the other two messages.
      hash ^= logEntry_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes nothing when the list is empty. Otherwise each entry goes out under tag 10, in list
      // order.
      logEntry_.WriteTo(ref output, _repeated_logEntry_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += logEntry_.CalculateSize(_repeated_logEntry_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PackedPortaLog other) {
      if (other == null) return;
      // Appends the other object's entries after the existing ones, so merging concatenates the
      // two lists rather than replacing this one.
      logEntry_.Add(other.logEntry_);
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
            // Reads the entry at the current tag and appends it, so entries arrive in wire order
            // and may be interleaved with other fields.
            logEntry_.AddEntriesFrom(ref input, _repeated_logEntry_codec);
            break;
          }
        }
      }
    }
  }

  public static partial class PortaService
  {
    /// <summary>
    /// The full service name that gRPC combines with the method name to route calls; both sides
    /// must use the same string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.PortaService";
    /// <summary>
    /// Buffer messages get the exact payload length first and are then written straight into the
    /// context's buffer writer. Any other message is first turned into a byte array.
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
      /// Worked out once per closed type T and kept in this static field, so the reflection check
      /// does not repeat on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Buffer messages parse straight from the payload sequence. Other types first copy the
      // payload into a new array.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// Pairs the shared serializer with a deserializer bound to LogRequest.Parser; the next line
    /// does the same for Any.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.LogRequest> __Marshaller_be_cyladex_g3_endpoints_services_LogRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.LogRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Any> __Marshaller_google_protobuf_Any = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Any.Parser));
    /// <summary>
    /// ServerStreaming means one LogRequest in and any number of Any messages out. Each Any holds a
    /// type URL, and the receiver must unpack it into a concrete message.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.LogRequest, global::Google.Protobuf.WellKnownTypes.Any> __Method_Listen = new grpc::Method<global::be.cyladex.g3.proto.endpoints.LogRequest, global::Google.Protobuf.WellKnownTypes.Any>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_be_cyladex_g3_endpoints_services_LogRequest,
        __Marshaller_google_protobuf_Any);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The first service in the shared descriptor, which the static constructor above builds.
      get { return global::be.cyladex.g3.proto.endpoints.PortaServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(PortaService), "BindService")]
    public abstract partial class PortaServiceBase
    {
      /// <summary>
      /// Unless overridden, a call fails with status Unimplemented; a concrete service must
      /// override this to write to responseStream.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task Listen(global::be.cyladex.g3.proto.endpoints.LogRequest request, grpc::IServerStreamWriter<global::Google.Protobuf.WellKnownTypes.Any> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class PortaServiceClient : grpc::ClientBase<PortaServiceClient>
    {
      public PortaServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public PortaServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected PortaServiceClient() : base()
      {
      }
      protected PortaServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Wraps the loose arguments into CallOptions. A null deadline sets no time limit, and a
      /// default token never cancels.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.LogRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.LogRequest request, grpc::CallOptions options)
      {
        // Passing null for the host uses the one the channel or invoker was set up with. The
        // returned call exposes the stream of Any responses.
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it builds a reconfigured copy of the client, so the copy keeps
      /// this concrete type.
      /// </summary>
      protected override PortaServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new PortaServiceClient(configuration);
      }
    }
    /// <summary>
    /// Registers the implementation's Listen handler under the method definition and returns the
    /// finished service definition.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(PortaServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Listen, serviceImpl.Listen).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, PortaServiceBase serviceImpl)
    {
      // The BindServiceMethod attribute on PortaServiceBase names this method. A null
      // implementation registers the method with a null handler rather than skipping it.
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.LogRequest, global::Google.Protobuf.WellKnownTypes.Any>(serviceImpl.Listen));
    }
  }

}

#endregion Designer generated code
