/*
 * Defines the requests and wiring of a remote service with eight unary calls that switch a
 * device's power and adjust its preset mode and target. The static constructor builds one file
 * descriptor, and each of the five request classes looks up its own message descriptor from it by
 * position. Each request reads and writes its fields in the protobuf wire format, leaves out
 * fields that hold their initial value, and keeps unrecognized fields so they are written back
 * out. The service class pairs each call name with marshallers that use the messages' own size and
 * write methods. The client sends requests through a CallInvoker, and the server base maps each
 * call name to a virtual handler.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from preset_control_service.proto</summary>
  public static partial class PresetControlServiceReflection {
    /// <summary>
    /// Holds the descriptor built by the static constructor. Reading Descriptor runs that
    /// constructor first, so the getter returns the finished descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, on first use of this class. It decodes the embedded descriptor bytes, replaces
    /// their package, serializes them again and builds the FileDescriptor from the result.
    /// </summary>
    static PresetControlServiceReflection() {
      // The string pieces are joined and decoded from base64 into a serialized
      // FileDescriptorProto. Any change to this data must keep it a valid descriptor whose message
      // order matches the type list passed to FromGeneratedCode below, because the Descriptor
      // properties look types up by index.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxwcmVzZXRfY29udHJvbF9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4Lmcz",
            "LmVuZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnBy",
            "b3RvGhVzaGFyZWRfbWVzc2FnZXMucHJvdG8ieQohU2V0UHJlc2V0Q29udHJv",
            "bFByZXNldE1vZGVSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFk",
            "ZHJlc3NSB2FkZHJlc3MSKwoLcHJlc2V0X21vZGUYAiABKA4yClByZXNldE1v",
            "ZGVSCnByZXNldE1vZGUihAEKFlNldFByZXNldFRhcmdldFJlcXVlc3QSJwoH",
            "YWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIrCgtwcmVz",
            "ZXRfbW9kZRgCIAEoDjIKUHJlc2V0TW9kZVIKcHJlc2V0TW9kZRIUCgV2YWx1",
            "ZRgDIAEoAlIFdmFsdWUiXgodU2V0UHJlc2V0Q29udHJvbFRhcmdldFJlcXVl",
            "c3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIU",
            "CgV2YWx1ZRgCIAEoAlIFdmFsdWUieAofQ3ljbGVQcmVzZXRDb250cm9sUHJl",
            "c2V0UmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdh",
            "ZGRyZXNzEiwKCWRpcmVjdGlvbhgCIAEoDjIOQ3ljbGVEaXJlY3Rpb25SCWRp",
            "cmVjdGlvbiKfAQoeU3RlcFByZXNldENvbnRyb2xUYXJnZXRSZXF1ZXN0EicK",
            "B2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSKwoJZGly",
            "ZWN0aW9uGAIgASgOMg1TdGVwRGlyZWN0aW9uUglkaXJlY3Rpb24SJwoPaW5j",
            "cmVtZW50X3N0ZXBzGAMgASgFUg5pbmNyZW1lbnRTdGVwczK1BAoUUHJlc2V0",
            "Q29udHJvbFNlcnZpY2USMwoKU2V0UG93ZXJPbhINRGV2aWNlQWRkcmVzcxoW",
            "Lmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI0CgtTZXRQb3dlck9mZhINRGV2aWNl",
            "QWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI0CgtUb2dnbGVQb3dl",
            "chINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJKCg1T",
            "ZXRQcmVzZXRNb2RlEiFTZXRQcmVzZXRDb250cm9sUHJlc2V0TW9kZVJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSQAoOU2V0UHJlc2V0VmFsdWUS",
            "FlNldFByZXNldFRhcmdldFJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHkSTwoWU2V0UHJlc2V0Q29udHJvbFRhcmdldBIdU2V0UHJlc2V0Q29udHJv",
            "bFRhcmdldFJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSSgoPQ3lj",
            "bGVQcmVzZXRNb2RlEh9DeWNsZVByZXNldENvbnRyb2xQcmVzZXRSZXF1ZXN0",
            "GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5ElEKF1N0ZXBQcmVzZXRDb250cm9s",
            "VGFyZ2V0Eh5TdGVwUHJlc2V0Q29udHJvbFRhcmdldFJlcXVlc3QaFi5nb29n",
            "bGUucHJvdG9idWYuRW1wdHliBnByb3RvMw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static initializer
      // first, so its descriptor exists before this one is built.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The patched proto is serialized again so that FromGeneratedCode sees the replaced package.
      // The dependency array lists the well-known Empty descriptor and the shared-messages
      // descriptor. The first two nulls register no file-level enums or extensions. Each inner
      // GeneratedClrTypeInfo binds the message at the same position to its CLR type, parser and
      // property names, with no oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest), global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest.Parser, new[]{ "Address", "PresetMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest), global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest.Parser, new[]{ "Address", "PresetMode", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest), global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest.Parser, new[]{ "Address", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest), global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest), global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest.Parser, new[]{ "Address", "Direction", "IncrementSteps" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetPresetControlPresetModeRequest : pb::IMessage<SetPresetControlPresetModeRequest>, pb::IBufferMessage {
    /// <summary>
    /// ParseFrom creates an empty instance through this factory and then merges the input bytes
    /// into it. As a result, parsing always starts from the initial field values.
    /// </summary>
    private static readonly pb::MessageParser<SetPresetControlPresetModeRequest> _parser = new pb::MessageParser<SetPresetControlPresetModeRequest>(() => new SetPresetControlPresetModeRequest());
    /// <summary>
    /// Collects any field whose tag is not handled in InternalMergeFrom. It stays null until such a
    /// field arrives. It is cloned, compared, hashed, sized and written after the known fields, so
    /// a message passed through this code keeps fields it does not recognize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPresetControlPresetModeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches this type's position in the GeneratedClrTypeInfo list in the static
      // constructor. If the descriptor order changes, this index must change with it.
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPresetControlPresetModeRequest() { }
    /// <summary>
    /// Deep-copies Address through its Clone, so changing the copy's address does not change the
    /// original. The enum is copied by value, and the unknown-field set is cloned.
    /// </summary>
    public SetPresetControlPresetModeRequest(SetPresetControlPresetModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPresetControlPresetModeRequest Clone() { return new SetPresetControlPresetModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    /// <summary>
    /// Starts at Undefined, which the write, size, merge and hash code all treat as unset. A
    /// message that holds Undefined therefore sends no bytes for field 2.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPresetControlPresetModeRequest); }
    /// <summary>
    /// object.Equals returns true when both addresses are null and false when only one is null, and
    /// otherwise compares them by value. Unknown fields are compared as well, so two requests that
    /// differ only in fields this class does not recognize are unequal.
    /// </summary>
    public bool Equals(SetPresetControlPresetModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only the fields that differ from their initial values. Because equal
    /// messages share those values, they hash alike. For example, a request with a null Address,
    /// Undefined mode and no unknown fields hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Renders the message as diagnostic JSON for logs and debugging rather than as wire bytes.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Passes the stream to the buffer-based writer, which calls InternalWriteTo below through
    /// IBufferMessage.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Fields are written in ascending field-number order. A tag is the field number times 8 plus
    /// the wire type, so 10 is field 1 (1*8+2) with wire type 2, which is length-delimited.
    /// WriteMessage then writes the nested address's length followed by its bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        // 16 is field 2 (2*8+0) with wire type 0, a varint. The enum is written as its integer
        // value.
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must return exactly the byte count that InternalWriteTo produces, because the service's
    /// serializer announces this length before writing. The 1 is the tag byte, since tags below 128
    /// take a single varint byte. ComputeMessageSize already includes the nested message's length
    /// prefix.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null source is ignored. A non-null address is merged field by field into the existing
    /// address, or into a new one, rather than replacing it. The mode is copied only when the
    /// source's mode is not Undefined, so a merge can never reset the mode to Undefined.
    /// </summary>
    public void MergeFrom(SetPresetControlPresetModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// ReadTag returns 0 at the end of this message's bytes, which ends the loop. MergeFieldFrom
    /// consumes the value of an unrecognized field, so parsing stays aligned on the next tag.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A second occurrence of field 1 is merged into the address already read rather than
          // replacing it, which follows protobuf's rule for repeated nested messages.
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The integer is cast without a range check. A value that matches no declared member
            // is kept as-is and written back unchanged by WriteEnum.
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetPresetTargetRequest : pb::IMessage<SetPresetTargetRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<SetPresetTargetRequest> _parser = new pb::MessageParser<SetPresetTargetRequest>(() => new SetPresetTargetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPresetTargetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches this type's position in the reflection type list.
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPresetTargetRequest() { }
    /// <summary>
    /// Copies all three fields and the unknown-field set. Only Address is a reference type, so only
    /// it is cloned.
    /// </summary>
    public SetPresetTargetRequest(SetPresetTargetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      value_ = other.value_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPresetTargetRequest Clone() { return new SetPresetTargetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public const int ValueFieldNumber = 3;
    /// <summary>
    /// A value of 0 counts as unset: it is not written, not merged and not hashed.
    /// </summary>
    private float value_;
    public float Value {
      get { return value_; }
      set { value_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPresetTargetRequest); }
    /// <summary>
    /// The float is compared by bit pattern, so two NaN values with the same bits count as equal
    /// even though == would say they are not.
    /// </summary>
    public bool Equals(SetPresetTargetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      // Hashes the float by the same bit pattern that Equals compares, which keeps the hash code
      // consistent with Equals.
      if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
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
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (Value != 0F) {
        // 29 is field 3 (3*8+5) with wire type 5, a fixed 32-bit value. WriteFloat always writes
        // four little-endian bytes, whatever the value.
        output.WriteRawTag(29);
        output.WriteFloat(Value);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      // One tag byte plus four fixed bytes, so any nonzero float adds exactly 5 bytes. For
      // example, 21.5 adds 5, and 0 adds nothing.
      if (Value != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetPresetTargetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      // As with the mode, a 0 in the source leaves the current value unchanged, so a merge cannot
      // clear Value.
      if (other.Value != 0F) Value = other.Value;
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
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          // Reads four bytes as a float and overwrites any earlier occurrence of field 3; the last
          // one on the wire wins.
          case 29: {
            Value = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetPresetControlTargetRequest : pb::IMessage<SetPresetControlTargetRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<SetPresetControlTargetRequest> _parser = new pb::MessageParser<SetPresetControlTargetRequest>(() => new SetPresetControlTargetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPresetControlTargetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches this type's position in the reflection type list.
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPresetControlTargetRequest() { }
    public SetPresetControlTargetRequest(SetPresetControlTargetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      value_ = other.value_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPresetControlTargetRequest Clone() { return new SetPresetControlTargetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Here the float sits at field 2, not field 3 as in SetPresetTargetRequest, so the two
    /// requests' bytes are not interchangeable even though both carry a Value.
    /// </summary>
    public const int ValueFieldNumber = 2;
    private float value_;
    public float Value {
      get { return value_; }
      set { value_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPresetControlTargetRequest); }
    public bool Equals(SetPresetControlTargetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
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
      if (Value != 0F) {
        // 21 is field 2 (2*8+5) with wire type 5, a fixed 32-bit value.
        output.WriteRawTag(21);
        output.WriteFloat(Value);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // A nonzero Value adds a tag byte plus four fixed bytes, so a request holding only Value =
      // 3.0 measures 5 bytes.
      if (Value != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetPresetControlTargetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // A zero in the source is treated as unset and does not overwrite the current Value.
      if (other.Value != 0F) Value = other.Value;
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
          // The bytes are read as a float at field 2. A tag of 29, which is field 3 as a float, is
          // not handled here and goes to the unknown fields.
          case 21: {
            Value = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CyclePresetControlPresetRequest : pb::IMessage<CyclePresetControlPresetRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CyclePresetControlPresetRequest> _parser = new pb::MessageParser<CyclePresetControlPresetRequest>(() => new CyclePresetControlPresetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CyclePresetControlPresetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches this type's position in the reflection type list.
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CyclePresetControlPresetRequest() { }
    public CyclePresetControlPresetRequest(CyclePresetControlPresetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CyclePresetControlPresetRequest Clone() { return new CyclePresetControlPresetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Starts at Next, which counts as unset. Sending Next writes no bytes, and the receiver's new
    /// instance already starts at Next, so the value still arrives as Next.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection direction_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CyclePresetControlPresetRequest); }
    public bool Equals(CyclePresetControlPresetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      // Next contributes nothing to the hash, which matches how it is omitted on the wire.
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= Direction.GetHashCode();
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
      // Tag 16 is field 2 as a varint. The direction is written only when it differs from Next.
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CyclePresetControlPresetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Merging a source whose direction is Next leaves the current direction unchanged, so a
      // merge cannot switch a message back to Next.
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) Direction = other.Direction;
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
            // As with the other enums here, the value is cast without a range check and kept even
            // when it matches no declared member.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class StepPresetControlTargetRequest : pb::IMessage<StepPresetControlTargetRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<StepPresetControlTargetRequest> _parser = new pb::MessageParser<StepPresetControlTargetRequest>(() => new StepPresetControlTargetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StepPresetControlTargetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 matches this type's position in the reflection type list.
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StepPresetControlTargetRequest() { }
    public StepPresetControlTargetRequest(StepPresetControlTargetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      incrementSteps_ = other.incrementSteps_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StepPresetControlTargetRequest Clone() { return new StepPresetControlTargetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Starts at Up, which counts as unset, so a request to step up writes no bytes for field 2.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.StepDirection direction_ = global::be.cyladex.g3.proto.endpoints.StepDirection.Up;
    public global::be.cyladex.g3.proto.endpoints.StepDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int IncrementStepsFieldNumber = 3;
    /// <summary>
    /// A count of 0 counts as unset, and it is omitted on the wire, in the hash and in merges.
    /// </summary>
    private int incrementSteps_;
    public int IncrementSteps {
      get { return incrementSteps_; }
      set { incrementSteps_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as StepPresetControlTargetRequest); }
    public bool Equals(StepPresetControlTargetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      if (IncrementSteps != other.IncrementSteps) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) hash ^= Direction.GetHashCode();
      // Up and a zero count both leave the hash unchanged.
      if (IncrementSteps != 0) hash ^= IncrementSteps.GetHashCode();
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
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (IncrementSteps != 0) {
        // 24 is field 3 (3*8+0) as a varint. WriteInt32 writes negative values sign-extended to 64
        // bits.
        output.WriteRawTag(24);
        output.WriteInt32(IncrementSteps);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      // A varint takes 1 byte for 0 to 127 and 2 bytes for 128 to 16383, and a negative int32
      // always takes 10 bytes. So a count of 5 adds 2 bytes in total, 300 adds 3, and -1 adds 11.
      if (IncrementSteps != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(IncrementSteps);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(StepPresetControlTargetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) Direction = other.Direction;
      // A count of 0 in the source does not overwrite the current count.
      if (other.IncrementSteps != 0) IncrementSteps = other.IncrementSteps;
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
            // The integer is cast to StepDirection without a range check, so an undeclared value
            // is kept.
            Direction = (global::be.cyladex.g3.proto.endpoints.StepDirection) input.ReadEnum();
            break;
          }
          case 24: {
            // ReadInt32 reads a varint and keeps its low 32 bits, which also accepts the 10-byte
            // form of a negative count.
            IncrementSteps = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public static partial class PresetControlService
  {
    /// <summary>
    /// Full service name used to build each call's path, for example
    /// "/be.cyladex.g3.endpoints.services.PresetControlService/SetPowerOn". It is a literal that is
    /// not read from Descriptor, so replacing the package in the reflection class does not change
    /// routing. Clients and servers must agree on this exact text.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.PresetControlService";
    /// <summary>
    /// Shared serializer for every marshaller below. For a buffer message, it announces the length
    /// from CalculateSize and writes straight into the transport's buffer writer; Complete then
    /// marks the payload as finished. Other messages are first serialized to a byte array. The five
    /// request types in this file implement IBufferMessage, so they take the first path.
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
    /// A static readonly field in a generic class is evaluated once for each type T, so the
    /// reflection check runs once per message type rather than once per call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages are parsed straight from the payload's ReadOnlySequence. Other messages
    /// first have the payload copied into a new byte array. Either way, the parser passed in
    /// decides the type of the result.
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
    /// Each marshaller pairs the shared serializer with a deserializer bound to one message type's
    /// parser. The DeviceAddress marshaller is shared by three calls, and the Empty marshaller
    /// serves as the response marshaller for all eight.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPresetControlPresetModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPresetTargetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPresetControlTargetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest> __Marshaller_be_cyladex_g3_endpoints_services_CyclePresetControlPresetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest> __Marshaller_be_cyladex_g3_endpoints_services_StepPresetControlTargetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest.Parser));
    /// <summary>
    /// Each Method object combines the call type, service name, method name and the request and
    /// response marshallers. SetPowerOn, SetPowerOff and TogglePower all take a bare DeviceAddress,
    /// so only the method name in the path tells them apart on the wire.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TogglePower = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TogglePower",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPresetMode",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPresetControlPresetModeRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPresetValue = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPresetValue",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPresetTargetRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPresetControlTarget = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPresetControlTarget",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPresetControlTargetRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CyclePresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CyclePresetMode",
        __Marshaller_be_cyladex_g3_endpoints_services_CyclePresetControlPresetRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StepPresetControlTarget = new grpc::Method<global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StepPresetControlTarget",
        __Marshaller_be_cyladex_g3_endpoints_services_StepPresetControlTargetRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Services[0] is the first service declared in this file's descriptor, which is the one whose
    /// calls are wired here.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.PresetControlServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(PresetControlService), "BindService")]
    public abstract partial class PresetControlServiceBase
    {
      /// <summary>
      /// Every handler in this base throws an RpcException with status Unimplemented, which the
      /// caller receives as that status. A server implementation subclasses this base and overrides
      /// only the calls it supports; the rest keep answering Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetControlTarget(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StepPresetControlTarget(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class PresetControlServiceClient : grpc::ClientBase<PresetControlServiceClient>
    {
      /// <summary>
      /// Builds a client over a channel. Each call made by the client goes through the CallInvoker
      /// that ClientBase creates for that channel.
      /// </summary>
      public PresetControlServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Takes a ready CallInvoker directly, for example one wrapped with interceptors, instead of
      /// a channel.
      /// </summary>
      public PresetControlServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected PresetControlServiceClient() : base()
      {
      }
      /// <summary>
      /// ClientBase passes a changed configuration to this constructor through NewInstance.
      /// </summary>
      protected PresetControlServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs the optional headers, deadline and cancellation token into CallOptions and forwards
      /// them to the CallOptions overload. A null deadline sets no deadline, and the default token
      /// never cancels.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives. A status other than OK surfaces as
        // an RpcException. The null host argument sends the call to the channel's own target.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Returns at once. Awaiting the returned call, or its ResponseAsync, yields the Empty
        // response or throws an RpcException. Response headers and the final status are available
        // on the same object.
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Same request type and path scheme as SetPowerOn; only the method name in the path
        // differs.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePower(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Sends the same DeviceAddress request shape as the two power calls above, under the name
        // TogglePower.
        return CallInvoker.BlockingUnaryCall(__Method_TogglePower, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePowerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TogglePower, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest request, grpc::CallOptions options)
      {
        // The request carries a target address and a mode. A mode of Undefined is not sent, so the
        // server reads Undefined.
        return CallInvoker.BlockingUnaryCall(__Method_SetPresetMode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetModeAsync(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetModeAsync(global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPresetMode, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetValue(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest request, grpc::CallOptions options)
      {
        // SetPresetValue sends the mode together with a float value, as field 3. A value of 0 is
        // not sent, and the server reads it as 0.
        return CallInvoker.BlockingUnaryCall(__Method_SetPresetValue, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValueAsync(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetValueAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValueAsync(global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPresetValue, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetControlTarget(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetControlTarget(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetControlTarget(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest request, grpc::CallOptions options)
      {
        // Unlike SetPresetValue, this request carries only an address and a value, with the value
        // at field 2.
        return CallInvoker.BlockingUnaryCall(__Method_SetPresetControlTarget, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetControlTargetAsync(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetControlTargetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetControlTargetAsync(global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPresetControlTarget, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CyclePresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest request, grpc::CallOptions options)
      {
        // The direction defaults to Next. Next is not sent but still arrives as Next, because the
        // server's new instance starts there.
        return CallInvoker.BlockingUnaryCall(__Method_CyclePresetMode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetModeAsync(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CyclePresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetModeAsync(global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CyclePresetMode, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepPresetControlTarget(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepPresetControlTarget(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepPresetControlTarget(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest request, grpc::CallOptions options)
      {
        // The request carries a direction, which defaults to Up, and a step count. With its
        // defaults, a request sends only the address.
        return CallInvoker.BlockingUnaryCall(__Method_StepPresetControlTarget, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepPresetControlTargetAsync(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepPresetControlTargetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepPresetControlTargetAsync(global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StepPresetControlTarget, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to build a copy of the client with a changed configuration, for
      /// example when a host override is applied. A subclass of this client must override it to
      /// return its own type.
      /// </summary>
      protected override PresetControlServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new PresetControlServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a definition that maps each of the eight call names to the matching virtual method on
    /// serviceImpl. Because each delegate is bound to a virtual method, the subclass's override
    /// handles the call, and calls it does not override answer Unimplemented. The result is added
    /// to a server's service list.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(PresetControlServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetPowerOn, serviceImpl.SetPowerOn)
          .AddMethod(__Method_SetPowerOff, serviceImpl.SetPowerOff)
          .AddMethod(__Method_TogglePower, serviceImpl.TogglePower)
          .AddMethod(__Method_SetPresetMode, serviceImpl.SetPresetMode)
          .AddMethod(__Method_SetPresetValue, serviceImpl.SetPresetValue)
          .AddMethod(__Method_SetPresetControlTarget, serviceImpl.SetPresetControlTarget)
          .AddMethod(__Method_CyclePresetMode, serviceImpl.CyclePresetMode)
          .AddMethod(__Method_StepPresetControlTarget, serviceImpl.StepPresetControlTarget).Build();
    }
    /// <summary>
    /// Registers the same eight calls with a binder supplied by the server framework. When
    /// serviceImpl is null, each call is registered with a null handler, so the binder receives the
    /// method definitions without an implementation.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, PresetControlServiceBase serviceImpl)
    {
      // Wraps SetPowerOn as a UnaryServerMethod delegate typed with the DeviceAddress request and
      // the Empty response, matching the __Method_SetPowerOn definition.
      serviceBinder.AddMethod(__Method_SetPowerOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOn));
      serviceBinder.AddMethod(__Method_SetPowerOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOff));
      serviceBinder.AddMethod(__Method_TogglePower, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TogglePower));
      // The delegate's request type must match the one in its Method definition, here
      // SetPresetControlPresetModeRequest; a mismatch does not compile.
      serviceBinder.AddMethod(__Method_SetPresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPresetControlPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPresetMode));
      serviceBinder.AddMethod(__Method_SetPresetValue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPresetTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPresetValue));
      serviceBinder.AddMethod(__Method_SetPresetControlTarget, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPresetControlTarget));
      serviceBinder.AddMethod(__Method_CyclePresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CyclePresetControlPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CyclePresetMode));
      // The last registration ties StepPresetControlTarget to its handler. The binder receives the
      // calls in the same order as the builder chain above.
      serviceBinder.AddMethod(__Method_StepPresetControlTarget, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.StepPresetControlTargetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StepPresetControlTarget));
    }
  }

}

#endregion Designer generated code
