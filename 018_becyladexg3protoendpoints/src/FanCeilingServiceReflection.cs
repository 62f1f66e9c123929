/*
 * Builds a protobuf file descriptor for a service with four unary methods that each take a device
 * address, and defines the service's five message types and its gRPC client, server base class and
 * binding helpers. The static constructor parses embedded descriptor bytes, takes its package from
 * another service file's descriptor, and ties each message class to a descriptor slot by position.
 * SetOff takes a bare DeviceAddress. SetFanSpeed sends an address and a FanSpeed, and Cycle sends
 * an address and a CycleDirection. Toggle sends an address plus a oneof that selects either an
 * empty last-speed marker or an explicit speed. Every method replies with Empty.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from fan_ceiling_service.proto</summary>
  public static partial class FanCeilingServiceReflection {
    /// <summary>
    /// Set once by the static constructor. Every Descriptor getter in this file reads through it,
    /// including the five MessageTypes lookups and the single Services lookup.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Entries in the GeneratedClrTypeInfo array are matched to the descriptor's messages by
    /// position, and the Descriptor properties below use indices 0 to 4 in that same order. Field
    /// names and the oneof name "ToggleSpeed" must match the C# properties.
    /// ToggleFanCeilingLastSpeed passes null field names because it declares no fields. The
    /// dependencies are the Empty well-known type, which every method returns, and
    /// SharedMessagesReflection.
    /// </summary>
    static FanCeilingServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlmYW5fY2VpbGluZ19zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVu",
            "ZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3Rv",
            "GhVzaGFyZWRfbWVzc2FnZXMucHJvdG8iZAoZU2V0RmFuQ2VpbGluZ1NwZWVk",
            "UmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRy",
            "ZXNzEh4KBXNwZWVkGAIgASgOMghGYW5TcGVlZFIFc3BlZWQifwobQ3ljbGVG",
            "YW5DZWlsaW5nU3BlZWRSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmlj",
            "ZUFkZHJlc3NSB2FkZHJlc3MSNwoPY3ljbGVfZGlyZWN0aW9uGAIgASgOMg5D",
            "eWNsZURpcmVjdGlvblIOY3ljbGVEaXJlY3Rpb24iGwoZVG9nZ2xlRmFuQ2Vp",
            "bGluZ0xhc3RTcGVlZCI6ChhUb2dnbGVGYW5DZWlsaW5nU2V0U3BlZWQSHgoF",
            "c3BlZWQYASABKA4yCEZhblNwZWVkUgVzcGVlZCLHAQoXVG9nZ2xlRmFuQ2Vp",
            "bGluZ1JlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IH",
            "YWRkcmVzcxI6CgpsYXN0X3NwZWVkGAIgASgLMhlUb2dnbGVGYW5DZWlsaW5n",
            "TGFzdFNwZWVkSABSCWxhc3RTcGVlZBI3CglzZXRfc3BlZWQYAyABKAsyGFRv",
            "Z2dsZUZhbkNlaWxpbmdTZXRTcGVlZEgAUghzZXRTcGVlZEIOCgx0b2dnbGVf",
            "c3BlZWQy/wEKEUZhbkNlaWxpbmdTZXJ2aWNlEi8KBlNldE9mZhINRGV2aWNl",
            "QWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJACgtTZXRGYW5TcGVl",
            "ZBIZU2V0RmFuQ2VpbGluZ1NwZWVkUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRI8CgVDeWNsZRIbQ3ljbGVGYW5DZWlsaW5nU3BlZWRSZXF1ZXN0",
            "GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EjkKBlRvZ2dsZRIXVG9nZ2xlRmFu",
            "Q2VpbGluZ1JlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHliBnByb3Rv",
            "Mw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static constructor first
      // if it has not run yet. Initialization of this class therefore depends on that one
      // completing.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // FromGeneratedCode accepts raw bytes, so the proto with its replaced package is serialized
      // again before the build.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest), global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest), global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest.Parser, new[]{ "Address", "CycleDirection" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed), global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed), global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed.Parser, new[]{ "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest), global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest.Parser, new[]{ "Address", "LastSpeed", "SetSpeed" }, new[]{ "ToggleSpeed" }, null, null, null)
          }));
    }
  }

  public sealed partial class SetFanCeilingSpeedRequest : pb::IMessage<SetFanCeilingSpeedRequest>, pb::IBufferMessage {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory creates a fresh empty message for
    /// every parse.
    /// </summary>
    private static readonly pb::MessageParser<SetFanCeilingSpeedRequest> _parser = new pb::MessageParser<SetFanCeilingSpeedRequest>(() => new SetFanCeilingSpeedRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetFanCeilingSpeedRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first GeneratedClrTypeInfo entry in the static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetFanCeilingSpeedRequest() { }
    /// <summary>
    /// Address is deep-cloned when present, so the copy owns its own DeviceAddress. Speed is copied
    /// by value, and unknown fields are cloned.
    /// </summary>
    public SetFanCeilingSpeedRequest(SetFanCeilingSpeedRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetFanCeilingSpeedRequest Clone() { return new SetFanCeilingSpeedRequest(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the address is unset. It is written, sized and hashed only when non-null.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Undefined is treated as the default: it is skipped when writing, hashing and merging. A
    /// request sent with Speed Undefined carries no field 2 and arrives with Speed Undefined from
    /// this initializer.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FanSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
    public global::be.cyladex.g3.proto.endpoints.FanSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetFanCeilingSpeedRequest); }
    public bool Equals(SetFanCeilingSpeedRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals handles null on either side, so two requests without an address compare
      // equal on this field.
      if (!object.Equals(Address, other.Address)) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited); WriteMessage adds the length
      // prefix.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Tag 16 is field 2 with wire type 0 (varint). The enum is written as its integer value.
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // For example, an address whose encoded body is 4 bytes plus a speed whose value is below
      // 128 give (1 + 1 + 4) + (1 + 1) = 8 bytes. This total must match what InternalWriteTo
      // writes, because the serializer announces it as the payload length.
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetFanCeilingSpeedRequest other) {
      if (other == null) return;
      // An address present in other is merged into the existing one field by field instead of
      // replacing it. A new empty DeviceAddress is created first when none is held.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Undefined in other leaves the current speed unchanged.
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // ReadTag returns 0 at the end of the input, which ends the loop. Unhandled tags are kept
        // in _unknownFields and written back out.
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reads into the address already held, so a second field 1 in the same input merges
            // into the first instead of replacing it.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // ReadEnum returns the raw integer. The cast keeps numbers that match no named
            // FanSpeed member, and such values are written back unchanged.
            Speed = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CycleFanCeilingSpeedRequest : pb::IMessage<CycleFanCeilingSpeedRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CycleFanCeilingSpeedRequest> _parser = new pb::MessageParser<CycleFanCeilingSpeedRequest>(() => new CycleFanCeilingSpeedRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CycleFanCeilingSpeedRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the second GeneratedClrTypeInfo entry.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CycleFanCeilingSpeedRequest() { }
    public CycleFanCeilingSpeedRequest(CycleFanCeilingSpeedRequest other) : this() {
      // Address is deep-cloned when present; the direction is copied by value.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      cycleDirection_ = other.cycleDirection_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CycleFanCeilingSpeedRequest Clone() { return new CycleFanCeilingSpeedRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int CycleDirectionFieldNumber = 2;
    /// <summary>
    /// Next is treated as the default here: it is not written, hashed or merged. A request asking
    /// for Next goes out without field 2 and reads back as Next through this initializer.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection cycleDirection_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection CycleDirection {
      get { return cycleDirection_; }
      set { cycleDirection_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CycleFanCeilingSpeedRequest); }
    public bool Equals(CycleFanCeilingSpeedRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Address equality is delegated to DeviceAddress.Equals; two null addresses compare equal.
      if (!object.Equals(Address, other.Address)) return false;
      if (CycleDirection != other.CycleDirection) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      // Next is skipped, matching the rule that a default value contributes nothing to the hash.
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= CycleDirection.GetHashCode();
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
      // Tag 16 is field 2, varint. It is omitted when the direction is Next.
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) CycleDirection);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // One tag byte plus the varint size of the direction's integer value; nothing is added for
      // Next.
      if (CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CycleDirection);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CycleFanCeilingSpeedRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Next in other never overwrites a different direction held here.
      if (other.CycleDirection != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) CycleDirection = other.CycleDirection;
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
            // Reads into the address already held, so repeated field 1 entries merge.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The cast keeps unnamed integer values as they are, just as FanSpeed values are kept
            // in the speed field.
            CycleDirection = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ToggleFanCeilingLastSpeed : pb::IMessage<ToggleFanCeilingLastSpeed>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ToggleFanCeilingLastSpeed> _parser = new pb::MessageParser<ToggleFanCeilingLastSpeed>(() => new ToggleFanCeilingLastSpeed());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ToggleFanCeilingLastSpeed> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches the third GeneratedClrTypeInfo entry.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ToggleFanCeilingLastSpeed() { }
    /// <summary>
    /// Only unknown fields are copied, since the message declares no fields of its own.
    /// </summary>
    public ToggleFanCeilingLastSpeed(ToggleFanCeilingLastSpeed other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ToggleFanCeilingLastSpeed Clone() { return new ToggleFanCeilingLastSpeed(this); }
    public override bool Equals(object other) { return Equals(other as ToggleFanCeilingLastSpeed); }
    public bool Equals(ToggleFanCeilingLastSpeed other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // With no declared fields, two instances are equal exactly when their unknown-field sets are
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes nothing but unknown fields, so a fresh instance encodes to zero bytes. It carries
    /// meaning only as the selected oneof member in ToggleFanCeilingRequest.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ToggleFanCeilingLastSpeed other) {
      if (other == null) return;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Every tag takes the default branch and is kept as an unknown field.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }
  }

  public sealed partial class ToggleFanCeilingSetSpeed : pb::IMessage<ToggleFanCeilingSetSpeed>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ToggleFanCeilingSetSpeed> _parser = new pb::MessageParser<ToggleFanCeilingSetSpeed>(() => new ToggleFanCeilingSetSpeed());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ToggleFanCeilingSetSpeed> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches the fourth GeneratedClrTypeInfo entry.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ToggleFanCeilingSetSpeed() { }
    public ToggleFanCeilingSetSpeed(ToggleFanCeilingSetSpeed other) : this() {
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ToggleFanCeilingSetSpeed Clone() { return new ToggleFanCeilingSetSpeed(this); }
    /// <summary>
    /// Field number 1 in this message, so its tag is 8 rather than the 16 used for speed in
    /// SetFanCeilingSpeedRequest.
    /// </summary>
    public const int SpeedFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.FanSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
    public global::be.cyladex.g3.proto.endpoints.FanSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ToggleFanCeilingSetSpeed); }
    public bool Equals(ToggleFanCeilingSetSpeed other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Undefined is skipped, so an instance holding Undefined hashes to 1, the same as a
      // ToggleFanCeilingLastSpeed without unknown fields.
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1, varint. The field is skipped when Undefined, so such an instance encodes
      // to zero bytes, exactly like an empty ToggleFanCeilingLastSpeed.
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ToggleFanCeilingSetSpeed other) {
      if (other == null) return;
      // Undefined in other leaves the current speed unchanged.
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) Speed = other.Speed;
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
          case 8: {
            // The last occurrence of field 1 wins. Unnamed integer values survive the cast.
            Speed = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ToggleFanCeilingRequest : pb::IMessage<ToggleFanCeilingRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ToggleFanCeilingRequest> _parser = new pb::MessageParser<ToggleFanCeilingRequest>(() => new ToggleFanCeilingRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ToggleFanCeilingRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 matches the last GeneratedClrTypeInfo entry.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ToggleFanCeilingRequest() { }
    public ToggleFanCeilingRequest(ToggleFanCeilingRequest other) : this() {
      // Address sits outside the oneof and is cloned on its own. After that, only the active
      // ToggleSpeed member is deep-cloned, and a None case copies no member.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.ToggleSpeedCase) {
        case ToggleSpeedOneofCase.LastSpeed:
          LastSpeed = other.LastSpeed.Clone();
          break;
        case ToggleSpeedOneofCase.SetSpeed:
          SetSpeed = other.SetSpeed.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ToggleFanCeilingRequest Clone() { return new ToggleFanCeilingRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LastSpeedFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed LastSpeed {
      // Returns null unless LastSpeed is the active member.
      get { return toggleSpeedCase_ == ToggleSpeedOneofCase.LastSpeed ? (global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed) toggleSpeed_ : null; }
      // Assigning a non-null value selects LastSpeed and drops any SetSpeed held. Assigning null
      // resets the case to None.
      set { toggleSpeed_ = value; toggleSpeedCase_ = value == null ? ToggleSpeedOneofCase.None : ToggleSpeedOneofCase.LastSpeed; }
    }
    public const int SetSpeedFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed SetSpeed {
      // Returns null unless SetSpeed is the active member.
      get { return toggleSpeedCase_ == ToggleSpeedOneofCase.SetSpeed ? (global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed) toggleSpeed_ : null; }
      // Assigning a non-null value selects SetSpeed and drops any LastSpeed held. Assigning null
      // resets the case to None.
      set { toggleSpeed_ = value; toggleSpeedCase_ = value == null ? ToggleSpeedOneofCase.None : ToggleSpeedOneofCase.SetSpeed; }
    }
    /// <summary>
    /// Storage shared by the two oneof members. toggleSpeedCase_ says which type it holds, and the
    /// getters check it before casting.
    /// </summary>
    private object toggleSpeed_;
    /// <summary>
    /// Case values equal the field numbers 2 and 3. There is no 1 because Address, field 1, lies
    /// outside the oneof.
    /// </summary>
    public enum ToggleSpeedOneofCase {
      None = 0,
      LastSpeed = 2,
      SetSpeed = 3,
    }
    private ToggleSpeedOneofCase toggleSpeedCase_ = ToggleSpeedOneofCase.None;
    public ToggleSpeedOneofCase ToggleSpeedCase { get { return toggleSpeedCase_; } }
    public void ClearToggleSpeed() {
      toggleSpeedCase_ = ToggleSpeedOneofCase.None;
      toggleSpeed_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ToggleFanCeilingRequest); }
    public bool Equals(ToggleFanCeilingRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      // The inactive accessor returns null on both sides, so comparing both accessors plus
      // ToggleSpeedCase covers every combination.
      if (!object.Equals(LastSpeed, other.LastSpeed)) return false;
      if (!object.Equals(SetSpeed, other.SetSpeed)) return false;
      if (ToggleSpeedCase != other.ToggleSpeedCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.LastSpeed) hash ^= LastSpeed.GetHashCode();
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.SetSpeed) hash ^= SetSpeed.GetHashCode();
      // The case number is mixed in, so an empty LastSpeed and an empty SetSpeed, whose member
      // hashes can coincide, still yield different hashes (2 versus 3).
      hash ^= (int) toggleSpeedCase_;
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
      // Tag 18 is field 2 with wire type 2. Even an empty LastSpeed is written as the tag plus a
      // zero length byte, 2 bytes in all, so the selection survives the round trip.
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.LastSpeed) {
        output.WriteRawTag(18);
        output.WriteMessage(LastSpeed);
      }
      // Tag 26 is field 3 with wire type 2. Only one of tags 18 and 26 is ever written, because
      // only one case can be active.
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.SetSpeed) {
        output.WriteRawTag(26);
        output.WriteMessage(SetSpeed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // For example, LastSpeed adds 1 + 1 + 0 = 2 bytes, and a SetSpeed holding a speed value
      // below 128 adds 1 + 1 + 2 = 4.
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.LastSpeed) size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastSpeed);
      if (toggleSpeedCase_ == ToggleSpeedOneofCase.SetSpeed) size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetSpeed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ToggleFanCeilingRequest other) {
      if (other == null) return;
      // An address present in other is merged into the existing one, which is created first if
      // missing.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // When both messages hold the same case, the members are merged. When the cases differ,
      // other's member replaces the one held here. When other's case is None, the oneof is left as
      // it is.
      switch (other.ToggleSpeedCase) {
        case ToggleSpeedOneofCase.LastSpeed:
          // The LastSpeed getter returns null while SetSpeed is active, so a new instance is
          // assigned and SetSpeed is dropped.
          if (LastSpeed == null) LastSpeed = new global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed();
          LastSpeed.MergeFrom(other.LastSpeed);
          break;
        case ToggleSpeedOneofCase.SetSpeed:
          // The SetSpeed getter returns null while LastSpeed is active, so a new instance replaces
          // LastSpeed.
          if (SetSpeed == null) SetSpeed = new global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed();
          SetSpeed.MergeFrom(other.SetSpeed);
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
            // Reads into the address already held, so repeated field 1 entries merge.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            // A fresh member is filled first from any current LastSpeed and then from the wire,
            // and is then assigned. The assignment also switches the case away from SetSpeed.
            global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed subBuilder = new global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingLastSpeed();
            if (toggleSpeedCase_ == ToggleSpeedOneofCase.LastSpeed) subBuilder.MergeFrom(LastSpeed);
            input.ReadMessage(subBuilder);
            LastSpeed = subBuilder;
            break;
          }
          case 26: {
            // Uses the same fill-then-assign scheme for field 3. Repeated field 3 entries merge,
            // and the later of fields 2 and 3 in the input decides the final case.
            global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed subBuilder = new global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingSetSpeed();
            if (toggleSpeedCase_ == ToggleSpeedOneofCase.SetSpeed) subBuilder.MergeFrom(SetSpeed);
            input.ReadMessage(subBuilder);
            SetSpeed = subBuilder;
            break;
          }
        }
      }
    }
  }

  public static partial class FanCeilingService
  {
    /// <summary>
    /// The service name is combined with each method name to form the call path "/service/method".
    /// Client and server must agree on it exactly.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.FanCeilingService";
    /// <summary>
    /// All five marshallers share this serializer. Buffer-capable messages announce their size and
    /// are written straight into the buffer writer; any other message goes through a byte array.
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
      /// Evaluated once for each closed type T and held in the static field, so the reflection
      /// check does not run again on every call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Buffer-capable messages parse from the read-only sequence without copying the payload
        // into a new array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// Each message type gets one marshaller, reused by every method that sends or receives that
    /// type. The Empty marshaller serves all four replies.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetFanCeilingSpeedRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest> __Marshaller_be_cyladex_g3_endpoints_services_CycleFanCeilingSpeedRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest> __Marshaller_be_cyladex_g3_endpoints_services_ToggleFanCeilingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest.Parser));
    /// <summary>
    /// SetOff takes the DeviceAddress message itself as its request rather than a wrapper message
    /// around it.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary method: one SetFanCeilingSpeedRequest in, one Empty out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetFanSpeed = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetFanSpeed",
        __Marshaller_be_cyladex_g3_endpoints_services_SetFanCeilingSpeedRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary method: one CycleFanCeilingSpeedRequest in, one Empty out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Cycle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Cycle",
        __Marshaller_be_cyladex_g3_endpoints_services_CycleFanCeilingSpeedRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary method: one ToggleFanCeilingRequest in, one Empty out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_services_ToggleFanCeilingRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 refers to the first service declared in this file's descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.FanCeilingServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(FanCeilingService), "BindService")]
    public abstract partial class FanCeilingServiceBase
    {
      /// <summary>
      /// Each default handler fails the call with status Unimplemented. A server subclass overrides
      /// the methods it supports and returns an Empty to complete the call.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Cycle(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class FanCeilingServiceClient : grpc::ClientBase<FanCeilingServiceClient>
    {
      /// <summary>
      /// Calls are sent over the given channel through the CallInvoker that ClientBase keeps.
      /// </summary>
      public FanCeilingServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public FanCeilingServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected FanCeilingServiceClient() : base()
      {
      }
      protected FanCeilingServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Blocking overload: packs headers, deadline and cancellation token into CallOptions and
      /// waits for the reply on the calling thread. A null deadline means no deadline is applied.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // The null host argument makes the call go to the channel's own target. A failed call
        // surfaces as an RpcException thrown from here.
        return CallInvoker.BlockingUnaryCall(__Method_SetOff, null, options, request);
      }
      /// <summary>
      /// Async overload: returns at once with an AsyncUnaryCall, whose ResponseAsync can be awaited
      /// for the Empty reply.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Same method definition as the blocking form; only the invocation style differs.
        return CallInvoker.AsyncUnaryCall(__Method_SetOff, null, options, request);
      }
      /// <summary>
      /// Blocking form of SetFanSpeed. It forwards to the CallOptions overload below.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetFanSpeed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetFanSpeed, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetFanSpeedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async form of SetFanSpeed. It returns an AsyncUnaryCall whose ResponseAsync yields the
      /// Empty reply.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetFanSpeed, null, options, request);
      }
      /// <summary>
      /// Blocking form of Cycle. It forwards to the CallOptions overload below.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Cycle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Cycle(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Cycle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async form of Cycle. It returns an AsyncUnaryCall whose ResponseAsync yields the Empty
      /// reply.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAsync(global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Cycle, null, options, request);
      }
      /// <summary>
      /// Blocking form of Toggle. It forwards to the CallOptions overload below.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async form of Toggle. It returns an AsyncUnaryCall whose ResponseAsync yields the Empty
      /// reply.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it derives a new client with changed configuration, so the
      /// derived client keeps this concrete type.
      /// </summary>
      protected override FanCeilingServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new FanCeilingServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a standalone service definition. Each of the four method definitions is bound to the
    /// matching override on serviceImpl, in declaration order.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(FanCeilingServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetOff, serviceImpl.SetOff)
          .AddMethod(__Method_SetFanSpeed, serviceImpl.SetFanSpeed)
          .AddMethod(__Method_Cycle, serviceImpl.Cycle)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle).Build();
    }
    /// <summary>
    /// Unlike the overload above, a null serviceImpl registers every method with a null handler. A
    /// binder can then collect the method definitions without an implementation. The
    /// BindServiceMethod attribute on the base class names this method.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, FanCeilingServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOff));
      serviceBinder.AddMethod(__Method_SetFanSpeed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetFanSpeed));
      serviceBinder.AddMethod(__Method_Cycle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CycleFanCeilingSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Cycle));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ToggleFanCeilingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
    }
  }

}

#endregion Designer generated code
