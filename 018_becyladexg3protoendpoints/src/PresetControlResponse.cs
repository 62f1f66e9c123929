/*
 * Represents a response that carries a device address, target and current float values, a unit, an
 * active preset, two on/off states, an action mode and a list of presets, and converts it to and
 * from the protobuf wire format. Float and enum fields count as unset when they equal their
 * initial value, and message fields count as unset when null. Unset fields are skipped in writing,
 * sizing, hashing and merging. Writing runs WriteTo, then WriteRawMessage, then InternalWriteTo.
 * Reading runs Parser or MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom,
 * which dispatches on each tag. Nested messages are created on demand and merged into, presets are
 * appended, and unknown tags are kept for round trips.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PresetControlResponse : pb::IMessage<PresetControlResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that creates a new PresetControlResponse for every parse.
    /// </summary>
    private static readonly pb::MessageParser<PresetControlResponse> _parser = new pb::MessageParser<PresetControlResponse>(() => new PresetControlResponse());
    /// <summary>
    /// Holds unrecognised fields from parsing; it stays null until one appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PresetControlResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Uses position 25 in the reflection descriptor's message list; the index must line up with
      // that list's order.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[25]; }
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
    public PresetControlResponse() {
      // Partial-method hook; C# removes the call when no other part of the class implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PresetControlResponse(PresetControlResponse other) : this() {
      // Nested messages are cloned, so the copy and the original never share a mutable Address or
      // MetricUnit; a null stays null.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      // Floats and enums are value types, so plain assignment copies them.
      targetValue_ = other.targetValue_;
      currentValue_ = other.currentValue_;
      metricUnit_ = other.metricUnit_ != null ? other.metricUnit_.Clone() : null;
      activePreset_ = other.activePreset_;
      state_ = other.state_;
      outputState_ = other.outputState_;
      presetActionMode_ = other.presetActionMode_;
      // The list is cloned so that edits to one instance's presets leave the other's alone. The
      // readonly field can only be replaced here, inside a constructor.
      presets_ = other.presets_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PresetControlResponse Clone() {
      return new PresetControlResponse(this);
    }

    /// <summary>Field number for the "address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the address is absent. Unlike the string setters in this namespace, this setter
    /// accepts null.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        // There is no null check: assigning null clears the address, and writing, sizing and
        // hashing then skip it.
        address_ = value;
      }
    }

    /// <summary>Field number for the "target_value" field.</summary>
    public const int TargetValueFieldNumber = 2;
    /// <summary>
    /// Zero is the unset value, and a zero target is not written.
    /// </summary>
    private float targetValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float TargetValue {
      get { return targetValue_; }
      set {
        targetValue_ = value;
      }
    }

    /// <summary>Field number for the "current_value" field.</summary>
    public const int CurrentValueFieldNumber = 3;
    /// <summary>
    /// Follows the same rule as the target value: 0 means unset and is not written.
    /// </summary>
    private float currentValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float CurrentValue {
      get { return currentValue_; }
      set {
        currentValue_ = value;
      }
    }

    /// <summary>Field number for the "metric_unit" field.</summary>
    public const int MetricUnitFieldNumber = 4;
    /// <summary>
    /// Uses the same presence rule as Address: null means absent.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.MetricUnit metricUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.MetricUnit MetricUnit {
      get { return metricUnit_; }
      set {
        metricUnit_ = value;
      }
    }

    /// <summary>Field number for the "active_preset" field.</summary>
    public const int ActivePresetFieldNumber = 5;
    /// <summary>
    /// Starts at Undefined, which the writer treats as the default and never puts on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode activePreset_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.PresetMode ActivePreset {
      get { return activePreset_; }
      set {
        activePreset_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 6;
    /// <summary>
    /// Off is the starting value for both state fields; a response whose State is Off carries no
    /// bytes for it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "output_state" field.</summary>
    public const int OutputStateFieldNumber = 7;
    private global::be.cyladex.g3.proto.endpoints.State outputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.State OutputState {
      get { return outputState_; }
      set {
        outputState_ = value;
      }
    }

    /// <summary>Field number for the "preset_action_mode" field.</summary>
    public const int PresetActionModeFieldNumber = 8;
    /// <summary>
    /// High is the zero value of ActionMode, so a High action mode is never written and reads back
    /// as High.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode presetActionMode_ = global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode.High;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode PresetActionMode {
      get { return presetActionMode_; }
      set {
        presetActionMode_ = value;
      }
    }

    /// <summary>Field number for the "presets" field.</summary>
    public const int PresetsFieldNumber = 9;
    /// <summary>
    /// Codec for the repeated message field. 74 is (9 &lt;&lt; 3) | 2, field 9 length-delimited;
    /// the same tag is used when writing and matched when reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.MetricPreset> _repeated_presets_codec
        = pb::FieldCodec.ForMessage(74, global::be.cyladex.g3.proto.endpoints.MetricPreset.Parser);
    /// <summary>
    /// Readonly and exposed through a get-only property, so callers can edit the list in place but
    /// never replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.MetricPreset> presets_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.MetricPreset>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.MetricPreset> Presets {
      get { return presets_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Arguments of any other type cast to null and compare unequal.
      return Equals(other as PresetControlResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PresetControlResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise defers to the nested message's own
      // Equals.
      if (!object.Equals(Address, other.Address)) return false;
      // Floats are compared by bit pattern, so a NaN equals a NaN with the same bits, while 0.0
      // and -0.0 differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TargetValue, other.TargetValue)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CurrentValue, other.CurrentValue)) return false;
      if (!object.Equals(MetricUnit, other.MetricUnit)) return false;
      if (ActivePreset != other.ActivePreset) return false;
      if (State != other.State) return false;
      if (OutputState != other.OutputState) return false;
      if (PresetActionMode != other.PresetActionMode) return false;
      // Compares the lists element by element in order.
      if(!presets_.Equals(other.presets_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their defaults are left out, matching what reaches the wire.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (TargetValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TargetValue);
      if (CurrentValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CurrentValue);
      if (metricUnit_ != null) hash ^= MetricUnit.GetHashCode();
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= ActivePreset.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= OutputState.GetHashCode();
      if (PresetActionMode != global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode.High) hash ^= PresetActionMode.GetHashCode();
      // The list always contributes to the hash, even when empty.
      hash ^= presets_.GetHashCode();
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
      // Routes through the buffer write path into InternalWriteTo.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the fields in field-number order; each non-default field is a one-byte tag followed
      // by its payload.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (TargetValue != 0F) {
        // 21 is (2 << 3) | 5, field 2 as a fixed 32-bit value; 29 is the same for field 3. Because
        // -0.0f == 0F in C#, a negative zero is skipped like zero, while NaN is written.
        output.WriteRawTag(21);
        output.WriteFloat(TargetValue);
      }
      if (CurrentValue != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(CurrentValue);
      }
      if (metricUnit_ != null) {
        // 34 = (4 << 3) | 2, length-delimited, so the nested message goes out with a length
        // prefix.
        output.WriteRawTag(34);
        output.WriteMessage(MetricUnit);
      }
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        // 40, 48, 56 and 64 are fields 5 to 8 with wire type 0; each enum is written as a varint
        // of its integer value.
        output.WriteRawTag(40);
        output.WriteEnum((int) ActivePreset);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(48);
        output.WriteEnum((int) State);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(56);
        output.WriteEnum((int) OutputState);
      }
      if (PresetActionMode != global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode.High) {
        output.WriteRawTag(64);
        output.WriteEnum((int) PresetActionMode);
      }
      // Writes each preset with tag 74 and a length prefix; an empty list writes nothing.
      presets_.WriteTo(ref output, _repeated_presets_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree exactly with InternalWriteTo. For example, TargetValue 1.5 with every other
      // field at its default gives 1 + 4 = 5 bytes.
      int size = 0;
      if (address_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (TargetValue != 0F) {
        // A float always takes 4 bytes on the wire plus one tag byte, whatever its value.
        size += 1 + 4;
      }
      if (CurrentValue != 0F) {
        size += 1 + 4;
      }
      if (metricUnit_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetricUnit);
      }
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActivePreset);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputState);
      }
      if (PresetActionMode != global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode.High) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetActionMode);
      }
      // Adds the tag, length prefix and body of every preset.
      size += presets_.CalculateSize(_repeated_presets_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PresetControlResponse other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Nested messages merge field by field into the existing instance; an empty one is created
      // first if this side has none.
      if (other.address_ != null) {
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      // Floats and enums overwrite only when the source holds a non-default value, so a default in
      // the source never clears a value here.
      if (other.TargetValue != 0F) {
        TargetValue = other.TargetValue;
      }
      if (other.CurrentValue != 0F) {
        CurrentValue = other.CurrentValue;
      }
      if (other.metricUnit_ != null) {
        if (metricUnit_ == null) {
          MetricUnit = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
        }
        MetricUnit.MergeFrom(other.MetricUnit);
      }
      if (other.ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        ActivePreset = other.ActivePreset;
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        State = other.State;
      }
      if (other.OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        OutputState = other.OutputState;
      }
      if (other.PresetActionMode != global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode.High) {
        PresetActionMode = other.PresetActionMode;
      }
      // Presets are appended, not replaced: merging 3 presets into a response that holds 2 leaves
      // 5.
      presets_.Add(other.presets_);
      // Keeps the unknown fields from both sides.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance and merges over the existing values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, or known numbers with an unexpected wire type, are kept and
            // written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated address tag merges into the same instance instead of replacing it.
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            // For float fields, the last occurrence in the input wins.
            TargetValue = input.ReadFloat();
            break;
          }
          case 29: {
            CurrentValue = input.ReadFloat();
            break;
          }
          case 34: {
            // As with Address, a second MetricUnit entry merges into the first rather than
            // replacing it.
            if (metricUnit_ == null) {
              MetricUnit = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
            }
            input.ReadMessage(MetricUnit);
            break;
          }
          case 40: {
            // The integer is cast without a range check, so values not named in the enum are kept
            // as their number.
            activePreset_ = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 48: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 56: {
            OutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 64: {
            // Assigns the backing field directly; this has the same effect as the property setter,
            // which only stores the value.
            presetActionMode_ = (global::be.cyladex.g3.proto.endpoints.PresetControlResponse.Types.ActionMode) input.ReadEnum();
            break;
          }
          case 74: {
            // Reads one preset per tag-74 entry and appends it to the list.
            presets_.AddEntriesFrom(ref input, _repeated_presets_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PresetControlResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// OriginalName maps each member to its schema name, "HIGH" or "LOW", which is the name JSON
      /// formatting uses.
      /// </summary>
      public enum ActionMode {
        /// <summary>
        /// High is 0, the default that every new response starts with.
        /// </summary>
        [pbr::OriginalName("HIGH")] High = 0,
        [pbr::OriginalName("LOW")] Low = 1,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
