#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages

  /// <summary>
  /// Describes a VOC unit
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class VocUnit : pb::IMessage<VocUnit>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory lambda gives each parse a new empty
    /// VocUnit, so parsed messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<VocUnit> _parser = new pb::MessageParser<VocUnit>(() => new VocUnit());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. Every method here checks for null
    /// before using it, so null counts as "no unknown fields".
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// For example, VocUnit.Parser.ParseFrom(bytes) builds an instance through the factory above
    /// and then fills it through InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<VocUnit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Returns whichever descriptor sits at position 17 in the shared file's message list, so
      // this index must match the message's place in that list. AnalogUnit and Co2Unit use 18 and
      // 19.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation that forwards to the static property, so code that holds
      // only an IMessage sees the same descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VocUnit() {
      // OnConstruction is a partial method. If no other part of the class implements it, C#
      // removes this call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VocUnit(VocUnit other) : this() {
      // Chains to this() first, so OnConstruction also runs for copies. The enum and int are
      // copied by value, and the string reference can be shared because strings are immutable.
      vocUnit_ = other.vocUnit_;
      vocSymbol_ = other.vocSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      // The unknown fields are cloned rather than shared, so a later merge into the copy does not
      // change the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VocUnit Clone() {
      // Produces an independent copy through the copy constructor above. Changing one instance
      // afterwards never affects the other.
      return new VocUnit(this);
    }

    /// <summary>Field number for the "VocUnit" field.</summary>
    public const int VocUnit_FieldNumber = 1;
    /// <summary>
    /// Starts at Idx, which is 0 and the only declared member of VocType. A new instance therefore
    /// omits this field when written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType vocUnit_ = global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType.Idx;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType VocUnit_ {
      get { return vocUnit_; }
      set {
        // No check is made here. C# enums are not range checked, so any numeric value cast to
        // VocType is stored and, if non-zero, serialized.
        vocUnit_ = value;
      }
    }

    /// <summary>Field number for the "VocSymbol" field.</summary>
    public const int VocSymbolFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in hashing, writing and
    /// merging are safe on a new instance.
    /// </summary>
    private string vocSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string VocSymbol {
      get { return vocSymbol_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. This keeps the rule that the symbol
        // is never null, which the Length checks elsewhere depend on.
        vocSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PreferredDecimalPlace" field.</summary>
    public const int PreferredDecimalPlaceFieldNumber = 3;
    /// <summary>
    /// Zero is both the default and the "absent" value. A message with zero decimal places writes
    /// nothing for field 3.
    /// </summary>
    private int preferredDecimalPlace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set {
        // Any int is accepted. A negative value is written as a sign-extended varint and takes 10
        // bytes on the wire, against 1 byte for values 1 to 127.
        preferredDecimalPlace_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for a null argument or an object of another type, and the typed
      // overload then returns false.
      return Equals(other as VocUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(VocUnit other) {
      // A null argument is never equal. The reference check then short-circuits comparing an
      // instance with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (VocUnit_ != other.VocUnit_) return false;
      // String inequality here compares characters ordinally, so symbols differing only in letter
      // case are not equal.
      if (VocSymbol != other.VocSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      // The static object.Equals treats two null unknown-field sets as equal. So two messages that
      // both lack unknown fields compare by their three fields alone.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Seeded with 1, then each non-default field is XORed in. An all-default message with no
      // unknown fields hashes to 1, and equal messages always hash alike because both skip the
      // same defaults.
      int hash = 1;
      if (VocUnit_ != global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType.Idx) hash ^= VocUnit_.GetHashCode();
      if (VocSymbol.Length != 0) hash ^= VocSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging. This text is not the binary wire
      // form that WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to WriteRawMessage, which calls InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 shifted left by three with wire type 0 (varint). The enum is written as
      // its int value.
      if (VocUnit_ != global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType.Idx) {
        output.WriteRawTag(8);
        output.WriteEnum((int) VocUnit_);
      }
      if (VocSymbol.Length != 0) {
        // Tag 18 is field 2 shifted left by three with wire type 2 (length-delimited). WriteString
        // emits the UTF-8 byte length and then the bytes.
        output.WriteRawTag(18);
        output.WriteString(VocSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        // Tag 24 is field 3 shifted left by three with wire type 0, written as an int32 varint.
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      // Unknown fields go out last and unchanged, so data this class does not understand survives
      // a read-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must apply the same skip conditions as InternalWriteTo, or the computed size would
      // disagree with the bytes written. Each "1 +" is the one-byte tag, since tags 8, 18 and 24
      // all fit in a single varint byte.
      int size = 0;
      if (VocUnit_ != global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType.Idx) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VocUnit_);
      }
      if (VocSymbol.Length != 0) {
        // The string size includes its length prefix. For example, symbol "ppb" gives 1 length
        // byte plus 3 bytes, plus the tag, for 5 bytes, and adding 2 decimal places (tag plus
        // one-byte value) makes a total of 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VocSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(VocUnit other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can never reset a field to its default.
      // Merging a source with 0 decimal places into a target holding 3 leaves 3.
      if (other.VocUnit_ != global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType.Idx) {
        VocUnit_ = other.VocUnit_;
      }
      if (other.VocSymbol.Length != 0) {
        VocSymbol = other.VocSymbol;
      }
      if (other.PreferredDecimalPlace != 0) {
        PreferredDecimalPlace = other.PreferredDecimalPlace;
      }
      // Combines both unknown-field sets. The result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Goes through ReadRawMessage into InternalMergeFrom. Parsed values overwrite or add to the
      // current state, and fields absent from the input keep their current values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order, and a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is stored raw. This includes a known field number with an unexpected
            // wire type, such as field 1 arriving as tag 10.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The number read is cast without validation. An undeclared value is kept as-is and,
            // being non-zero, is written back out.
            VocUnit_ = (global::be.cyladex.g3.proto.endpoints.VocUnit.Types.VocType) input.ReadEnum();
            break;
          }
          case 18: {
            // Assigned through the property, so the non-null rule holds. ReadString decodes the
            // length-prefixed UTF-8 bytes.
            VocSymbol = input.ReadString();
            break;
          }
          case 24: {
            // Read as a varint and truncated to 32 bits, matching the int32 encoding used when
            // writing.
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }


    #region Nested types
    /// <summary>Container for nested types declared in the VocUnit message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Idx = 0 is the only declared member. OriginalName keeps the schema spelling "IDX" for
      /// reflection and JSON formatting.
      /// </summary>
      public enum VocType {
        [pbr::OriginalName("IDX")] Idx = 0,
      }

    }
    #endregion

  }

  /// <summary>
  /// Describes an analog unit
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class AnalogUnit : pb::IMessage<AnalogUnit>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared, stateless parser. Each parse starts from a new AnalogUnit, so results never alias
    /// one another.
    /// </summary>
    private static readonly pb::MessageParser<AnalogUnit> _parser = new pb::MessageParser<AnalogUnit>(() => new AnalogUnit());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AnalogUnit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 18 in the shared message list, directly after VocUnit. The index must follow the
      // message's place in that list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AnalogUnit() {
      // Both the parameterless and the copy constructor reach this call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AnalogUnit(AnalogUnit other) : this() {
      // Field-by-field copy. The symbol string is shared safely because it is immutable.
      analogUnit_ = other.analogUnit_;
      analogSymbol_ = other.analogSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      // The cloned unknown-field set gives the copy its own state for later merges.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AnalogUnit Clone() {
      return new AnalogUnit(this);
    }

    /// <summary>Field number for the "AnalogUnit" field.</summary>
    public const int AnalogUnit_FieldNumber = 1;
    /// <summary>
    /// Defaults to Raw, value 0 and the only declared AnalogType member, so a new instance does not
    /// write field 1.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType analogUnit_ = global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType.Raw;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType AnalogUnit_ {
      get { return analogUnit_; }
      set {
        analogUnit_ = value;
      }
    }

    /// <summary>Field number for the "AnalogSymbol" field.</summary>
    public const int AnalogSymbolFieldNumber = 2;
    private string analogSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AnalogSymbol {
      get { return analogSymbol_; }
      set {
        // Rejects null with ArgumentNullException, so AnalogSymbol.Length is always safe to read.
        analogSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PreferredDecimalPlace" field.</summary>
    public const int PreferredDecimalPlaceFieldNumber = 3;
    /// <summary>
    /// Zero here means the field is absent on the wire. A message cannot signal an explicit zero
    /// apart from "not set".
    /// </summary>
    private int preferredDecimalPlace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set {
        // No bounds are enforced. Negative counts are stored and serialized as 10-byte varints.
        preferredDecimalPlace_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Non-AnalogUnit arguments become null and compare unequal.
      return Equals(other as AnalogUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AnalogUnit other) {
      // Compares null first, then identity, then each field in field-number order, and finally
      // unknown fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AnalogUnit_ != other.AnalogUnit_) return false;
      if (AnalogSymbol != other.AnalogSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields left at Raw, "" or 0 add nothing to the hash. This keeps the hash consistent with
      // Equals for default-valued messages.
      if (AnalogUnit_ != global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType.Raw) hash ^= AnalogUnit_.GetHashCode();
      if (AnalogSymbol.Length != 0) hash ^= AnalogSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // JSON diagnostic form of the message, separate from the binary encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Routed through WriteRawMessage to the buffer-based InternalWriteTo.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // The same tag layout as VocUnit: 8 for the enum, 18 for the symbol and 24 for the decimal
      // places.
      if (AnalogUnit_ != global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType.Raw) {
        output.WriteRawTag(8);
        output.WriteEnum((int) AnalogUnit_);
      }
      if (AnalogSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AnalogSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) {
        // Appends preserved unknown fields after the known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Mirrors the write conditions. For example, an undeclared enum value 5 gives tag 1 plus
      // varint 1 for 2 bytes, and symbol "V" gives 1 + 1 + 1 for 3, so the total is 5.
      int size = 0;
      if (AnalogUnit_ != global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType.Raw) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AnalogUnit_);
      }
      if (AnalogSymbol.Length != 0) {
        // The length prefix is counted inside ComputeStringSize. The extra 1 is only the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AnalogSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AnalogUnit other) {
      // Null sources are ignored without error.
      if (other == null) {
        return;
      }
      // A source still at Raw leaves the target's value in place. Only non-default fields
      // overwrite.
      if (other.AnalogUnit_ != global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType.Raw) {
        AnalogUnit_ = other.AnalogUnit_;
      }
      if (other.AnalogSymbol.Length != 0) {
        AnalogSymbol = other.AnalogSymbol;
      }
      if (other.PreferredDecimalPlace != 0) {
        PreferredDecimalPlace = other.PreferredDecimalPlace;
      }
      // Keeps unknown fields from both sides so that neither is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Decodes into the existing instance. Calling it on a reused message layers new input over
      // old values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag signals the end with 0. Each tag is matched against the three known
      // field tags.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags are stored whole and re-emitted on write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // No range check. Undeclared numeric values survive in the enum field.
            AnalogUnit_ = (global::be.cyladex.g3.proto.endpoints.AnalogUnit.Types.AnalogType) input.ReadEnum();
            break;
          }
          case 18: {
            // A later occurrence of tag 18 replaces any earlier symbol.
            AnalogSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }


    #region Nested types
    /// <summary>Container for nested types declared in the AnalogUnit message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Raw = 0 is the only declared member. The attribute records the schema name "RAW".
      /// </summary>
      public enum AnalogType {
        [pbr::OriginalName("RAW")] Raw = 0,
      }

    }
    #endregion

  }

  /// <summary>
  /// Describes a CO2 unit
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class Co2Unit : pb::IMessage<Co2Unit>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Per-type shared parser whose factory produces empty Co2Unit instances for each parse.
    /// </summary>
    private static readonly pb::MessageParser<Co2Unit> _parser = new pb::MessageParser<Co2Unit>(() => new Co2Unit());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Co2Unit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 19 in the shared message list, following AnalogUnit at 18. The index must follow
      // the message's place in that list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Co2Unit() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Co2Unit(Co2Unit other) : this() {
      // Copies the enum, symbol and decimal places directly. Only the unknown fields need a deep
      // clone.
      co2Unit_ = other.co2Unit_;
      co2Symbol_ = other.co2Symbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Co2Unit Clone() {
      return new Co2Unit(this);
    }

    /// <summary>Field number for the "Co2Unit" field.</summary>
    public const int Co2Unit_FieldNumber = 1;
    /// <summary>
    /// Defaults to PartsPerMillion, value 0 and the only declared Co2Type member, so it is omitted
    /// when written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type co2Unit_ = global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type.PartsPerMillion;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type Co2Unit_ {
      get { return co2Unit_; }
      set {
        co2Unit_ = value;
      }
    }

    /// <summary>Field number for the "Co2Symbol" field.</summary>
    public const int Co2SymbolFieldNumber = 2;
    private string co2Symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Co2Symbol {
      get { return co2Symbol_; }
      set {
        // Null assignments throw, keeping Co2Symbol usable in the Length checks.
        co2Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PreferredDecimalPlace" field.</summary>
    public const int PreferredDecimalPlaceFieldNumber = 3;
    /// <summary>
    /// Defaults to 0, and zero is never written to the wire.
    /// </summary>
    private int preferredDecimalPlace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set {
        preferredDecimalPlace_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Co2Unit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Co2Unit other) {
      // Same order as the other types: null, identity, the three fields, then the unknown-field
      // sets.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Co2Unit_ != other.Co2Unit_) return false;
      if (Co2Symbol != other.Co2Symbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skips the PartsPerMillion default before XORing, so a default-only message with no unknown
      // fields hashes to 1.
      if (Co2Unit_ != global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type.PartsPerMillion) hash ^= Co2Unit_.GetHashCode();
      if (Co2Symbol.Length != 0) hash ^= Co2Symbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes nothing for fields at their defaults. An all-default Co2Unit with no unknown fields
      // serializes to zero bytes.
      if (Co2Unit_ != global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type.PartsPerMillion) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Co2Unit_);
      }
      if (Co2Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Co2Symbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Must agree with InternalWriteTo. A negative PreferredDecimalPlace adds 1 tag byte plus 10
      // varint bytes, for 11.
      if (Co2Unit_ != global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type.PartsPerMillion) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Co2Unit_);
      }
      if (Co2Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Co2Symbol);
      }
      if (PreferredDecimalPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Co2Unit other) {
      if (other == null) {
        return;
      }
      // Copies only values that differ from the defaults, so merging a default Co2Unit changes
      // nothing except possibly the unknown fields.
      if (other.Co2Unit_ != global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type.PartsPerMillion) {
        Co2Unit_ = other.Co2Unit_;
      }
      if (other.Co2Symbol.Length != 0) {
        Co2Symbol = other.Co2Symbol;
      }
      if (other.PreferredDecimalPlace != 0) {
        PreferredDecimalPlace = other.PreferredDecimalPlace;
      }
      // Merges unknown fields last, after the known values have been applied.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads until the 0 end tag. Tags may arrive in any order, and duplicates overwrite earlier
      // values.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Casts the raw enum number. Values outside Co2Type are stored unchanged.
            Co2Unit_ = (global::be.cyladex.g3.proto.endpoints.Co2Unit.Types.Co2Type) input.ReadEnum();
            break;
          }
          case 18: {
            Co2Symbol = input.ReadString();
            break;
          }
          case 24: {
            // Int32 varint. Negative values appear on the wire as 10-byte sign-extended varints.
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }


    #region Nested types
    /// <summary>Container for nested types declared in the Co2Unit message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// PartsPerMillion = 0 is the only declared member. "PARTS_PER_MILLION" is its schema name,
      /// used by reflection and JSON.
      /// </summary>
      public enum Co2Type {
        [pbr::OriginalName("PARTS_PER_MILLION")] PartsPerMillion = 0,
      }

    }
    #endregion

  }

  #endregion


}

#endregion Designer generated code
