/*
 * Defines the protobuf message types and gRPC call plumbing for a display service with four unary
 * calls: DisplayOn, DisplayOff, GetDisplays and SendMessage. DisplayServiceReflection builds the
 * file descriptor once, in its static constructor. Each message class finds its own descriptor in
 * it by position. DisplayInfo, DisplayListResponse and SendMessageRequest write their fields by
 * explicit tags, compute sizes, merge, and parse, and they keep any unrecognised fields.
 * DisplayService wraps these types in marshallers and Method objects that the server base class,
 * the client stub and both BindService overloads all share.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from display_service.proto</summary>
  public static partial class DisplayServiceReflection {
    /// <summary>
    /// Set once by the static constructor and read through Descriptor. Every message class below
    /// reaches its own descriptor through this getter, so first use of any of them runs that
    /// constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The steps must run in this order: decode, parse into a FileDescriptorProto, rewrite the
    /// package, serialize again, then build. FromGeneratedCode pairs the GeneratedClrTypeInfo
    /// entries with the message types in the data by position. The Descriptor getters below use
    /// MessageTypes[0], [1] and [2], so those entries must stay in the same order as the messages
    /// in the data.
    /// </summary>
    static DisplayServiceReflection() {
      // The Base64 text decodes to the serialized descriptor bytes, which are parsed on the
      // following line.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVkaXNwbGF5X3NlcnZpY2UucHJvdG8SIGJlLmN5bGFkZXguZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJvdG8aFXNo",
            "YXJlZF9tZXNzYWdlcy5wcm90byJRCgtEaXNwbGF5SW5mbxInCgdhZGRyZXNz",
            "GAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEhkKCHRva2VuX2lkGAIg",
            "ASgJUgd0b2tlbklkIj4KE0Rpc3BsYXlMaXN0UmVzcG9uc2USJwoIZGlzcGxh",
            "eXMYASADKAsyC0Rpc3BsYXlJbmZvUghkaXNwbGF5cyJXChJTZW5kTWVzc2Fn",
            "ZVJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRk",
            "cmVzcxIYCgdjb250ZW50GAIgASgJUgdjb250ZW50MvABCg5EaXNwbGF5U2Vy",
            "dmljZRIyCglEaXNwbGF5T24SDURldmljZUFkZHJlc3MaFi5nb29nbGUucHJv",
            "dG9idWYuRW1wdHkSMwoKRGlzcGxheU9mZhINRGV2aWNlQWRkcmVzcxoWLmdv",
            "b2dsZS5wcm90b2J1Zi5FbXB0eRI6CgtHZXREaXNwbGF5cxIWLmdvb2dsZS5w",
            "cm90b2J1Zi5FbXB0eRoTRGlzcGxheUxpc3RSZXNwb25zZRI5CgtTZW5kTWVz",
            "c2FnZRISU2VuZE1lc3NhZ2VSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVt",
            "cHR5YgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The edited proto is serialized again so that the built descriptor carries the substituted
      // package. Reading StateUpdateServiceReflection.Descriptor on the line above also forces
      // that class's initializer to run first. The dependency array supplies the descriptors of
      // the other files whose types the messages and methods refer to. Each string array maps
      // property names to the message's fields in field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DisplayInfo), global::be.cyladex.g3.proto.endpoints.DisplayInfo.Parser, new[]{ "Address", "TokenId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DisplayListResponse), global::be.cyladex.g3.proto.endpoints.DisplayListResponse.Parser, new[]{ "Displays" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SendMessageRequest), global::be.cyladex.g3.proto.endpoints.SendMessageRequest.Parser, new[]{ "Address", "Content" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class DisplayInfo : pb::IMessage<DisplayInfo>, pb::IBufferMessage {
    /// <summary>
    /// The factory gives the parser a fresh empty instance to fill for every parse.
    /// </summary>
    private static readonly pb::MessageParser<DisplayInfo> _parser = new pb::MessageParser<DisplayInfo>(() => new DisplayInfo());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in. Every write, size, hash and
    /// equality path checks it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DisplayInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the descriptor and to the first
      // GeneratedClrTypeInfo entry.
      get { return global::be.cyladex.g3.proto.endpoints.DisplayServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DisplayInfo() { }
    /// <summary>
    /// The address is cloned so that edits to the copy do not reach the original's nested message.
    /// The token string is immutable and can be shared.
    /// </summary>
    public DisplayInfo(DisplayInfo other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      tokenId_ = other.tokenId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DisplayInfo Clone() { return new DisplayInfo(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. In that case nothing is written for it and it adds nothing
    /// to the size or the hash.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TokenIdFieldNumber = 2;
    /// <summary>
    /// Starts as "" and the setter rejects null, so the Length checks elsewhere can never hit null.
    /// An empty token counts as the default value and is not written.
    /// </summary>
    private string tokenId_ = "";
    public string TokenId {
      get { return tokenId_; }
      set { tokenId_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as DisplayInfo); }
    public bool Equals(DisplayInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two null addresses as equal, and a null and a non-null address as
      // different.
      if (!object.Equals(Address, other.Address)) return false;
      if (TokenId != other.TokenId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      // XORs the field hashes into a seed of 1 and skips unset fields. A default instance with no
      // unknown fields therefore hashes to 1.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (TokenId.Length != 0) hash ^= TokenId.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the fields in field-number order. Tag 10 is field 1 shifted left by 3, ORed with wire
    /// type 2 (length-delimited). Tag 18 is field 2 with the same wire type. A null address or an
    /// empty token is left out entirely.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (TokenId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TokenId);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each present field costs one tag byte plus a length prefix plus its payload. For example, a
    /// TokenId of "abc" adds 1 + (1 + 3) = 5, so a message with only that token reports 5. This
    /// result must match what InternalWriteTo emits, because the serializer below sets the payload
    /// length from it before writing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (TokenId.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenId);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null argument changes nothing. A present address is merged field by field into this one,
    /// which is created first if missing, rather than replacing it. A non-empty token overwrites
    /// this token, and an empty one leaves it unchanged. Unknown fields from both sides are
    /// combined.
    /// </summary>
    public void MergeFrom(DisplayInfo other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.TokenId.Length != 0) TokenId = other.TokenId;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// ReadTag returns 0 at the end of input, which ends the loop. Unlisted tags go into
    /// _unknownFields so they survive being written out again. A repeated tag 10 merges into the
    /// address already held, while for a repeated tag 18 the last value wins.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            TokenId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DisplayListResponse : pb::IMessage<DisplayListResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<DisplayListResponse> _parser = new pb::MessageParser<DisplayListResponse>(() => new DisplayListResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DisplayListResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 ties this class to the second message in the descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.DisplayServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DisplayListResponse() { }
    public DisplayListResponse(DisplayListResponse other) : this() {
      // The copy gets its own list through Clone, so adding to or removing from one list does not
      // change the other.
      displays_ = other.displays_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DisplayListResponse Clone() { return new DisplayListResponse(this); }
    public const int DisplaysFieldNumber = 1;
    /// <summary>
    /// One codec serves both writing and reading. Each element goes out under its own tag 10 (field
    /// 1, length-delimited) followed by its length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DisplayInfo> _repeated_displays_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DisplayInfo.Parser);
    /// <summary>
    /// Readonly and never null. Displays has no setter, so callers change the contents in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DisplayInfo> displays_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DisplayInfo>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DisplayInfo> Displays { get { return displays_; } }
    public override bool Equals(object other) { return Equals(other as DisplayListResponse); }
    public bool Equals(DisplayListResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // RepeatedField equality compares the elements pairwise and in order, so the same displays
      // in a different order are not equal.
      if (!displays_.Equals(other.displays_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is always folded in, even when the list is empty, unlike the conditional
      // fields in the other messages.
      hash ^= displays_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing. Otherwise every element is written in list order.
      displays_.WriteTo(ref output, _repeated_displays_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, two entries whose bodies are 5 and 7 bytes add (1 + 1 + 5) + (1 + 1 + 7) =
      // 16.
      size += displays_.CalculateSize(_repeated_displays_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DisplayListResponse other) {
      if (other == null) return;
      // Appends rather than replaces, so merging two responses joins their display lists.
      displays_.Add(other.displays_);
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
            // Called once for each occurrence of tag 10. Each call appends, so entries keep their
            // wire order.
            displays_.AddEntriesFrom(ref input, _repeated_displays_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class SendMessageRequest : pb::IMessage<SendMessageRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<SendMessageRequest> _parser = new pb::MessageParser<SendMessageRequest>(() => new SendMessageRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SendMessageRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 ties this class to the third message in the descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.DisplayServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SendMessageRequest() { }
    public SendMessageRequest(SendMessageRequest other) : this() {
      // The nested address is cloned for the copy. The content string is immutable and is shared.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      content_ = other.content_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SendMessageRequest Clone() { return new SendMessageRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ContentFieldNumber = 2;
    /// <summary>
    /// Starts as "" and never becomes null, because the setter rejects it. Empty content is treated
    /// as unset and is not serialized.
    /// </summary>
    private string content_ = "";
    public string Content {
      get { return content_; }
      set { content_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as SendMessageRequest); }
    public bool Equals(SendMessageRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Content != other.Content) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The same XOR scheme as DisplayInfo: a seed of 1, with empty or null fields skipped.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Field 1 (the address) uses tag 10 and field 2 (the content) uses tag 18, both
    /// length-delimited. Absent fields are omitted.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Content of "hi" would add 1 + (1 + 2) = 4 bytes. The total must agree with what
      // InternalWriteTo writes.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Content.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Follows the same rules as DisplayInfo.MergeFrom: the address is merged into this one, and
    /// only non-empty content overwrites.
    /// </summary>
    public void MergeFrom(SendMessageRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Content.Length != 0) Content = other.Content;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Parses until ReadTag yields 0. Unknown tags are kept, a repeated address merges, and the
    /// last content value read is kept.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Content = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public static partial class DisplayService
  {
    /// <summary>
    /// gRPC forms each call path as "/" + this name + "/" + method name, so this string must match
    /// the peer's service name exactly. It is a separate value from the C# namespace.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.DisplayService";
    /// <summary>
    /// For a buffer message, the payload length is declared from CalculateSize before the message
    /// is written straight into the context's buffer writer, and then Complete finishes the
    /// payload. Any other message is first serialized into a byte array and handed over in one
    /// piece.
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
    /// The static generic class computes the IBufferMessage check once per T and then reuses it on
    /// every deserialization.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages parse directly from the payload sequence. Other messages parse from a newly
    /// allocated array holding the payload.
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
    /// Each message type has one marshaller, shared by every method that uses that type. The
    /// DeviceAddress marshaller serves both DisplayOn and DisplayOff, and the Empty marshaller
    /// serves three responses and the GetDisplays request.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DisplayListResponse> __Marshaller_be_cyladex_g3_endpoints_services_DisplayListResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DisplayListResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SendMessageRequest> __Marshaller_be_cyladex_g3_endpoints_services_SendMessageRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SendMessageRequest.Parser));
    /// <summary>
    /// A Method binds the call type, service name, method name and the request and response
    /// marshallers. Client and server must agree on all of these for a call to match.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DisplayOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DisplayOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DisplayOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DisplayOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.DisplayListResponse> __Method_GetDisplays = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.DisplayListResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetDisplays",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_be_cyladex_g3_endpoints_services_DisplayListResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SendMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendMessage = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SendMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendMessage",
        __Marshaller_be_cyladex_g3_endpoints_services_SendMessageRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 selects the first service in the descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.DisplayServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(DisplayService), "BindService")]
    public abstract partial class DisplayServiceBase
    {
      /// <summary>
      /// Every virtual handler here, by default, throws an RpcException with status Unimplemented.
      /// A subclass overrides the calls it supports, and a call that is not overridden reaches the
      /// client as an Unimplemented status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.DisplayListResponse> GetDisplays(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SendMessage(global::be.cyladex.g3.proto.endpoints.SendMessageRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class DisplayServiceClient : grpc::ClientBase<DisplayServiceClient>
    {
      /// <summary>
      /// Builds the client on a channel. The following constructors accept a call invoker or a
      /// configuration instead.
      /// </summary>
      public DisplayServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public DisplayServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected DisplayServiceClient() : base()
      {
      }
      protected DisplayServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs headers, deadline and cancellation token into CallOptions. A null deadline means the
      /// call has none.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DisplayOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DisplayOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DisplayOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the response arrives or the call fails.
        // The null argument is the host.
        return CallInvoker.BlockingUnaryCall(__Method_DisplayOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DisplayOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // AsyncUnaryCall returns at once. The response and status are read from the returned call
        // object.
        return CallInvoker.AsyncUnaryCall(__Method_DisplayOn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DisplayOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DisplayOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DisplayOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Same blocking pattern as DisplayOn, but it uses the DisplayOff method definition.
        return CallInvoker.BlockingUnaryCall(__Method_DisplayOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DisplayOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DisplayOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DisplayOff, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.DisplayListResponse GetDisplays(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetDisplays(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.DisplayListResponse GetDisplays(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Sends an Empty request and blocks until the DisplayListResponse arrives.
        return CallInvoker.BlockingUnaryCall(__Method_GetDisplays, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.DisplayListResponse> GetDisplaysAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetDisplaysAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.DisplayListResponse> GetDisplaysAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // The asynchronous form of GetDisplays, which returns a call object that yields the
        // DisplayListResponse.
        return CallInvoker.AsyncUnaryCall(__Method_GetDisplays, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendMessage(global::be.cyladex.g3.proto.endpoints.SendMessageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendMessage(global::be.cyladex.g3.proto.endpoints.SendMessageRequest request, grpc::CallOptions options)
      {
        // Sends the SendMessageRequest and blocks until an Empty reply arrives.
        return CallInvoker.BlockingUnaryCall(__Method_SendMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendMessageAsync(global::be.cyladex.g3.proto.endpoints.SendMessageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendMessageAsync(global::be.cyladex.g3.proto.endpoints.SendMessageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SendMessage, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it derives a client with changed configuration, so a derived
      /// client keeps this concrete type.
      /// </summary>
      protected override DisplayServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new DisplayServiceClient(configuration);
      }
    }
    /// <summary>
    /// Registers handlers for all four methods whether or not they are overridden. Those not
    /// overridden throw Unimplemented when called.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(DisplayServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_DisplayOn, serviceImpl.DisplayOn)
          .AddMethod(__Method_DisplayOff, serviceImpl.DisplayOff)
          .AddMethod(__Method_GetDisplays, serviceImpl.GetDisplays)
          .AddMethod(__Method_SendMessage, serviceImpl.SendMessage).Build();
    }
    /// <summary>
    /// Adds the same four methods to the supplied binder. If the implementation is null, each
    /// method is registered with a null handler, so the binder still receives every method
    /// definition.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, DisplayServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_DisplayOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DisplayOn));
      serviceBinder.AddMethod(__Method_DisplayOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DisplayOff));
      serviceBinder.AddMethod(__Method_GetDisplays, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.DisplayListResponse>(serviceImpl.GetDisplays));
      serviceBinder.AddMethod(__Method_SendMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SendMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendMessage));
    }
  }

}

#endregion Designer generated code
