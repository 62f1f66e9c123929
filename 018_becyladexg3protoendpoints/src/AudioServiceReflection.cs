/*
 * Builds the protobuf file descriptor for the audio service messages once per process, and defines
 * two of its request messages along with their binary wire handling. The static constructor
 * decodes the embedded descriptor bytes and replaces the package with the one read from
 * StateUpdateServiceReflection. It then links the result to the Empty and shared-message
 * descriptors and to eight message classes in a fixed order. Each message class finds its own
 * descriptor by index into that order, so the array and the indices must stay in step. Each
 * message writes only non-default fields, parses with a tag loop that keeps unrecognised fields,
 * and merges by overwriting only non-default values.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from audio_service.proto</summary>
  public static partial class AudioServiceReflection {
    /// <summary>
    /// Written once, by the static constructor below, which the runtime runs before the first
    /// access to Descriptor. If that constructor throws, every later access to this class throws
    /// TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static AudioServiceReflection() {
      // The concatenated chunks form one base64 text holding a serialized FileDescriptorProto. An
      // edit that breaks the base64 makes FromBase64String throw FormatException, which surfaces
      // on first use of this class and of each message class that reads its Descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNhdWRpb19zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGhVzaGFy",
            "ZWRfbWVzc2FnZXMucHJvdG8iaQoVQWN0aXZhdGVQcmVzZXRSZXF1ZXN0EjQK",
            "DmRldmljZV9hZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUg1kZXZpY2VB",
            "ZGRyZXNzEhoKCHBvc2l0aW9uGAIgASgFUghwb3NpdGlvbiLiAQoVU2V0QXVk",
            "aW9Tb3VyY2VSZXF1ZXN0EjQKDmRldmljZV9hZGRyZXNzGAEgASgLMg1EZXZp",
            "Y2VBZGRyZXNzUg1kZXZpY2VBZGRyZXNzEhoKCHBvc2l0aW9uGAIgASgFUghw",
            "b3NpdGlvbhItCgtjaGFuZ2VfbW9kZRgDIAEoDjIKQ2hhbmdlTW9kZUgAUgpj",
            "aGFuZ2VNb2RlIioKCkNoYW5nZU1vZGUSCwoHTk9USElORxAAEg8KC05FWFRf",
            "UFJFU0VUEAFCHAoaY2hhbmdlX21vZGVfb25fc2FtZV9zb3VyY2UiggIKF0N5",
            "Y2xlQXVkaW9QcmVzZXRSZXF1ZXN0EjQKDmRldmljZV9hZGRyZXNzGAEgASgL",
            "Mg1EZXZpY2VBZGRyZXNzUg1kZXZpY2VBZGRyZXNzEicKCWRpcmVjdGlvbhgC",
            "IAEoDjIJRGlyZWN0aW9uUglkaXJlY3Rpb24SIwoKY3ljbGVfdHlwZRgDIAEo",
            "DjIEVHlwZVIJY3ljbGVUeXBlIiMKCURpcmVjdGlvbhIICgRORVhUEAASDAoI",
            "UFJFVklPVVMQASI+CgRUeXBlEg0KCVVOREVGSU5FRBAAEgoKBlBSRVNFVBAB",
            "EgkKBVRSQUNLEAISEAoMU09VUkNFX0NZQ0xFEAMinAEKHENvbnRpbnVvdXNW",
            "b2x1bWVTdGFydFJlcXVlc3QSNAoOZGV2aWNlX2FkZHJlc3MYASABKAsyDURl",
            "dmljZUFkZHJlc3NSDWRldmljZUFkZHJlc3MSJwoJZGlyZWN0aW9uGAIgASgO",
            "MglEaXJlY3Rpb25SCWRpcmVjdGlvbiIdCglEaXJlY3Rpb24SBgoCVVAQABII",
            "CgRET1dOEAEiYAoQU2V0Vm9sdW1lUmVxdWVzdBI0Cg5kZXZpY2VfYWRkcmVz",
            "cxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNlQWRkcmVzcxIWCgZ2b2x1",
            "bWUYAiABKAVSBnZvbHVtZSKIAQoQR3JvdXBXaXRoUmVxdWVzdBI0Cg5kZXZp",
            "Y2VfYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNlQWRkcmVz",
            "cxI+ChRhdWRpb196b25lc190b19ncm91cBgCIAMoCzINRGV2aWNlQWRkcmVz",
            "c1IRYXVkaW9ab25lc1RvR3JvdXAi0wEKElBsYXlTcG90aWZ5UmVxdWVzdBI0",
            "Cg5kZXZpY2VfYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNl",
            "QWRkcmVzcxIZCghhdWRpb19pZBgCIAEoCVIHYXVkaW9JZBIwCg9hdWRpb19p",
            "dGVtX3R5cGUYAyABKA4yCEl0ZW1UeXBlUg1hdWRpb0l0ZW1UeXBlIjoKCEl0",
            "ZW1UeXBlEgkKBVRyYWNrEAASCgoGQXJ0aXN0EAESCQoFQWxidW0QAhIMCghQ",
            "bGF5TGlzdBADItIBChFQbGF5RGVlemVyUmVxdWVzdBI0Cg5kZXZpY2VfYWRk",
            "cmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNlQWRkcmVzcxIZCghh",
            "dWRpb19pZBgCIAEoCVIHYXVkaW9JZBIwCg9hdWRpb19pdGVtX3R5cGUYAyAB",
            "KA4yCEl0ZW1UeXBlUg1hdWRpb0l0ZW1UeXBlIjoKCEl0ZW1UeXBlEgkKBVRy",
            "YWNrEAASCgoGQXJ0aXN0EAESCQoFQWxidW0QAhIMCghQbGF5TGlzdBADMooK",
            "CgxBdWRpb1NlcnZpY2USMwoKU2V0UG93ZXJPbhINRGV2aWNlQWRkcmVzcxoW",
            "Lmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI0CgtTZXRQb3dlck9mZhINRGV2aWNl",
            "QWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI0CgtUb2dnbGVQb3dl",
            "chINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRIxCghW",
            "b2x1bWVVcBINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRIzCgpWb2x1bWVEb3duEg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3Rv",
            "YnVmLkVtcHR5Ek0KFUNvbnRpbnVvdXNWb2x1bWVTdGFydBIcQ29udGludW91",
            "c1ZvbHVtZVN0YXJ0UmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI9",
            "ChRDb250aW51b3VzVm9sdW1lU3RvcBINRGV2aWNlQWRkcmVzcxoWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRI1CglTZXRWb2x1bWUSEFNldFZvbHVtZVJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSMwoKTXV0ZVZvbHVtZRINRGV2",
            "aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRIzCgpUb2dnbGVN",
            "dXRlEg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EjUK",
            "DFVuTXV0ZVZvbHVtZRINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRI/Cg5TZXRBdWRpb1NvdXJjZRIVU2V0QXVkaW9Tb3VyY2VSZXF1",
            "ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ej8KDkFjdGl2YXRlUHJlc2V0",
            "EhVBY3RpdmF0ZVByZXNldFJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHkSPQoKQ3ljbGVBdWRpbxIXQ3ljbGVBdWRpb1ByZXNldFJlcXVlc3QaFi5n",
            "b29nbGUucHJvdG9idWYuRW1wdHkSLQoETmV4dBINRGV2aWNlQWRkcmVzcxoW",
            "Lmdvb2dsZS5wcm90b2J1Zi5FbXB0eRIxCghQcmV2aW91cxINRGV2aWNlQWRk",
            "cmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRItCgRTdG9wEg1EZXZpY2VB",
            "ZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ei4KBVBhdXNlEg1EZXZp",
            "Y2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ei0KBFBsYXkSDURl",
            "dmljZUFkZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSLwoGUmVzdW1l",
            "Eg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EjkKC1Bs",
            "YXlTcG90aWZ5EhJQbGF5U3BvdGlmeVJlcXVlc3QaFi5nb29nbGUucHJvdG9i",
            "dWYuRW1wdHkSNwoKUGxheURlZXplchIRUGxheURlZXplclJlcXVlc3QaFi5n",
            "b29nbGUucHJvdG9idWYuRW1wdHkSNQoJR3JvdXBXaXRoEhBHcm91cFdpdGhS",
            "ZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // This must run before the bytes are re-serialized in the next statement, because
      // FromGeneratedCode sees only those bytes. Reading StateUpdateServiceReflection.Descriptor
      // also forces that class's static constructor to run first.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The dependency array supplies the Empty and shared-message descriptors that the parsed
      // file refers to. The nested GeneratedClrTypeInfo entries bind to the file's message types
      // by position, so ActivatePresetRequest becomes MessageTypes[0] and PlayDeezerRequest
      // MessageTypes[7]. Each entry gives the parser, the property names of the fields, any oneof
      // names (here only SetAudioSourceRequest has one) and the nested enum types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest), global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest.Parser, new[]{ "DeviceAddress", "Position" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest), global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Parser, new[]{ "DeviceAddress", "Position", "ChangeMode" }, new[]{ "ChangeModeOnSameSource" }, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Types.ChangeMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest), global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Parser, new[]{ "DeviceAddress", "Direction", "CycleType" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction), typeof(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest), global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Parser, new[]{ "DeviceAddress", "Direction" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest), global::be.cyladex.g3.proto.endpoints.SetVolumeRequest.Parser, new[]{ "DeviceAddress", "Volume" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GroupWithRequest), global::be.cyladex.g3.proto.endpoints.GroupWithRequest.Parser, new[]{ "DeviceAddress", "AudioZonesToGroup" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest), global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Parser, new[]{ "DeviceAddress", "AudioId", "AudioItemType" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest), global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Parser, new[]{ "DeviceAddress", "AudioId", "AudioItemType" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType) }, null, null)
          }));
    }
  }

  public sealed partial class ActivatePresetRequest : pb::IMessage<ActivatePresetRequest>, pb::IBufferMessage {
    /// <summary>
    /// One parser is shared per type; its factory gives each parse a fresh empty instance, which is
    /// then filled through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ActivatePresetRequest> _parser = new pb::MessageParser<ActivatePresetRequest>(() => new ActivatePresetRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle, so a parse followed
    /// by a write passes them through. It stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ActivatePresetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first GeneratedClrTypeInfo entry in AudioServiceReflection; reordering
      // that array without changing this index would bind the wrong descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ActivatePresetRequest() { }
    /// <summary>
    /// Makes a deep copy: the address message is cloned rather than shared, so later edits to
    /// either copy's address do not reach the other.
    /// </summary>
    public ActivatePresetRequest(ActivatePresetRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      position_ = other.position_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ActivatePresetRequest Clone() { return new ActivatePresetRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; it is then neither written, sized nor hashed.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int PositionFieldNumber = 2;
    /// <summary>
    /// Zero is the proto3 default, so a Position of 0 is never written and cannot be told apart
    /// from an unset one after a round trip.
    /// </summary>
    private int position_;
    public int Position {
      get { return position_; }
      set { position_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ActivatePresetRequest); }
    public bool Equals(ActivatePresetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two null addresses as equal and a single null as unequal; otherwise
      // it defers to DeviceAddress.Equals.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Position != other.Position) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in only non-default fields, mirroring what InternalWriteTo emits, so
    /// messages that Equals reports equal also hash equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in field-number order, each prefixed by a tag equal to the field number
    /// shifted left three bits, plus the wire type.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        // 10 = (1 << 3) | 2: field 1 is length-delimited, so the nested message's length comes
        // first, then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Position != 0) {
        // 16 = (2 << 3) | 0: field 2 is a varint. For example, Position 5 takes one byte, while a
        // negative value is sign-extended to ten bytes.
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      // Unknown fields go last, after the known ones, in the order they were read.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree byte for byte with InternalWriteTo, because the result sizes buffers and the
    /// length prefix when this message is nested. Each tag costs one byte since both field numbers
    /// are below 16; for example, no address and Position 5 gives 1 + 1 = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (Position != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A present address is merged into the existing one rather than replacing it, and a scalar is
    /// copied only when non-zero. As a result, merging a message with Position 0 keeps the current
    /// Position, and a null argument changes nothing.
    /// </summary>
    public void MergeFrom(ActivatePresetRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.Position != 0) Position = other.Position;
      // The combined set is returned rather than updated in place, so the result has to be stored
      // back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop ends when ReadTag returns 0, which marks the end of this message or of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is kept as an unknown field instead of raising an error.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reuses an existing address, so a second occurrence of field 1 merges into the first
            // rather than replacing it; Position, by contrast, keeps the last value read.
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            Position = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PlayDeezerRequest : pb::IMessage<PlayDeezerRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PlayDeezerRequest> _parser = new pb::MessageParser<PlayDeezerRequest>(() => new PlayDeezerRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PlayDeezerRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 matches the eighth and last GeneratedClrTypeInfo entry in AudioServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PlayDeezerRequest() { }
    /// <summary>
    /// Only the address needs cloning; the string is immutable and the enum is a value type, so
    /// plain assignment already gives an independent copy.
    /// </summary>
    public PlayDeezerRequest(PlayDeezerRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      audioId_ = other.audioId_;
      audioItemType_ = other.audioItemType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PlayDeezerRequest Clone() { return new PlayDeezerRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int AudioIdFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, so the Length checks below never meet null.
    /// </summary>
    private string audioId_ = "";
    public string AudioId {
      get { return audioId_; }
      // CheckNotNull throws ArgumentNullException on null, which preserves the non-null invariant
      // that writing, sizing and hashing rely on.
      set { audioId_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int AudioItemTypeFieldNumber = 3;
    /// <summary>
    /// Track is value 0, the enum default, so it is treated like a zero integer and is never
    /// written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType audioItemType_ = global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType.Track;
    public global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType AudioItemType {
      get { return audioItemType_; }
      set { audioItemType_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as PlayDeezerRequest); }
    public bool Equals(PlayDeezerRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (AudioId != other.AudioId) return false;
      if (AudioItemType != other.AudioItemType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // An empty AudioId counts as unset and is left out of the hash, just as it is left out of
      // the wire form.
      if (AudioId.Length != 0) hash ^= AudioId.GetHashCode();
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType.Track) hash ^= AudioItemType.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (AudioId.Length != 0) {
        // 18 = (2 << 3) | 2: field 2 is a length-delimited UTF-8 string.
        output.WriteRawTag(18);
        output.WriteString(AudioId);
      }
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType.Track) {
        // 24 = (3 << 3) | 0: field 3 is a varint holding the enum's integer value.
        output.WriteRawTag(24);
        output.WriteEnum((int) AudioItemType);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      // For example, AudioId "abc" with no address and Track adds 1 tag byte + 1 length byte + 3
      // content bytes = 5.
      if (AudioId.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(AudioId);
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType.Track) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AudioItemType);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PlayDeezerRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.AudioId.Length != 0) AudioId = other.AudioId;
      // Because Track is the skipped default, a merge can never overwrite another item type with
      // Track.
      if (other.AudioItemType != global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType.Track) AudioItemType = other.AudioItemType;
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
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            AudioId = input.ReadString();
            break;
          }
          case 24: {
            // The integer is cast without a range check, so a value outside 0 to 3 is stored as an
            // unnamed ItemType and written back unchanged.
            AudioItemType = (global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Types.ItemType) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// OriginalName records the names as declared in the descriptor; the JSON formatter behind
      /// ToString uses them.
      /// </summary>
      public enum ItemType {
        [pbr::OriginalName("Track")] Track = 0,
        [pbr::OriginalName("Artist")] Artist = 1,
        [pbr::OriginalName("Album")] Album = 2,
        [pbr::OriginalName("PlayList")] PlayList = 3,
      }
    }
  }

}

#endregion Designer generated code
