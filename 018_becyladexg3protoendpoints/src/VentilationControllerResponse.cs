#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

#region Messages
/// <summary>
/// Response containing the current state of a ventilation controller
/// </summary>
public sealed class VentilationControllerResponse : pb::IMessage<VentilationControllerResponse>
#if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    , pb::IBufferMessage
#endif
{
  private static readonly pb::MessageParser<VentilationControllerResponse> _parser = new pb::MessageParser<VentilationControllerResponse>(() => new VentilationControllerResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<VentilationControllerResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[37]; }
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
  public VentilationControllerResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VentilationControllerResponse(VentilationControllerResponse other) : this() {
    address_ = other.address_ != null ? other.address_.Clone() : null;
    currentAirQuality_ = other.currentAirQuality_;
    airQualityMetricUnit_ = other.airQualityMetricUnit_ != null ? other.airQualityMetricUnit_.Clone() : null;
    state_ = other.state_;
    mode_ = other.mode_;
    boostSpeedSensor_ = other.boostSpeedSensor_;
    boostSpeedInput_ = other.boostSpeedInput_;
    activeBoostSpeed_ = other.activeBoostSpeed_;
    switch (other.ActiveSensorCase) {
      case ActiveSensorOneofCase.ActiveSensorAddress:
        ActiveSensorAddress = other.ActiveSensorAddress.Clone();
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VentilationControllerResponse Clone() {
    return new VentilationControllerResponse(this);
  }

  /// <summary>Field number for the "address" field.</summary>
  public const int AddressFieldNumber = 1;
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

  /// <summary>Field number for the "current_air_quality" field.</summary>
  public const int CurrentAirQualityFieldNumber = 2;
  private float currentAirQuality_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float CurrentAirQuality {
    get { return currentAirQuality_; }
    set {
      currentAirQuality_ = value;
    }
  }

  /// <summary>Field number for the "air_quality_metric_unit" field.</summary>
  public const int AirQualityMetricUnitFieldNumber = 3;
  private global::be.cyladex.g3.proto.endpoints.AirQualityUnit airQualityMetricUnit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.AirQualityUnit AirQualityMetricUnit {
    get { return airQualityMetricUnit_; }
    set {
      airQualityMetricUnit_ = value;
    }
  }

  /// <summary>Field number for the "active_sensor_address" field.</summary>
  public const int ActiveSensorAddressFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.DeviceAddress ActiveSensorAddress {
    get { return activeSensorCase_ == ActiveSensorOneofCase.ActiveSensorAddress ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) activeSensor_ : null; }
    set {
      activeSensor_ = value;
      activeSensorCase_ = value == null ? ActiveSensorOneofCase.None : ActiveSensorOneofCase.ActiveSensorAddress;
    }
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 5;
  private global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState state_ = global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState.Idle;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "mode" field.</summary>
  public const int ModeFieldNumber = 6;
  private global::be.cyladex.g3.proto.endpoints.VentilationControllerMode mode_ = global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.VentilationControllerMode Mode {
    get { return mode_; }
    set {
      mode_ = value;
    }
  }

  /// <summary>Field number for the "boost_speed_sensor" field.</summary>
  public const int BoostSpeedSensorFieldNumber = 7;
  private global::be.cyladex.g3.proto.endpoints.BoostSpeed boostSpeedSensor_ = global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.BoostSpeed BoostSpeedSensor {
    get { return boostSpeedSensor_; }
    set {
      boostSpeedSensor_ = value;
    }
  }

  /// <summary>Field number for the "boost_speed_input" field.</summary>
  public const int BoostSpeedInputFieldNumber = 8;
  private global::be.cyladex.g3.proto.endpoints.BoostSpeed boostSpeedInput_ = global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.BoostSpeed BoostSpeedInput {
    get { return boostSpeedInput_; }
    set {
      boostSpeedInput_ = value;
    }
  }

  /// <summary>Field number for the "active_boost_speed" field.</summary>
  public const int ActiveBoostSpeedFieldNumber = 9;
  private global::be.cyladex.g3.proto.endpoints.BoostSpeed activeBoostSpeed_ = global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.BoostSpeed ActiveBoostSpeed {
    get { return activeBoostSpeed_; }
    set {
      activeBoostSpeed_ = value;
    }
  }

  private object activeSensor_;
  /// <summary>Enum of oneof property <c>ActiveSensor</c></summary>
  public enum ActiveSensorOneofCase {
    None = 0,
    ActiveSensorAddress = 4,
  }
  private ActiveSensorOneofCase activeSensorCase_ = ActiveSensorOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActiveSensorOneofCase ActiveSensorCase {
    get { return activeSensorCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearActiveSensor() {
    activeSensorCase_ = ActiveSensorOneofCase.None;
    activeSensor_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as VentilationControllerResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(VentilationControllerResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Address, other.Address)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CurrentAirQuality, other.CurrentAirQuality)) return false;
    if (!object.Equals(AirQualityMetricUnit, other.AirQualityMetricUnit)) return false;
    if (!object.Equals(ActiveSensorAddress, other.ActiveSensorAddress)) return false;
    if (State != other.State) return false;
    if (Mode != other.Mode) return false;
    if (BoostSpeedSensor != other.BoostSpeedSensor) return false;
    if (BoostSpeedInput != other.BoostSpeedInput) return false;
    if (ActiveBoostSpeed != other.ActiveBoostSpeed) return false;
    if (ActiveSensorCase != other.ActiveSensorCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (address_ != null) hash ^= Address.GetHashCode();
    if (CurrentAirQuality != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CurrentAirQuality);
    if (airQualityMetricUnit_ != null) hash ^= AirQualityMetricUnit.GetHashCode();
    if (activeSensorCase_ == ActiveSensorOneofCase.ActiveSensorAddress) hash ^= ActiveSensorAddress.GetHashCode();
    if (State != global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState.Idle) hash ^= State.GetHashCode();
    if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) hash ^= Mode.GetHashCode();
    if (BoostSpeedSensor != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) hash ^= BoostSpeedSensor.GetHashCode();
    if (BoostSpeedInput != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) hash ^= BoostSpeedInput.GetHashCode();
    if (ActiveBoostSpeed != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) hash ^= ActiveBoostSpeed.GetHashCode();
    hash ^= (int) activeSensorCase_;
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
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (address_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Address);
    }
    if (CurrentAirQuality != 0F) {
      output.WriteRawTag(21);
      output.WriteFloat(CurrentAirQuality);
    }
    if (airQualityMetricUnit_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(AirQualityMetricUnit);
    }
    if (activeSensorCase_ == ActiveSensorOneofCase.ActiveSensorAddress) {
      output.WriteRawTag(34);
      output.WriteMessage(ActiveSensorAddress);
    }
    if (State != global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState.Idle) {
      output.WriteRawTag(40);
      output.WriteEnum((int) State);
    }
    if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) {
      output.WriteRawTag(48);
      output.WriteEnum((int) Mode);
    }
    if (BoostSpeedSensor != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      output.WriteRawTag(56);
      output.WriteEnum((int) BoostSpeedSensor);
    }
    if (BoostSpeedInput != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      output.WriteRawTag(64);
      output.WriteEnum((int) BoostSpeedInput);
    }
    if (ActiveBoostSpeed != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      output.WriteRawTag(72);
      output.WriteEnum((int) ActiveBoostSpeed);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }
  #endif

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (address_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
    }
    if (CurrentAirQuality != 0F) {
      size += 1 + 4;
    }
    if (airQualityMetricUnit_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AirQualityMetricUnit);
    }
    if (activeSensorCase_ == ActiveSensorOneofCase.ActiveSensorAddress) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActiveSensorAddress);
    }
    if (State != global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState.Idle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
    }
    if (BoostSpeedSensor != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BoostSpeedSensor);
    }
    if (BoostSpeedInput != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BoostSpeedInput);
    }
    if (ActiveBoostSpeed != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActiveBoostSpeed);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(VentilationControllerResponse other) {
    if (other == null) {
      return;
    }
    if (other.address_ != null) {
      if (address_ == null) {
        Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
      }
      Address.MergeFrom(other.Address);
    }
    if (other.CurrentAirQuality != 0F) {
      CurrentAirQuality = other.CurrentAirQuality;
    }
    if (other.airQualityMetricUnit_ != null) {
      if (airQualityMetricUnit_ == null) {
        AirQualityMetricUnit = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
      }
      AirQualityMetricUnit.MergeFrom(other.AirQualityMetricUnit);
    }
    if (other.State != global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState.Idle) {
      State = other.State;
    }
    if (other.Mode != global::be.cyladex.g3.proto.endpoints.VentilationControllerMode.Pilot) {
      Mode = other.Mode;
    }
    if (other.BoostSpeedSensor != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      BoostSpeedSensor = other.BoostSpeedSensor;
    }
    if (other.BoostSpeedInput != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      BoostSpeedInput = other.BoostSpeedInput;
    }
    if (other.ActiveBoostSpeed != global::be.cyladex.g3.proto.endpoints.BoostSpeed.NoBoost) {
      ActiveBoostSpeed = other.ActiveBoostSpeed;
    }
    switch (other.ActiveSensorCase) {
      case ActiveSensorOneofCase.ActiveSensorAddress:
        if (ActiveSensorAddress == null) {
          ActiveSensorAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        ActiveSensorAddress.MergeFrom(other.ActiveSensorAddress);
        break;
    }

    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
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
        case 21: {
          CurrentAirQuality = input.ReadFloat();
          break;
        }
        case 26: {
          if (airQualityMetricUnit_ == null) {
            AirQualityMetricUnit = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
          }
          input.ReadMessage(AirQualityMetricUnit);
          break;
        }
        case 34: {
          global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          if (activeSensorCase_ == ActiveSensorOneofCase.ActiveSensorAddress) {
            subBuilder.MergeFrom(ActiveSensorAddress);
          }
          input.ReadMessage(subBuilder);
          ActiveSensorAddress = subBuilder;
          break;
        }
        case 40: {
          State = (global::be.cyladex.g3.proto.endpoints.VentilationControllerResponse.Types.VentilationControllerState) input.ReadEnum();
          break;
        }
        case 48: {
          Mode = (global::be.cyladex.g3.proto.endpoints.VentilationControllerMode) input.ReadEnum();
          break;
        }
        case 56: {
          BoostSpeedSensor = (global::be.cyladex.g3.proto.endpoints.BoostSpeed) input.ReadEnum();
          break;
        }
        case 64: {
          BoostSpeedInput = (global::be.cyladex.g3.proto.endpoints.BoostSpeed) input.ReadEnum();
          break;
        }
        case 72: {
          ActiveBoostSpeed = (global::be.cyladex.g3.proto.endpoints.BoostSpeed) input.ReadEnum();
          break;
        }
      }
    }
  }
  #endif

  #region Nested types
  /// <summary>Container for nested types declared in the VentilationControllerResponse message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static class Types {
    /// <summary>
    /// Enum for the state of the ventilation controller.
    /// </summary>
    public enum VentilationControllerState {
      [pbr::OriginalName("IDLE")] Idle = 0,
      [pbr::OriginalName("ACTIVE")] Active = 1,
    }
  }
  #endregion

}

