/*
 * Defines the wire messages and gRPC plumbing for a dimmer control service: five request message
 * types, a file descriptor built once from embedded serialized data, a client class, an abstract
 * server base and two binding methods for six unary calls that each reply with Empty. Each message
 * class reads and writes its own fields in the protobuf binary format, omits any field that holds
 * its initial value, and keeps unrecognised fields so they survive a parse-and-write round trip.
 * Every message Descriptor property reads DimmerServiceReflection.Descriptor by position, so that
 * class's static constructor runs before the first descriptor lookup. On a call, a marshaller
 * turns the request into bytes with the shared serializer helper, the receiving side rebuilds it
 * with the type's Parser, and the handler bound from a DimmerServiceBase subclass produces the
 * Empty reply.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from dimmer_service.proto</summary>
  public static partial class DimmerServiceReflection {
    /// <summary>
    /// Assigned only in the static constructor below; readers go through Descriptor, whose first
    /// access triggers that constructor. If the constructor throws, every later access fails with a
    /// type initialization error instead of returning null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Builds the file descriptor in an order that matters: decode the embedded data into a
    /// FileDescriptorProto, overwrite its package, serialize it again, then hand it to
    /// FromGeneratedCode together with the descriptors it depends on and the table of CLR types.
    /// Reading the Descriptor properties of the dependencies runs their own initializers first, so
    /// they are complete when passed in.
    /// </summary>
    static DimmerServiceReflection() {
      // The pieces are joined before decoding, so the split points carry no meaning; one altered
      // character changes or breaks the decoded descriptor, and FromBase64String throws
      // FormatException on text that is not valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRkaW1tZXJfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5nMy5lbmRwb2lu",
            "dHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoVc2hh",
            "cmVkX21lc3NhZ2VzLnByb3RvInIKEERpbW1lclNldFJlcXVlc3QSJwoHYWRk",
            "cmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIUCgVsZXZlbBgC",
            "IAEoBVIFbGV2ZWwSHwoFc3BlZWQYAyABKA4yCUZhZGVTcGVlZFIFc3BlZWQi",
            "yQEKDERpbU9uUmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRy",
            "ZXNzUgdhZGRyZXNzEh8KB29uX21vZGUYAiABKA4yBk9uTW9kZVIGb25Nb2Rl",
            "Eh8KBXNwZWVkGAMgASgOMglGYWRlU3BlZWRSBXNwZWVkIk4KBk9uTW9kZRIb",
            "ChdGQURFX1RPX0xBU1RfQlJJR0hUTkVTUxAAEhkKFU9OX1RPX0xBU1RfQlJJ",
            "R0hUTkVTUxABEgwKCERJTV9MQVNUEAIiXAoQRGltbWVyT2ZmUmVxdWVzdBIn",
            "CgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEh8KBXNw",
            "ZWVkGAIgASgOMglGYWRlU3BlZWRSBXNwZWVkIs0BChBEaW1Ub2dnbGVSZXF1",
            "ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MS",
            "HwoHb25fbW9kZRgCIAEoDjIGT25Nb2RlUgZvbk1vZGUSHwoFc3BlZWQYAyAB",
            "KA4yCUZhZGVTcGVlZFIFc3BlZWQiTgoGT25Nb2RlEhsKF0ZBREVfVE9fTEFT",
            "VF9CUklHSFRORVNTEAASGQoVT05fVE9fTEFTVF9CUklHSFRORVNTEAESDAoI",
            "RElNX0xBU1QQAiJwChdDb250aW51ZXNEaW1taW5nUmVxdWVzdBInCgdhZGRy",
            "ZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEiwKCWRpcmVjdGlv",
            "bhgCIAEoDjIOTGV2ZWxEaXJlY3Rpb25SCWRpcmVjdGlvbjLtAgoNRGltbWVy",
            "U2VydmljZRI0CghTZXRMZXZlbBIQRGltbWVyU2V0UmVxdWVzdBoWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRItCgVTZXRPbhIMRGltT25SZXF1ZXN0GhYuZ29v",
            "Z2xlLnByb3RvYnVmLkVtcHR5EjIKBlNldE9mZhIQRGltbWVyT2ZmUmVxdWVz",
            "dBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRIyCgZUb2dnbGUSEERpbVRvZ2ds",
            "ZVJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSTAoZU3RhcnRDb250",
            "aW51b3VzQnJpZ2h0bmVzcxIXQ29udGludWVzRGltbWluZ1JlcXVlc3QaFi5n",
            "b29nbGUucHJvdG9idWYuRW1wdHkSQQoYU3RvcENvbnRpbnVvdXNCcmlnaHRu",
            "ZXNzEg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZw",
            "cm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading this property runs the other reflection class's static constructor first; if that
      // constructor in turn read DimmerServiceReflection.Descriptor, it would get null, because
      // descriptor is assigned only after this statement.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The CLR type table lists the five message classes in the same order as the message types
      // in the descriptor. Each class's Descriptor property reads MessageTypes by that position,
      // from 0 for DimmerSetRequest to 4 for ContinuesDimmingRequest, and each name array must
      // list the C# property names in field order. The two enum entries register the nested OnMode
      // enums of DimOnRequest and DimToggleRequest.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest), global::be.cyladex.g3.proto.endpoints.DimmerSetRequest.Parser, new[]{ "Address", "Level", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DimOnRequest), global::be.cyladex.g3.proto.endpoints.DimOnRequest.Parser, new[]{ "Address", "OnMode", "Speed" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest), global::be.cyladex.g3.proto.endpoints.DimmerOffRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DimToggleRequest), global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Parser, new[]{ "Address", "OnMode", "Speed" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest), global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class DimmerSetRequest : pb::IMessage<DimmerSetRequest>, pb::IBufferMessage {
    /// <summary>
    /// A single stateless factory shared by all callers: each parse creates a fresh
    /// DimmerSetRequest through the lambda and merges the input into it, so parsed messages start
    /// from the field initializers below.
    /// </summary>
    private static readonly pb::MessageParser<DimmerSetRequest> _parser = new pb::MessageParser<DimmerSetRequest>(() => new DimmerSetRequest());
    /// <summary>
    /// Holds fields read with tags this class does not match; stays null until the first such field
    /// arrives, and InternalWriteTo writes it back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DimmerSetRequest> Parser { get { return _parser; } }
    /// <summary>
    /// Index 0 ties this class to the first entry of the CLR type table in DimmerServiceReflection;
    /// moving either entry breaks the match.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DimmerSetRequest() { }
    /// <summary>
    /// Deep copy: Address is cloned so later changes to either message's address do not show in the
    /// other, while Level and Speed are plain values. A null Address stays null.
    /// </summary>
    public DimmerSetRequest(DimmerSetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    /// <summary>
    /// Returns an independent deep copy built by the copy constructor above.
    /// </summary>
    public DimmerSetRequest Clone() { return new DimmerSetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LevelFieldNumber = 2;
    /// <summary>
    /// A plain int32 with no range check in this class; 0 counts as unset and is never written to
    /// the wire.
    /// </summary>
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    /// <summary>
    /// Starts at Fade1, the value the serializer treats as unset; a request that sets Speed back to
    /// Fade1 writes no speed field at all.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    /// <summary>
    /// An argument of any other type, or null, becomes null through the as cast and so compares
    /// unequal.
    /// </summary>
    public override bool Equals(object other) { return Equals(other as DimmerSetRequest); }
    /// <summary>
    /// Compares field by field. Address goes through object.Equals, so two null addresses match and
    /// a single null does not. Unknown fields also count, so two requests with the same known
    /// values but different unrecognised data are not equal.
    /// </summary>
    public bool Equals(DimmerSetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its initial value, so a
    /// default field adds nothing. Equal messages get equal hashes, because Equals compares the
    /// same fields.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Returns a JSON rendering of the current field values through the diagnostic formatter.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Hands the stream to the buffer-based path, which ends up in InternalWriteTo below.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the fields in field-number order and skips any field equal to its initial value, so
    /// on the wire an unset field and one holding its default look the same. Each raw tag is (field
    /// number &lt;&lt; 3) | wire type: 10 is field 1 length-delimited, 16 is field 2 varint, and 24
    /// is field 3 varint.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        // WriteMessage puts the length of Address before its bytes, so a reader knows where the
        // nested message ends.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        // A Level of 300 goes out as the two varint bytes 0xAC 0x02. A negative level such as -1
        // is sign-extended and takes ten bytes.
        output.WriteInt32(Level);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        // The enum is written as its int value, so a number outside the named members still
        // round-trips.
        output.WriteEnum((int) Speed);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree byte for byte with InternalWriteTo, because the gRPC serializer sets the payload
    /// length from it before writing; a field added to one method needs the same condition in the
    /// other. Each present field costs one tag byte, since all tags here are below 128, plus its
    /// value: Level 300 gives 1 + 2 = 3 bytes and Level -1 gives 1 + 10 = 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      // ComputeMessageSize counts both the nested message and its length prefix.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null argument is ignored. Address is merged field by field into the existing address,
    /// which is created if missing, rather than replaced. Scalars are copied only when the other
    /// side holds a non-initial value, so merging a request whose Level is 0 never clears a Level
    /// of 40 already set here.
    /// </summary>
    public void MergeFrom(DimmerSetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        // Allocates a new address, so the merge never writes into the instance held by other.
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      // Unknown fields from other are added to this message's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Reads from a coded stream through the buffer path, which runs InternalMergeFrom.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input and dispatches on the full tag
    /// value. It merges rather than resets, so fields already set on this instance stay unless the
    /// input overrides them. When a scalar tag repeats, the last one read wins, while a repeated
    /// Address tag merges into the same address object.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unmatched tag is stored raw rather than rejected, including a known field number
            // sent with a different wire type, such as field 1 as a varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // ReadInt32 takes the varint as it is; this class enforces no range on the level.
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            // The cast keeps numbers that match no FadeSpeed member, so such a value is held and
            // written back unchanged.
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DimOnRequest : pb::IMessage<DimOnRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared factory; each parse yields a fresh DimOnRequest starting from the initializers below.
    /// </summary>
    private static readonly pb::MessageParser<DimOnRequest> _parser = new pb::MessageParser<DimOnRequest>(() => new DimOnRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DimOnRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 must match the position of DimOnRequest in the CLR type table of
      // DimmerServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DimOnRequest() { }
    /// <summary>
    /// Same deep-copy rule as the other requests: the address is cloned, while OnMode, Speed and
    /// the unknown fields are copied over.
    /// </summary>
    public DimOnRequest(DimOnRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      onMode_ = other.onMode_;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DimOnRequest Clone() { return new DimOnRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int OnModeFieldNumber = 2;
    /// <summary>
    /// FadeToLastBrightness, numbered 0, is the initial value and so is never written; a caller
    /// asking for that mode and one that left OnMode unset send identical bytes.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode onMode_ = global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode.FadeToLastBrightness;
    public global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode OnMode {
      get { return onMode_; }
      set { onMode_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DimOnRequest); }
    /// <summary>
    /// Equality also requires the same OnMode, compared by number, and the same unknown fields.
    /// </summary>
    public bool Equals(DimOnRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (OnMode != other.OnMode) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      // OnMode adds to the hash only when it differs from FadeToLastBrightness, matching the rule
      // InternalWriteTo uses to skip it.
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode.FadeToLastBrightness) hash ^= OnMode.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Same layout as DimmerSetRequest, except that field 2 (tag 16) carries OnMode as an enum
    /// varint instead of an int32 level.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode.FadeToLastBrightness) {
        output.WriteRawTag(16);
        output.WriteEnum((int) OnMode);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // OnMode and Speed each cost one tag byte plus the varint size of their number; with OnMode
      // 2 and Speed left at Fade1 this line adds 1 + 1 = 2 bytes and the next adds nothing.
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode.FadeToLastBrightness) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OnMode);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merging can never switch OnMode back to FadeToLastBrightness, because that value on the
    /// other side is skipped as unset.
    /// </summary>
    public void MergeFrom(DimOnRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.OnMode != global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode.FadeToLastBrightness) OnMode = other.OnMode;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Same read loop as the other requests: tag 10 merges into the address, and tags 16 and 24
    /// overwrite OnMode and Speed.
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
          case 16: {
            // An OnMode number outside 0 to 2 is kept through the cast and written back unchanged.
            OnMode = (global::be.cyladex.g3.proto.endpoints.DimOnRequest.Types.OnMode) input.ReadEnum();
            break;
          }
          case 24: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Nested in DimOnRequest. DimToggleRequest has its own enum with the same names and numbers,
      /// so the two are distinct C# types and converting between them needs an explicit cast.
      /// </summary>
      public enum OnMode {
        /// <summary>
        /// JSON formatting uses the OriginalName text for enum values instead of the C# member
        /// name.
        /// </summary>
        [pbr::OriginalName("FADE_TO_LAST_BRIGHTNESS")] FadeToLastBrightness = 0,
        [pbr::OriginalName("ON_TO_LAST_BRIGHTNESS")] OnToLastBrightness = 1,
        [pbr::OriginalName("DIM_LAST")] DimLast = 2,
      }
    }
  }

  public sealed partial class DimmerOffRequest : pb::IMessage<DimmerOffRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared factory for DimmerOffRequest parsing.
    /// </summary>
    private static readonly pb::MessageParser<DimmerOffRequest> _parser = new pb::MessageParser<DimmerOffRequest>(() => new DimmerOffRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DimmerOffRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 must match the position of DimmerOffRequest in the CLR type table.
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DimmerOffRequest() { }
    /// <summary>
    /// Clones the address and copies Speed; there is no mode field in this request.
    /// </summary>
    public DimmerOffRequest(DimmerOffRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DimmerOffRequest Clone() { return new DimmerOffRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Speed is field 2 in this message, not 3 as in the other requests, so its tag is 16 rather
    /// than 24.
    /// </summary>
    public const int SpeedFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DimmerOffRequest); }
    public bool Equals(DimmerOffRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      // Two requests are equal only with matching addresses, the same Speed number and the same
      // unknown fields.
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes at most two known fields: the address under tag 10 and a non-initial Speed under tag
    /// 16.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        // Tag 16 is field 2 with wire type 0, the varint form used for enums.
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A Speed of Fade1 on the other side leaves this message's Speed unchanged.
    /// </summary>
    public void MergeFrom(DimmerOffRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Tag 24 is not known here, so a speed sent as field 3 ends up among the unknown fields.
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
          case 16: {
            // Unknown FadeSpeed numbers are kept through the cast, as in the other requests.
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DimToggleRequest : pb::IMessage<DimToggleRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared factory for DimToggleRequest parsing.
    /// </summary>
    private static readonly pb::MessageParser<DimToggleRequest> _parser = new pb::MessageParser<DimToggleRequest>(() => new DimToggleRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DimToggleRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match the position of DimToggleRequest in the CLR type table.
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DimToggleRequest() { }
    /// <summary>
    /// Clones the address and copies OnMode, Speed and the unknown fields.
    /// </summary>
    public DimToggleRequest(DimToggleRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      onMode_ = other.onMode_;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DimToggleRequest Clone() { return new DimToggleRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int OnModeFieldNumber = 2;
    /// <summary>
    /// Uses this class's own OnMode enum, not the one in DimOnRequest; its initial value
    /// FadeToLastBrightness is likewise never written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode onMode_ = global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode.FadeToLastBrightness;
    public global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode OnMode {
      get { return onMode_; }
      set { onMode_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DimToggleRequest); }
    /// <summary>
    /// Compares address, OnMode, Speed and unknown fields in that order, stopping at the first
    /// difference.
    /// </summary>
    public bool Equals(DimToggleRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (OnMode != other.OnMode) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode.FadeToLastBrightness) hash ^= OnMode.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Same wire layout as DimOnRequest: address under tag 10, OnMode under tag 16, Speed under tag
    /// 24, each skipped at its initial value.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode.FadeToLastBrightness) {
        output.WriteRawTag(16);
        output.WriteEnum((int) OnMode);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // Mirrors the OnMode condition in InternalWriteTo so that the computed size and the written
      // bytes agree.
      if (OnMode != global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode.FadeToLastBrightness) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OnMode);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Neither OnMode nor Speed can be reset to its initial value by merging, since those values on
    /// the other side are skipped.
    /// </summary>
    public void MergeFrom(DimToggleRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.OnMode != global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode.FadeToLastBrightness) OnMode = other.OnMode;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until tag 0; a second address field merges into the first rather than replacing it.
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
          case 16: {
            // The cast targets the toggle request's own enum type.
            OnMode = (global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Types.OnMode) input.ReadEnum();
            break;
          }
          case 24: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Same names and numbers as DimOnRequest.Types.OnMode, but a separate type.
      /// </summary>
      public enum OnMode {
        [pbr::OriginalName("FADE_TO_LAST_BRIGHTNESS")] FadeToLastBrightness = 0,
        [pbr::OriginalName("ON_TO_LAST_BRIGHTNESS")] OnToLastBrightness = 1,
        [pbr::OriginalName("DIM_LAST")] DimLast = 2,
      }
    }
  }

  public sealed partial class ContinuesDimmingRequest : pb::IMessage<ContinuesDimmingRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared factory for ContinuesDimmingRequest parsing.
    /// </summary>
    private static readonly pb::MessageParser<ContinuesDimmingRequest> _parser = new pb::MessageParser<ContinuesDimmingRequest>(() => new ContinuesDimmingRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ContinuesDimmingRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must match the last position in the CLR type table.
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ContinuesDimmingRequest() { }
    /// <summary>
    /// Clones the address and copies Direction; this request has no speed.
    /// </summary>
    public ContinuesDimmingRequest(ContinuesDimmingRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ContinuesDimmingRequest Clone() { return new ContinuesDimmingRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Decrease is the initial value, so a request with that direction carries only the address on
    /// the wire; any other direction is written as field 2.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ContinuesDimmingRequest); }
    public bool Equals(ContinuesDimmingRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Direction adds to the hash only when it is not Decrease, matching the rule used for writing.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// At most two known fields: the address under tag 10 and a non-Decrease Direction under tag
    /// 16.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // A non-Decrease direction costs one tag byte plus the varint size of its number.
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A Direction of Decrease on the other side is treated as unset, so merging cannot change
    /// Direction back to Decrease.
    /// </summary>
    public void MergeFrom(ContinuesDimmingRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Tag 16 reads the direction; any other tag apart from 10 goes to the unknown fields.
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
          case 16: {
            // Unknown LevelDirection numbers are kept through the cast.
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class DimmerService
  {
    /// <summary>
    /// Must match exactly the service name used by the other end of the call; gRPC builds each
    /// call's path as /service name/method name. It differs from the C# namespace of the message
    /// types.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.DimmerService";
    /// <summary>
    /// Fast path for buffer messages: the size from CalculateSize is set as the payload length,
    /// then the message writes straight into the context's buffer writer. Other messages are first
    /// copied into a byte array. Both paths finish by calling Complete, which marks the payload as
    /// done.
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
    /// Being a nested generic static class, it computes IsBufferMessage by reflection once for each
    /// message type T, and later calls read the cached value.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages parse straight from the payload's read-only sequence without an extra copy;
    /// other messages have the payload copied into a new byte array first.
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
    /// One marshaller per request type, each pairing the shared serializer with that type's Parser.
    /// The Empty marshaller is shared as the response marshaller by all six methods.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DimmerSetRequest> __Marshaller_be_cyladex_g3_endpoints_services_DimmerSetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DimmerSetRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DimOnRequest> __Marshaller_be_cyladex_g3_endpoints_services_DimOnRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DimOnRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DimmerOffRequest> __Marshaller_be_cyladex_g3_endpoints_services_DimmerOffRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DimmerOffRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DimToggleRequest> __Marshaller_be_cyladex_g3_endpoints_services_DimToggleRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DimToggleRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest> __Marshaller_be_cyladex_g3_endpoints_services_ContinuesDimmingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest.Parser));
    /// <summary>
    /// DeviceAddress is sent as a whole request by StopContinuousBrightness.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// Each Method object fixes the call shape (unary: one request, one reply), the service and
    /// method names that form the call path, and the marshallers. The client stubs and BindService
    /// share these same instances, so renaming a method here changes it for both sides at once.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DimmerSetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetLevel = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DimmerSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetLevel",
        __Marshaller_be_cyladex_g3_endpoints_services_DimmerSetRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DimOnRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DimOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOn",
        __Marshaller_be_cyladex_g3_endpoints_services_DimOnRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DimmerOffRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DimmerOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOff",
        __Marshaller_be_cyladex_g3_endpoints_services_DimmerOffRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DimToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DimToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_services_DimToggleRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_services_ContinuesDimmingRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Takes a bare DeviceAddress rather than a request wrapper, so this request carries neither
    /// speed nor direction.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Reads the first service of the file descriptor built in DimmerServiceReflection.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.DimmerServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(DimmerService), "BindService")]
    public abstract partial class DimmerServiceBase
    {
      /// <summary>
      /// Each default implementation throws RpcException with status Unimplemented and empty detail
      /// text, so a call that a subclass does not override reaches the caller with that status. An
      /// override returns a Task that completes with an Empty reply.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetLevel(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOn(global::be.cyladex.g3.proto.endpoints.DimOnRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOff(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.DimToggleRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class DimmerServiceClient : grpc::ClientBase<DimmerServiceClient>
    {
      /// <summary>
      /// Every call made by this client goes through the channel's invoker.
      /// </summary>
      public DimmerServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Every call is routed through the supplied invoker instead of one taken from a channel.
      /// </summary>
      public DimmerServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected DimmerServiceClient() : base()
      {
      }
      /// <summary>
      /// Used by NewInstance to build copies that share the given configuration.
      /// </summary>
      protected DimmerServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Convenience overload: folds headers, deadline and cancellation token into CallOptions. A
      /// null deadline means no deadline is set, and the default token never cancels.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLevel(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLevel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLevel(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply or an error arrives; a failed call surfaces as
        // RpcException. The null argument is the host, which leaves the channel's target in force.
        return CallInvoker.BlockingUnaryCall(__Method_SetLevel, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLevelAsync(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLevelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLevelAsync(global::be.cyladex.g3.proto.endpoints.DimmerSetRequest request, grpc::CallOptions options)
      {
        // Returns at once with an AsyncUnaryCall whose ResponseAsync yields the Empty reply;
        // awaiting it throws RpcException if the call fails.
        return CallInvoker.AsyncUnaryCall(__Method_SetLevel, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.DimOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.DimOnRequest request, grpc::CallOptions options)
      {
        // Same blocking pattern as SetLevel, using the SetOn method description and marshallers.
        return CallInvoker.BlockingUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DimOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DimOnRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest request, grpc::CallOptions options)
      {
        // Blocking call for SetOff; the reply carries no data, so success is only the absence of
        // an exception.
        return CallInvoker.BlockingUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DimmerOffRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.DimToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.DimToggleRequest request, grpc::CallOptions options)
      {
        // Blocking call for Toggle, sent as a DimToggleRequest.
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.DimToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.DimToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest request, grpc::CallOptions options)
      {
        // Blocking start of continuous dimming; the call returns once the server replies, which
        // can be before any dimming has finished.
        return CallInvoker.BlockingUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Blocking stop call; only the device address is sent.
        return CallInvoker.BlockingUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Async stop call; the returned call object is also what can be disposed to abandon the
        // call.
        return CallInvoker.AsyncUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to create copies with changed configuration, and the override keeps
      /// the copy's concrete type as DimmerServiceClient.
      /// </summary>
      protected override DimmerServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new DimmerServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a standalone definition that maps all six methods to the implementation's handlers.
    /// serviceImpl must not be null, because each method group is bound on it directly.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(DimmerServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetLevel, serviceImpl.SetLevel)
          .AddMethod(__Method_SetOn, serviceImpl.SetOn)
          .AddMethod(__Method_SetOff, serviceImpl.SetOff)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle)
          .AddMethod(__Method_StartContinuousBrightness, serviceImpl.StartContinuousBrightness)
          .AddMethod(__Method_StopContinuousBrightness, serviceImpl.StopContinuousBrightness).Build();
    }
    /// <summary>
    /// Binder-based variant: registers the same six methods, but when serviceImpl is null it passes
    /// null handlers instead of dereferencing it, so the methods can be listed without an
    /// implementation.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, DimmerServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetLevel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DimmerSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetLevel));
      serviceBinder.AddMethod(__Method_SetOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DimOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOn));
      serviceBinder.AddMethod(__Method_SetOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DimmerOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOff));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DimToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
      serviceBinder.AddMethod(__Method_StartContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartContinuousBrightness));
      serviceBinder.AddMethod(__Method_StopContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopContinuousBrightness));
    }
  }

}

#endregion Designer generated code
