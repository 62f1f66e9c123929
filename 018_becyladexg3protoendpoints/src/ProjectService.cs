/*
 * Defines three protocol buffer messages: one holds a list of bus ids and an interface type, one
 * holds only a list of bus ids, and one holds an optional central unit number, an optional nested
 * bus list and an interface type. Each class writes itself through InternalWriteTo, and
 * CalculateSize must predict exactly the same byte count. Each class reads through
 * InternalMergeFrom, which dispatches on wire tags and keeps any unrecognised field in
 * _unknownFields so it is written back out unchanged. GetProjectInterfaceInfosRequest embeds a
 * BusList as Busses and hands cloning, merging, sizing and equality for it to that class.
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
  /// Message with a repeated int32 bus_id (field 1) and an interface_type enum (field 2), where the
  /// enum value All counts as unset and is never put on the wire.
  /// </summary>
  public sealed class InterfaceSearchRequest : pb::IMessage<InterfaceSearchRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty instance, which the parse methods then fill
    /// through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<InterfaceSearchRequest> _parser = new pb::MessageParser<InterfaceSearchRequest>(() => new InterfaceSearchRequest());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged in, so the size, write
    /// and hash paths check for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<InterfaceSearchRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position in the file descriptor's message list, so it must agree
      // with the order registered in ProjectServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InterfaceSearchRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InterfaceSearchRequest(InterfaceSearchRequest other) : this() {
      // Cloning the repeated field gives the copy its own list, so adding to one instance's BusId
      // does not change the other.
      busId_ = other.busId_.Clone();
      interfaceType_ = other.interfaceType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InterfaceSearchRequest Clone() {
      return new InterfaceSearchRequest(this);
    }

    /// <summary>Field number for the "bus_id" field.</summary>
    public const int BusIdFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left by three with wire type 2, so bus ids are written packed into
    /// one length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_busId_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> busId_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> BusId {
      get { return busId_; }
    }

    /// <summary>Field number for the "interface_type" field.</summary>
    public const int InterfaceTypeFieldNumber = 2;
    /// <summary>
    /// All is the starting value and acts as the default, so a freshly made request has no
    /// interface filter on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.InterfaceType interfaceType_ = global::be.cyladex.g3.proto.endpoints.InterfaceType.All;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.InterfaceType InterfaceType {
      get { return interfaceType_; }
      set {
        interfaceType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as InterfaceSearchRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(InterfaceSearchRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements in order, so [1,2] and [2,1] are not equal.
      if(!busId_.Equals(other.busId_)) return false;
      if (InterfaceType != other.InterfaceType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= busId_.GetHashCode();
      // The enum is mixed into the hash only when it differs from All, which mirrors the rule that
      // All is never serialized.
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) hash ^= InterfaceType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, not as wire bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so field output is defined in one
      // place.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes nothing for an empty list; for [3, 300] it writes tag 10, length 3, then 03 and AC
      // 02, five bytes in total.
      busId_.WriteTo(ref output, _repeated_busId_codec);
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        // Tag 16 is field 2 with varint wire type 0, followed by the enum's integer value.
        output.WriteRawTag(16);
        output.WriteEnum((int) InterfaceType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += busId_.CalculateSize(_repeated_busId_codec);
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        // One byte for tag 16 plus the varint size of the enum value, matching what
        // InternalWriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InterfaceType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(InterfaceSearchRequest other) {
      if (other == null) {
        return;
      }
      // Appends the other list's ids after the current ones, with no removal of duplicates.
      busId_.Add(other.busId_);
      // An All value in other cannot overwrite a non-default value here, so merging can never
      // reset the filter back to All.
      if (other.InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        InterfaceType = other.InterfaceType;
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
      // ReadTag returns 0 at the end of the message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Fields with unrecognised tags are stored rather than dropped, so a later WriteTo
            // reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Both tags belong to field 1: 8 is an unpacked varint and 10 is the packed block, so
          // either encoding is accepted and appended.
          case 8:
          case 10: {
            busId_.AddEntriesFrom(ref input, _repeated_busId_codec);
            break;
          }
          case 16: {
            // The integer is cast without checking it against named values, so an unknown enum
            // number is kept as a number and written back out.
            InterfaceType = (global::be.cyladex.g3.proto.endpoints.InterfaceType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message holding only a repeated int32 bus_id, declared as field number 2 rather than 1, and
  /// used as the nested Busses value of GetProjectInterfaceInfosRequest.
  /// </summary>
  public sealed class BusList : pb::IMessage<BusList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<BusList> _parser = new pb::MessageParser<BusList>(() => new BusList());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<BusList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 must match this message's position in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BusList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BusList(BusList other) : this() {
      // The list is cloned so the copy's ids can change without touching the source.
      busId_ = other.busId_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BusList Clone() {
      return new BusList(this);
    }

    /// <summary>Field number for the "bus_id" field.</summary>
    public const int BusIdFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so ids go out packed; for [7] that is 12 01 07 in hex,
    /// three bytes.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_busId_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> busId_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> BusId {
      get { return busId_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as BusList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(BusList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only if both lists hold the same ids in the same order and the unknown fields match.
      if(!busId_.Equals(other.busId_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= busId_.GetHashCode();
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
      busId_.WriteTo(ref output, _repeated_busId_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Packed size covers the tag, the length prefix and every varint; an empty list adds 0.
      size += busId_.CalculateSize(_repeated_busId_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(BusList other) {
      if (other == null) {
        return;
      }
      // Ids from other are appended, so merging a list into itself doubles it.
      busId_.Add(other.busId_);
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
          // 18 is the packed form of field 2 and 16 the unpacked varint form; both feed the same
          // list.
          case 18:
          case 16: {
            busId_.AddEntriesFrom(ref input, _repeated_busId_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with two single-member oneofs, central_unit (field 1) and required_bus (field 2), plus
  /// an interface_type enum (field 3), so presence of the first two is tracked by a case enum
  /// rather than by value.
  /// </summary>
  public sealed class GetProjectInterfaceInfosRequest : pb::IMessage<GetProjectInterfaceInfosRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetProjectInterfaceInfosRequest> _parser = new pb::MessageParser<GetProjectInterfaceInfosRequest>(() => new GetProjectInterfaceInfosRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GetProjectInterfaceInfosRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ProjectServiceReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetProjectInterfaceInfosRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetProjectInterfaceInfosRequest(GetProjectInterfaceInfosRequest other) : this() {
      interfaceType_ = other.interfaceType_;
      // Only a set oneof is copied, so an unset central unit stays None in the copy instead of
      // becoming 0.
      switch (other.CentralUnitCase) {
        case CentralUnitOneofCase.CentralUnitNumber:
          CentralUnitNumber = other.CentralUnitNumber;
          break;
      }
      switch (other.RequiredBusCase) {
        case RequiredBusOneofCase.Busses:
          // Busses is cloned, so the copy does not share the nested BusList with the source.
          Busses = other.Busses.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetProjectInterfaceInfosRequest Clone() {
      return new GetProjectInterfaceInfosRequest(this);
    }

    /// <summary>Field number for the "central_unit_number" field.</summary>
    public const int CentralUnitNumberFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CentralUnitNumber {
      // Returns 0 when the oneof holds nothing, so a read of 0 alone cannot tell unset from set to
      // 0; check CentralUnitCase for that.
      get { return centralUnitCase_ == CentralUnitOneofCase.CentralUnitNumber ? (int) centralUnit_ : 0; }
      set {
        // Assigning any value, including 0, marks the oneof as set, and the value will then be
        // serialized.
        centralUnit_ = value;
        centralUnitCase_ = CentralUnitOneofCase.CentralUnitNumber;
      }
    }

    /// <summary>Field number for the "busses" field.</summary>
    public const int BussesFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.BusList Busses {
      get { return requiredBusCase_ == RequiredBusOneofCase.Busses ? (global::be.cyladex.g3.proto.endpoints.BusList) requiredBus_ : null; }
      set {
        requiredBus_ = value;
        // Assigning null clears the oneof case to None instead of storing a null message.
        requiredBusCase_ = value == null ? RequiredBusOneofCase.None : RequiredBusOneofCase.Busses;
      }
    }

    /// <summary>Field number for the "interface_type" field.</summary>
    public const int InterfaceTypeFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.InterfaceType interfaceType_ = global::be.cyladex.g3.proto.endpoints.InterfaceType.All;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.InterfaceType InterfaceType {
      get { return interfaceType_; }
      set {
        interfaceType_ = value;
      }
    }

    /// <summary>
    /// Boxed storage for the central_unit oneof; the case field decides how it is read back.
    /// </summary>
    private object centralUnit_;
    /// <summary>Enum of possible cases for the "central_unit" oneof.</summary>
    public enum CentralUnitOneofCase {
      None = 0,
      CentralUnitNumber = 1,
    }
    /// <summary>
    /// Starts as None, so a new request carries no central unit number.
    /// </summary>
    private CentralUnitOneofCase centralUnitCase_ = CentralUnitOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CentralUnitOneofCase CentralUnitCase {
      get { return centralUnitCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCentralUnit() {
      // Resets both the case and the stored value, after which CentralUnitNumber reads 0 again.
      centralUnitCase_ = CentralUnitOneofCase.None;
      centralUnit_ = null;
    }

    /// <summary>
    /// Storage for the required_bus oneof, holding a BusList only while the case is Busses.
    /// </summary>
    private object requiredBus_;
    /// <summary>Enum of possible cases for the "required_bus" oneof.</summary>
    public enum RequiredBusOneofCase {
      None = 0,
      Busses = 2,
    }
    private RequiredBusOneofCase requiredBusCase_ = RequiredBusOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequiredBusOneofCase RequiredBusCase {
      get { return requiredBusCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequiredBus() {
      requiredBusCase_ = RequiredBusOneofCase.None;
      // After clearing, Busses reads null and nothing is written for field 2.
      requiredBus_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetProjectInterfaceInfosRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GetProjectInterfaceInfosRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Values are compared first and the cases after, so an unset central unit and one set to 0
      // both read 0 yet still differ at the case check.
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      if (!object.Equals(Busses, other.Busses)) return false;
      if (InterfaceType != other.InterfaceType) return false;
      if (CentralUnitCase != other.CentralUnitCase) return false;
      if (RequiredBusCase != other.RequiredBusCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each oneof value is hashed only when its case is set, and the cases themselves are XORed
      // in below so set and unset states hash apart.
      if (centralUnitCase_ == CentralUnitOneofCase.CentralUnitNumber) hash ^= CentralUnitNumber.GetHashCode();
      if (requiredBusCase_ == RequiredBusOneofCase.Busses) hash ^= Busses.GetHashCode();
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) hash ^= InterfaceType.GetHashCode();
      hash ^= (int) centralUnitCase_;
      hash ^= (int) requiredBusCase_;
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
      // Written whenever the case is set, even for 0, because oneof members carry explicit
      // presence.
      if (centralUnitCase_ == CentralUnitOneofCase.CentralUnitNumber) {
        output.WriteRawTag(8);
        output.WriteInt32(CentralUnitNumber);
      }
      if (requiredBusCase_ == RequiredBusOneofCase.Busses) {
        // Tag 18 is field 2 length-delimited; WriteMessage puts the BusList size in front of its
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Busses);
      }
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        // Tag 24 is field 3 with varint wire type 0.
        output.WriteRawTag(24);
        output.WriteEnum((int) InterfaceType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (centralUnitCase_ == CentralUnitOneofCase.CentralUnitNumber) {
        // One tag byte plus the varint length; a negative number takes ten bytes as a
        // sign-extended varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CentralUnitNumber);
      }
      if (requiredBusCase_ == RequiredBusOneofCase.Busses) {
        // One tag byte plus the nested size with its length prefix, which depends on
        // BusList.CalculateSize agreeing with its own writer.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Busses);
      }
      if (InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InterfaceType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GetProjectInterfaceInfosRequest other) {
      if (other == null) {
        return;
      }
      // All in other leaves the current interface type in place, as in the other request message.
      if (other.InterfaceType != global::be.cyladex.g3.proto.endpoints.InterfaceType.All) {
        InterfaceType = other.InterfaceType;
      }
      switch (other.CentralUnitCase) {
        case CentralUnitOneofCase.CentralUnitNumber:
          // A set central unit in other replaces this one, even with 0, while an unset one leaves
          // this value alone.
          CentralUnitNumber = other.CentralUnitNumber;
          break;
      }
      switch (other.RequiredBusCase) {
        case RequiredBusOneofCase.Busses:
          // When this request has no bus list yet an empty one is made first, so other's ids are
          // appended instead of replacing an existing list.
          if (Busses == null) {
            Busses = new global::be.cyladex.g3.proto.endpoints.BusList();
          }
          Busses.MergeFrom(other.Busses);
          break;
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
          case 8: {
            // A repeated field 1 on the wire simply overwrites the earlier value, so the last one
            // read wins.
            CentralUnitNumber = input.ReadInt32();
            break;
          }
          case 18: {
            // A fresh builder is filled with any existing Busses, so several field 2 entries in
            // one input merge their ids instead of keeping only the last.
            global::be.cyladex.g3.proto.endpoints.BusList subBuilder = new global::be.cyladex.g3.proto.endpoints.BusList();
            if (requiredBusCase_ == RequiredBusOneofCase.Busses) {
              subBuilder.MergeFrom(Busses);
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the
            // builder.
            input.ReadMessage(subBuilder);
            // Going through the setter also sets the oneof case to Busses.
            Busses = subBuilder;
            break;
          }
          case 24: {
            // The enum is cast without a range check, so unknown numbers survive a parse and
            // rewrite.
            InterfaceType = (global::be.cyladex.g3.proto.endpoints.InterfaceType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  #endregion


}

#endregion Designer generated code
