/*
 * Defines two protocol buffer message classes, CPConnectorResponse and SolarPanelResponse, that
 * carry a device address, limits, consumption readings and model and firmware strings to and from
 * the protobuf wire format. Each class keeps its values in private fields and sends them through
 * one cycle. Parsing enters through Parser or MergeFrom(CodedInputStream), which hands the bytes
 * to InternalMergeFrom. Writing enters through WriteTo, which reaches InternalWriteTo, while
 * CalculateSize gives the byte count used as a length prefix when the message is nested. Default
 * values (zero, empty string, null address, Undefined state) are skipped in hashing, sizing,
 * writing and merging, so these paths must test the same conditions, and unrecognised tags are
 * kept in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace be.cyladex.g3.proto.endpoints {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class CPConnectorResponse : pb::IMessage<CPConnectorResponse>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser per type, whose factory makes a fresh empty message for each parse, so
    /// parsed messages never share state through it.
    /// </summary>
    private static readonly pb::MessageParser<CPConnectorResponse> _parser = new pb::MessageParser<CPConnectorResponse>(() => new CPConnectorResponse());
    /// <summary>
    /// Holds fields read from input whose tags this class doesn't handle; it stays null until the
    /// first such field arrives, and the hash, size and write paths check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CPConnectorResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the shared file descriptor's message list rather
      // than by name, so it depends on the message order in that schema.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[19]; }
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
    public CPConnectorResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CPConnectorResponse(CPConnectorResponse other) : this() {
      // The nested address is cloned so that edits to the copy's address don't reach the original;
      // strings can be shared because they are immutable, and the remaining members are value
      // types.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      chargingPowerLimit_ = other.chargingPowerLimit_;
      signaledCurrentLimit_ = other.signaledCurrentLimit_;
      realTimeConsumption_ = other.realTimeConsumption_;
      totalConsumption_ = other.totalConsumption_;
      errorCode_ = other.errorCode_;
      modelName_ = other.modelName_;
      firmwareVersion_ = other.firmwareVersion_;
      // Unknown fields are cloned too, so a copy serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CPConnectorResponse Clone() {
      // Deep copy through the copy constructor; the result is equal to the source under Equals
      // until either one is changed.
      return new CPConnectorResponse(this);
    }

    /// <summary>Field number for the "address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the address field is absent; the setter accepts null, and null is what makes the
    /// write, size and hash paths skip field 1.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 2;
    /// <summary>
    /// Starts at Undefined, the zero value, which counts as unset and is never written to the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState state_ = global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "chargingPowerLimit" field.</summary>
    public const int ChargingPowerLimitFieldNumber = 3;
    /// <summary>
    /// Sent as an int32 varint, so a negative value costs ten bytes on the wire because it is
    /// sign-extended to 64 bits.
    /// </summary>
    private int chargingPowerLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ChargingPowerLimit {
      get { return chargingPowerLimit_; }
      set {
        chargingPowerLimit_ = value;
      }
    }

    /// <summary>Field number for the "signaledCurrentLimit" field.</summary>
    public const int SignaledCurrentLimitFieldNumber = 4;
    private int signaledCurrentLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SignaledCurrentLimit {
      get { return signaledCurrentLimit_; }
      set {
        signaledCurrentLimit_ = value;
      }
    }

    /// <summary>Field number for the "realTimeConsumption" field.</summary>
    public const int RealTimeConsumptionFieldNumber = 5;
    /// <summary>
    /// Single-precision value sent as a fixed 4-byte field, whatever its magnitude.
    /// </summary>
    private float realTimeConsumption_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float RealTimeConsumption {
      get { return realTimeConsumption_; }
      set {
        realTimeConsumption_ = value;
      }
    }

    /// <summary>Field number for the "totalConsumption" field.</summary>
    public const int TotalConsumptionFieldNumber = 6;
    private float totalConsumption_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float TotalConsumption {
      get { return totalConsumption_; }
      set {
        totalConsumption_ = value;
      }
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int ErrorCodeFieldNumber = 7;
    /// <summary>
    /// Unsigned 64-bit varint; a value of 0 counts as absent and is not written.
    /// </summary>
    private ulong errorCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "modelName" field.</summary>
    public const int ModelNameFieldNumber = 8;
    /// <summary>
    /// Initialised to the empty string and kept non-null by the setter, so the Length checks below
    /// never meet null.
    /// </summary>
    private string modelName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ModelName {
      get { return modelName_; }
      set {
        // Null is refused with an ArgumentNullException; assign the empty string to clear the
        // field instead.
        modelName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "firmwareVersion" field.</summary>
    public const int FirmwareVersionFieldNumber = 9;
    private string firmwareVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FirmwareVersion {
      get { return firmwareVersion_; }
      set {
        firmwareVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Anything that is not a CPConnectorResponse, including null, becomes null through the cast
      // and so compares unequal.
      return Equals(other as CPConnectorResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CPConnectorResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null addresses as equal and otherwise calls the address's own
      // Equals.
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (ChargingPowerLimit != other.ChargingPowerLimit) return false;
      if (SignaledCurrentLimit != other.SignaledCurrentLimit) return false;
      // Floats are compared by bit pattern, so NaN equals NaN and 0.0 differs from -0.0, unlike
      // the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RealTimeConsumption, other.RealTimeConsumption)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalConsumption, other.TotalConsumption)) return false;
      if (ErrorCode != other.ErrorCode) return false;
      // String == is an ordinal, case-sensitive comparison.
      if (ModelName != other.ModelName) return false;
      if (FirmwareVersion != other.FirmwareVersion) return false;
      // Unknown fields count as well: two messages with the same known values but different
      // unrecognised tags are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each set field XORs its hash into a seed of 1, and default-valued fields are skipped just
      // as they are left off the wire. Example: with only ChargingPowerLimit = 16 set, the result
      // is 1 ^ 16 = 17, since an int's hash is the int itself.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState.Undefined) hash ^= State.GetHashCode();
      if (ChargingPowerLimit != 0) hash ^= ChargingPowerLimit.GetHashCode();
      if (SignaledCurrentLimit != 0) hash ^= SignaledCurrentLimit.GetHashCode();
      // The float hash uses the same bitwise comparer as Equals, so values Equals treats as equal
      // hash alike; -0.0 compares equal to 0F in the test, so it is left out of the hash like 0.0.
      if (RealTimeConsumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RealTimeConsumption);
      if (TotalConsumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalConsumption);
      if (ErrorCode != 0UL) hash ^= ErrorCode.GetHashCode();
      if (ModelName.Length != 0) hash ^= ModelName.GetHashCode();
      if (FirmwareVersion.Length != 0) hash ^= FirmwareVersion.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Passes the stream to the buffer-based writer, which reaches InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order, each as a one-byte tag followed by its value. The tag
      // is the field number shifted left three bits plus the wire type: 10 = (1 << 3) | 2, a
      // length-delimited nested message.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState.Undefined) {
        // 16 = (2 << 3) | 0: the enum goes out as a varint of its numeric value.
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (ChargingPowerLimit != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ChargingPowerLimit);
      }
      if (SignaledCurrentLimit != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SignaledCurrentLimit);
      }
      if (RealTimeConsumption != 0F) {
        // 45 = (5 << 3) | 5, where wire type 5 is a fixed 32-bit value; a reading of 0.0 or -0.0
        // is not written, so the receiver sees the default.
        output.WriteRawTag(45);
        output.WriteFloat(RealTimeConsumption);
      }
      if (TotalConsumption != 0F) {
        output.WriteRawTag(53);
        output.WriteFloat(TotalConsumption);
      }
      if (ErrorCode != 0UL) {
        // 56 = (7 << 3) | 0, a varint.
        output.WriteRawTag(56);
        output.WriteUInt64(ErrorCode);
      }
      if (ModelName.Length != 0) {
        // 66 = (8 << 3) | 2, and 74 for field 9 below: UTF-8 strings preceded by their byte
        // length.
        output.WriteRawTag(66);
        output.WriteString(ModelName);
      }
      if (FirmwareVersion.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(FirmwareVersion);
      }
      if (_unknownFields != null) {
        // Unrecognised fields read earlier are appended after the known ones, so a message passed
        // through this class keeps data it doesn't understand.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must count exactly what InternalWriteTo writes, under the same conditions, because the
      // result becomes the length prefix when this message is nested and a mismatch corrupts the
      // enclosing message. Each term is 1 byte for the tag, since all field numbers here are below
      // 16, plus the size of the value.
      int size = 0;
      if (address_ != null) {
        // ComputeMessageSize includes the nested message's own length prefix: an address of 5
        // bytes counts 1 + 5, so 7 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (ChargingPowerLimit != 0) {
        // Varint size: ChargingPowerLimit = 300 takes 2 bytes, so the field costs 3 with its tag,
        // while -1 takes 10, costing 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChargingPowerLimit);
      }
      if (SignaledCurrentLimit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SignaledCurrentLimit);
      }
      if (RealTimeConsumption != 0F) {
        // Floats are always 4 bytes, so the field costs the constant 1 + 4 = 5 whatever its value.
        size += 1 + 4;
      }
      if (TotalConsumption != 0F) {
        size += 1 + 4;
      }
      if (ErrorCode != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ErrorCode);
      }
      if (ModelName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint prefix: "ABC" gives 1 +
        // 3, so 5 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ModelName);
      }
      if (FirmwareVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirmwareVersion);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CPConnectorResponse other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // A nested address is merged field by field into the existing one rather than replaced, and
      // a fresh address is made first if this message has none.
      if (other.address_ != null) {
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      // Scalars and strings are copied only when set in other, so a default value there never
      // clears a value here: merging State = Undefined leaves the current state as it is.
      if (other.State != global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState.Undefined) {
        State = other.State;
      }
      if (other.ChargingPowerLimit != 0) {
        ChargingPowerLimit = other.ChargingPowerLimit;
      }
      if (other.SignaledCurrentLimit != 0) {
        SignaledCurrentLimit = other.SignaledCurrentLimit;
      }
      if (other.RealTimeConsumption != 0F) {
        RealTimeConsumption = other.RealTimeConsumption;
      }
      if (other.TotalConsumption != 0F) {
        TotalConsumption = other.TotalConsumption;
      }
      if (other.ErrorCode != 0UL) {
        ErrorCode = other.ErrorCode;
      }
      if (other.ModelName.Length != 0) {
        ModelName = other.ModelName;
      }
      if (other.FirmwareVersion.Length != 0) {
        FirmwareVersion = other.FirmwareVersion;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through the buffer-based parser, which calls InternalMergeFrom below; incoming
      // values are added onto the current ones, which are not cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input. Each case matches a whole tag, so
      // a known field number sent with an unexpected wire type falls to the default branch and is
      // kept as unknown.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped so that InternalWriteTo can write
            // them out again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated address tag merges into the address already read instead of replacing it.
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The cast accepts any integer, so a number with no named CpState member is kept as
            // that number rather than rejected.
            State = (global::be.cyladex.g3.proto.endpoints.CPConnectorResponse.Types.CpState) input.ReadEnum();
            break;
          }
          case 24: {
            // If a tag appears more than once, each read overwrites the last, so the final
            // occurrence in the input wins.
            ChargingPowerLimit = input.ReadInt32();
            break;
          }
          case 32: {
            SignaledCurrentLimit = input.ReadInt32();
            break;
          }
          case 45: {
            RealTimeConsumption = input.ReadFloat();
            break;
          }
          case 53: {
            TotalConsumption = input.ReadFloat();
            break;
          }
          case 56: {
            ErrorCode = input.ReadUInt64();
            break;
          }
          case 66: {
            ModelName = input.ReadString();
            break;
          }
          case 74: {
            FirmwareVersion = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the CPConnectorResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Connector states; Undefined = 0 is the value a fresh message holds and the one treated as
      /// unset everywhere above, and the OriginalName attributes give the schema spellings used
      /// when the message is formatted as JSON.
      /// </summary>
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public enum CpState {
        [pbr::OriginalName("UNDEFINED")] Undefined = 0,
        [pbr::OriginalName("IDLE")] Idle = 1,
        [pbr::OriginalName("CAR_CONNECTED")] CarConnected = 2,
        [pbr::OriginalName("CHARGING")] Charging = 3,
        [pbr::OriginalName("SUSPENDED")] Suspended = 4,
        [pbr::OriginalName("DISABLED")] Disabled = 5,
        [pbr::OriginalName("DISABLED_WITH_ERROR")] DisabledWithError = 6,
      }

    }
    #endregion

  }

  /// <summary>
  /// Carries an address, a power limit, two float readings and model and firmware strings, with the
  /// same life cycle as CPConnectorResponse but no state or error code, so its field numbers and
  /// tags differ.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class SolarPanelResponse : pb::IMessage<SolarPanelResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser that builds a fresh empty SolarPanelResponse for each parse.
    /// </summary>
    private static readonly pb::MessageParser<SolarPanelResponse> _parser = new pb::MessageParser<SolarPanelResponse>(() => new SolarPanelResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SolarPanelResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 20 in the same shared descriptor list, so it too depends on the message order in
      // the schema.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[20]; }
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
    public SolarPanelResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SolarPanelResponse(SolarPanelResponse other) : this() {
      // Deep-copies the address; the other members are immutable strings or value types.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      powerLimit_ = other.powerLimit_;
      realTimeConsumption_ = other.realTimeConsumption_;
      totalConsumption_ = other.totalConsumption_;
      modelName_ = other.modelName_;
      firmwareVersion_ = other.firmwareVersion_;
      // Unknown fields are cloned so the copy serialises to the same bytes.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SolarPanelResponse Clone() {
      return new SolarPanelResponse(this);
    }

    /// <summary>Field number for the "address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent; the setter accepts null.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        address_ = value;
      }
    }

    /// <summary>Field number for the "powerLimit" field.</summary>
    public const int PowerLimitFieldNumber = 2;
    /// <summary>
    /// Field 2 here, so it uses tag 16 on the wire, the tag CPConnectorResponse uses for its state.
    /// </summary>
    private int powerLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PowerLimit {
      get { return powerLimit_; }
      set {
        powerLimit_ = value;
      }
    }

    /// <summary>Field number for the "realTimeConsumption" field.</summary>
    public const int RealTimeConsumptionFieldNumber = 3;
    /// <summary>
    /// Field 3, sent as fixed 32-bit: tag 29 = (3 &lt;&lt; 3) | 5.
    /// </summary>
    private float realTimeConsumption_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float RealTimeConsumption {
      get { return realTimeConsumption_; }
      set {
        realTimeConsumption_ = value;
      }
    }

    /// <summary>Field number for the "totalConsumption" field.</summary>
    public const int TotalConsumptionFieldNumber = 4;
    private float totalConsumption_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float TotalConsumption {
      get { return totalConsumption_; }
      set {
        totalConsumption_ = value;
      }
    }

    /// <summary>Field number for the "modelName" field.</summary>
    public const int ModelNameFieldNumber = 5;
    private string modelName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ModelName {
      get { return modelName_; }
      set {
        // Null is refused; use the empty string for an unset name.
        modelName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "firmwareVersion" field.</summary>
    public const int FirmwareVersionFieldNumber = 6;
    private string firmwareVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FirmwareVersion {
      get { return firmwareVersion_; }
      set {
        firmwareVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-SolarPanelResponse argument, or null, becomes null through the cast and compares
      // unequal.
      return Equals(other as SolarPanelResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SolarPanelResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Null addresses match each other; otherwise the address's own Equals decides.
      if (!object.Equals(Address, other.Address)) return false;
      if (PowerLimit != other.PowerLimit) return false;
      // Bitwise float comparison: NaN equals NaN, and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RealTimeConsumption, other.RealTimeConsumption)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalConsumption, other.TotalConsumption)) return false;
      if (ModelName != other.ModelName) return false;
      if (FirmwareVersion != other.FirmwareVersion) return false;
      // Messages with differing unknown fields are unequal even when every known field matches.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Example: with only PowerLimit = 5 set, the hash is 1 ^ 5 = 4.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PowerLimit != 0) hash ^= PowerLimit.GetHashCode();
      if (RealTimeConsumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RealTimeConsumption);
      if (TotalConsumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalConsumption);
      if (ModelName.Length != 0) hash ^= ModelName.GetHashCode();
      if (FirmwareVersion.Length != 0) hash ^= FirmwareVersion.GetHashCode();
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
      if (address_ != null) {
        // Tags for this layout: 10 for the address, 16 for the power limit as a varint, 29 and 37
        // for the floats, 42 and 50 for the strings, each being (field << 3) | wire type.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PowerLimit != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PowerLimit);
      }
      if (RealTimeConsumption != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(RealTimeConsumption);
      }
      if (TotalConsumption != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(TotalConsumption);
      }
      if (ModelName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ModelName);
      }
      if (FirmwareVersion.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(FirmwareVersion);
      }
      if (_unknownFields != null) {
        // Unrecognised fields are written after the known ones so they survive a round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo term for term. Example: PowerLimit = 100 and
      // RealTimeConsumption = 2.5 with nothing else set gives (1 + 1) + (1 + 4) = 7 bytes.
      int size = 0;
      if (address_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (PowerLimit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerLimit);
      }
      if (RealTimeConsumption != 0F) {
        size += 1 + 4;
      }
      if (TotalConsumption != 0F) {
        size += 1 + 4;
      }
      if (ModelName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ModelName);
      }
      if (FirmwareVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirmwareVersion);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SolarPanelResponse other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Merges into the existing address, creating an empty one first if needed.
      if (other.address_ != null) {
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      // Only non-default values overwrite, so a zero power limit in other leaves this one's
      // untouched.
      if (other.PowerLimit != 0) {
        PowerLimit = other.PowerLimit;
      }
      if (other.RealTimeConsumption != 0F) {
        RealTimeConsumption = other.RealTimeConsumption;
      }
      if (other.TotalConsumption != 0F) {
        TotalConsumption = other.TotalConsumption;
      }
      if (other.ModelName.Length != 0) {
        ModelName = other.ModelName;
      }
      if (other.FirmwareVersion.Length != 0) {
        FirmwareVersion = other.FirmwareVersion;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance, adding to its current values instead of starting empty.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; each case matches a whole tag, and
      // anything else goes to the default branch.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are kept so that they can be written out again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) {
              // A repeated address tag merges into the address already read.
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // A repeated tag overwrites the earlier value, so the last occurrence wins.
            PowerLimit = input.ReadInt32();
            break;
          }
          // Tag 29 is field 3 with the fixed 32-bit wire type; the same field sent as a varint
          // would arrive as tag 24 and be kept as unknown.
          case 29: {
            RealTimeConsumption = input.ReadFloat();
            break;
          }
          case 37: {
            TotalConsumption = input.ReadFloat();
            break;
          }
          case 42: {
            // Read as UTF-8 and assigned through the setter, replacing any earlier value.
            ModelName = input.ReadString();
            break;
          }
          case 50: {
            FirmwareVersion = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
