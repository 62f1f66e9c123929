/*
 * Builds a protobuf file descriptor for one server-streaming RPC and defines the RPC's request and
 * response messages, its gRPC client, its server base class and its binding helpers. The static
 * constructor parses embedded descriptor bytes, replaces their package, and ties each message
 * class to a descriptor slot by position. The request carries a single integer. The response is a
 * oneof that holds either metadata or a file chunk. A call goes from the client stub, through the
 * shared marshaller helpers, to the method definition; on the server, BindService routes calls to
 * an override of the abstract base.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from executable_file_service.proto</summary>
  public static partial class ExecutableFileServiceReflection {
    /// <summary>
    /// Set once by the static constructor and never reassigned afterwards. Every Descriptor getter
    /// in this file reads through it, including the MessageTypes and Services lookups.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Entries in the GeneratedClrTypeInfo array are matched to the descriptor's messages by
    /// position. The Descriptor properties below rely on the same positions: 0 for the request and
    /// 1 for the response. The field names "TdsNumber", "MetaData" and "FileChunk", and the oneof
    /// name "Response", must match the C# property names so that reflection-based access finds
    /// them.
    /// </summary>
    static ExecutableFileServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1leGVjdXRhYmxlX2ZpbGVfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5n",
            "My5lbmRwb2ludHMuc2VydmljZXMaFXNoYXJlZF9tZXNzYWdlcy5wcm90byI5",
            "ChhHZXRFeGVjdXRhYmxlRmlsZVJlcXVlc3QSHQoKdGRzX251bWJlchgBIAEo",
            "BVIJdGRzTnVtYmVyIo0BChlHZXRFeGVjdXRhYmxlRmlsZVJlc3BvbnNlEjgK",
            "CW1ldGFfZGF0YRgBIAEoCzIZQ29uZmlndXJhdGlvbkZpbGVNZXRhRGF0YUgA",
            "UghtZXRhRGF0YRIqCgpmaWxlX2NodW5rGAIgASgLMglGaWxlQ2h1bmtIAFIJ",
            "ZmlsZUNodW5rQgoKCHJlc3BvbnNlMmMKFUV4ZWN1dGFibGVGaWxlU2Vydmlj",
            "ZRJKChFHZXRFeGVjdXRhYmxlRmlsZRIYR2V0RXhlY3V0YWJsZUZpbGVSZXF1",
            "ZXN0GhlHZXRFeGVjdXRhYmxlRmlsZVJlc3BvbnNlMAFiBnByb3RvMw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static constructor first
      // if it has not run yet. Initialization of this class therefore depends on that one
      // completing.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // FromGeneratedCode accepts raw descriptor bytes, so the modified proto is serialized again
      // before the build. SharedMessagesReflection.Descriptor is passed as the dependency that
      // supplies message types this descriptor refers to.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest), global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest.Parser, new[]{ "TdsNumber" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse), global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse.Parser, new[]{ "MetaData", "FileChunk" }, new[]{ "Response" }, null, null, null)
          }));
    }
  }

  public sealed partial class GetExecutableFileRequest : pb::IMessage<GetExecutableFileRequest>, pb::IBufferMessage {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory creates a fresh empty request for
    /// every parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<GetExecutableFileRequest> _parser = new pb::MessageParser<GetExecutableFileRequest>(() => new GetExecutableFileRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetExecutableFileRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first GeneratedClrTypeInfo entry in the static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.ExecutableFileServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetExecutableFileRequest() { }
    /// <summary>
    /// Used by Clone. The integer is copied by value and the unknown-field set is cloned, so the
    /// copy can be changed without touching the source.
    /// </summary>
    public GetExecutableFileRequest(GetExecutableFileRequest other) : this() {
      tdsNumber_ = other.tdsNumber_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetExecutableFileRequest Clone() { return new GetExecutableFileRequest(this); }
    /// <summary>
    /// Field number 1 on the wire. It is encoded into the tag 8 that is written and matched below.
    /// </summary>
    public const int TdsNumberFieldNumber = 1;
    private int tdsNumber_;
    public int TdsNumber {
      get { return tdsNumber_; }
      set { tdsNumber_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as GetExecutableFileRequest); }
    public bool Equals(GetExecutableFileRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (TdsNumber != other.TdsNumber) return false;
      // Unknown fields take part in equality. Two requests with the same TdsNumber but different
      // unrecognized fields are therefore not equal.
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Zero is the proto3 default and is skipped. A request with TdsNumber 0 and no unknown
      // fields hashes to 1, the same as a new instance.
      if (TdsNumber != 0) hash ^= TdsNumber.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 shifted left by three, combined with wire type 0 (varint). A value of 0
      // is not written at all, and the receiver reads the missing field back as 0.
      if (TdsNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TdsNumber);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Size is one tag byte plus the varint length of the value. For example, TdsNumber 300 gives
      // 1 + 2 = 3 bytes; a negative value is sign-extended to ten varint bytes, giving 11. The
      // result must stay in step with InternalWriteTo, because the serializer announces the
      // payload length from it before writing.
      if (TdsNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TdsNumber);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetExecutableFileRequest other) {
      if (other == null) return;
      // A zero in other cannot be told apart from an unset field, so it never overwrites a
      // non-zero value held here.
      if (other.TdsNumber != 0) TdsNumber = other.TdsNumber;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Tags that no case handles
      // are kept in _unknownFields, and InternalWriteTo writes them back out.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // When field 1 appears more than once, the last value read wins.
            TdsNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetExecutableFileResponse : pb::IMessage<GetExecutableFileResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetExecutableFileResponse> _parser = new pb::MessageParser<GetExecutableFileResponse>(() => new GetExecutableFileResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetExecutableFileResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ExecutableFileServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetExecutableFileResponse() { }
    public GetExecutableFileResponse(GetExecutableFileResponse other) : this() {
      // Only the active oneof member is deep-cloned. When ResponseCase is None, neither branch
      // runs and the copy holds no response.
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          MetaData = other.MetaData.Clone();
          break;
        case ResponseOneofCase.FileChunk:
          FileChunk = other.FileChunk.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetExecutableFileResponse Clone() { return new GetExecutableFileResponse(this); }
    public const int MetaDataFieldNumber = 1;
    public global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData MetaData {
      // Returns null whenever FileChunk is active or no member is set. Callers therefore check
      // ResponseCase, or test for null, before using the value.
      get { return responseCase_ == ResponseOneofCase.MetaData ? (global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData) response_ : null; }
      // Assigning a value replaces whatever member was held, including a FileChunk. Assigning null
      // resets the case to None rather than leaving MetaData selected.
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.MetaData; }
    }
    public const int FileChunkFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.FileChunk FileChunk {
      get { return responseCase_ == ResponseOneofCase.FileChunk ? (global::be.cyladex.g3.proto.endpoints.FileChunk) response_ : null; }
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.FileChunk; }
    }
    /// <summary>
    /// Backing storage shared by both oneof members. responseCase_ records which type it currently
    /// holds, and the getters cast only after checking the case.
    /// </summary>
    private object response_;
    /// <summary>
    /// Member values equal the field numbers 1 and 2; None is 0.
    /// </summary>
    public enum ResponseOneofCase {
      None = 0,
      MetaData = 1,
      FileChunk = 2,
    }
    private ResponseOneofCase responseCase_ = ResponseOneofCase.None;
    public ResponseOneofCase ResponseCase { get { return responseCase_; } }
    public void ClearResponse() {
      responseCase_ = ResponseOneofCase.None;
      response_ = null;
    }
    public override bool Equals(object other) { return Equals(other as GetExecutableFileResponse); }
    public bool Equals(GetExecutableFileResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Each accessor returns null unless its own member is active. Comparing both accessors and
      // then ResponseCase therefore covers every combination of active members.
      if (!object.Equals(MetaData, other.MetaData)) return false;
      if (!object.Equals(FileChunk, other.FileChunk)) return false;
      if (ResponseCase != other.ResponseCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (responseCase_ == ResponseOneofCase.MetaData) hash ^= MetaData.GetHashCode();
      if (responseCase_ == ResponseOneofCase.FileChunk) hash ^= FileChunk.GetHashCode();
      // The case number is mixed in, so responses with different active cases still differ even
      // when the member hashes coincide. An empty response hashes to 1 ^ 0 = 1.
      hash ^= (int) responseCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (responseCase_ == ResponseOneofCase.MetaData) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), and WriteMessage adds the length
        // prefix before the nested bytes. Only the active member is written, so at most one of
        // tags 10 and 18 appears.
        output.WriteRawTag(10);
        output.WriteMessage(MetaData);
      }
      if (responseCase_ == ResponseOneofCase.FileChunk) {
        output.WriteRawTag(18);
        output.WriteMessage(FileChunk);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each set member costs one tag byte plus ComputeMessageSize, which already includes the
      // length prefix. For example, a nested body of 5 bytes gives 1 + 1 + 5 = 7.
      if (responseCase_ == ResponseOneofCase.MetaData) size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetaData);
      if (responseCase_ == ResponseOneofCase.FileChunk) size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileChunk);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetExecutableFileResponse other) {
      if (other == null) return;
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          // If MetaData is already held, other's MetaData is merged into it field by field. If
          // FileChunk or nothing is held, the getter returns null, so a new MetaData is created
          // and replaces it.
          if (MetaData == null) MetaData = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
          MetaData.MergeFrom(other.MetaData);
          break;
        case ResponseOneofCase.FileChunk:
          if (FileChunk == null) FileChunk = new global::be.cyladex.g3.proto.endpoints.FileChunk();
          FileChunk.MergeFrom(other.FileChunk);
          break;
      }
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
            // A fresh sub-message is filled, first from any MetaData already present and then from
            // the wire, and is assigned at the end. Repeated occurrences of field 1 therefore
            // merge, while a field 1 that follows a field 2 replaces the FileChunk.
            global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData subBuilder = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
            if (responseCase_ == ResponseOneofCase.MetaData) subBuilder.MergeFrom(MetaData);
            input.ReadMessage(subBuilder);
            MetaData = subBuilder;
            break;
          }
          case 18: {
            // Uses the same fill-then-assign scheme for field 2, so the later of fields 1 and 2 in
            // the input decides the final case.
            global::be.cyladex.g3.proto.endpoints.FileChunk subBuilder = new global::be.cyladex.g3.proto.endpoints.FileChunk();
            if (responseCase_ == ResponseOneofCase.FileChunk) subBuilder.MergeFrom(FileChunk);
            input.ReadMessage(subBuilder);
            FileChunk = subBuilder;
            break;
          }
        }
      }
    }
  }

  public static partial class ExecutableFileService
  {
    /// <summary>
    /// The service name is combined with each method name to form the call path "/service/method".
    /// Client and server must agree on it exactly.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ExecutableFileService";
    /// <summary>
    /// Buffer-capable messages announce their size with SetPayloadLength and are written straight
    /// into the context's buffer writer. Any other message is first copied into a byte array.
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
      /// Evaluated once for each closed type T and then held in the static field. The reflection
      /// check therefore does not run again on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Buffer-capable messages parse directly from the read-only sequence, without first copying
      // the payload into a new array.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetExecutableFileRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetExecutableFileResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse.Parser));
    /// <summary>
    /// Server-streaming method: the client sends one GetExecutableFileRequest and receives a
    /// sequence of GetExecutableFileResponse messages, each holding metadata or a chunk.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest, global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse> __Method_GetExecutableFile = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest, global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetExecutableFile",
        __Marshaller_be_cyladex_g3_endpoints_services_GetExecutableFileRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetExecutableFileResponse);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 refers to the first service declared in this file's descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ExecutableFileServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(ExecutableFileService), "BindService")]
    public abstract partial class ExecutableFileServiceBase
    {
      /// <summary>
      /// The default handler fails every call with status Unimplemented. A server subclass
      /// overrides it and writes each response to responseStream; the stream ends when the returned
      /// task completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetExecutableFile(global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest request, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class ExecutableFileServiceClient : grpc::ClientBase<ExecutableFileServiceClient>
    {
      public ExecutableFileServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public ExecutableFileServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected ExecutableFileServiceClient() : base()
      {
      }
      protected ExecutableFileServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs the optional headers, deadline and cancellation token into CallOptions and forwards
      /// to the overload below. A null deadline means no deadline is applied.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse> GetExecutableFile(global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetExecutableFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse> GetExecutableFile(global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest request, grpc::CallOptions options)
      {
        // The null host argument makes the call go to the channel's own target. The returned call
        // exposes ResponseStream, from which messages are read as they arrive.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetExecutableFile, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it derives a new client with changed configuration, so the
      /// derived client keeps this concrete type.
      /// </summary>
      protected override ExecutableFileServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ExecutableFileServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a standalone service definition whose single handler is the GetExecutableFile
    /// override bound to serviceImpl.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(ExecutableFileServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetExecutableFile, serviceImpl.GetExecutableFile).Build();
    }
    /// <summary>
    /// Unlike the overload above, a null serviceImpl registers the method with a null handler. A
    /// binder can then collect the method definitions without an implementation. The
    /// BindServiceMethod attribute on the base class names this method.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ExecutableFileServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetExecutableFile, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.GetExecutableFileRequest, global::be.cyladex.g3.proto.endpoints.GetExecutableFileResponse>(serviceImpl.GetExecutableFile));
    }
  }

}

#endregion Designer generated code
