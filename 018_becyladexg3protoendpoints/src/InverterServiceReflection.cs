/*
 * Four request messages and a gRPC service with four unary calls are defined here; each call takes
 * one of the messages and returns google.protobuf.Empty. The static constructor of
 * InverterServiceReflection builds one shared file descriptor, and each message's Descriptor is
 * read from it by position. Every message carries a DeviceAddress in field 1 and an int or enum in
 * field 2. Each message writes, sizes, hashes and merges only non-default values, and keeps fields
 * it does not recognise. InverterService wraps the messages in marshallers and Method objects,
 * which the client stub and both BindService overloads share.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from inverter_service.proto</summary>
  public static partial class InverterServiceReflection {
    /// <summary>
    /// Set once by the static constructor. The runtime runs that constructor before any static
    /// member of the class is first used, so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per process, triggered by the first read of Descriptor, including through any
    /// message's Descriptor property. If any step here throws, the class cannot be used, and every
    /// later access fails with TypeInitializationException.
    /// </summary>
    static InverterServiceReflection() {
      // The concatenated pieces form one base64 text, decoded here into a serialized
      // FileDescriptorProto. A malformed piece makes FromBase64String throw FormatException inside
      // the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZpbnZlcnRlcl9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBv",
            "aW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGhVz",
            "aGFyZWRfbWVzc2FnZXMucHJvdG8iYAoUU2V0UG93ZXJMaW1pdFJlcXVlc3QS",
            "JwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIfCgtw",
            "b3dlcl9saW1pdBgCIAEoBVIKcG93ZXJMaW1pdCJ4CiJTZXRMb3dEaXNjaGFy",
            "Z2VMaW1pdEJhdHRlcnlSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmlj",
            "ZUFkZHJlc3NSB2FkZHJlc3MSKQoQcGVyY2VudGFnZV9saW1pdBgCIAEoBVIP",
            "cGVyY2VudGFnZUxpbWl0Io0BChxTZXRDb250cm9sTW9kZUJhdHRlcnlSZXF1",
            "ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MS",
            "RAoUYmF0dGVyeV9jb250cm9sX21vZGUYAiABKA4yEkJhdHRlcnlDb250cm9s",
            "TW9kZVISYmF0dGVyeUNvbnRyb2xNb2RlInEKJVNldENoYXJnZURpc2NoYXJn",
            "ZVBvd2VyQmF0dGVyeVJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNl",
            "QWRkcmVzc1IHYWRkcmVzcxIfCgtwb3dlcl9saW1pdBgCIAEoBVIKcG93ZXJM",
            "aW1pdDLbAgoPSW52ZXJ0ZXJTZXJ2aWNlEj0KDVNldFBvd2VyTGltaXQSFFNl",
            "dFBvd2VyTGltaXRSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5ElkK",
            "G1NldExvd0Rpc2NoYXJnZUxpbWl0QmF0dGVyeRIiU2V0TG93RGlzY2hhcmdl",
            "TGltaXRCYXR0ZXJ5UmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJN",
            "ChVTZXRDb250cm9sTW9kZUJhdHRlcnkSHFNldENvbnRyb2xNb2RlQmF0dGVy",
            "eVJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSXwoeU2V0Q2hhcmdl",
            "RGlzY2hhcmdlUG93ZXJCYXR0ZXJ5EiVTZXRDaGFyZ2VEaXNjaGFyZ2VQb3dl",
            "ckJhdHRlcnlSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZwcm90",
            "bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor forces that class's static constructor to
      // finish first, so its descriptor must not depend on this one. The new package changes the
      // full names of all four messages and the service in the descriptor. __ServiceName below is
      // a fixed string and does not follow this value.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The patched proto is serialized again because FromGeneratedCode only accepts bytes, so the
      // new package takes effect only through this round trip. The four GeneratedClrTypeInfo
      // entries are matched to the message types by position; index 0 to 3 here is the index each
      // class's Descriptor reads. Each name array maps fields 1 and 2 to the C# properties of the
      // same names. Other types the messages use are resolved through the Empty and SharedMessages
      // descriptors passed as dependencies.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest), global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest.Parser, new[]{ "Address", "PowerLimit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest), global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest.Parser, new[]{ "Address", "PercentageLimit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest), global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest.Parser, new[]{ "Address", "BatteryControlMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest), global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest.Parser, new[]{ "Address", "PowerLimit" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetPowerLimitRequest : pb::IMessage<SetPowerLimitRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared by all callers. The factory makes an empty instance, and the parser then merges wire
    /// data into it.
    /// </summary>
    private static readonly pb::MessageParser<SetPowerLimitRequest> _parser = new pb::MessageParser<SetPowerLimitRequest>(() => new SetPowerLimitRequest());
    /// <summary>
    /// Stays null until a tag that InternalMergeFrom does not handle is read. Its contents are
    /// written back after the known fields, so data from a newer sender survives a parse and
    /// reserialize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPowerLimitRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 must match the first GeneratedClrTypeInfo entry in the static constructor;
      // reordering one without the other pairs this class with the wrong descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.InverterServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPowerLimitRequest() { }
    /// <summary>
    /// Address is copied through its own Clone, so changing the copy's address leaves the source
    /// untouched. A null address stays null.
    /// </summary>
    public SetPowerLimitRequest(SetPowerLimitRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      powerLimit_ = other.powerLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPowerLimitRequest Clone() { return new SetPowerLimitRequest(this); }
    /// <summary>
    /// Field 1 is length-delimited, so its tag byte is (1 &lt;&lt; 3) | 2 = 10, the value
    /// InternalWriteTo writes and InternalMergeFrom matches.
    /// </summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. Only a non-null address is written, hashed or merged.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Field 2 is a varint, so its tag is (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    public const int PowerLimitFieldNumber = 2;
    /// <summary>
    /// In proto3, 0 is the default and is never written, so a receiver cannot tell an explicit 0
    /// from an unset value.
    /// </summary>
    private int powerLimit_;
    public int PowerLimit {
      get { return powerLimit_; }
      set { powerLimit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPowerLimitRequest); }
    /// <summary>
    /// Address is compared by value through object.Equals, which also treats two nulls as equal.
    /// Unknown fields are part of equality, so messages with the same known values but different
    /// unknown data are unequal.
    /// </summary>
    public bool Equals(SetPowerLimitRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PowerLimit != other.PowerLimit) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only non-default parts, the same parts InternalWriteTo writes. A
    /// message with every field default hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PowerLimit != 0) hash ^= PowerLimit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Produces the JSON diagnostic text of the message, for logging rather than for parsing back.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage calls back into InternalWriteTo below, so that method holds the real
    /// encoding.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Fields are written in number order, followed by unknown fields. Example: Address null and
    /// PowerLimit 5 encode as the two bytes 0x10 0x05, and a default message encodes as zero bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // A negative int32 is sign-extended to 64 bits on the wire, so -1 takes a 10-byte varint
      // after the tag.
      if (PowerLimit != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PowerLimit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must count exactly what InternalWriteTo writes, because the gRPC serializer announces the
    /// payload length from this result before writing. Example: PowerLimit 300 adds 1 tag byte plus
    /// a 2-byte varint, 3 in all. ComputeMessageSize covers the address's length prefix as well as
    /// its body.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PowerLimit != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerLimit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null source is ignored. A present Address is merged field by field into this one, and one
    /// is created first if needed. PowerLimit is taken only when the source's is non-zero, so
    /// merging a source with 0 into one holding 50 keeps 50.
    /// </summary>
    public void MergeFrom(SetPowerLimitRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PowerLimit != 0) PowerLimit = other.PowerLimit;
      // Unknown fields from the source are added to this message's set, not put in its place.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Reads into the existing instance without clearing it first, so values already set stay
    /// unless the input overrides them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// ReadTag returns 0 at the end of the input or of the enclosing length-delimited message,
    /// which ends the loop. A repeated field 1 merges into the same Address, and a repeated field 2
    /// keeps the last value read. Field 2 sent with the wrong wire type, such as tag 18, falls to
    /// default and is kept as unknown.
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
            PowerLimit = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetLowDischargeLimitBatteryRequest : pb::IMessage<SetLowDischargeLimitBatteryRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser, whose factory starts each parse from an empty instance.
    /// </summary>
    private static readonly pb::MessageParser<SetLowDischargeLimitBatteryRequest> _parser = new pb::MessageParser<SetLowDischargeLimitBatteryRequest>(() => new SetLowDischargeLimitBatteryRequest());
    /// <summary>
    /// Keeps tags this type does not know so they are written back out again.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetLowDischargeLimitBatteryRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 ties this class to the second GeneratedClrTypeInfo entry in the static
      // constructor.
      get { return global::be.cyladex.g3.proto.endpoints.InverterServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetLowDischargeLimitBatteryRequest() { }
    /// <summary>
    /// Deep-copies the address and copies the integer by value.
    /// </summary>
    public SetLowDischargeLimitBatteryRequest(SetLowDischargeLimitBatteryRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      percentageLimit_ = other.percentageLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetLowDischargeLimitBatteryRequest Clone() { return new SetLowDischargeLimitBatteryRequest(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Absent when null; field 1 with tag byte 10.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Varint field 2, tag 16.
    /// </summary>
    public const int PercentageLimitFieldNumber = 2;
    /// <summary>
    /// No range check is made here, so values such as -5 or 150 are stored and sent as given. Zero
    /// is the proto3 default and is never written.
    /// </summary>
    private int percentageLimit_;
    public int PercentageLimit {
      get { return percentageLimit_; }
      set { percentageLimit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetLowDischargeLimitBatteryRequest); }
    /// <summary>
    /// Compares address by value, then the limit, then unknown fields.
    /// </summary>
    public bool Equals(SetLowDischargeLimitBatteryRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PercentageLimit != other.PercentageLimit) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Only non-default parts are XORed in, so an empty message hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PercentageLimit != 0) hash ^= PercentageLimit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Example: PercentageLimit 20 with no address encodes as 0x10 0x14.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PercentageLimit != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PercentageLimit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Mirrors InternalWriteTo. Example: PercentageLimit 20 adds 1 tag byte and 1 value byte, since
    /// varints below 128 take one byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PercentageLimit != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PercentageLimit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A zero PercentageLimit in the source never overwrites a non-zero one here, and an address is
    /// merged rather than replaced.
    /// </summary>
    public void MergeFrom(SetLowDischargeLimitBatteryRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PercentageLimit != 0) PercentageLimit = other.PercentageLimit;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Same decoding loop as the other requests: tag 10 merges the address, tag 16 sets the limit,
    /// and anything else is kept as unknown data.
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
            PercentageLimit = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetControlModeBatteryRequest : pb::IMessage<SetControlModeBatteryRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this type.
    /// </summary>
    private static readonly pb::MessageParser<SetControlModeBatteryRequest> _parser = new pb::MessageParser<SetControlModeBatteryRequest>(() => new SetControlModeBatteryRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetControlModeBatteryRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 must match the third type-info entry in the static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.InverterServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetControlModeBatteryRequest() { }
    public SetControlModeBatteryRequest(SetControlModeBatteryRequest other) : this() {
      // Deep-copies the address; the enum is copied by value.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      batteryControlMode_ = other.batteryControlMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetControlModeBatteryRequest Clone() { return new SetControlModeBatteryRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int BatteryControlModeFieldNumber = 2;
    /// <summary>
    /// InverterControlled acts as this field's default. It is what a new instance holds, and it is
    /// the value left off the wire, out of the hash, and ignored by MergeFrom.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.BatteryControlMode batteryControlMode_ = global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled;
    public global::be.cyladex.g3.proto.endpoints.BatteryControlMode BatteryControlMode {
      get { return batteryControlMode_; }
      set { batteryControlMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetControlModeBatteryRequest); }
    /// <summary>
    /// Enum values are compared by their numbers. Unknown fields also take part in equality.
    /// </summary>
    public bool Equals(SetControlModeBatteryRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (BatteryControlMode != other.BatteryControlMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      // An instance set to InverterControlled hashes the same as one whose mode was never set.
      if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) hash ^= BatteryControlMode.GetHashCode();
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
      // Only a mode other than InverterControlled is written, as tag 16 and the enum's integer as
      // a varint. A receiver reads a missing field back as InterverControlled.
      if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) {
        output.WriteRawTag(16);
        output.WriteEnum((int) BatteryControlMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // The enum size is the varint size of its integer value, plus 1 byte for the tag.
      if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BatteryControlMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetControlModeBatteryRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Because InverterControlled is treated as unset, merging a source that holds it never
      // switches this message back to InverterControlled.
      if (other.BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) BatteryControlMode = other.BatteryControlMode;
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
            // The cast accepts any integer, so a number with no named member is stored as it is
            // and written back unchanged instead of being rejected.
            BatteryControlMode = (global::be.cyladex.g3.proto.endpoints.BatteryControlMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetChargeDischargePowerBatteryRequest : pb::IMessage<SetChargeDischargePowerBatteryRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this type.
    /// </summary>
    private static readonly pb::MessageParser<SetChargeDischargePowerBatteryRequest> _parser = new pb::MessageParser<SetChargeDischargePowerBatteryRequest>(() => new SetChargeDischargePowerBatteryRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetChargeDischargePowerBatteryRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match the fourth type-info entry in the static constructor.
      get { return global::be.cyladex.g3.proto.endpoints.InverterServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetChargeDischargePowerBatteryRequest() { }
    public SetChargeDischargePowerBatteryRequest(SetChargeDischargePowerBatteryRequest other) : this() {
      // Deep-copies the address; the power value is copied by value.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      powerLimit_ = other.powerLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetChargeDischargePowerBatteryRequest Clone() { return new SetChargeDischargePowerBatteryRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PowerLimitFieldNumber = 2;
    /// <summary>
    /// Signed int32. A negative value is accepted and costs 10 bytes on the wire; zero is never
    /// sent.
    /// </summary>
    private int powerLimit_;
    public int PowerLimit {
      get { return powerLimit_; }
      set { powerLimit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetChargeDischargePowerBatteryRequest); }
    /// <summary>
    /// Compares address by value, then PowerLimit, then unknown fields.
    /// </summary>
    public bool Equals(SetChargeDischargePowerBatteryRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PowerLimit != other.PowerLimit) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PowerLimit != 0) hash ^= PowerLimit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Example: PowerLimit -1 alone encodes as 0x10 followed by ten varint bytes, 11 bytes in
    /// total.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PowerLimit != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PowerLimit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree with InternalWriteTo byte for byte; for PowerLimit -1 alone it returns 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PowerLimit != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerLimit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Same merge rules as the other requests: a zero PowerLimit in the source is skipped and the
    /// address is merged in place.
    /// </summary>
    public void MergeFrom(SetChargeDischargePowerBatteryRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PowerLimit != 0) PowerLimit = other.PowerLimit;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Tag 10 fills or merges the address, tag 16 sets PowerLimit with the last value winning, and
    /// other tags go to unknown fields.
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
            PowerLimit = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public static partial class InverterService
  {
    /// <summary>
    /// Forms the first part of every call path, which is "/" + this name + "/" + method name.
    /// Client and server must agree on this exact string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.InverterService";
    /// <summary>
    /// Buffer-capable messages are written straight into the context's buffer writer after the
    /// payload length is set from CalculateSize. Other messages are first serialized to a byte
    /// array. Each path calls Complete exactly once.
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
    /// The static readonly field is computed once for each T the first time it is used, so the type
    /// check is not repeated on every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer-capable messages parse directly from the payload sequence without copying it. Other
    /// messages need the payload copied into a new array first.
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
    /// One marshaller exists for each request type. All of them pair the shared serializer with
    /// that type's own parser.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPowerLimitRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest.Parser));
    /// <summary>
    /// All four calls return Empty, so this one marshaller serves every response.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetLowDischargeLimitBatteryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetControlModeBatteryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetChargeDischargePowerBatteryRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest.Parser));
    /// <summary>
    /// Describes the call as unary and supplies its name and its request and response marshallers.
    /// The client stubs and BindService use this same object, so a change here affects both sides.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerLimit = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerLimit",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPowerLimitRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary call from SetLowDischargeLimitBatteryRequest to Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetLowDischargeLimitBattery = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetLowDischargeLimitBattery",
        __Marshaller_be_cyladex_g3_endpoints_services_SetLowDischargeLimitBatteryRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary call from SetControlModeBatteryRequest to Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetControlModeBattery = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetControlModeBattery",
        __Marshaller_be_cyladex_g3_endpoints_services_SetControlModeBatteryRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary call from SetChargeDischargePowerBatteryRequest to Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetChargeDischargePowerBattery = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetChargeDischargePowerBattery",
        __Marshaller_be_cyladex_g3_endpoints_services_SetChargeDischargePowerBatteryRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads the first service in the shared file descriptor. Reading it triggers the static
      // constructor of InverterServiceReflection if it has not run yet.
      get { return global::be.cyladex.g3.proto.endpoints.InverterServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(InverterService), "BindService")]
    public abstract partial class InverterServiceBase
    {
      /// <summary>
      /// Each base method throws RpcException with StatusCode.Unimplemented, so any call a subclass
      /// does not override is answered with that status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerLimit(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Replies Unimplemented unless a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetLowDischargeLimitBattery(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Replies Unimplemented unless a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetControlModeBattery(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Replies Unimplemented unless a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetChargeDischargePowerBattery(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class InverterServiceClient : grpc::ClientBase<InverterServiceClient>
    {
      /// <summary>
      /// Calls go through the given channel's call invoker.
      /// </summary>
      public InverterServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Uses the given invoker directly, which lets interceptors or a substitute invoker handle
      /// the calls.
      /// </summary>
      public InverterServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected InverterServiceClient() : base()
      {
      }
      /// <summary>
      /// NewInstance uses this constructor to build a copy of the client with a changed
      /// configuration.
      /// </summary>
      protected InverterServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs headers, deadline and token into CallOptions and forwards them to the blocking
      /// overload. A null deadline means no deadline.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerLimit(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerLimit(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerLimit(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply arrives. A failed call is raised as
        // RpcException. The null host argument leaves the target to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerLimit, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerLimitAsync(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Convenience overload that builds CallOptions from its separate arguments.
        return SetPowerLimitAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerLimitAsync(global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest request, grpc::CallOptions options)
      {
        // Returns at once. The reply and any failure arrive through the returned call's
        // ResponseAsync, and the caller should dispose of the call.
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerLimit, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLowDischargeLimitBattery(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the blocking overload.
        return SetLowDischargeLimitBattery(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetLowDischargeLimitBattery(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest request, grpc::CallOptions options)
      {
        // Blocking unary call for the discharge limit; errors are raised as RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_SetLowDischargeLimitBattery, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLowDischargeLimitBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the async overload.
        return SetLowDischargeLimitBatteryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetLowDischargeLimitBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest request, grpc::CallOptions options)
      {
        // Starts the call without waiting for its reply.
        return CallInvoker.AsyncUnaryCall(__Method_SetLowDischargeLimitBattery, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetControlModeBattery(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the blocking overload.
        return SetControlModeBattery(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetControlModeBattery(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest request, grpc::CallOptions options)
      {
        // Blocking unary call for the control mode; a mode of InverterControlled is sent as an
        // absent field.
        return CallInvoker.BlockingUnaryCall(__Method_SetControlModeBattery, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetControlModeBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the async overload.
        return SetControlModeBatteryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetControlModeBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest request, grpc::CallOptions options)
      {
        // Starts the call without waiting for its reply.
        return CallInvoker.AsyncUnaryCall(__Method_SetControlModeBattery, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetChargeDischargePowerBattery(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the blocking overload.
        return SetChargeDischargePowerBattery(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetChargeDischargePowerBattery(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest request, grpc::CallOptions options)
      {
        // Blocking unary call for the charge or discharge power.
        return CallInvoker.BlockingUnaryCall(__Method_SetChargeDischargePowerBattery, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetChargeDischargePowerBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Builds CallOptions and forwards them to the async overload.
        return SetChargeDischargePowerBatteryAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetChargeDischargePowerBatteryAsync(global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest request, grpc::CallOptions options)
      {
        // Starts the call without waiting for its reply.
        return CallInvoker.AsyncUnaryCall(__Method_SetChargeDischargePowerBattery, null, options, request);
      }
      protected override InverterServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Called by the ClientBase machinery to make a configured copy, which keeps the copy the
        // same concrete client type.
        return new InverterServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a server definition in which every call is routed to the matching virtual method on
    /// serviceImpl. An Unimplemented default therefore reaches the caller for any method that is
    /// not overridden.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(InverterServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetPowerLimit, serviceImpl.SetPowerLimit)
          .AddMethod(__Method_SetLowDischargeLimitBattery, serviceImpl.SetLowDischargeLimitBattery)
          .AddMethod(__Method_SetControlModeBattery, serviceImpl.SetControlModeBattery)
          .AddMethod(__Method_SetChargeDischargePowerBattery, serviceImpl.SetChargeDischargePowerBattery).Build();
    }
    /// <summary>
    /// The BindServiceMethod attribute on InverterServiceBase names this method. A binder may call
    /// it with a null serviceImpl just to learn the method list, and each handler is then
    /// registered as null.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, InverterServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetPowerLimit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPowerLimitRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerLimit));
      serviceBinder.AddMethod(__Method_SetLowDischargeLimitBattery, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetLowDischargeLimitBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetLowDischargeLimitBattery));
      serviceBinder.AddMethod(__Method_SetControlModeBattery, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetControlModeBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetControlModeBattery));
      serviceBinder.AddMethod(__Method_SetChargeDischargePowerBattery, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetChargeDischargePowerBatteryRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetChargeDischargePowerBattery));
    }
  }

}

#endregion Designer generated code
