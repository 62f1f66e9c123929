/*
 * Holds three request messages for audio endpoints: one sets an audio source, one cycles presets,
 * and one starts a continuous volume change. Each class implements the Google.Protobuf message and
 * buffer-message interfaces and keeps its values in private backing fields plus an
 * UnknownFieldSet. InternalWriteTo serializes fields in ascending field-number order, and
 * CalculateSize repeats the same presence tests. InternalMergeFrom parses by switching on wire
 * tags, while Clone, MergeFrom, Equals and GetHashCode walk the same fields. A field at its
 * default (null, zero or the zero enum member) is not written, except the ChangeMode oneof member,
 * which is written whenever its case is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages
  /// <summary>
  /// Request carrying a device address, an integer position and an optional ChangeMode held in a
  /// oneof. A oneof tracks presence explicitly, so an unset ChangeMode and one explicitly set to
  /// Nothing are different messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class SetAudioSourceRequest : pb::IMessage<SetAudioSourceRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty instance for each parse; callers use it through
    /// the static Parser property.
    /// </summary>
    private static readonly pb::MessageParser<SetAudioSourceRequest> _parser = new pb::MessageParser<SetAudioSourceRequest>(() => new SetAudioSourceRequest());
    /// <summary>
    /// Holds wire fields whose tags this class does not recognise, so they survive a parse and are
    /// written back out unchanged; stays null until such a field is seen or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SetAudioSourceRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 must match this message's position in the AudioServiceReflection file descriptor,
      // or reflection and JSON formatting will describe the wrong message type.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetAudioSourceRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetAudioSourceRequest(SetAudioSourceRequest other) : this() {
      // The nested address is cloned rather than shared, so later edits to the copy's
      // DeviceAddress do not reach the source message.
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      position_ = other.position_;
      // The oneof is copied only when its case is set, and the ChangeMode setter also records the
      // case, so the copy keeps the source's presence state.
      switch (other.ChangeModeOnSameSourceCase) {
        case ChangeModeOnSameSourceOneofCase.ChangeMode:
          ChangeMode = other.ChangeMode;
          break;
      }

      // Unknown fields are cloned as well, so a copy serializes to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetAudioSourceRequest Clone() {
      return new SetAudioSourceRequest(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    /// <summary>
    /// Null means absent: a null address is skipped by serialization, size calculation and hashing.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 2;
    /// <summary>
    /// Plain proto3 int32 with no presence tracking, so 0 cannot be told apart from "not set" and
    /// is never written.
    /// </summary>
    private int position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    /// <summary>Field number for the "change_mode" field.</summary>
    public const int ChangeModeFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Types.ChangeMode ChangeMode {
      // When the oneof case is not ChangeMode the getter reports Nothing, so reading this property
      // alone cannot show whether a value was set; check ChangeModeOnSameSourceCase for that.
      get { return changeModeOnSameSourceCase_ == ChangeModeOnSameSourceOneofCase.ChangeMode ? (global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Types.ChangeMode) changeModeOnSameSource_ : global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Types.ChangeMode.Nothing; }
      set {
        // Setting any value, including Nothing, marks the case as present, so Nothing is then
        // serialized as tag 24 followed by 0.
        changeModeOnSameSource_ = value;
        changeModeOnSameSourceCase_ = ChangeModeOnSameSourceOneofCase.ChangeMode;
      }
    }

    /// <summary>
    /// Boxed storage for the oneof value; the setter stores a boxed enum and the parser a boxed
    /// int, and the getter's cast unboxes either form because the enum's underlying type is int.
    /// </summary>
    private object changeModeOnSameSource_;
    /// <summary>
    /// Starts as None, so a fresh message has no ChangeMode set; this field rather than the boxed
    /// value decides presence everywhere.
    /// </summary>
    private ChangeModeOnSameSourceOneofCase changeModeOnSameSourceCase_ = ChangeModeOnSameSourceOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChangeModeOnSameSourceOneofCase ChangeModeOnSameSourceCase {
      get { return changeModeOnSameSourceCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearChangeModeOnSameSource() {
      // Clearing resets both the case and the stored value, after which the ChangeMode getter
      // returns Nothing and the field is no longer written.
      changeModeOnSameSourceCase_ = ChangeModeOnSameSourceOneofCase.None;
      changeModeOnSameSource_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SetAudioSourceRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SetAudioSourceRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null addresses as equal and otherwise defers to DeviceAddress's
      // own value equality.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Position != other.Position) return false;
      // Comparing only the value would make an explicit Nothing equal an unset oneof, since both
      // read as Nothing; the case check on the next line keeps them distinct.
      if (ChangeMode != other.ChangeMode) return false;
      if (ChangeModeOnSameSourceCase != other.ChangeModeOnSameSourceCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash is an XOR of the hashes of the fields that are present, seeded with 1, so
      // messages that Equals treats as equal hash the same.
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
      // The ChangeMode hash is mixed in only when the case is set, matching the presence rule used
      // in serialization.
      if (changeModeOnSameSourceCase_ == ChangeModeOnSameSourceOneofCase.ChangeMode) hash ^= ChangeMode.GetHashCode();
      // Adds the case number itself, 3 for ChangeMode and 0 for None, so an explicit Nothing
      // hashes differently from an unset oneof.
      hash ^= (int) changeModeOnSameSourceCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text meant for logs and debugging, not a serialization format to parse back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so all the encoding logic lives
      // there.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order; every presence test here must match
      // CalculateSize, or a length prefix computed for an enclosing message will disagree with the
      // bytes actually written.
      if (deviceAddress_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10; WriteMessage
        // then writes the address's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Position != 0) {
        // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0 = 16.
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      // Presence is decided by the oneof case, not the value, so an explicit Nothing is still
      // emitted.
      if (changeModeOnSameSourceCase_ == ChangeModeOnSameSourceOneofCase.ChangeMode) {
        output.WriteRawTag(24);
        // Tag 24 is field 3 as a varint, (3 << 3) | 0; the enum goes out as its integer value, for
        // example NextPreset as the byte 1.
        output.WriteEnum((int) ChangeMode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        // The 1 counts the single-byte tag; ComputeMessageSize covers the length prefix plus the
        // address's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (Position != 0) {
        // A negative int32 is sign-extended to a 10-byte varint, so Position = -1 adds 1 + 10 = 11
        // bytes, while Position = 5 adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (changeModeOnSameSourceCase_ == ChangeModeOnSameSourceOneofCase.ChangeMode) {
        // With ChangeMode set to Nothing this still adds 1 + 1 = 2 bytes, matching what
        // InternalWriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeMode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SetAudioSourceRequest other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A present source address is merged field by field into this message's address, creating an
      // empty one first; an absent source address leaves this one untouched.
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Only a non-zero source value overwrites, so merging cannot reset Position to 0: merging
      // Position 0 into Position 7 leaves 7, while merging 4 into 7 gives 4.
      if (other.Position != 0) {
        Position = other.Position;
      }
      // The oneof is copied only when the source has its case set; a source with no ChangeMode
      // leaves this message's case and value as they were.
      switch (other.ChangeModeOnSameSourceCase) {
        case ChangeModeOnSameSourceOneofCase.ChangeMode:
          ChangeMode = other.ChangeMode;
          break;
      }

      // Unknown fields from the source are appended to this message's set, which is created if it
      // was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; when a field repeats, the
      // last scalar value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this message does not recognise, including known field numbers arriving with an
            // unexpected wire type, are kept as unknown fields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated address field is merged into the existing address instead of replacing it,
          // which follows protobuf's rule for embedded messages.
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          // A later occurrence of tag 16 overwrites an earlier one, and a wire value of 0 is
          // stored like any other.
          case 16: {
            Position = input.ReadInt32();
            break;
          }
          case 24: {
            // The raw int is stored as read, so a number with no named ChangeMode member is kept
            // and written back out unchanged.
            changeModeOnSameSource_ = input.ReadEnum();
            changeModeOnSameSourceCase_ = ChangeModeOnSameSourceOneofCase.ChangeMode;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the SetAudioSourceRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Value carried by the change_mode oneof; Nothing (0) is also what the getter reports when
      /// the oneof is unset.
      /// </summary>
      public enum ChangeMode {
        [pbr::OriginalName("NOTHING")] Nothing = 0,
        [pbr::OriginalName("NEXT_PRESET")] NextPreset = 1,
      }

    }
    #endregion

    /// <summary>
    /// Identifies which oneof member is set; each non-None member's number equals its field number,
    /// so ChangeMode is 3.
    /// </summary>
    public enum ChangeModeOnSameSourceOneofCase {
      None = 0,
      ChangeMode = 3,
    }

  }

  /// <summary>
  /// Request carrying a device address, a direction and a cycle type; all three fields are plain
  /// proto3 fields without presence tracking, so each default is indistinguishable from unset.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class CycleAudioPresetRequest : pb::IMessage<CycleAudioPresetRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CycleAudioPresetRequest> _parser = new pb::MessageParser<CycleAudioPresetRequest>(() => new CycleAudioPresetRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CycleAudioPresetRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 must match this message's position in the AudioServiceReflection file descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CycleAudioPresetRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CycleAudioPresetRequest(CycleAudioPresetRequest other) : this() {
      // The address is deep-cloned, while the two enum fields are copied by value.
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      direction_ = other.direction_;
      cycleType_ = other.cycleType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CycleAudioPresetRequest Clone() {
      return new CycleAudioPresetRequest(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Defaults to Next (0), so Next is never written and a request without this field reads as
    /// Next.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction direction_ = global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction.Next;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    /// <summary>Field number for the "cycle_type" field.</summary>
    public const int CycleTypeFieldNumber = 3;
    /// <summary>
    /// Defaults to Undefined (0), which is likewise never written, so a receiver cannot tell an
    /// explicit Undefined from an omitted field.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type cycleType_ = global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type CycleType {
      get { return cycleType_; }
      set {
        cycleType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CycleAudioPresetRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CycleAudioPresetRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum fields are compared by integer value, so a value with no declared name still compares
      // correctly.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Direction != other.Direction) return false;
      if (CycleType != other.CycleType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // Default-valued enums are left out of the hash, mirroring their omission from the wire
      // format.
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction.Next) hash ^= Direction.GetHashCode();
      if (CycleType != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.Undefined) hash ^= CycleType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      // Only Previous or a non-zero unnamed value is written; for Previous the bytes are tag 16
      // followed by 1.
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      // Preset, Track and SourceCycle are written as tag 24 followed by 1, 2 or 3.
      if (CycleType != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.Undefined) {
        output.WriteRawTag(24);
        output.WriteEnum((int) CycleType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      // Each non-default enum adds 1 tag byte plus its varint size, so Direction Previous with
      // CycleType Track adds 2 + 2 = 4 bytes.
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction.Next) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      }
      if (CycleType != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CycleType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CycleAudioPresetRequest other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Merging cannot move Direction back to Next, because the source's Next is treated as "not
      // set".
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction.Next) {
        Direction = other.Direction;
      }
      // Same rule as Direction: an Undefined source leaves this message's CycleType unchanged.
      if (other.CycleType != global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type.Undefined) {
        CycleType = other.CycleType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Parsing follows the same loop as SetAudioSourceRequest: the last occurrence of each scalar
      // wins, and unrecognised tags are kept as unknown fields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            // The cast accepts any integer, so a direction number with no name is kept and, being
            // non-zero, is written back out.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Direction) input.ReadEnum();
            break;
          }
          case 24: {
            // Values outside the four named Type members are kept as their raw integer in the same
            // way.
            CycleType = (global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Types.Type) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the CycleAudioPresetRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Next is 0 and therefore the default, which serialization omits.
      /// </summary>
      public enum Direction {
        [pbr::OriginalName("NEXT")] Next = 0,
        [pbr::OriginalName("PREVIOUS")] Previous = 1,
      }

      /// <summary>
      /// Undefined is 0 and therefore the default; only the other three members ever reach the
      /// wire.
      /// </summary>
      public enum Type {
        [pbr::OriginalName("UNDEFINED")] Undefined = 0,
        [pbr::OriginalName("PRESET")] Preset = 1,
        [pbr::OriginalName("TRACK")] Track = 2,
        [pbr::OriginalName("SOURCE_CYCLE")] SourceCycle = 3,
      }

    }
    #endregion

  }

  /// <summary>
  /// Request carrying a device address and a direction; both are plain proto3 fields, so Up, the
  /// zero default, is never serialized.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class ContinuousVolumeStartRequest : pb::IMessage<ContinuousVolumeStartRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ContinuousVolumeStartRequest> _parser = new pb::MessageParser<ContinuousVolumeStartRequest>(() => new ContinuousVolumeStartRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ContinuousVolumeStartRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match this message's position in the AudioServiceReflection file descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContinuousVolumeStartRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContinuousVolumeStartRequest(ContinuousVolumeStartRequest other) : this() {
      // Same copy semantics as the other requests: a deep-cloned address, a direction copied by
      // value, and cloned unknown fields.
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ContinuousVolumeStartRequest Clone() {
      return new ContinuousVolumeStartRequest(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Defaults to Up (0), so a request that omits the direction field is read as Up.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction direction_ = global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction.Up;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ContinuousVolumeStartRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ContinuousVolumeStartRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // Up is left out of the hash, matching its omission from the wire.
      if (Direction != global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction.Up) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      // Only Down or a non-zero unnamed value is written; for Down the bytes are tag 16 followed
      // by 1.
      if (Direction != global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction.Up) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      // Must use the same test as InternalWriteTo: Down adds 1 + 1 = 2 bytes, and Up adds nothing.
      if (Direction != global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction.Up) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ContinuousVolumeStartRequest other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Merging cannot change a Down back to Up, since the source's Up reads as unset.
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction.Up) {
        Direction = other.Direction;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            // A direction number with no name survives parsing as its raw value, as in the other
            // requests.
            Direction = (global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Types.Direction) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ContinuousVolumeStartRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Up is 0 and the default; Down is the only named value that is ever written.
      /// </summary>
      public enum Direction {
        [pbr::OriginalName("UP")] Up = 0,
        [pbr::OriginalName("DOWN")] Down = 1,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
