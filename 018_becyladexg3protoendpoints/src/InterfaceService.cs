/*
 * Defines two Protocol Buffers message types for the interface service. IrResponse carries a bus
 * address plus a oneof holding either an IrProgress or an IrCodeRecorded payload.
 * SendInterfaceMessageRequest carries a bus address, an integer bus command, a raw byte body and
 * an optional correlation string. Each type writes itself through InternalWriteTo and sizes itself
 * through CalculateSize, which test the same conditions so the computed size matches the bytes
 * written. Each reads through InternalMergeFrom, which dispatches on wire tags and keeps any
 * unrecognised tag in _unknownFields so it is written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

#region Messages
public sealed partial class IrResponse : pb::IMessage<IrResponse>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser that builds each instance through the parameterless constructor, so
  /// OnConstruction runs for parsed messages too.
  /// </summary>
  private static readonly pb::MessageParser<IrResponse> _parser = new pb::MessageParser<IrResponse>(() => new IrResponse());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<IrResponse> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // Index 21 into the shared file descriptor's message list; it must stay in step with where
    // this message sits in that descriptor.
    get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[21]; }
  }
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public IrResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep copy: the address and whichever oneof payload is set are cloned, so editing the copy's
  /// sub-messages never touches the source.
  /// </summary>
  public IrResponse(IrResponse other) : this() {
    interfaceAddress_ = other.interfaceAddress_ != null ? other.interfaceAddress_.Clone() : null;
    // Only the active oneof case is copied; with None, the new instance keeps its default of no
    // payload.
    switch (other.ResponseDataCase) {
      case ResponseDataOneofCase.Progress:
        Progress = other.Progress.Clone();
        break;
      case ResponseDataOneofCase.Recorded:
        Recorded = other.Recorded.Clone();
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public IrResponse Clone() {
    return new IrResponse(this);
  }

  /// <summary>Field number for the "interface_address" field.</summary>
  public const int InterfaceAddressFieldNumber = 1;
  private global::be.cyladex.g3.proto.endpoints.BusAddress interfaceAddress_;
  public global::be.cyladex.g3.proto.endpoints.BusAddress InterfaceAddress {
    get { return interfaceAddress_; }
    set {
      interfaceAddress_ = value;
    }
  }

  /// <summary>Field number for the "progress" field.</summary>
  public const int ProgressFieldNumber = 2;
  /// <summary>
  /// Progress and Recorded share responseData_. Assigning one replaces the other, assigning null
  /// resets the case to None, and the getter returns null whenever the other case is active.
  /// </summary>
  public global::be.cyladex.g3.proto.endpoints.IrProgress Progress {
    get { return responseDataCase_ == ResponseDataOneofCase.Progress ? (global::be.cyladex.g3.proto.endpoints.IrProgress) responseData_ : null; }
    set {
      responseData_ = value;
      responseDataCase_ = value == null ? ResponseDataOneofCase.None : ResponseDataOneofCase.Progress;
    }
  }

  /// <summary>Field number for the "recorded" field.</summary>
  public const int RecordedFieldNumber = 3;
  public global::be.cyladex.g3.proto.endpoints.IrCodeRecorded Recorded {
    get { return responseDataCase_ == ResponseDataOneofCase.Recorded ? (global::be.cyladex.g3.proto.endpoints.IrCodeRecorded) responseData_ : null; }
    set {
      responseData_ = value;
      responseDataCase_ = value == null ? ResponseDataOneofCase.None : ResponseDataOneofCase.Recorded;
    }
  }

  /// <summary>
  /// Single storage slot for the oneof; responseDataCase_ records which type it currently holds,
  /// and the casts in the getters depend on the two being kept in step.
  /// </summary>
  private object responseData_;
  /// <summary>Enum of possible cases for the "response_data" oneof.</summary>
  public enum ResponseDataOneofCase {
    /// <summary>
    /// Case values equal the field numbers, so (int)ResponseDataCase gives 0, 2 or 3.
    /// </summary>
    None = 0,
    Progress = 2,
    Recorded = 3,
  }
  private ResponseDataOneofCase responseDataCase_ = ResponseDataOneofCase.None;
  public ResponseDataOneofCase ResponseDataCase {
    get { return responseDataCase_; }
  }

  /// <summary>
  /// Clears both slot and case together, leaving no stale payload behind for a later getter cast.
  /// </summary>
  public void ClearResponseData() {
    responseDataCase_ = ResponseDataOneofCase.None;
    responseData_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as IrResponse);
  }

  public bool Equals(IrResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(InterfaceAddress, other.InterfaceAddress)) return false;
    // Both getters return null outside their own case, so two messages with no payload compare
    // equal here; the case check below then separates any remaining mismatch.
    if (!object.Equals(Progress, other.Progress)) return false;
    if (!object.Equals(Recorded, other.Recorded)) return false;
    if (ResponseDataCase != other.ResponseDataCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (interfaceAddress_ != null) hash ^= InterfaceAddress.GetHashCode();
    if (responseDataCase_ == ResponseDataOneofCase.Progress) hash ^= Progress.GetHashCode();
    if (responseDataCase_ == ResponseDataOneofCase.Recorded) hash ^= Recorded.GetHashCode();
    // Mixing in the case number keeps the hash of an empty Progress apart from that of an empty
    // Recorded.
    hash ^= (int) responseDataCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (interfaceAddress_ != null) {
      // Tag 10 is field 1 with wire type 2 (1<<3 | 2), the length-delimited form used for embedded
      // messages; likewise 18 is field 2 and 26 is field 3.
      output.WriteRawTag(10);
      output.WriteMessage(InterfaceAddress);
    }
    if (responseDataCase_ == ResponseDataOneofCase.Progress) {
      output.WriteRawTag(18);
      output.WriteMessage(Progress);
    }
    if (responseDataCase_ == ResponseDataOneofCase.Recorded) {
      output.WriteRawTag(26);
      output.WriteMessage(Recorded);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (interfaceAddress_ != null) {
      // The leading 1 is the one-byte tag; every field number here is below 16, so each tag fits
      // in a single varint byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceAddress);
    }
    if (responseDataCase_ == ResponseDataOneofCase.Progress) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Progress);
    }
    if (responseDataCase_ == ResponseDataOneofCase.Recorded) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Recorded);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merging never discards data already held: an existing address is merged into rather than
  /// replaced, and null input is ignored.
  /// </summary>
  public void MergeFrom(IrResponse other) {
    if (other == null) {
      return;
    }
    if (other.interfaceAddress_ != null) {
      if (interfaceAddress_ == null) {
        InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
      }
      InterfaceAddress.MergeFrom(other.InterfaceAddress);
    }
    // If this holds Recorded and other holds Progress, the Progress getter returns null, so a
    // fresh IrProgress is created and its assignment drops the Recorded payload.
    switch (other.ResponseDataCase) {
      case ResponseDataOneofCase.Progress:
        if (Progress == null) {
          Progress = new global::be.cyladex.g3.proto.endpoints.IrProgress();
        }
        Progress.MergeFrom(other.Progress);
        break;
      case ResponseDataOneofCase.Recorded:
        if (Recorded == null) {
          Recorded = new global::be.cyladex.g3.proto.endpoints.IrCodeRecorded();
        }
        Recorded.MergeFrom(other.Recorded);
        break;
    }
    // Unknown fields from both sides are combined instead of the other side's overwriting this
    // one's.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not handled below, including a known field number sent with an unexpected wire
          // type, is stored as an unknown field.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (interfaceAddress_ == null) {
            InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
          }
          input.ReadMessage(InterfaceAddress);
          break;
        }
        case 18: {
          // A repeated occurrence of the same oneof message merges into the current value, because
          // the existing Progress is copied into the builder before reading; a Recorded payload is
          // simply replaced.
          global::be.cyladex.g3.proto.endpoints.IrProgress subBuilder = new global::be.cyladex.g3.proto.endpoints.IrProgress();
          if (responseDataCase_ == ResponseDataOneofCase.Progress) {
            subBuilder.MergeFrom(Progress);
          }
          input.ReadMessage(subBuilder);
          Progress = subBuilder;
          break;
        }
        case 26: {
          global::be.cyladex.g3.proto.endpoints.IrCodeRecorded subBuilder = new global::be.cyladex.g3.proto.endpoints.IrCodeRecorded();
          if (responseDataCase_ == ResponseDataOneofCase.Recorded) {
            subBuilder.MergeFrom(Recorded);
          }
          input.ReadMessage(subBuilder);
          Recorded = subBuilder;
          break;
        }
      }
    }
  }

}

public sealed partial class SendInterfaceMessageRequest : pb::IMessage<SendInterfaceMessageRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SendInterfaceMessageRequest> _parser = new pb::MessageParser<SendInterfaceMessageRequest>(() => new SendInterfaceMessageRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<SendInterfaceMessageRequest> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // Index 22 in the same descriptor list, directly after IrResponse.
    get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[22]; }
  }
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public SendInterfaceMessageRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The address is deep-cloned; the body is shared by reference, which is sound because ByteString
  /// is immutable.
  /// </summary>
  public SendInterfaceMessageRequest(SendInterfaceMessageRequest other) : this() {
    interfaceAddress_ = other.interfaceAddress_ != null ? other.interfaceAddress_.Clone() : null;
    busCommand_ = other.busCommand_;
    body_ = other.body_;
    // The correlation id is copied only when set, so an unset source leaves the copy's case at
    // None.
    switch (other.CorrelationCase) {
      case CorrelationOneofCase.CorrelationId:
        CorrelationId = other.CorrelationId;
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SendInterfaceMessageRequest Clone() {
    return new SendInterfaceMessageRequest(this);
  }

  /// <summary>Field number for the "interface_address" field.</summary>
  public const int InterfaceAddressFieldNumber = 1;
  private global::be.cyladex.g3.proto.endpoints.BusAddress interfaceAddress_;
  public global::be.cyladex.g3.proto.endpoints.BusAddress InterfaceAddress {
    get { return interfaceAddress_; }
    set {
      interfaceAddress_ = value;
    }
  }

  /// <summary>Field number for the "bus_command" field.</summary>
  public const int BusCommandFieldNumber = 2;
  private int busCommand_;
  public int BusCommand {
    get { return busCommand_; }
    set {
      busCommand_ = value;
    }
  }

  /// <summary>Field number for the "body" field.</summary>
  public const int BodyFieldNumber = 3;
  /// <summary>
  /// Starts as an empty ByteString rather than null, so Body.Length checks elsewhere never see a
  /// null.
  /// </summary>
  private pb::ByteString body_ = pb::ByteString.Empty;
  public pb::ByteString Body {
    get { return body_; }
    set {
      // Rejects null; clearing the body means assigning ByteString.Empty.
      body_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "correlation_id" field.</summary>
  public const int CorrelationIdFieldNumber = 4;
  /// <summary>
  /// Reads "" when unset. Setting it, even to "", marks the case as CorrelationId, so an empty id
  /// that was set explicitly is still written and still counts as present.
  /// </summary>
  public string CorrelationId {
    get { return correlationCase_ == CorrelationOneofCase.CorrelationId ? (string) correlation_ : ""; }
    set {
      correlation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      correlationCase_ = CorrelationOneofCase.CorrelationId;
    }
  }

  /// <summary>Enum of possible cases for the "correlation" oneof.</summary>
  public enum CorrelationOneofCase {
    None = 0,
    CorrelationId = 4,
  }
  /// <summary>
  /// Oneof slot holding the correlation string; correlationCase_ says whether it is set.
  /// </summary>
  private object correlation_;
  private CorrelationOneofCase correlationCase_ = CorrelationOneofCase.None;
  public CorrelationOneofCase CorrelationCase {
    get { return correlationCase_; }
  }

  public void ClearCorrelation() {
    correlationCase_ = CorrelationOneofCase.None;
    correlation_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as SendInterfaceMessageRequest);
  }

  public bool Equals(SendInterfaceMessageRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(InterfaceAddress, other.InterfaceAddress)) return false;
    if (BusCommand != other.BusCommand) return false;
    if (Body != other.Body) return false;
    // Unset and set-to-empty both read as "" here; the case comparison on the next line tells them
    // apart.
    if (CorrelationId != other.CorrelationId) return false;
    if (CorrelationCase != other.CorrelationCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (interfaceAddress_ != null) hash ^= InterfaceAddress.GetHashCode();
    if (BusCommand != 0) hash ^= BusCommand.GetHashCode();
    // Empty bodies add nothing, matching the rule that empty bytes are never written.
    if (Body.Length != 0) hash ^= Body.GetHashCode();
    if (correlationCase_ == CorrelationOneofCase.CorrelationId) hash ^= CorrelationId.GetHashCode();
    hash ^= (int) correlationCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (interfaceAddress_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(InterfaceAddress);
    }
    // Zero is the default and is omitted from the output. For example, BusCommand 0 produces no
    // bytes, while 5 produces tag 16 (field 2, varint wire type) and then the byte 5.
    if (BusCommand != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(BusCommand);
    }
    if (Body.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(Body);
    }
    // Presence, not content, decides whether the id is written; a set empty id writes tag 34 then
    // a zero length.
    if (correlationCase_ == CorrelationOneofCase.CorrelationId) {
      output.WriteRawTag(34);
      output.WriteString(CorrelationId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (interfaceAddress_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceAddress);
    }
    if (BusCommand != 0) {
      // ComputeInt32Size sizes negative values as ten-byte varints, as WriteInt32 writes them, so
      // the total still matches the output.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BusCommand);
    }
    if (Body.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Body);
    }
    if (correlationCase_ == CorrelationOneofCase.CorrelationId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CorrelationId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SendInterfaceMessageRequest other) {
    if (other == null) {
      return;
    }
    if (other.interfaceAddress_ != null) {
      if (interfaceAddress_ == null) {
        InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
      }
      InterfaceAddress.MergeFrom(other.InterfaceAddress);
    }
    // A zero or empty value in other cannot reset a value already set here, because scalars are
    // copied only when non-default.
    if (other.BusCommand != 0) {
      BusCommand = other.BusCommand;
    }
    if (other.Body.Length != 0) {
      Body = other.Body;
    }
    // Copies the id only when other has one, leaving this instance's correlation untouched
    // otherwise.
    switch (other.CorrelationCase) {
      case CorrelationOneofCase.CorrelationId:
        CorrelationId = other.CorrelationId;
        break;
    }

    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (interfaceAddress_ == null) {
            InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
          }
          input.ReadMessage(InterfaceAddress);
          break;
        }
        case 16: {
          // Later occurrences of a scalar tag overwrite earlier ones, so the last value in the
          // input wins.
          BusCommand = input.ReadInt32();
          break;
        }
        case 26: {
          Body = input.ReadBytes();
          break;
        }
        case 34: {
          // Reading any correlation_id, even an empty string, sets the oneof case, so presence
          // survives a write and read round trip.
          CorrelationId = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
