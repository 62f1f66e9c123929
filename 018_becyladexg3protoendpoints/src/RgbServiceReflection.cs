/*
 * Holds a schema descriptor built from embedded data, six request message types that read and
 * write the protobuf wire format, and a service with seven unary calls that each reply with Empty.
 * The reflection class's static constructor parses the data, takes its package from another
 * descriptor and links each message class to its descriptor by index. Each message's Descriptor
 * property therefore depends on that constructor having run. Messages pass through the service's
 * marshallers, which call CalculateSize and the buffer write and merge routines. The client stubs
 * and the server binding share the same static Method descriptors.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from rgb_service.proto</summary>
  public static partial class RgbServiceReflection {
    /// <summary>
    /// Assigned only in the static constructor; reading Descriptor triggers that constructor the
    /// first time.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before first use of this class. It decodes the embedded data, replaces the
    /// package, re-serializes the result and builds the FileDescriptor with two dependencies and
    /// one type-info entry per message. Reading the other classes' Descriptor properties here makes
    /// their initializers run first.
    /// </summary>
    static RgbServiceReflection() {
      // Serialized schema split into chunks, joined and then Base64-decoded; any edit to these
      // chunks changes the schema that every message class below is bound to.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFyZ2Jfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5nMy5lbmRwb2ludHMu",
            "c2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoVc2hhcmVk",
            "X21lc3NhZ2VzLnByb3RvIm8KDVJnYlNldFJlcXVlc3QSJwoHYWRkcmVzcxgB",
            "IAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIUCgVsZXZlbBgCIAEoBVIF",
            "bGV2ZWwSHwoFc3BlZWQYAyABKA4yCUZhZGVTcGVlZFIFc3BlZWQiWAoMUmdi",
            "T25SZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2Fk",
            "ZHJlc3MSHwoFc3BlZWQYAiABKA4yCUZhZGVTcGVlZFIFc3BlZWQiWQoNUmdi",
            "T2ZmUmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdh",
            "ZGRyZXNzEh8KBXNwZWVkGAIgASgOMglGYWRlU3BlZWRSBXNwZWVkIlwKEFJn",
            "YlRvZ2dsZVJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVz",
            "c1IHYWRkcmVzcxIfCgVzcGVlZBgCIAEoDjIJRmFkZVNwZWVkUgVzcGVlZCJd",
            "ChJSZ2JTZXRDb2xvclJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNl",
            "QWRkcmVzc1IHYWRkcmVzcxIeCgVjb2xvchgCIAEoCzIIUmdiVmFsdWVSBWNv",
            "bG9yInMKGlJnYkNvbnRpbnVlc0RpbW1pbmdSZXF1ZXN0EicKB2FkZHJlc3MY",
            "ASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSLAoJZGlyZWN0aW9uGAIg",
            "ASgOMg5MZXZlbERpcmVjdGlvblIJZGlyZWN0aW9uMp8DCgpSZ2JTZXJ2aWNl",
            "EjEKCFNldExldmVsEg1SZ2JTZXRSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVm",
            "LkVtcHR5Ei0KBVNldE9uEgxSZ2JPblJlcXVlc3QaFi5nb29nbGUucHJvdG9i",
            "dWYuRW1wdHkSLwoGU2V0T2ZmEg1SZ2JPZmZSZXF1ZXN0GhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5EjIKBlRvZ2dsZRIQUmdiVG9nZ2xlUmVxdWVzdBoWLmdv",
            "b2dsZS5wcm90b2J1Zi5FbXB0eRI2CghTZXRDb2xvchISUmdiU2V0Q29sb3JS",
            "ZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ek8KGVN0YXJ0Q29udGlu",
            "dW91c0JyaWdodG5lc3MSGlJnYkNvbnRpbnVlc0RpbW1pbmdSZXF1ZXN0GhYu",
            "Z29vZ2xlLnByb3RvYnVmLkVtcHR5EkEKGFN0b3BDb250aW51b3VzQnJpZ2h0",
            "bmVzcxINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eWIG",
            "cHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // The package must be set before the bytes are rebuilt on the next line, because
      // FromGeneratedCode sees only the re-serialized proto, not this object.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // Dependencies supply the descriptors of types this schema refers to from other files. The
      // type-info array is matched by position to the message types in the data, which is why each
      // message class reads MessageTypes with a fixed index; reordering either side binds a class
      // to the wrong descriptor. Each name array lists the property for each field in order, for
      // reflection access.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbSetRequest), global::be.cyladex.g3.proto.endpoints.RgbSetRequest.Parser, new[]{ "Address", "Level", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbOnRequest), global::be.cyladex.g3.proto.endpoints.RgbOnRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbOffRequest), global::be.cyladex.g3.proto.endpoints.RgbOffRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest), global::be.cyladex.g3.proto.endpoints.RgbToggleRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest), global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest.Parser, new[]{ "Address", "Color" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest), global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class RgbSetRequest : pb::IMessage<RgbSetRequest>, pb::IBufferMessage {
    /// <summary>
    /// Message with a nested address, an int level and a speed enum, carried by the SetLevel call.
    /// The shared parser creates each instance with the parameterless constructor and then merges
    /// the input into it.
    /// </summary>
    private static readonly pb::MessageParser<RgbSetRequest> _parser = new pb::MessageParser<RgbSetRequest>(() => new RgbSetRequest());
    /// <summary>
    /// Fields read with tags this class does not handle are kept here, so writing the message again
    /// reproduces them; they also count in Equals, GetHashCode and CalculateSize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbSetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first type-info entry in RgbServiceReflection; the first read runs
      // that class's static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbSetRequest() { }
    /// <summary>
    /// other must not be null. The address and unknown fields are cloned into new objects, so
    /// changing the copy's nested address leaves the original alone; level and speed are plain
    /// values.
    /// </summary>
    public RgbSetRequest(RgbSetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbSetRequest Clone() { return new RgbSetRequest(this); }
    /// <summary>
    /// Field 1 is length-delimited (wire type 2), giving the tag 1 &lt;&lt; 3 | 2 = 10 that writing
    /// emits and reading matches.
    /// </summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means absent; setting Address to null clears the field, and it is written only when
    /// non-null.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Field 2 is a varint, giving the tag 2 &lt;&lt; 3 = 16.
    /// </summary>
    public const int LevelFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is never written, so a level of 0 and an unset level are identical
    /// on the wire.
    /// </summary>
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    /// <summary>
    /// Field 3 is a varint, giving the tag 3 &lt;&lt; 3 = 24.
    /// </summary>
    public const int SpeedFieldNumber = 3;
    /// <summary>
    /// Starts as Fade1, the value that the write, size, hash and merge code all treat as the
    /// default. A Speed of Fade1 is left off the wire, and a reader that finds no speed field keeps
    /// this initial value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbSetRequest); }
    /// <summary>
    /// object.Equals on the address treats two nulls as equal and otherwise compares contents.
    /// Unknown fields must match too, so a message carrying an extra field differs from one without
    /// it.
    /// </summary>
    public bool Equals(RgbSetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only the fields that differ from their defaults, so a message with
    /// every field at its default hashes to 1.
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
    /// JSON-style text from the library's diagnostic formatter, for logging.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage routes into InternalWriteTo below.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Fields go out in field-number order as tag then value, with defaults skipped and unknown
    /// fields appended last. Example: Level 5 with Speed Fade1 and no address writes the two bytes
    /// 16, 5.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must equal the byte count InternalWriteTo produces, because the serialize helper reserves
    /// exactly this length before writing. Each present field costs one tag byte plus its value,
    /// and the message-size helper includes the length prefix. For Level 5 alone the total is 1 + 1
    /// = 2; a negative level costs 1 + 10 = 11, because negative int32 varints are sign-extended to
    /// ten bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null other is ignored. A present address is merged into this one, which is created first
    /// if needed, and scalars are copied only when the other's value is not the default. So merging
    /// a message with Level 0 into one with Level 5 leaves 5: a merge never resets a field to its
    /// default.
    /// </summary>
    public void MergeFrom(RgbSetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// ReadRawMessage routes into InternalMergeFrom below.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. Known tags fill their field; any
    /// other tag goes to the unknown-field set, including a known field number sent with a
    /// different wire type. A repeated address tag merges into the same object, while a repeated
    /// level or speed keeps the last value read.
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
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            // The number is cast without a range check, so a value with no named FadeSpeed member
            // is kept as that raw number.
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbOnRequest : pb::IMessage<RgbOnRequest>, pb::IBufferMessage {
    /// <summary>
    /// Message with an address and a speed, carried by SetOn; it is handled like RgbSetRequest but
    /// has no level, so speed is field 2.
    /// </summary>
    private static readonly pb::MessageParser<RgbOnRequest> _parser = new pb::MessageParser<RgbOnRequest>(() => new RgbOnRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbOnRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1, the second type-info entry in the reflection class.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbOnRequest() { }
    /// <summary>
    /// Clones the nested address and unknown fields; speed is copied as a value. other must not be
    /// null.
    /// </summary>
    public RgbOnRequest(RgbOnRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbOnRequest Clone() { return new RgbOnRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Speed here is field 2 with tag 16, not the 24 used in RgbSetRequest. The bytes 16, 5
    /// therefore mean Level 5 to RgbSetRequest but Speed 5 to this class.
    /// </summary>
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Fade1 is the default; it is never written and is what an absent field reads back as.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbOnRequest); }
    /// <summary>
    /// Equal only when address, speed and unknown fields all match; the reference checks
    /// short-circuit null and self.
    /// </summary>
    public bool Equals(RgbOnRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs in only the fields that differ from their defaults, starting from 1.
    /// </summary>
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
    /// Writes the address under tag 10, then the speed under tag 16 unless it is Fade1, then any
    /// unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Mirrors InternalWriteTo byte for byte: an address costs one tag byte plus its prefixed size,
    /// and a speed other than Fade1 costs one tag byte plus its varint.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Address is merged recursively, speed is taken only when the other's is not Fade1, and
    /// unknown fields are combined.
    /// </summary>
    public void MergeFrom(RgbOnRequest other) {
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
    /// Stops when ReadTag returns 0; tags 10 and 16 fill address and speed, and anything else is
    /// kept as an unknown field.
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
            // Raw enum number cast directly; unnamed values are kept as they arrive.
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbOffRequest : pb::IMessage<RgbOffRequest>, pb::IBufferMessage {
    /// <summary>
    /// Same fields, numbers and wire layout as RgbOnRequest, so bytes written by one parse into the
    /// other; the class decides only which call carries it, here SetOff.
    /// </summary>
    private static readonly pb::MessageParser<RgbOffRequest> _parser = new pb::MessageParser<RgbOffRequest>(() => new RgbOffRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbOffRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2, the third type-info entry.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbOffRequest() { }
    /// <summary>
    /// The address and unknown fields are cloned and speed is copied; other must not be null.
    /// </summary>
    public RgbOffRequest(RgbOffRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbOffRequest Clone() { return new RgbOffRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Fade1 acts as the default: it is skipped when writing and remains when no speed arrives.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbOffRequest); }
    public bool Equals(RgbOffRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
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
    /// Address under tag 10, speed under tag 16 unless it is Fade1, then unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree with InternalWriteTo; for example, an empty non-null address alone costs 1 tag
    /// byte + 1 length byte = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Non-default values from other win; a Fade1 speed in other leaves this speed as it was.
    /// </summary>
    public void MergeFrom(RgbOffRequest other) {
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
    /// Loops until the end of input; unmatched tags go into the unknown-field set rather than
    /// raising an error.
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
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbToggleRequest : pb::IMessage<RgbToggleRequest>, pb::IBufferMessage {
    /// <summary>
    /// Same address-and-speed layout as the on and off requests, carried by the Toggle call.
    /// </summary>
    private static readonly pb::MessageParser<RgbToggleRequest> _parser = new pb::MessageParser<RgbToggleRequest>(() => new RgbToggleRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbToggleRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3, the fourth type-info entry.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbToggleRequest() { }
    public RgbToggleRequest(RgbToggleRequest other) : this() {
      // Deep copy of the address and unknown fields; other must not be null.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbToggleRequest Clone() { return new RgbToggleRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Fade1 is the default and never appears on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbToggleRequest); }
    public bool Equals(RgbToggleRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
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
    /// Writes in field order, address then speed, skipping a null address and a Fade1 speed.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each present field adds one tag byte to its encoded size; a message at defaults with no
    /// unknown fields measures 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merging cannot clear the address or reset the speed to Fade1, because only present and
    /// non-default values are taken from other.
    /// </summary>
    public void MergeFrom(RgbToggleRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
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
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbSetColorRequest : pb::IMessage<RgbSetColorRequest>, pb::IBufferMessage {
    /// <summary>
    /// Message with two nested messages, an address and a colour, carried by the SetColor call; it
    /// has no scalar fields, so presence is decided only by null checks.
    /// </summary>
    private static readonly pb::MessageParser<RgbSetColorRequest> _parser = new pb::MessageParser<RgbSetColorRequest>(() => new RgbSetColorRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbSetColorRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4, the fifth type-info entry.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbSetColorRequest() { }
    /// <summary>
    /// Both nested messages are cloned, so the copy shares no mutable state with the original;
    /// other must not be null.
    /// </summary>
    public RgbSetColorRequest(RgbSetColorRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      color_ = other.color_ != null ? other.color_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbSetColorRequest Clone() { return new RgbSetColorRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Field 2 is length-delimited, giving the tag 2 &lt;&lt; 3 | 2 = 18.
    /// </summary>
    public const int ColorFieldNumber = 2;
    /// <summary>
    /// Null means no colour; only a non-null value is written or merged.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.RgbValue color_;
    public global::be.cyladex.g3.proto.endpoints.RgbValue Color {
      get { return color_; }
      set { color_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbSetColorRequest); }
    /// <summary>
    /// Both nested messages are compared by content through object.Equals, with two nulls counting
    /// as equal.
    /// </summary>
    public bool Equals(RgbSetColorRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!object.Equals(Color, other.Color)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-null nested message and the unknown fields.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Address under tag 10, then the colour under tag 18, each followed by its length-prefixed
    /// body.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (color_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Color);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Two length-delimited fields, each costing a tag byte, a length prefix and the body. An empty
    /// but non-null colour still costs 2 bytes: tag 18 and length 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (color_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Nested messages are merged recursively rather than replaced, so fields already set in this
    /// colour survive unless other's colour sets them.
    /// </summary>
    public void MergeFrom(RgbSetColorRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.color_ != null) {
        if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
        Color.MergeFrom(other.Color);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Tags 10 and 18 are read as nested messages; anything else is kept as an unknown field.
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
            // A colour is created only when absent, so a second colour field in the input merges
            // into the first.
            if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
            input.ReadMessage(Color);
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbContinuesDimmingRequest : pb::IMessage<RgbContinuesDimmingRequest>, pb::IBufferMessage {
    /// <summary>
    /// Message with an address and a direction enum, carried by StartContinuousBrightness.
    /// </summary>
    private static readonly pb::MessageParser<RgbContinuesDimmingRequest> _parser = new pb::MessageParser<RgbContinuesDimmingRequest>(() => new RgbContinuesDimmingRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbContinuesDimmingRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5, the last type-info entry.
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbContinuesDimmingRequest() { }
    public RgbContinuesDimmingRequest(RgbContinuesDimmingRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbContinuesDimmingRequest Clone() { return new RgbContinuesDimmingRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Decrease is the default: write, size, hash and merge all skip it, so Decrease is never sent
    /// and a missing field reads back as Decrease.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbContinuesDimmingRequest); }
    public bool Equals(RgbContinuesDimmingRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Direction is compared as a plain enum value after the address.
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Direction goes under tag 16 only when it is not Decrease.
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // One tag byte plus the varint of the enum number for a non-default direction.
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RgbContinuesDimmingRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // A Decrease in other is indistinguishable from an unset direction, so it never overrides a
      // direction already set here.
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // Unchecked cast from the raw number, as with the speed fields of the other messages.
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class RgbService
  {
    /// <summary>
    /// Combined with each method name into the call path; client and server must use this exact
    /// string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.RgbService";
    /// <summary>
    /// Sizes buffer-capable messages first so the payload length is reserved exactly, which depends
    /// on CalculateSize agreeing with InternalWriteTo; other messages are copied into a byte array.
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
    /// The interface check runs once per message type, when this generic class is first used for
    /// that type.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer-capable types parse straight from the payload sequence; others parse from a new byte
    /// array.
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
    /// One marshaller per request type, plus one for Empty replies and one for DeviceAddress; the
    /// DeviceAddress marshaller serves StopContinuousBrightness, whose request is the address
    /// itself rather than a wrapper.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbSetRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbSetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbSetRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbOnRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbOnRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbOnRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbOffRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbOffRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbOffRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbToggleRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbToggleRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbToggleRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbSetColorRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest> __Marshaller_be_cyladex_g3_endpoints_services_RgbContinuesDimmingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// Unary descriptor pairing the method name with its request and reply marshallers; the server
    /// binding and the client stubs both use this object.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbSetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetLevel = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetLevel",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbSetRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbOnRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOn",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbOnRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbOffRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOff",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbOffRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbToggleRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetColor = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetColor",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbSetColorRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Takes the direction message; the matching stop call below needs only the address.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_services_RgbContinuesDimmingRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// The only call here whose request is a DeviceAddress rather than one of this file's request
    /// messages.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Service descriptor from reflection; index 0 is the first service in the embedded schema.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.RgbServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(RgbService), "BindService")]
    public abstract partial class RgbServiceBase
    {
      /// <summary>
      /// Server base: an implementation derives from this class and overrides the calls it
      /// supports. A call left as is throws RpcException, so the client receives status
      /// Unimplemented. The attribute above names BindService so hosting code can find the binding
      /// method.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetLevel(global::be.cyladex.g3.proto.endpoints.RgbSetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOn(global::be.cyladex.g3.proto.endpoints.RgbOnRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOff(global::be.cyladex.g3.proto.endpoints.RgbOffRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetColor(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class RgbServiceClient : grpc::ClientBase<RgbServiceClient>
    {
      /// <summary>
      /// The base class builds the CallInvoker that every call method uses from this channel.
      /// </summary>
      public RgbServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Uses the given CallInvoker directly, so every call goes through whatever that invoker
      /// does.
      /// </summary>
      public RgbServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Constructor for subclasses that supply no channel or invoker.
      /// </summary>
      protected RgbServiceClient() : base()
      {
      }
      protected RgbServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Blocking variant: the overload below waits on the calling thread for the reply and returns
      /// Empty, or throws RpcException on a non-OK status.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLevel(global::be.cyladex.g3.proto.endpoints.RgbSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLevel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLevel(global::be.cyladex.g3.proto.endpoints.RgbSetRequest request, grpc::CallOptions options)
      {
        // Null host, so the channel's own target receives the call.
        return CallInvoker.BlockingUnaryCall(__Method_SetLevel, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLevelAsync(global::be.cyladex.g3.proto.endpoints.RgbSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetLevelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLevelAsync(global::be.cyladex.g3.proto.endpoints.RgbSetRequest request, grpc::CallOptions options)
      {
        // Returns at once; the reply or failure arrives when the AsyncUnaryCall is awaited.
        return CallInvoker.AsyncUnaryCall(__Method_SetLevel, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.RgbOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.RgbOnRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.RgbOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.RgbOnRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.RgbOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.RgbOffRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.RgbOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.RgbOffRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.RgbToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetColor(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetColor(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetColor(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetColor, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetColorAsync(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetColorAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetColorAsync(global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetColor, null, options, request);
      }
      /// <summary>
      /// Blocking start of the continuous change for the given direction.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      /// <summary>
      /// Takes the address itself, which goes through the DeviceAddress marshaller.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to build a reconfigured copy, such as through WithHost, so that the
      /// copy is again an RgbServiceClient.
      /// </summary>
      protected override RgbServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new RgbServiceClient(configuration);
      }
    }
    /// <summary>
    /// Maps each of the seven descriptors to the matching method on the implementation. serviceImpl
    /// must not be null, because each method group is bound to it when the definition is built.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(RgbServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetLevel, serviceImpl.SetLevel)
          .AddMethod(__Method_SetOn, serviceImpl.SetOn)
          .AddMethod(__Method_SetOff, serviceImpl.SetOff)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle)
          .AddMethod(__Method_SetColor, serviceImpl.SetColor)
          .AddMethod(__Method_StartContinuousBrightness, serviceImpl.StartContinuousBrightness)
          .AddMethod(__Method_StopContinuousBrightness, serviceImpl.StopContinuousBrightness).Build();
    }
    /// <summary>
    /// Adds the same seven descriptors to the given binder. A null implementation is accepted here
    /// and registers a null handler for every method, so the binder still receives each method and
    /// its marshallers.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, RgbServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetLevel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetLevel));
      serviceBinder.AddMethod(__Method_SetOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOn));
      serviceBinder.AddMethod(__Method_SetOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOff));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
      serviceBinder.AddMethod(__Method_SetColor, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetColor));
      serviceBinder.AddMethod(__Method_StartContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RgbContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartContinuousBrightness));
      serviceBinder.AddMethod(__Method_StopContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopContinuousBrightness));
    }
  }

}

#endregion Designer generated code
