/*
 * Holds three protobuf message types that carry device state. Each keeps a DeviceAddress and a
 * state enum, two of them carry more fields, and each turns itself into and out of the protobuf
 * wire format. Writing goes from WriteTo through the stream into InternalWriteTo, which emits only
 * fields holding non-default values; CalculateSize must add up exactly the same bytes. Reading
 * goes from the static Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * dispatches on each tag and keeps unrecognised fields so they survive a round trip. Copying,
 * equality, hashing, sizing, writing and both merges each walk the same field set, so a new field
 * has to be added to every one of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages
  /// <summary>
  /// ---------------------------------------
  /// Human Centric Light
  /// 
  /// </summary>
  public sealed class HumanCentricLightResponse : pb::IMessage<HumanCentricLightResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds data read under tags that no case in InternalMergeFrom recognises. It stays null until
    /// such a tag arrives, and writing, sizing, equality and hashing all allow for that null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Shared parser whose factory builds a fresh empty message for each parse, so parsed instances
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<HumanCentricLightResponse> _parser = new pb::MessageParser<HumanCentricLightResponse>(() => new HumanCentricLightResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pb::MessageParser<HumanCentricLightResponse> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message's descriptor by its position in the reflection descriptor's message
    /// list. The index 68 must match where this type sits there, or reflection and the JSON output
    /// of ToString would describe a different message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[68]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field number 1 combines with wire type 2 (length-delimited) into tag 10 = 1 &lt;&lt; 3 | 2,
    /// the value written and matched below.
    /// </summary>
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;

    public const int StateFieldNumber = 2;
    /// <summary>
    /// Starts at Off, the value the writer treats as absent, so an unset state and an explicit Off
    /// look the same on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;

    public const int ColorInKelvinFieldNumber = 3;
    /// <summary>
    /// Zero means unset: a colour of 0 is never written, and it never overwrites another value in
    /// MergeFrom.
    /// </summary>
    private int colorInKelvin_;

    public const int RegisteredTunableWhitesFieldNumber = 4;
    /// <summary>
    /// Codec for the repeated field. Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2), and
    /// each element is read through DeviceAddress's own parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_registeredTunableWhites_codec
        = pb::FieldCodec.ForMessage(34, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    /// <summary>
    /// Readonly and never null. Callers change its contents through RegisteredTunableWhites rather
    /// than replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> registeredTunableWhites_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public HumanCentricLightResponse() {
    }

    /// <summary>
    /// Deep copy: the address and the repeated list are cloned rather than shared, while the enum,
    /// the int and the unknown-field set are copied across.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public HumanCentricLightResponse(HumanCentricLightResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      colorInKelvin_ = other.colorInKelvin_;
      registeredTunableWhites_ = other.registeredTunableWhites_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public HumanCentricLightResponse Clone() {
      return new HumanCentricLightResponse(this);
    }

    /// <summary>
    /// Setting null clears the field, and a null address is skipped by writing, sizing, hashing and
    /// merging.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>
    /// Any int is accepted. A negative value is still written, and as an int32 varint it takes ten
    /// bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public int ColorInKelvin {
      get { return colorInKelvin_; }
      set {
        colorInKelvin_ = value;
      }
    }

    /// <summary>
    /// Get-only: the list is always present, possibly empty, and an empty list writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> RegisteredTunableWhites {
      get { return registeredTunableWhites_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override bool Equals(object other) {
      return Equals(other as HumanCentricLightResponse);
    }

    /// <summary>
    /// Compares field by field and stops at the first difference. object.Equals handles a null
    /// address on either side, and the repeated field is compared element by element in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public bool Equals(HumanCentricLightResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if(!registeredTunableWhites_.Equals(other.registeredTunableWhites_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in only the fields that differ from their defaults, the same ones the
    /// writer emits. The repeated field and any unknown fields always take part, so equal messages
    /// get equal hashes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (ColorInKelvin != 0) hash ^= ColorInKelvin.GetHashCode();
      hash ^= registeredTunableWhites_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Formats the message as JSON text for diagnostics, not as wire bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Hands this message to the stream, which writes it through InternalWriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes fields in field-number order, each preceded by its tag: 10 is field 1
    /// length-delimited, 16 is field 2 varint and 24 is field 3 varint. Unknown fields are appended
    /// after all known ones.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Off is skipped, so a reader that finds no tag 16 falls back to the default Off.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (ColorInKelvin != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ColorInKelvin);
      }
      // Writes one tag-34 record per address, each with its own length prefix. An empty list emits
      // nothing.
      registeredTunableWhites_.WriteTo(ref output, _repeated_registeredTunableWhites_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must return exactly the byte count InternalWriteTo produces, because an enclosing message's
    /// length prefix is taken from it. Each present field costs one tag byte, since every tag here
    /// is below 128, plus its payload. For example, ColorInKelvin 2700 needs a two-byte varint
    /// (more than 127, less than 16384), so it adds 1 + 2 = 3 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (ColorInKelvin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      }
      size += registeredTunableWhites_.CalculateSize(_repeated_registeredTunableWhites_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges under protobuf rules. A present address is merged field by field, non-default scalars
    /// overwrite, repeated entries are appended and unknown fields are combined. Because defaults
    /// count as absent, a merge can never reset State to Off or the colour to 0. A null argument
    /// leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(HumanCentricLightResponse other) {
      if (other == null) {
        return;
      }
      if (other.address_ != null) {
        // Creates an empty address first, so other's fields merge into an instance this message
        // owns.
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        State = other.State;
      }
      if (other.ColorInKelvin != 0) {
        ColorInKelvin = other.ColorInKelvin;
      }
      // Appends rather than replaces, so merging the same message twice leaves duplicate entries.
      registeredTunableWhites_.Add(other.registeredTunableWhites_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses from a stream into this instance. Data read there is merged into fields already set;
    /// they are not cleared first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until the input ends, which ReadTag reports as 0, and matches the whole tag
    /// value. A known field number arriving with another wire type, such as field 1 as a varint
    /// (tag 8), therefore falls to default and is kept as unknown.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits hold the wire type, and 4 marks an end-group tag. For example, 12 & 7 =
      // 4 is the end-group tag for field 1.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are stored together with their data, so serialising again
            // reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated tag 10 merges into the existing address instead of replacing it, following
          // protobuf's rule for embedded messages.
          case 10: {
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The cast accepts any number, so a state value this enum does not name is kept as
            // that raw number. A later tag 16 overwrites an earlier one.
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            // When tag 24 appears more than once, the last value read wins.
            ColorInKelvin = input.ReadInt32();
            break;
          }
          case 34: {
            // Each tag-34 record adds one address, so entries build up in the order they are read.
            registeredTunableWhites_.AddEntriesFrom(ref input, _repeated_registeredTunableWhites_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// ---------------------------------------
  /// Regimes
  /// 
  /// </summary>
  public sealed class RegimeResponse : pb::IMessage<RegimeResponse>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    private static readonly pb::MessageParser<RegimeResponse> _parser = new pb::MessageParser<RegimeResponse>(() => new RegimeResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pb::MessageParser<RegimeResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 69 is this type's position in the same descriptor list used above. It must match
      // that position for reflection and diagnostics to describe this message.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;

    public const int StateFieldNumber = 2;
    /// <summary>
    /// Defaults to Deactivated, numeric 0, which is the value left off the wire. A Deactivated
    /// regime and one whose state was never sent read back identically.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState state_ = global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState.Deactivated;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeResponse() {
    }

    /// <summary>
    /// Clones the address and copies state and unknown fields, which together are this message's
    /// whole field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeResponse(RegimeResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeResponse Clone() {
      return new RegimeResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override bool Equals(object other) {
      return Equals(other as RegimeResponse);
    }

    /// <summary>
    /// Equal when address, state and unknown fields all match. A null address equals only another
    /// null address.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public bool Equals(RegimeResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Leaves Deactivated out, just as the writer does, so a message with only an address hashes as
    /// 1 ^ the address's hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState.Deactivated) hash ^= State.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Uses the same tags as the light response for fields 1 and 2. An Activated state is written
    /// as tag byte 16 followed by the varint byte 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState.Deactivated) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// An Activated regime with no address and no unknown fields measures 1 + 1 = 2 bytes: one tag
    /// byte and a one-byte varint for the value 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState.Deactivated) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A Deactivated state in other never overwrites an Activated one here, since the default
    /// counts as absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(RegimeResponse other) {
      if (other == null) {
        return;
      }
      if (other.address_ != null) {
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState.Deactivated) {
        State = other.State;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Only tags 10 and 16 are recognised. Any other tag, including data for a field number this
    /// message does not declare, goes into unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // A number outside Deactivated and Activated is stored as it stands and written back
            // unchanged.
            State = (global::be.cyladex.g3.proto.endpoints.RegimeResponse.Types.RegimeState) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the RegimeResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static class Types {
      /// <summary>
      /// The numbers are what travel on the wire. The OriginalName attributes give the names shown
      /// in JSON output.
      /// </summary>
      public enum RegimeState {
        /// <summary>
        /// Zero is the default, which is why a Deactivated state is never written or merged over
        /// another value.
        /// </summary>
        [pbr::OriginalName("DEACTIVATED")] Deactivated = 0,
        [pbr::OriginalName("ACTIVATED")] Activated = 1,
      }

    }
    #endregion

  }

  /// <summary>
  /// Carries a group's address and state, an optional ActiveRegimeGroup address and a list of
  /// regime addresses, using the same read, write and merge pattern as the two messages above.
  /// </summary>
  public sealed class RegimeGroupResponse : pb::IMessage<RegimeGroupResponse>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    private static readonly pb::MessageParser<RegimeGroupResponse> _parser = new pb::MessageParser<RegimeGroupResponse>(() => new RegimeGroupResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pb::MessageParser<RegimeGroupResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 70 must match this type's position in the reflection descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;

    public const int StateFieldNumber = 2;
    /// <summary>
    /// Defaults to Deactivated, numeric 0, which the writer skips and MergeFrom never copies over
    /// another value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState state_ = global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState.Deactivated;

    public const int ActiveRegimeGroupFieldNumber = 3;
    /// <summary>
    /// A second address, sent as field 3 length-delimited under tag 26 (3 &lt;&lt; 3 | 2). Null
    /// means none and nothing is written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress activeRegimeGroup_;

    public const int RegimesFieldNumber = 4;
    /// <summary>
    /// Also uses tag 34 (field 4, length-delimited), here for the list of regime addresses.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_regimes_codec
        = pb::FieldCodec.ForMessage(34, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> regimes_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeGroupResponse() {
    }

    /// <summary>
    /// Both addresses are cloned independently, and the regime list is cloned, so the copy shares
    /// none of them with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeGroupResponse(RegimeGroupResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      activeRegimeGroup_ = other.activeRegimeGroup_ != null ? other.activeRegimeGroup_.Clone() : null;
      regimes_ = other.regimes_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public RegimeGroupResponse Clone() {
      return new RegimeGroupResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress ActiveRegimeGroup {
      get { return activeRegimeGroup_; }
      set {
        activeRegimeGroup_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Regimes {
      get { return regimes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override bool Equals(object other) {
      return Equals(other as RegimeGroupResponse);
    }

    /// <summary>
    /// Checks address, state, active group, the regime list in order, and then unknown fields. Both
    /// address comparisons go through object.Equals, so null on either side is handled.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public bool Equals(RegimeGroupResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (!object.Equals(ActiveRegimeGroup, other.ActiveRegimeGroup)) return false;
      if(!regimes_.Equals(other.regimes_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs in only the non-default fields. The regime list's hash is always included, even when
    /// the list is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState.Deactivated) hash ^= State.GetHashCode();
      if (activeRegimeGroup_ != null) hash ^= ActiveRegimeGroup.GetHashCode();
      hash ^= regimes_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Emits tags 10, 16 and 26 when their fields are set, then one tag-34 record per regime, then
    /// any unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState.Deactivated) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (activeRegimeGroup_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ActiveRegimeGroup);
      }
      regimes_.WriteTo(ref output, _repeated_regimes_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// For example, with only ActiveRegimeGroup set, to an address whose own size is 5, this
    /// returns 1 + (1 + 5) = 7: one tag byte, one length byte and the body.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState.Deactivated) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (activeRegimeGroup_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActiveRegimeGroup);
      }
      size += regimes_.CalculateSize(_repeated_regimes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// The two addresses merge independently. ActiveRegimeGroup keeps any of its fields that
    /// other's lacks instead of being swapped out whole, and regimes are appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(RegimeGroupResponse other) {
      if (other == null) {
        return;
      }
      if (other.address_ != null) {
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState.Deactivated) {
        State = other.State;
      }
      if (other.activeRegimeGroup_ != null) {
        if (activeRegimeGroup_ == null) {
          ActiveRegimeGroup = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        ActiveRegimeGroup.MergeFrom(other.ActiveRegimeGroup);
      }
      // Appends other's regimes after the existing ones, so merging can add entries but never
      // remove any.
      regimes_.Add(other.regimes_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Tag 26 fills ActiveRegimeGroup and tag 34 appends one regime. Every other tag besides 10 and
    /// 16 is kept as unknown.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.RegimeGroupResponse.Types.RegimeGroupState) input.ReadEnum();
            break;
          }
          // A second tag 26 merges into the same ActiveRegimeGroup instance rather than replacing
          // it.
          case 26: {
            if (activeRegimeGroup_ == null) {
              ActiveRegimeGroup = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(ActiveRegimeGroup);
            break;
          }
          case 34: {
            // Each tag-34 record adds one regime address in the order read.
            regimes_.AddEntriesFrom(ref input, _repeated_regimes_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the RegimeGroupResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", "33.5")]
    public static class Types {
      /// <summary>
      /// The numbers travel on the wire, and 0 (Deactivated) is the default that is never written.
      /// </summary>
      public enum RegimeGroupState {
        [pbr::OriginalName("DEACTIVATED")] Deactivated = 0,
        [pbr::OriginalName("ACTIVATED")] Activated = 1,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
