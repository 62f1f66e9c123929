/*
 * Describes the project information service and its messages to protobuf and gRPC. A static
 * constructor builds the file descriptor from embedded bytes, takes the package from another
 * descriptor, and ties the enum and each message to a .NET type; each message class then finds its
 * own descriptor in that file by position. The message classes follow proto3 rules: scalars at
 * their default are not written, repeated fields append on merge, single-member oneofs record
 * whether a value was set, and unrecognized fields are kept and written back. The service part
 * defines two server-streaming and two unary calls, with a client, an abstract server base and two
 * binding methods.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from project_service.proto</summary>
  public static partial class ProjectServiceReflection {
    /// <summary>
    /// Set once by the static constructor, then read by the Descriptor properties of the messages
    /// and the service. The runtime runs the static constructor before the first read of
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Builds the descriptor in order. It decodes the embedded bytes into a FileDescriptorProto,
    /// replaces the package, and serializes the result again because FromGeneratedCode takes bytes.
    /// It then builds the FileDescriptor against its two dependencies. Reading
    /// StateUpdateServiceReflection.Descriptor here means that descriptor has to exist before this
    /// one can be built.
    /// </summary>
    static ProjectServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwcm9qZWN0X3NlcnZpY2UucHJvdG8SIGJlLmN5bGFkZXguZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJvdG8aFXNo",
            "YXJlZF9tZXNzYWdlcy5wcm90byJlChZJbnRlcmZhY2VTZWFyY2hSZXF1ZXN0",
            "EhUKBmJ1c19pZBgBIAMoBVIFYnVzSWQSNAoOaW50ZXJmYWNlX3R5cGUYAiAB",
            "KA4yDUludGVyZmFjZVR5cGVSDWludGVyZmFjZVR5cGUiIAoHQnVzTGlzdBIV",
            "CgZidXNfaWQYAiADKAVSBWJ1c0lkIswBCh9HZXRQcm9qZWN0SW50ZXJmYWNl",
            "SW5mb3NSZXF1ZXN0EjAKE2NlbnRyYWxfdW5pdF9udW1iZXIYASABKAVIAFIR",
            "Y2VudHJhbFVuaXROdW1iZXISIQoGYnVzc2VzGAIgASgLMgdCdXNMaXN0SAFS",
            "BmJ1c3NlcxI0Cg5pbnRlcmZhY2VfdHlwZRgDIAEoDjINSW50ZXJmYWNlVHlw",
            "ZVINaW50ZXJmYWNlVHlwZUIOCgxjZW50cmFsX3VuaXRCDgoMcmVxdWlyZWRf",
            "YnVzIjEKDkF0dGFjaGVkRGV2aWNlEh8KC2RldmljZV9uYW1lGAEgASgJUgpk",
            "ZXZpY2VOYW1lIj4KElBhcnRzVG9VcGdyYWRlTGlzdBIoChBwYXJ0c190b191",
            "cGdyYWRlGAEgAygFUg5wYXJ0c1RvVXBncmFkZSKcBAoTSW50ZXJmYWNlU2Vh",
            "cmNoSW5mbxIrCgtidXNfYWRkcmVzcxgBIAEoCzIKQnVzQWRkcmVzc1IKYnVz",
            "QWRkcmVzcxIZCghpc192YWxpZBgCIAEoCFIHaXNWYWxpZBIbCgVlcnJvchgD",
            "IAEoDjIFRXJyb3JSBWVycm9yEh0KCnRkc19udW1iZXIYBCABKAVSCXRkc051",
            "bWJlchIrChFzb2Z0d2FyZV92ZXJzaW9ucxgFIAMoBVIQc29mdHdhcmVWZXJz",
            "aW9ucxIlCg5pbnRlcmZhY2VfcGFydBgGIAEoBVINaW50ZXJmYWNlUGFydBIr",
            "ChB1cGdyYWRhYmxlX3BhcnRzGAcgASgISABSD3VwZ3JhZGFibGVQYXJ0cxI8",
            "ChBwYXJ0c190b191cGdyYWRlGAggASgLMhJQYXJ0c1RvVXBncmFkZUxpc3RS",
            "DnBhcnRzVG9VcGdyYWRlEiUKDXZvbHRhZ2VfdmFsdWUYCSABKAJIAVIMdm9s",
            "dGFnZVZhbHVlEjYKFmhhcmR3YXJlX3ZlcnNpb25fdmFsdWUYCiABKAVIAlIU",
            "aGFyZHdhcmVWZXJzaW9uVmFsdWUSKAoGZGV2aWNlGAsgASgLMg5BdHRhY2hl",
            "ZERldmljZUgDUgZkZXZpY2VCBwoFcGFydHNCCQoHdm9sdGFnZUISChBoYXJk",
            "d2FyZV92ZXJzaW9uQhEKD2F0dGFjaGVkX2RldmljZSJnCiBHZXRQcm9qZWN0",
            "SW50ZXJmYWNlSW5mb3NSZXNwb25zZRJDChNpbnRlcmZhY2VfaW5mb19saXN0",
            "GAEgAygLMhNJbnRlcmZhY2VTZWFyY2hJbmZvUhFpbnRlcmZhY2VJbmZvTGlz",
            "dCp0Cg1JbnRlcmZhY2VUeXBlEgcKA0FMTBAAEggKBE5PTkUQARIVChFJTlRF",
            "UkZBQ0VfVU5LTk9XThACEgcKA0FOWRADEgkKBUlOUFVUEAQSCgoGT1VUUFVU",
            "EAUSBgoCSVIQBhIICgREQUxJEAcSBwoDQUREEAgy3QIKElByb2plY3RJbmZv",
            "U2VydmljZRJLChpTdGFydEFjdGl2ZUludGVyZmFjZVNlYXJjaBIWSW50ZXJm",
            "YWNlU2VhcmNoUmVxdWVzdBoTSW50ZXJmYWNlU2VhcmNoSW5mbzABEksKGVN0",
            "b3BBY3RpdmVJbnRlcmZhY2VTZWFyY2gSFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHkaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSTgodR2V0SW50ZXJmYWNlSW5m",
            "b09mRm91bmRPckxvc3QSFi5nb29nbGUucHJvdG9idWYuRW1wdHkaE0ludGVy",
            "ZmFjZVNlYXJjaEluZm8wARJdChhHZXRQcm9qZWN0SW50ZXJmYWNlSW5mb3MS",
            "H0dldFByb2plY3RJbnRlcmZhY2VJbmZvc1JlcXVlc3QaIEdldFByb2plY3RJ",
            "bnRlcmZhY2VJbmZvc1Jlc3BvbnNlYgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The dependency array names the empty-message and shared-message descriptors. The type info
      // lists the InterfaceType enum and then seven message types, matched by position to the
      // message types in the descriptor data. Each entry gives the parser, the property names of
      // its fields in field order, and its oneof names. Those positions are the indexes the
      // message classes use in MessageTypes: AttachedDevice is the fourth entry and reads
      // MessageTypes[3].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::be.cyladex.g3.proto.endpoints.InterfaceType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest), global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest.Parser, new[]{ "BusId", "InterfaceType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.BusList), global::be.cyladex.g3.proto.endpoints.BusList.Parser, new[]{ "BusId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest), global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest.Parser, new[]{ "CentralUnitNumber", "Busses", "InterfaceType" }, new[]{ "CentralUnit", "RequiredBus" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.AttachedDevice), global::be.cyladex.g3.proto.endpoints.AttachedDevice.Parser, new[]{ "DeviceName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList), global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList.Parser, new[]{ "PartsToUpgrade" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo), global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo.Parser, new[]{ "BusAddress", "IsValid", "Error", "TdsNumber", "SoftwareVersions", "InterfacePart", "UpgradableParts", "PartsToUpgrade", "VoltageValue", "HardwareVersionValue", "Device" }, new[]{ "Parts", "Voltage", "HardwareVersion", "AttachedDevice" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse), global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse.Parser, new[]{ "InterfaceInfoList" }, null, null, null, null)
          }));
    }
  }

  /// <summary>
  /// Interface kind; it is the type of the InterfaceType field in both request messages listed
  /// above. All is zero, so an unset field of this type reads as All. OriginalName keeps the wire
  /// name, which JSON formatting and reflection use in place of the C# member name.
  /// </summary>
  public enum InterfaceType {
    [pbr::OriginalName("ALL")] All = 0,
    [pbr::OriginalName("NONE")] None = 1,
    [pbr::OriginalName("INTERFACE_UNKNOWN")] InterfaceUnknown = 2,
    [pbr::OriginalName("ANY")] Any = 3,
    [pbr::OriginalName("INPUT")] Input = 4,
    [pbr::OriginalName("OUTPUT")] Output = 5,
    [pbr::OriginalName("IR")] Ir = 6,
    [pbr::OriginalName("DALI")] Dali = 7,
    [pbr::OriginalName("ADD")] Add = 8,
  }

  public sealed partial class AttachedDevice : pb::IMessage<AttachedDevice>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser. Its factory creates an empty AttachedDevice, which parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AttachedDevice> _parser = new pb::MessageParser<AttachedDevice>(() => new AttachedDevice());
    /// <summary>
    /// Fields read under tags this class does not know. They are kept so they can be written back
    /// out unchanged; the field stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AttachedDevice> Parser { get { return _parser; } }
    /// <summary>
    /// Fourth message type of the file, matching the fourth entry in the static constructor's type
    /// list.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AttachedDevice() { }
    /// <summary>
    /// Copy constructor behind Clone. Sharing deviceName_ is enough because strings are immutable.
    /// The unknown fields are cloned so the two objects do not share one set.
    /// </summary>
    public AttachedDevice(AttachedDevice other) : this() {
      deviceName_ = other.deviceName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AttachedDevice Clone() { return new AttachedDevice(this); }
    public const int DeviceNameFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter throws on null. Code can
    /// therefore read DeviceName.Length without a null check, as the methods below do.
    /// </summary>
    private string deviceName_ = "";
    public string DeviceName {
      get { return deviceName_; }
      set { deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as AttachedDevice); }
    /// <summary>
    /// Value equality: the names and the unknown fields must both match. The reference checks
    /// settle null and self-comparison first.
    /// </summary>
    public bool Equals(AttachedDevice other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (DeviceName != other.DeviceName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in the name only when it is not empty. This matches equality, since an
    /// empty name is the default and is never written.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Both public entry points route into the buffer-based InternalWriteTo and InternalMergeFrom
    /// below, so writing and reading each have a single implementation.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), a length-prefixed string. An empty
    /// name is skipped, so a default message writes no bytes apart from unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (DeviceName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(DeviceName);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Has to agree byte for byte with InternalWriteTo: one tag byte plus the length prefix and
      // the UTF-8 bytes. For example, "lamp" costs 1 + 1 + 4 = 6 bytes.
      if (DeviceName.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Keeps this name unless the other message has a non-empty one, so a merge never clears a
    /// name. A null source is ignored.
    /// </summary>
    public void MergeFrom(AttachedDevice other) {
      if (other == null) return;
      if (other.DeviceName.Length != 0) DeviceName = other.DeviceName;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the message. Tag 10 replaces the name, so
    /// the last occurrence wins. Every other tag is stored as an unknown field.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            DeviceName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PartsToUpgradeList : pb::IMessage<PartsToUpgradeList>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser, which creates empty lists for InternalMergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<PartsToUpgradeList> _parser = new pb::MessageParser<PartsToUpgradeList>(() => new PartsToUpgradeList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PartsToUpgradeList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Fifth message type, index 4 in the descriptor's list.
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PartsToUpgradeList() { }
    /// <summary>
    /// Clones the numbers into a new RepeatedField, so the copy and the source can change
    /// independently.
    /// </summary>
    public PartsToUpgradeList(PartsToUpgradeList other) : this() {
      partsToUpgrade_ = other.partsToUpgrade_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PartsToUpgradeList Clone() { return new PartsToUpgradeList(this); }
    public const int PartsToUpgradeFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 under tag 10 (1 &lt;&lt; 3 | 2), so the numbers are written packed: one
    /// tag, one length, then the varints back to back. For example, [1, 300] encodes as tag, length
    /// 3, one byte for 1 and two bytes for 300, 5 bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_partsToUpgrade_codec = pb::FieldCodec.ForInt32(10);
    /// <summary>
    /// Readonly and created with the object, so PartsToUpgrade is never null. Callers change the
    /// list in place; they cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<int> partsToUpgrade_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> PartsToUpgrade { get { return partsToUpgrade_; } }
    public override bool Equals(object other) { return Equals(other as PartsToUpgradeList); }
    /// <summary>
    /// Equal when both lists hold the same numbers in the same order and the unknown fields match.
    /// </summary>
    public bool Equals(PartsToUpgradeList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!partsToUpgrade_.Equals(other.partsToUpgrade_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is XORed in even when the list is empty, unlike the scalar fields, which
      // are skipped at their default.
      hash ^= partsToUpgrade_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing; otherwise the codec writes one packed run as described at
      // the codec field.
      partsToUpgrade_.WriteTo(ref output, _repeated_partsToUpgrade_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += partsToUpgrade_.CalculateSize(_repeated_partsToUpgrade_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Appends the other list's numbers instead of replacing this list. For example, [1, 2] merged
    /// with [2, 3] gives [1, 2, 2, 3]; duplicates stay.
    /// </summary>
    public void MergeFrom(PartsToUpgradeList other) {
      if (other == null) return;
      partsToUpgrade_.Add(other.partsToUpgrade_);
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
          // Accepts both encodings of field 1. Tag 8 (wire type 0) carries one unpacked number and
          // tag 10 carries a packed run. AddEntriesFrom picks the format from the tag and appends,
          // so several runs are concatenated.
          case 8:
          case 10: {
            partsToUpgrade_.AddEntriesFrom(ref input, _repeated_partsToUpgrade_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class InterfaceSearchInfo : pb::IMessage<InterfaceSearchInfo>, pb::IBufferMessage {
    /// <summary>
    /// Parser also used by the list codec of GetProjectInterfaceInfosResponse and by the service
    /// marshaller for streamed search results.
    /// </summary>
    private static readonly pb::MessageParser<InterfaceSearchInfo> _parser = new pb::MessageParser<InterfaceSearchInfo>(() => new InterfaceSearchInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InterfaceSearchInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Sixth message type, index 5 in the descriptor's list.
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InterfaceSearchInfo() { }
    /// <summary>
    /// Deep copy. Nested messages are cloned when present, and the repeated field is cloned. A
    /// oneof value is copied only when the source has its case set, so an unset case stays None in
    /// the copy.
    /// </summary>
    public InterfaceSearchInfo(InterfaceSearchInfo other) : this() {
      busAddress_ = other.busAddress_ != null ? other.busAddress_.Clone() : null;
      isValid_ = other.isValid_;
      error_ = other.error_;
      tdsNumber_ = other.tdsNumber_;
      softwareVersions_ = other.softwareVersions_.Clone();
      interfacePart_ = other.interfacePart_;
      partsToUpgrade_ = other.partsToUpgrade_ != null ? other.partsToUpgrade_.Clone() : null;
      switch (other.PartsCase) {
        case PartsOneofCase.UpgradableParts:
          UpgradableParts = other.UpgradableParts;
          break;
      }
      switch (other.VoltageCase) {
        case VoltageOneofCase.VoltageValue:
          VoltageValue = other.VoltageValue;
          break;
      }
      switch (other.HardwareVersionCase) {
        case HardwareVersionOneofCase.HardwareVersionValue:
          HardwareVersionValue = other.HardwareVersionValue;
          break;
      }
      switch (other.AttachedDeviceCase) {
        case AttachedDeviceOneofCase.Device:
          // Device is cloned, so the copy and the source never share the nested message.
          Device = other.Device.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InterfaceSearchInfo Clone() { return new InterfaceSearchInfo(this); }
    public const int BusAddressFieldNumber = 1;
    /// <summary>
    /// Null means unset. The getter does not create an empty message, so code reading BusAddress's
    /// fields has to check it for null first.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.BusAddress busAddress_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress BusAddress {
      get { return busAddress_; }
      set { busAddress_ = value; }
    }
    public const int IsValidFieldNumber = 2;
    private bool isValid_;
    public bool IsValid {
      get { return isValid_; }
      set { isValid_ = value; }
    }
    public const int ErrorFieldNumber = 3;
    /// <summary>
    /// Starts at NoError, which the methods below treat as the default: that value is not written,
    /// hashed or merged over another value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Error error_ = global::be.cyladex.g3.proto.endpoints.Error.NoError;
    public global::be.cyladex.g3.proto.endpoints.Error Error {
      get { return error_; }
      set { error_ = value; }
    }
    public const int TdsNumberFieldNumber = 4;
    private int tdsNumber_;
    public int TdsNumber {
      get { return tdsNumber_; }
      set { tdsNumber_ = value; }
    }
    public const int SoftwareVersionsFieldNumber = 5;
    /// <summary>
    /// Codec under tag 42, field 5 with wire type 2, so software versions are written as one packed
    /// run.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_softwareVersions_codec = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> softwareVersions_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> SoftwareVersions { get { return softwareVersions_; } }
    public const int InterfacePartFieldNumber = 6;
    private int interfacePart_;
    public int InterfacePart {
      get { return interfacePart_; }
      set { interfacePart_ = value; }
    }
    public const int UpgradablePartsFieldNumber = 7;
    /// <summary>
    /// Member of a single-field oneof. The value is boxed into parts_, and it counts as set only
    /// while partsCase_ says so. Setting false still sets the case. The field is then written, and
    /// the message compares unequal to one where the field is unset, even though both getters
    /// return false.
    /// </summary>
    public bool UpgradableParts {
      get { return partsCase_ == PartsOneofCase.UpgradableParts ? (bool) parts_ : false; }
      set { parts_ = value; partsCase_ = PartsOneofCase.UpgradableParts; }
    }
    public const int PartsToUpgradeFieldNumber = 8;
    /// <summary>
    /// Outside any oneof, so presence is shown only by a non-null reference, as with BusAddress.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList partsToUpgrade_;
    public global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList PartsToUpgrade {
      get { return partsToUpgrade_; }
      set { partsToUpgrade_ = value; }
    }
    public const int VoltageValueFieldNumber = 9;
    /// <summary>
    /// Stored boxed in voltage_. The getter unboxes it only when the case is VoltageValue and
    /// returns 0 otherwise.
    /// </summary>
    public float VoltageValue {
      get { return voltageCase_ == VoltageOneofCase.VoltageValue ? (float) voltage_ : 0F; }
      set { voltage_ = value; voltageCase_ = VoltageOneofCase.VoltageValue; }
    }
    public const int HardwareVersionValueFieldNumber = 10;
    /// <summary>
    /// Same scheme as VoltageValue, for an int tracked by hardwareVersionCase_.
    /// </summary>
    public int HardwareVersionValue {
      get { return hardwareVersionCase_ == HardwareVersionOneofCase.HardwareVersionValue ? (int) hardwareVersion_ : 0; }
      set { hardwareVersion_ = value; hardwareVersionCase_ = HardwareVersionOneofCase.HardwareVersionValue; }
    }
    public const int DeviceFieldNumber = 11;
    /// <summary>
    /// Assigning null sets the case to None instead of storing a null Device. Through this setter,
    /// a Device case therefore comes with a non-null message.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.AttachedDevice Device {
      get { return attachedDeviceCase_ == AttachedDeviceOneofCase.Device ? (global::be.cyladex.g3.proto.endpoints.AttachedDevice) attachedDevice_ : null; }
      set { attachedDevice_ = value; attachedDeviceCase_ = value == null ? AttachedDeviceOneofCase.None : AttachedDeviceOneofCase.Device; }
    }
    private object parts_;
    /// <summary>
    /// Case values equal the field numbers, so UpgradableParts is 7; None means no value is set.
    /// </summary>
    public enum PartsOneofCase {
      None = 0,
      UpgradableParts = 7,
    }
    private PartsOneofCase partsCase_ = PartsOneofCase.None;
    public PartsOneofCase PartsCase { get { return partsCase_; } }
    /// <summary>
    /// Resets the case and drops the stored value. After that, UpgradableParts reads false and is
    /// not written.
    /// </summary>
    public void ClearParts() {
      partsCase_ = PartsOneofCase.None;
      parts_ = null;
    }
    private object voltage_;
    public enum VoltageOneofCase {
      None = 0,
      VoltageValue = 9,
    }
    private VoltageOneofCase voltageCase_ = VoltageOneofCase.None;
    public VoltageOneofCase VoltageCase { get { return voltageCase_; } }
    /// <summary>
    /// Same reset for the voltage oneof; VoltageValue then reads 0 and is not written.
    /// </summary>
    public void ClearVoltage() {
      voltageCase_ = VoltageOneofCase.None;
      voltage_ = null;
    }
    private object hardwareVersion_;
    public enum HardwareVersionOneofCase {
      None = 0,
      HardwareVersionValue = 10,
    }
    private HardwareVersionOneofCase hardwareVersionCase_ = HardwareVersionOneofCase.None;
    public HardwareVersionOneofCase HardwareVersionCase { get { return hardwareVersionCase_; } }
    /// <summary>
    /// Same reset for the hardware version oneof.
    /// </summary>
    public void ClearHardwareVersion() {
      hardwareVersionCase_ = HardwareVersionOneofCase.None;
      hardwareVersion_ = null;
    }
    private object attachedDevice_;
    public enum AttachedDeviceOneofCase {
      None = 0,
      Device = 11,
    }
    private AttachedDeviceOneofCase attachedDeviceCase_ = AttachedDeviceOneofCase.None;
    public AttachedDeviceOneofCase AttachedDeviceCase { get { return attachedDeviceCase_; } }
    /// <summary>
    /// Same reset for the device oneof; Device then reads null.
    /// </summary>
    public void ClearAttachedDevice() {
      attachedDeviceCase_ = AttachedDeviceOneofCase.None;
      attachedDevice_ = null;
    }
    public override bool Equals(object other) { return Equals(other as InterfaceSearchInfo); }
    /// <summary>
    /// Compares each field through its getter and then the four oneof cases. The case checks are
    /// what separate a oneof set to its default from an unset one, since both getters return the
    /// same value.
    /// </summary>
    public bool Equals(InterfaceSearchInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(BusAddress, other.BusAddress)) return false;
      if (IsValid != other.IsValid) return false;
      if (Error != other.Error) return false;
      if (TdsNumber != other.TdsNumber) return false;
      if (!softwareVersions_.Equals(other.softwareVersions_)) return false;
      if (InterfacePart != other.InterfacePart) return false;
      if (UpgradableParts != other.UpgradableParts) return false;
      if (!object.Equals(PartsToUpgrade, other.PartsToUpgrade)) return false;
      // Floats are compared by their bits. A NaN equals a NaN with the same bits, while 0.0 and
      // -0.0 count as different, unlike with the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(VoltageValue, other.VoltageValue)) return false;
      if (HardwareVersionValue != other.HardwareVersionValue) return false;
      if (!object.Equals(Device, other.Device)) return false;
      if (PartsCase != other.PartsCase) return false;
      if (VoltageCase != other.VoltageCase) return false;
      if (HardwareVersionCase != other.HardwareVersionCase) return false;
      if (AttachedDeviceCase != other.AttachedDeviceCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs in the non-default fields and the set oneofs, then the four case numbers. For example,
    /// a set UpgradableParts of false adds nothing through its value (false hashes to 0) but adds 7
    /// through partsCase_.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (busAddress_ != null) hash ^= BusAddress.GetHashCode();
      if (IsValid != false) hash ^= IsValid.GetHashCode();
      if (Error != global::be.cyladex.g3.proto.endpoints.Error.NoError) hash ^= Error.GetHashCode();
      if (TdsNumber != 0) hash ^= TdsNumber.GetHashCode();
      hash ^= softwareVersions_.GetHashCode();
      if (InterfacePart != 0) hash ^= InterfacePart.GetHashCode();
      if (partsCase_ == PartsOneofCase.UpgradableParts) hash ^= UpgradableParts.GetHashCode();
      if (partsToUpgrade_ != null) hash ^= PartsToUpgrade.GetHashCode();
      if (voltageCase_ == VoltageOneofCase.VoltageValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(VoltageValue);
      if (hardwareVersionCase_ == HardwareVersionOneofCase.HardwareVersionValue) hash ^= HardwareVersionValue.GetHashCode();
      if (attachedDeviceCase_ == AttachedDeviceOneofCase.Device) hash ^= Device.GetHashCode();
      hash ^= (int) partsCase_;
      hash ^= (int) voltageCase_;
      hash ^= (int) hardwareVersionCase_;
      hash ^= (int) attachedDeviceCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in field-number order and skips proto3 defaults. A oneof member is written
    /// whenever its case is set, even with a default value. Each raw tag is field &lt;&lt; 3 | wire
    /// type, e.g. 77 = 9 &lt;&lt; 3 | 5 for the 32-bit float and 90 = 11 &lt;&lt; 3 | 2 for the
    /// nested Device.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (busAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BusAddress);
      }
      if (IsValid != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsValid);
      }
      if (Error != global::be.cyladex.g3.proto.endpoints.Error.NoError) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Error);
      }
      if (TdsNumber != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TdsNumber);
      }
      // An empty list writes nothing; otherwise one packed run goes out under tag 42.
      softwareVersions_.WriteTo(ref output, _repeated_softwareVersions_codec);
      if (InterfacePart != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(InterfacePart);
      }
      if (partsCase_ == PartsOneofCase.UpgradableParts) {
        output.WriteRawTag(56);
        output.WriteBool(UpgradableParts);
      }
      if (partsToUpgrade_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(PartsToUpgrade);
      }
      if (voltageCase_ == VoltageOneofCase.VoltageValue) {
        output.WriteRawTag(77);
        output.WriteFloat(VoltageValue);
      }
      if (hardwareVersionCase_ == HardwareVersionOneofCase.HardwareVersionValue) {
        output.WriteRawTag(80);
        output.WriteInt32(HardwareVersionValue);
      }
      if (attachedDeviceCase_ == AttachedDeviceOneofCase.Device) {
        output.WriteRawTag(90);
        output.WriteMessage(Device);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Has to match InternalWriteTo exactly. Each written field costs a one-byte tag, since every
    /// field number here fits in one byte, plus its encoded value. For example, TdsNumber 300 costs
    /// 1 + 2 bytes, while a negative InterfacePart costs 1 + 10, because negative int32 values are
    /// encoded as 10-byte varints.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (busAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(BusAddress);
      if (IsValid != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsValid);
      if (Error != global::be.cyladex.g3.proto.endpoints.Error.NoError) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Error);
      if (TdsNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TdsNumber);
      size += softwareVersions_.CalculateSize(_repeated_softwareVersions_codec);
      if (InterfacePart != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(InterfacePart);
      if (partsCase_ == PartsOneofCase.UpgradableParts) size += 1 + pb::CodedOutputStream.ComputeBoolSize(UpgradableParts);
      if (partsToUpgrade_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(PartsToUpgrade);
      // A float is a fixed 32-bit value, so it costs one tag byte plus four data bytes whatever
      // the value is.
      if (voltageCase_ == VoltageOneofCase.VoltageValue) size += 1 + 4;
      if (hardwareVersionCase_ == HardwareVersionOneofCase.HardwareVersionValue) size += 1 + pb::CodedOutputStream.ComputeInt32Size(HardwareVersionValue);
      if (attachedDeviceCase_ == AttachedDeviceOneofCase.Device) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Device);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges another result into this one. Nested messages merge field by field, scalars overwrite
    /// only when the source value is not the default, software versions are appended, and oneof
    /// values are taken when the source has the case set. A source IsValid of false therefore never
    /// turns a true IsValid off. A null source is ignored.
    /// </summary>
    public void MergeFrom(InterfaceSearchInfo other) {
      if (other == null) return;
      if (other.busAddress_ != null) {
        if (busAddress_ == null) BusAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        BusAddress.MergeFrom(other.BusAddress);
      }
      if (other.IsValid != false) IsValid = other.IsValid;
      if (other.Error != global::be.cyladex.g3.proto.endpoints.Error.NoError) Error = other.Error;
      if (other.TdsNumber != 0) TdsNumber = other.TdsNumber;
      softwareVersions_.Add(other.softwareVersions_);
      if (other.InterfacePart != 0) InterfacePart = other.InterfacePart;
      if (other.partsToUpgrade_ != null) {
        if (partsToUpgrade_ == null) PartsToUpgrade = new global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList();
        PartsToUpgrade.MergeFrom(other.PartsToUpgrade);
      }
      switch (other.PartsCase) {
        case PartsOneofCase.UpgradableParts:
          UpgradableParts = other.UpgradableParts;
          break;
      }
      switch (other.VoltageCase) {
        case VoltageOneofCase.VoltageValue:
          VoltageValue = other.VoltageValue;
          break;
      }
      switch (other.HardwareVersionCase) {
        case HardwareVersionOneofCase.HardwareVersionValue:
          HardwareVersionValue = other.HardwareVersionValue;
          break;
      }
      switch (other.AttachedDeviceCase) {
        case AttachedDeviceOneofCase.Device:
          // Device is created on demand and then merged into, so an existing device name is kept
          // unless the source's name is non-empty.
          if (Device == null) Device = new global::be.cyladex.g3.proto.endpoints.AttachedDevice();
          Device.MergeFrom(other.Device);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until 0. A singular scalar that appears twice keeps the last value, while fields
    /// 1, 8 and 11 merge into the message already read. Tags 40 and 42 both feed software versions,
    /// as single unpacked values or as packed runs. Other tags go to the unknown field set.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (busAddress_ == null) BusAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(BusAddress);
            break;
          }
          case 16: {
            IsValid = input.ReadBool();
            break;
          }
          case 24: {
            // The number is cast without a check, so a value that the Error enum does not name is
            // kept as its raw number.
            Error = (global::be.cyladex.g3.proto.endpoints.Error) input.ReadEnum();
            break;
          }
          case 32: {
            TdsNumber = input.ReadInt32();
            break;
          }
          case 40:
          case 42: {
            softwareVersions_.AddEntriesFrom(ref input, _repeated_softwareVersions_codec);
            break;
          }
          case 48: {
            InterfacePart = input.ReadInt32();
            break;
          }
          case 56: {
            UpgradableParts = input.ReadBool();
            break;
          }
          case 66: {
            if (partsToUpgrade_ == null) PartsToUpgrade = new global::be.cyladex.g3.proto.endpoints.PartsToUpgradeList();
            input.ReadMessage(PartsToUpgrade);
            break;
          }
          case 77: {
            VoltageValue = input.ReadFloat();
            break;
          }
          case 80: {
            HardwareVersionValue = input.ReadInt32();
            break;
          }
          case 90: {
            // Builds the new device from a copy of the current one, if set, plus the bytes read,
            // then assigns it through the setter. Repeated field-11 entries therefore merge, and
            // the case becomes Device.
            global::be.cyladex.g3.proto.endpoints.AttachedDevice subBuilder = new global::be.cyladex.g3.proto.endpoints.AttachedDevice();
            if (attachedDeviceCase_ == AttachedDeviceOneofCase.Device) subBuilder.MergeFrom(Device);
            input.ReadMessage(subBuilder);
            Device = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetProjectInterfaceInfosResponse : pb::IMessage<GetProjectInterfaceInfosResponse>, pb::IBufferMessage {
    /// <summary>
    /// Parser for the reply of GetProjectInterfaceInfos; the service marshaller uses it.
    /// </summary>
    private static readonly pb::MessageParser<GetProjectInterfaceInfosResponse> _parser = new pb::MessageParser<GetProjectInterfaceInfosResponse>(() => new GetProjectInterfaceInfosResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetProjectInterfaceInfosResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Seventh and last message type, index 6 in the descriptor's list.
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetProjectInterfaceInfosResponse() { }
    /// <summary>
    /// Cloning a RepeatedField of messages also clones each entry, so the copy's entries can be
    /// changed without touching the source.
    /// </summary>
    public GetProjectInterfaceInfosResponse(GetProjectInterfaceInfosResponse other) : this() {
      interfaceInfoList_ = other.interfaceInfoList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetProjectInterfaceInfosResponse Clone() { return new GetProjectInterfaceInfosResponse(this); }
    public const int InterfaceInfoListFieldNumber = 1;
    /// <summary>
    /// Codec that writes each entry as its own length-prefixed field 1 under tag 10; lists of
    /// messages are not packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> _repeated_interfaceInfoList_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> interfaceInfoList_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> InterfaceInfoList { get { return interfaceInfoList_; } }
    public override bool Equals(object other) { return Equals(other as GetProjectInterfaceInfosResponse); }
    public bool Equals(GetProjectInterfaceInfosResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!interfaceInfoList_.Equals(other.interfaceInfoList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= interfaceInfoList_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      interfaceInfoList_.WriteTo(ref output, _repeated_interfaceInfoList_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += interfaceInfoList_.CalculateSize(_repeated_interfaceInfoList_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetProjectInterfaceInfosResponse other) {
      if (other == null) return;
      // Appends the other response's entries after this one's without matching or merging them, so
      // the same interface can appear twice.
      interfaceInfoList_.Add(other.interfaceInfoList_);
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
            // Each tag 10 adds one parsed InterfaceSearchInfo, keeping the order in which entries
            // arrive.
            interfaceInfoList_.AddEntriesFrom(ref input, _repeated_interfaceInfoList_codec);
            break;
          }
        }
      }
    }
  }

  public static partial class ProjectInfoService
  {
    /// <summary>
    /// Service name used in every method path, e.g.
    /// /be.cyladex.g3.endpoints.services.ProjectInfoService/GetProjectInterfaceInfos. Client and
    /// server have to agree on it.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ProjectInfoService";
    /// <summary>
    /// Same serializer as in the process service: a buffer message announces its exact size and is
    /// written in place, and any other message is handed over as a byte array.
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
      /// Evaluated once for each message type, on first use.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Parses from the payload sequence when the type supports buffer parsing, and from a copied
    /// byte array otherwise.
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
    /// One marshaller per message type. The Empty marshaller serves both directions of
    /// StopActiveInterfaceSearch and the request of GetInterfaceInfoOfFoundOrLost.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest> __Marshaller_be_cyladex_g3_endpoints_services_InterfaceSearchRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> __Marshaller_be_cyladex_g3_endpoints_services_InterfaceSearchInfo = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetProjectInterfaceInfosRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetProjectInterfaceInfosResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse.Parser));
    /// <summary>
    /// Server streaming: one InterfaceSearchRequest opens a call, and the server writes
    /// InterfaceSearchInfo messages on it until its handler's task completes.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> __Method_StartActiveInterfaceSearch = new grpc::Method<global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "StartActiveInterfaceSearch",
        __Marshaller_be_cyladex_g3_endpoints_services_InterfaceSearchRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_InterfaceSearchInfo);
    /// <summary>
    /// Unary call with an empty request and an empty reply.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopActiveInterfaceSearch = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopActiveInterfaceSearch",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Server streaming with an empty request; the server's handler decides which
    /// InterfaceSearchInfo messages it writes.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> __Method_GetInterfaceInfoOfFoundOrLost = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetInterfaceInfoOfFoundOrLost",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_be_cyladex_g3_endpoints_services_InterfaceSearchInfo);
    /// <summary>
    /// Unary: one request, one response holding a list of InterfaceSearchInfo entries.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest, global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse> __Method_GetProjectInterfaceInfos = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest, global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetProjectInterfaceInfos",
        __Marshaller_be_cyladex_g3_endpoints_services_GetProjectInterfaceInfosRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetProjectInterfaceInfosResponse);
    /// <summary>
    /// First service in the file descriptor that ProjectServiceReflection builds.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(ProjectInfoService), "BindService")]
    public abstract partial class ProjectInfoServiceBase
    {
      /// <summary>
      /// Each default handler fails the call with status Unimplemented. A subclass overrides the
      /// calls it serves, and the remaining ones reply with that status. For the streaming calls,
      /// the override writes to responseStream, and the call ends when its returned Task completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task StartActiveInterfaceSearch(global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest request, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StopActiveInterfaceSearch(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task GetInterfaceInfoOfFoundOrLost(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse> GetProjectInterfaceInfos(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class ProjectInfoServiceClient : grpc::ClientBase<ProjectInfoServiceClient>
    {
      /// <summary>
      /// Builds a client on a channel; the next constructor accepts a ready call invoker, such as
      /// one wrapped with interceptors.
      /// </summary>
      public ProjectInfoServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public ProjectInfoServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// The protected constructors create a client without a channel, or from a configuration when
      /// NewInstance makes a copy.
      /// </summary>
      protected ProjectInfoServiceClient() : base()
      {
      }
      protected ProjectInfoServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Returns at once. Replies are read from ResponseStream; disposing the returned call cancels
      /// it if it is still running and frees its resources.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> StartActiveInterfaceSearch(global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartActiveInterfaceSearch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> StartActiveInterfaceSearch(global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_StartActiveInterfaceSearch, null, options, request);
      }
      /// <summary>
      /// Blocking variant: it waits on the calling thread for the empty reply and throws
      /// RpcException if the call fails.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopActiveInterfaceSearch(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopActiveInterfaceSearch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopActiveInterfaceSearch(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StopActiveInterfaceSearch, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopActiveInterfaceSearchAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopActiveInterfaceSearchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopActiveInterfaceSearchAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StopActiveInterfaceSearch, null, options, request);
      }
      /// <summary>
      /// Starts a server stream with an empty request. The stream stays open while the server keeps
      /// writing, so the caller reads ResponseStream until MoveNext returns false, or cancels.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> GetInterfaceInfoOfFoundOrLost(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetInterfaceInfoOfFoundOrLost(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo> GetInterfaceInfoOfFoundOrLost(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_GetInterfaceInfoOfFoundOrLost, null, options, request);
      }
      /// <summary>
      /// Blocking variant that returns the response with the full list of InterfaceSearchInfo
      /// entries once the server replies.
      /// </summary>
      public virtual global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse GetProjectInterfaceInfos(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetProjectInterfaceInfos(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse GetProjectInterfaceInfos(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetProjectInterfaceInfos, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse> GetProjectInterfaceInfosAsync(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetProjectInterfaceInfosAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse> GetProjectInterfaceInfosAsync(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetProjectInterfaceInfos, null, options, request);
      }
      /// <summary>
      /// Lets the base class create a copy of this client with other settings while keeping its
      /// type.
      /// </summary>
      protected override ProjectInfoServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ProjectInfoServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a ServerServiceDefinition that maps each of the four method descriptors to the
    /// matching handler of serviceImpl. The handlers are bound to that instance, so one
    /// implementation object serves every call.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(ProjectInfoServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_StartActiveInterfaceSearch, serviceImpl.StartActiveInterfaceSearch)
          .AddMethod(__Method_StopActiveInterfaceSearch, serviceImpl.StopActiveInterfaceSearch)
          .AddMethod(__Method_GetInterfaceInfoOfFoundOrLost, serviceImpl.GetInterfaceInfoOfFoundOrLost)
          .AddMethod(__Method_GetProjectInterfaceInfos, serviceImpl.GetProjectInterfaceInfos).Build();
    }
    /// <summary>
    /// Registers the four methods with a binder; the BindServiceMethod attribute on the base class
    /// names this method so a host can find it. With a null serviceImpl, each method is registered
    /// with a null handler, so the binder can learn the methods without an implementation.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ProjectInfoServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_StartActiveInterfaceSearch, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo>(serviceImpl.StartActiveInterfaceSearch));
      serviceBinder.AddMethod(__Method_StopActiveInterfaceSearch, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopActiveInterfaceSearch));
      serviceBinder.AddMethod(__Method_GetInterfaceInfoOfFoundOrLost, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.InterfaceSearchInfo>(serviceImpl.GetInterfaceInfoOfFoundOrLost));
      serviceBinder.AddMethod(__Method_GetProjectInterfaceInfos, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest, global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosResponse>(serviceImpl.GetProjectInterfaceInfos));
    }
  }

}

#endregion Designer generated code
