/*
 * Holds a protobuf message made of a nested DeviceAddress and a FanSpeed enum, and converts it to
 * and from the binary wire format. Reading enters through Parser or MergeFrom(CodedInputStream)
 * and reaches InternalMergeFrom, which dispatches on each tag. Writing enters through WriteTo and
 * reaches InternalWriteTo, and CalculateSize must predict exactly the bytes that InternalWriteTo
 * emits. Writing, sizing, hashing and merging all skip a field at its default, which is a null
 * Address or a Speed of Undefined. Tags the type does not recognise collect in _unknownFields, so
 * they survive a read followed by a rewrite.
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
public sealed partial class FanCeilingResponse : pb::IMessage<FanCeilingResponse>
    , global::System.IEquatable<FanCeilingResponse>
    , pb::IDeepCloneable<FanCeilingResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser is shared by all callers, and its factory gives each parse a fresh empty instance
  /// for InternalMergeFrom to fill.
  /// </summary>
  private static readonly pb::MessageParser<FanCeilingResponse> _parser = new pb::MessageParser<FanCeilingResponse>(() => new FanCeilingResponse());
  /// <summary>
  /// This stays null until an unrecognised tag is read or merged in, so every use below checks for
  /// null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<FanCeilingResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The index selects this message's entry in the message list of the
    // StateUpdateServiceReflection descriptor, so it has to match this type's position in that
    // list.
    get { return StateUpdateServiceReflection.Descriptor.MessageTypes[22]; }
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
  public FanCeilingResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FanCeilingResponse(FanCeilingResponse other) : this() {
    // Address is cloned rather than shared, so editing the copy's nested message leaves the
    // original untouched, and Speed is an enum that copies by value.
    address_ = other.address_ != null ? other.address_.Clone() : null;
    speed_ = other.speed_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FanCeilingResponse Clone() {
    return new FanCeilingResponse(this);
  }

  /// <summary>Field number for the "address" field.</summary>
  public const int AddressFieldNumber = 1;
  /// <summary>
  /// A null value means the field is absent, so it is left out of the output, the size and the
  /// hash.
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

  /// <summary>Field number for the "speed" field.</summary>
  public const int SpeedFieldNumber = 2;
  /// <summary>
  /// Undefined is the default, and a Speed equal to it is never written, so a reader cannot tell it
  /// apart from a missing field.
  /// </summary>
  private global::be.cyladex.g3.proto.endpoints.FanSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::be.cyladex.g3.proto.endpoints.FanSpeed Speed {
    get { return speed_; }
    set {
      speed_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any object that is not a FanCeilingResponse becomes null here and so compares unequal.
    return Equals(other as FanCeilingResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(FanCeilingResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null addresses as equal and otherwise uses DeviceAddress's own
    // value comparison.
    if (!object.Equals(Address, other.Address)) return false;
    if (Speed != other.Speed) return false;
    // Unknown fields count too, so two messages with the same known fields but different
    // unrecognised data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each non-default field, so an empty message hashes to 1 and
    // fields at their default leave the hash unchanged, which keeps it consistent with Equals.
    int hash = 1;
    if (address_ != null) hash ^= Address.GetHashCode();
    if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= Speed.GetHashCode();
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
    if (address_ != null) {
      // Tag 10 is field 1 with wire type 2, length-delimited, because (1 << 3) | 2 = 10;
      // WriteMessage puts the nested message's length before its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Address);
    }
    if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
      // Tag 16 is field 2 with wire type 0, a varint, because (2 << 3) | 0 = 16.
      output.WriteRawTag(16);
      output.WriteEnum((int) Speed);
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
    if (address_ != null) {
      // The 1 is the single tag byte, and ComputeMessageSize adds the length prefix to the nested
      // size, so a 5-byte address costs 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
    }
    if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
      // An enum is written as a varint, so a value of 3 costs one tag byte plus one byte, giving 2
      // in total.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(FanCeilingResponse other) {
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
    // Only a non-default Speed overwrites this one, so merging a message whose Speed is Undefined
    // cannot reset a value already set here.
    if (other.Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
      Speed = other.Speed;
    }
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
          // Any tag not matched below, including a known field number with an unexpected wire
          // type, is kept here rather than dropped.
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
          // The raw number is cast with no range check, so a value that FanSpeed does not name is
          // kept as it is.
          Speed = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
