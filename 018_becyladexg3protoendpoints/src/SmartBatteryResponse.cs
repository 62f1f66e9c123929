/*
 * Holds a protobuf message that pairs a DeviceAddress with battery data: two enums, four int32
 * fields and four float fields, and converts it to and from the binary wire format. Parsing enters
 * through Parser or MergeFrom(CodedInputStream) and reaches InternalMergeFrom, which dispatches on
 * each tag. Writing enters through WriteTo and reaches InternalWriteTo, whose byte count
 * CalculateSize has to reproduce exactly. Writing, sizing, hashing and merging all skip a field at
 * its default, and for BatteryControlMode that default is InverterControlled rather than a
 * zero-named value. Unrecognised tags collect in _unknownFields, so they survive a read followed
 * by a rewrite.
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
public sealed partial class SmartBatteryResponse : pb::IMessage<SmartBatteryResponse>
    , global::System.IEquatable<SmartBatteryResponse>
    , pb::IDeepCloneable<SmartBatteryResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser is shared by all callers, and its factory hands each parse a fresh empty instance
  /// that InternalMergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<SmartBatteryResponse> _parser = new pb::MessageParser<SmartBatteryResponse>(() => new SmartBatteryResponse());
  /// <summary>
  /// This stays null until an unrecognised tag is read or merged in, so every method below checks
  /// for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SmartBatteryResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The index selects this message's entry in the message list of the
    // StateUpdateServiceReflection descriptor, so it must match this type's position there.
    get { return StateUpdateServiceReflection.Descriptor.MessageTypes[21]; }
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
  public SmartBatteryResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartBatteryResponse(SmartBatteryResponse other) : this() {
    // Address is cloned so the copy and the original never share a nested message, and every other
    // field is a number or an enum that copies by value.
    address_ = other.address_ != null ? other.address_.Clone() : null;
    batteryState_ = other.batteryState_;
    batteryCapacity_ = other.batteryCapacity_;
    realTimeConsumptionCharging_ = other.realTimeConsumptionCharging_;
    totalConsumptionCharging_ = other.totalConsumptionCharging_;
    realTimeConsumptionDischarging_ = other.realTimeConsumptionDischarging_;
    totalConsumptionDischarging_ = other.totalConsumptionDischarging_;
    batterySoc_ = other.batterySoc_;
    lowDischargeLimit_ = other.lowDischargeLimit_;
    batteryControlMode_ = other.batteryControlMode_;
    batteryChargeDischargePower_ = other.batteryChargeDischargePower_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartBatteryResponse Clone() {
    // Clone goes through the copy constructor above, so the result is independent of this
    // instance.
    return new SmartBatteryResponse(this);
  }

  /// <summary>Field number for the "address" field.</summary>
  public const int AddressFieldNumber = 1;
  /// <summary>
  /// A null value means the field is absent, so it is left out of the output, the size, the hash
  /// and merging.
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

  /// <summary>Field number for the "battery_state" field.</summary>
  public const int BatteryStateFieldNumber = 2;
  /// <summary>
  /// Undefined, which is 0 in the nested enum, is the default and is never written, so it reads
  /// back the same as a missing field.
  /// </summary>
  private global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState batteryState_ = global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState.Undefined;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState BatteryState {
    get { return batteryState_; }
    set {
      batteryState_ = value;
    }
  }

  /// <summary>Field number for the "battery_capacity" field.</summary>
  public const int BatteryCapacityFieldNumber = 3;
  /// <summary>
  /// Zero is the default for this and the other int fields: it is not written, and it reads back as
  /// 0 just like a missing field.
  /// </summary>
  private int batteryCapacity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BatteryCapacity {
    get { return batteryCapacity_; }
    set {
      batteryCapacity_ = value;
    }
  }

  /// <summary>Field number for the "real_time_consumption_charging" field.</summary>
  public const int RealTimeConsumptionChargingFieldNumber = 4;
  /// <summary>
  /// Zero is the default for this and the other three float fields, and a non-zero value is written
  /// as a fixed 4 bytes whatever its magnitude.
  /// </summary>
  private float realTimeConsumptionCharging_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float RealTimeConsumptionCharging {
    get { return realTimeConsumptionCharging_; }
    set {
      realTimeConsumptionCharging_ = value;
    }
  }

  /// <summary>Field number for the "total_consumption_charging" field.</summary>
  public const int TotalConsumptionChargingFieldNumber = 5;
  private float totalConsumptionCharging_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float TotalConsumptionCharging {
    get { return totalConsumptionCharging_; }
    set {
      totalConsumptionCharging_ = value;
    }
  }

  /// <summary>Field number for the "real_time_consumption_discharging" field.</summary>
  public const int RealTimeConsumptionDischargingFieldNumber = 6;
  private float realTimeConsumptionDischarging_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float RealTimeConsumptionDischarging {
    get { return realTimeConsumptionDischarging_; }
    set {
      realTimeConsumptionDischarging_ = value;
    }
  }

  /// <summary>Field number for the "total_consumption_discharging" field.</summary>
  public const int TotalConsumptionDischargingFieldNumber = 7;
  private float totalConsumptionDischarging_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public float TotalConsumptionDischarging {
    get { return totalConsumptionDischarging_; }
    set {
      totalConsumptionDischarging_ = value;
    }
  }

  /// <summary>Field number for the "battery_soc" field.</summary>
  public const int BatterySocFieldNumber = 8;
  private int batterySoc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BatterySoc {
    get { return batterySoc_; }
    set {
      batterySoc_ = value;
    }
  }

  /// <summary>Field number for the "low_discharge_limit" field.</summary>
  public const int LowDischargeLimitFieldNumber = 9;
  private int lowDischargeLimit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LowDischargeLimit {
    get { return lowDischargeLimit_; }
    set {
      lowDischargeLimit_ = value;
    }
  }

  /// <summary>Field number for the "battery_control_mode" field.</summary>
  public const int BatteryControlModeFieldNumber = 10;
  /// <summary>
  /// The default here is InverterControlled, so a mode equal to it is not written, and a message
  /// with no field 10 reads back as InverterControlled.
  /// </summary>
  private global::be.cyladex.g3.proto.endpoints.BatteryControlMode batteryControlMode_ = global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.BatteryControlMode BatteryControlMode {
    get { return batteryControlMode_; }
    set {
      batteryControlMode_ = value;
    }
  }

  /// <summary>Field number for the "battery_charge_discharge_power" field.</summary>
  public const int BatteryChargeDischargePowerFieldNumber = 11;
  /// <summary>
  /// This is a signed int32, and a negative value is encoded as a sign-extended varint that takes
  /// 10 bytes.
  /// </summary>
  private int batteryChargeDischargePower_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BatteryChargeDischargePower {
    get { return batteryChargeDischargePower_; }
    set {
      batteryChargeDischargePower_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any object that is not a SmartBatteryResponse becomes null here and so compares unequal.
    return Equals(other as SmartBatteryResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SmartBatteryResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null addresses as equal and otherwise uses DeviceAddress's own
    // value comparison.
    if (!object.Equals(Address, other.Address)) return false;
    if (BatteryState != other.BatteryState) return false;
    if (BatteryCapacity != other.BatteryCapacity) return false;
    // Floats are compared by bit pattern rather than with ==, so a NaN equals an identical NaN,
    // while 0 and -0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RealTimeConsumptionCharging, other.RealTimeConsumptionCharging)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalConsumptionCharging, other.TotalConsumptionCharging)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RealTimeConsumptionDischarging, other.RealTimeConsumptionDischarging)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalConsumptionDischarging, other.TotalConsumptionDischarging)) return false;
    if (BatterySoc != other.BatterySoc) return false;
    if (LowDischargeLimit != other.LowDischargeLimit) return false;
    if (BatteryControlMode != other.BatteryControlMode) return false;
    if (BatteryChargeDischargePower != other.BatteryChargeDischargePower) return false;
    // Unknown fields also take part, so messages that differ only in unrecognised data are
    // unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in every non-default field, hashing floats with the same
    // bitwise comparer that Equals uses, so equal messages always give equal hashes.
    int hash = 1;
    if (address_ != null) hash ^= Address.GetHashCode();
    if (BatteryState != global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState.Undefined) hash ^= BatteryState.GetHashCode();
    if (BatteryCapacity != 0) hash ^= BatteryCapacity.GetHashCode();
    if (RealTimeConsumptionCharging != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RealTimeConsumptionCharging);
    if (TotalConsumptionCharging != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalConsumptionCharging);
    if (RealTimeConsumptionDischarging != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RealTimeConsumptionDischarging);
    if (TotalConsumptionDischarging != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalConsumptionDischarging);
    if (BatterySoc != 0) hash ^= BatterySoc.GetHashCode();
    if (LowDischargeLimit != 0) hash ^= LowDischargeLimit.GetHashCode();
    if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) hash ^= BatteryControlMode.GetHashCode();
    if (BatteryChargeDischargePower != 0) hash ^= BatteryChargeDischargePower.GetHashCode();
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
    // This sets up a write context that calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, and each tag byte is (field << 3) | wire
    // type, so tag 10 is field 1 with wire type 2, length-delimited.
    if (address_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Address);
    }
    if (BatteryState != global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState.Undefined) {
      // Tag 16 is (2 << 3) | 0, a varint, and the enum is written as its underlying int.
      output.WriteRawTag(16);
      output.WriteEnum((int) BatteryState);
    }
    if (BatteryCapacity != 0) {
      // Tag 24 is (3 << 3) | 0, a varint.
      output.WriteRawTag(24);
      output.WriteInt32(BatteryCapacity);
    }
    // Tag 37 is (4 << 3) | 5, wire type 5 being fixed 32-bit, and fields 5, 6 and 7 follow the
    // same pattern as 45, 53 and 61; a value of -0.0 compares equal to 0F and is not written
    // either.
    if (realTimeConsumptionCharging_ != 0F) {
      output.WriteRawTag(37);
      output.WriteFloat(RealTimeConsumptionCharging);
    }
    if (totalConsumptionCharging_ != 0F) {
      output.WriteRawTag(45);
      output.WriteFloat(TotalConsumptionCharging);
    }
    if (realTimeConsumptionDischarging_ != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(RealTimeConsumptionDischarging);
    }
    if (totalConsumptionDischarging_ != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(TotalConsumptionDischarging);
    }
    if (BatterySoc != 0) {
      // Tag 64 is (8 << 3) | 0, and fields 9, 10 and 11 give 72, 80 and 88 in the same way.
      output.WriteRawTag(64);
      output.WriteInt32(BatterySoc);
    }
    if (LowDischargeLimit != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(LowDischargeLimit);
    }
    // Only a mode other than InverterControlled reaches the output, which mirrors the default set
    // on the field.
    if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) {
      output.WriteRawTag(80);
      output.WriteEnum((int) BatteryControlMode);
    }
    if (BatteryChargeDischargePower != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(BatteryChargeDischargePower);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Each branch below must match the matching branch of InternalWriteTo exactly, or the length
    // prefixes written for this message would be wrong.
    int size = 0;
    if (address_ != null) {
      // The 1 is the tag byte, and ComputeMessageSize adds the length prefix to the nested size,
      // so a 5-byte address costs 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
    }
    if (BatteryState != global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState.Undefined) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BatteryState);
    }
    if (BatteryCapacity != 0) {
      // A varint takes one byte for values 0 to 127, so a BatteryCapacity of 100 costs 1 + 1 = 2
      // bytes and one of 300 costs 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BatteryCapacity);
    }
    if (realTimeConsumptionCharging_ != 0F) {
      // A float always costs one tag byte plus 4 data bytes, so four non-zero floats add 4 × 5 =
      // 20 bytes.
      size += 1 + 4;
    }
    if (totalConsumptionCharging_ != 0F) {
      size += 1 + 4;
    }
    if (realTimeConsumptionDischarging_ != 0F) {
      size += 1 + 4;
    }
    if (totalConsumptionDischarging_ != 0F) {
      size += 1 + 4;
    }
    if (BatterySoc != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BatterySoc);
    }
    if (LowDischargeLimit != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LowDischargeLimit);
    }
    if (BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BatteryControlMode);
    }
    if (BatteryChargeDischargePower != 0) {
      // A negative value needs 10 varint bytes, so a BatteryChargeDischargePower of -500 costs 1 +
      // 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BatteryChargeDischargePower);
    }
    if (_unknownFields != null) {
      // Unknown fields are counted at their stored size, since they are written back unchanged.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SmartBatteryResponse other) {
    if (other == null) {
      return;
    }
    // A present Address in other is merged field by field into the existing one, which is created
    // first if absent, rather than replacing it.
    if (other.address_ != null) {
      if (address_ == null) {
        Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
      }
      Address.MergeFrom(other.Address);
    }
    // Each field is overwritten only when other's value is non-default, so merging a message with
    // BatterySoc 0 keeps a current BatterySoc of 80.
    if (other.BatteryState != global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState.Undefined) {
      BatteryState = other.BatteryState;
    }
    if (other.BatteryCapacity != 0) {
      BatteryCapacity = other.BatteryCapacity;
    }
    if (other.RealTimeConsumptionCharging != 0F) {
      RealTimeConsumptionCharging = other.RealTimeConsumptionCharging;
    }
    if (other.TotalConsumptionCharging != 0F) {
      TotalConsumptionCharging = other.TotalConsumptionCharging;
    }
    if (other.RealTimeConsumptionDischarging != 0F) {
      RealTimeConsumptionDischarging = other.RealTimeConsumptionDischarging;
    }
    if (other.TotalConsumptionDischarging != 0F) {
      TotalConsumptionDischarging = other.TotalConsumptionDischarging;
    }
    if (other.BatterySoc != 0) {
      BatterySoc = other.BatterySoc;
    }
    if (other.LowDischargeLimit != 0) {
      LowDischargeLimit = other.LowDischargeLimit;
    }
    // Because the test is against InverterControlled, a merge can never switch this field back to
    // InverterControlled once it holds another value.
    if (other.BatteryControlMode != global::be.cyladex.g3.proto.endpoints.BatteryControlMode.InverterControlled) {
      BatteryControlMode = other.BatteryControlMode;
    }
    if (other.BatteryChargeDischargePower != 0) {
      BatteryChargeDischargePower = other.BatteryChargeDischargePower;
    }
    // Unknown fields from both messages are combined rather than replaced.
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
    // ReadTag returns 0 at the end of the input, and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type,
          // is stored here rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Reusing an existing Address means a field that appears twice is merged into it, not
          // replaced.
          if (address_ == null) {
            Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          }
          input.ReadMessage(Address);
          break;
        }
        case 16: {
          // The raw number is cast with no range check, so a state value the enum does not name is
          // kept as it is.
          BatteryState = (global::be.cyladex.g3.proto.endpoints.SmartBatteryResponse.Types.BatteryState) input.ReadEnum();
          break;
        }
        case 24: {
          BatteryCapacity = input.ReadInt32();
          break;
        }
        case 37: {
          // Fixed 32-bit floats are read as exactly 4 bytes, which is the cost counted by
          // CalculateSize, and later occurrences of the same tag overwrite earlier ones.
          RealTimeConsumptionCharging = input.ReadFloat();
          break;
        }
        case 45: {
          TotalConsumptionCharging = input.ReadFloat();
          break;
        }
        case 53: {
          RealTimeConsumptionDischarging = input.ReadFloat();
          break;
        }
        case 61: {
          TotalConsumptionDischarging = input.ReadFloat();
          break;
        }
        case 64: {
          // The int fields are read as varints, so a negative value arrives from its 10-byte
          // sign-extended form.
          BatterySoc = input.ReadInt32();
          break;
        }
        case 72: {
          LowDischargeLimit = input.ReadInt32();
          break;
        }
        case 80: {
          // Like the state enum, the mode is cast unchecked, so a value not named in
          // BatteryControlMode is kept.
          BatteryControlMode = (global::be.cyladex.g3.proto.endpoints.BatteryControlMode) input.ReadEnum();
          break;
        }
        case 88: {
          BatteryChargeDischargePower = input.ReadInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the SmartBatteryResponse message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    /// <summary>
    /// Undefined = 0 is the value a missing field 2 reads back as, and it is never written.
    /// </summary>
    public enum BatteryState {
      [pbr::OriginalName("UNDEFINED")] Undefined = 0,
      [pbr::OriginalName("OFF")] Off = 1,
      [pbr::OriginalName("STANDBY")] Standby = 2,
      [pbr::OriginalName("CHARGING")] Charging = 3,
      [pbr::OriginalName("DISCHARGING")] Discharging = 4,
    }

  }
  #endregion

}
#endregion

}

#endregion Designer generated code