/// <summary>
/// Response containing the state information of a digital input
/// </summary>
public sealed class DigitalInputResponse : pb::IMessage<DigitalInputResponse>
#if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    , pb::IBufferMessage
#endif
{
  private static readonly pb::MessageParser<DigitalInputResponse> _parser = new pb::MessageParser<DigitalInputResponse>(() => new DigitalInputResponse());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<DigitalInputResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[38]; }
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
  public DigitalInputResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DigitalInputResponse(DigitalInputResponse other) : this() {
    address_ = other.address_ != null ? other.address_.Clone() : null;
    state_ = other.state_;
    isPulse_ = other.isPulse_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DigitalInputResponse Clone() {
    return new DigitalInputResponse(this);
  }

  /// <summary>Field number for the "address" field.</summary>
  public const int AddressFieldNumber = 1;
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
  private global::be.cyladex.g3.proto.endpoints.InputState state_ = global::be.cyladex.g3.proto.endpoints.InputState.InputLow;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.InputState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "is_pulse" field.</summary>
  public const int IsPulseFieldNumber = 3;
  private bool isPulse_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsPulse {
    get { return isPulse_; }
    set {
      isPulse_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as DigitalInputResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(DigitalInputResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Address, other.Address)) return false;
    if (State != other.State) return false;
    if (IsPulse != other.IsPulse) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (address_ != null) hash ^= Address.GetHashCode();
    if (State != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) hash ^= State.GetHashCode();
    if (IsPulse != false) hash ^= IsPulse.GetHashCode();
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
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (address_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Address);
    }
    if (State != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) {
      output.WriteRawTag(16);
      output.WriteEnum((int) State);
    }
    if (IsPulse != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsPulse);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }
  #endif

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (address_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
    }
    if (State != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (IsPulse != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(DigitalInputResponse other) {
    if (other == null) {
      return;
    }
    if (other.address_ != null) {
      if (address_ == null) {
        Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
      }
      Address.MergeFrom(other.Address);
    }
    if (other.State != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) {
      State = other.State;
    }
    if (other.IsPulse != false) {
      IsPulse = other.IsPulse;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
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
          State = (global::be.cyladex.g3.proto.endpoints.InputState) input.ReadEnum();
          break;
        }
        case 24: {
          IsPulse = input.ReadBool();
          break;
        }
      }
    }
  }
  #endif

}

#endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion Designer generated code
