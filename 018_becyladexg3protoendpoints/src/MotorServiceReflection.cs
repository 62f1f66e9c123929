/*
 * Defines the three request messages of a motor-control gRPC service, and the service itself with
 * server and client halves. The static constructor builds one descriptor for all of them on top of
 * the Empty and shared-message descriptors, and each message's Descriptor reads its own entry by
 * index. Every message keeps its fields in private members, leaves defaults off the wire and keeps
 * unknown data. Their parse and merge steps overwrite scalars but merge nested DeviceAddress
 * values. MotorService declares six unary methods that all return Empty: the client sends them and
 * BindService routes them to a MotorServiceBase subclass.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from motor_service.proto</summary>
  public static partial class MotorServiceReflection {
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Reading StateUpdateServiceReflection.Descriptor below runs that class's static
    /// initialisation first if it has not run yet. If it throws, this initialiser fails too, and
    /// later uses of this type raise TypeInitializationException.
    /// </summary>
    static MotorServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNtb3Rvcl9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGhVzaGFy",
            "ZWRfbWVzc2FnZXMucHJvdG8ijgEKC0dvVG9SZXF1ZXN0EicKB2FkZHJlc3MY",
            "ASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSHAoIcG9zaXRpb24YAiAB",
            "KAVIAFIIcG9zaXRpb24SLgoJZGlyZWN0aW9uGAMgASgOMg5Nb3RvckRpcmVj",
            "dGlvbkgAUglkaXJlY3Rpb25CCAoGdGFyZ2V0IrQBCg1Ub2dnbGVSZXF1ZXN0",
            "EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSOgoQ",
            "dG9nZ2xlX2JlaGF2aW91chgCIAEoDjIPVG9nZ2xlQmVoYXZpb3VyUg90b2dn",
            "bGVCZWhhdmlvdXIiPgoPVG9nZ2xlQmVoYXZpb3VyEhIKDlRPR0dMRV9VUF9E",
            "T1dOEAASCwoHVVBfRE9XThABEgoKBlRPR0dMRRACIm4KFlNldEF1dG9GdW5j",
            "dGlvblJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IH",
            "YWRkcmVzcxIrChFlbmFibGVfcHJvdGVjdGlvbhgCIAEoCFIQZW5hYmxlUHJv",
            "dGVjdGlvbjLPAgoMTW90b3JTZXJ2aWNlEisKBEdvVG8SC0dvVG9SZXF1ZXN0",
            "GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Ei8KBlRvZ2dsZRINVG9nZ2xlUmVx",
            "dWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRItCgRTdG9wEg1EZXZpY2VB",
            "ZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkEKD1NldEF1dG9GdW5j",
            "dGlvbhIWU2V0QXV0b0Z1bmN0aW9uUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRI7ChJUb2dnbGVBdXRvRnVuY3Rpb24SDURldmljZUFkZHJlc3Ma",
            "Fi5nb29nbGUucHJvdG9idWYuRW1wdHkSMgoJQ2FsaWJyYXRlEg1EZXZpY2VB",
            "ZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The Empty and shared-message descriptors are passed as dependencies so that the
      // DeviceAddress fields and Empty results used here can be resolved. "Target" is the C# name
      // of GoToRequest's oneof. ToggleRequest lists its nested enum type so reflection can map it.
      // The three entries must stay in the same order as MessageTypes[0], [1] and [2].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GoToRequest), global::be.cyladex.g3.proto.endpoints.GoToRequest.Parser, new[]{ "Address", "Position", "Direction" }, new[]{ "Target" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ToggleRequest), global::be.cyladex.g3.proto.endpoints.ToggleRequest.Parser, new[]{ "Address", "ToggleBehaviour" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest), global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest.Parser, new[]{ "Address", "EnableProtection" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class GoToRequest : pb::IMessage<GoToRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GoToRequest> _parser = new pb::MessageParser<GoToRequest>(() => new GoToRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GoToRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.MotorServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GoToRequest() { }
    /// <summary>
    /// Address is cloned so the copy owns its own DeviceAddress. The oneof is copied through its
    /// setter, so the copy gets the same case; a source with None leaves the copy at None.
    /// </summary>
    public GoToRequest(GoToRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.TargetCase) {
        case TargetOneofCase.Position:
          Position = other.Position;
          break;
        case TargetOneofCase.Direction:
          Direction = other.Direction;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GoToRequest Clone() { return new GoToRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// Null means absent. Reading Address never creates one; only MergeFrom, parsing or the setter
    /// do. Check for null before using it.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PositionFieldNumber = 2;
    /// <summary>
    /// Position and Direction share target_, so setting one switches TargetCase and discards the
    /// other. While the case is not Position this returns 0. Read TargetCase to tell "Position is
    /// 0" apart from "no target".
    /// </summary>
    public int Position {
      get { return targetCase_ == TargetOneofCase.Position ? (int) target_ : 0; }
      set { target_ = value; targetCase_ = TargetOneofCase.Position; }
    }
    public const int DirectionFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.MotorDirection Direction {
      // Outside the Direction case this returns MotorDirection.Open, so reading Open can also mean
      // that no direction was set.
      get { return targetCase_ == TargetOneofCase.Direction ? (global::be.cyladex.g3.proto.endpoints.MotorDirection) target_ : global::be.cyladex.g3.proto.endpoints.MotorDirection.Open; }
      set { target_ = value; targetCase_ = TargetOneofCase.Direction; }
    }
    /// <summary>
    /// Holds either a boxed int or a boxed MotorDirection, according to targetCase_. Unboxing with
    /// the wrong case would throw, which is why both getters check the case first.
    /// </summary>
    private object target_;
    /// <summary>
    /// The values equal the field numbers 2 and 3, and None stands for no choice.
    /// </summary>
    public enum TargetOneofCase {
      None = 0,
      Position = 2,
      Direction = 3,
    }
    private TargetOneofCase targetCase_ = TargetOneofCase.None;
    public TargetOneofCase TargetCase { get { return targetCase_; } }
    /// <summary>
    /// Returns to no target: afterwards neither field is written, and both getters return their
    /// defaults.
    /// </summary>
    public void ClearTarget() {
      targetCase_ = TargetOneofCase.None;
      target_ = null;
    }
    public override bool Equals(object other) { return Equals(other as GoToRequest); }
    /// <summary>
    /// TargetCase is compared as well because the getters hide it. A message with Position = 0 and
    /// one with no target both read Position 0 and Direction Open; only the case tells them apart.
    /// </summary>
    public bool Equals(GoToRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Position != other.Position) return false;
      if (Direction != other.Direction) return false;
      if (TargetCase != other.TargetCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (targetCase_ == TargetOneofCase.Position) hash ^= Position.GetHashCode();
      if (targetCase_ == TargetOneofCase.Direction) hash ^= Direction.GetHashCode();
      // The case number is mixed in so that Position = 0 and no target hash differently: 1 ^ 0 ^ 2
      // = 3 versus 1.
      hash ^= (int) targetCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // The chosen oneof member is written even when it holds its default, so Position = 0 still
      // goes on the wire and survives a round trip. Tag 16 is (2 << 3) | 0, a varint.
      if (targetCase_ == TargetOneofCase.Position) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      if (targetCase_ == TargetOneofCase.Direction) {
        // Tag 24 is field 3 as a varint; the enum travels as its number.
        output.WriteRawTag(24);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A nested message costs the tag byte, a length prefix and its body. Position = 300 takes 1
      // + 2 = 3 bytes. A negative Position is sign-extended and takes 1 + 10 = 11 bytes.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (targetCase_ == TargetOneofCase.Position) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (targetCase_ == TargetOneofCase.Direction) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GoToRequest other) {
      if (other == null) return;
      // An incoming Address is merged field by field into the existing one, which is created first
      // if absent, rather than replacing it.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // A choice set in other replaces whatever this message had: Direction here and Position 5
      // there gives Position 5. When other has None, the current target is kept.
      switch (other.TargetCase) {
        case TargetOneofCase.Position:
          Position = other.Position;
          break;
        case TargetOneofCase.Direction:
          Direction = other.Direction;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 all merge into the same DeviceAddress, so an address
            // split across records is combined.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // Tags 16 and 24 both go through the setters, so whichever is read last decides the
            // oneof.
            Position = input.ReadInt32();
            break;
          }
          case 24: {
            // The number read is cast without a range check, so values outside the declared
            // MotorDirection members are kept as plain numbers.
            Direction = (global::be.cyladex.g3.proto.endpoints.MotorDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ToggleRequest : pb::IMessage<ToggleRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ToggleRequest> _parser = new pb::MessageParser<ToggleRequest>(() => new ToggleRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ToggleRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.MotorServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ToggleRequest() { }
    public ToggleRequest(ToggleRequest other) : this() {
      // The Address is cloned, as in GoToRequest, so the copy and the original do not share one
      // DeviceAddress.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      toggleBehaviour_ = other.toggleBehaviour_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ToggleRequest Clone() { return new ToggleRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ToggleBehaviourFieldNumber = 2;
    /// <summary>
    /// ToggleUpDown is the zero value and the default; it is the one value left off the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour toggleBehaviour_ = global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour.ToggleUpDown;
    public global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour ToggleBehaviour {
      get { return toggleBehaviour_; }
      set { toggleBehaviour_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ToggleRequest); }
    public bool Equals(ToggleRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (ToggleBehaviour != other.ToggleBehaviour) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      // ToggleUpDown is skipped, so a message holding it hashes like one that never set the field.
      if (ToggleBehaviour != global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour.ToggleUpDown) hash ^= ToggleBehaviour.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Only non-zero behaviours are written. UpDown adds tag 16 and one byte, 2 bytes in all;
      // ToggleUpDown adds nothing.
      if (ToggleBehaviour != global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour.ToggleUpDown) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ToggleBehaviour);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (ToggleBehaviour != global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour.ToggleUpDown) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ToggleBehaviour);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ToggleRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Merging cannot reset this to ToggleUpDown: a zero value in other looks the same as unset
      // and is ignored.
      if (other.ToggleBehaviour != global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour.ToggleUpDown) ToggleBehaviour = other.ToggleBehaviour;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number is cast without a range check, as for Direction above, so unknown numbers
            // survive as enum values.
            ToggleBehaviour = (global::be.cyladex.g3.proto.endpoints.ToggleRequest.Types.ToggleBehaviour) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// OriginalName keeps the schema spelling of each member, for protobuf reflection and the
      /// JSON formatter used by ToString.
      /// </summary>
      public enum ToggleBehaviour {
        [pbr::OriginalName("TOGGLE_UP_DOWN")] ToggleUpDown = 0,
        [pbr::OriginalName("UP_DOWN")] UpDown = 1,
        [pbr::OriginalName("TOGGLE")] Toggle = 2,
      }
    }
  }

  public sealed partial class SetAutoFunctionRequest : pb::IMessage<SetAutoFunctionRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<SetAutoFunctionRequest> _parser = new pb::MessageParser<SetAutoFunctionRequest>(() => new SetAutoFunctionRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetAutoFunctionRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.MotorServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetAutoFunctionRequest() { }
    public SetAutoFunctionRequest(SetAutoFunctionRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      enableProtection_ = other.enableProtection_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetAutoFunctionRequest Clone() { return new SetAutoFunctionRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int EnableProtectionFieldNumber = 2;
    /// <summary>
    /// False is the default and is never written.
    /// </summary>
    private bool enableProtection_;
    public bool EnableProtection {
      get { return enableProtection_; }
      set { enableProtection_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetAutoFunctionRequest); }
    public bool Equals(SetAutoFunctionRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (EnableProtection != other.EnableProtection) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (EnableProtection != false) hash ^= EnableProtection.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // True is written as tag 16 plus one byte, 2 bytes in all, which matches CalculateSize.
      if (EnableProtection != false) {
        output.WriteRawTag(16);
        output.WriteBool(EnableProtection);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (EnableProtection != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(EnableProtection);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetAutoFunctionRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Only true is carried over, so a false in other never clears a true here.
      if (other.EnableProtection != false) EnableProtection = other.EnableProtection;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // If field 2 appears more than once, the last value read wins.
            EnableProtection = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public static partial class MotorService
  {
    /// <summary>
    /// This forms the service part of every call's path, so client and server must use the same
    /// string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.MotorService";
    /// <summary>
    /// Sets the payload length and writes buffer messages straight into the call's buffer; any
    /// other message goes through a byte array first.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// Decided once per message type by reflection and then reused.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GoToRequest> __Marshaller_be_cyladex_g3_endpoints_services_GoToRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GoToRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ToggleRequest> __Marshaller_be_cyladex_g3_endpoints_services_ToggleRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ToggleRequest.Parser));
    /// <summary>
    /// One DeviceAddress marshaller serves Stop, ToggleAutoFunction and Calibrate, each of which
    /// takes a bare address.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetAutoFunctionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest.Parser));
    /// <summary>
    /// Each Method joins a method name to its request and response marshallers. All six are unary
    /// and answer with Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GoToRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_GoTo = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GoToRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GoTo",
        __Marshaller_be_cyladex_g3_endpoints_services_GoToRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_services_ToggleRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Stop = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Stop",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetAutoFunction = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetAutoFunction",
        __Marshaller_be_cyladex_g3_endpoints_services_SetAutoFunctionRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ToggleAutoFunction = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ToggleAutoFunction",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Calibrate = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Calibrate",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// This service is the first service in the file descriptor built above.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.MotorServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(MotorService), "BindService")]
    public abstract partial class MotorServiceBase
    {
      /// <summary>
      /// Every handler in MotorServiceBase fails with StatusCode.Unimplemented by default. A server
      /// overrides only the methods it supports, and the rest keep reporting Unimplemented. The
      /// BindServiceMethod attribute on the class names BindService, so a host can register a
      /// subclass by reflection.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> GoTo(global::be.cyladex.g3.proto.endpoints.GoToRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.ToggleRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetAutoFunction(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAutoFunction(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Calibrate(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class MotorServiceClient : grpc::ClientBase<MotorServiceClient>
    {
      /// <summary>
      /// Every call goes over the given channel.
      /// </summary>
      public MotorServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Every call goes through the given invoker instead of a channel.
      /// </summary>
      public MotorServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected and without a channel, so a subclass can use it and override the virtual call
      /// methods.
      /// </summary>
      protected MotorServiceClient() : base()
      {
      }
      protected MotorServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty GoTo(global::be.cyladex.g3.proto.endpoints.GoToRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions; the result is the same as calling the
        // CallOptions overload.
        return GoTo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty GoTo(global::be.cyladex.g3.proto.endpoints.GoToRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply or an error arrives. A failed call surfaces as
        // an RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_GoTo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> GoToAsync(global::be.cyladex.g3.proto.endpoints.GoToRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GoToAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> GoToAsync(global::be.cyladex.g3.proto.endpoints.GoToRequest request, grpc::CallOptions options)
      {
        // Returns at once; await the call, or its ResponseAsync, to get the Empty reply.
        return CallInvoker.AsyncUnaryCall(__Method_GoTo, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.ToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.ToggleRequest request, grpc::CallOptions options)
      {
        // Blocks like GoTo. Toggle's effect depends on the ToggleBehaviour in the request, and
        // ToggleUpDown is sent when none was set.
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.ToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.ToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Stop(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Stop takes only the DeviceAddress, with no wrapper message.
        return CallInvoker.BlockingUnaryCall(__Method_Stop, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Stop, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetAutoFunction(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetAutoFunction(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetAutoFunction(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest request, grpc::CallOptions options)
      {
        // A request built with EnableProtection false carries only the address on the wire.
        return CallInvoker.BlockingUnaryCall(__Method_SetAutoFunction, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetAutoFunctionAsync(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetAutoFunctionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetAutoFunctionAsync(global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetAutoFunction, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ToggleAutoFunction(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAutoFunction(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ToggleAutoFunction(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Unlike SetAutoFunction, this takes only an address and carries no flag.
        return CallInvoker.BlockingUnaryCall(__Method_ToggleAutoFunction, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAutoFunctionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAutoFunctionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAutoFunctionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ToggleAutoFunction, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Calibrate(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Calibrate(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Calibrate(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Calibrate, like Stop, takes nothing beyond the address.
        return CallInvoker.BlockingUnaryCall(__Method_Calibrate, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CalibrateAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CalibrateAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CalibrateAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Calibrate, null, options, request);
      }
      protected override MotorServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Used by ClientBase to make a copy of this client with changed configuration.
        return new MotorServiceClient(configuration);
      }
    }
    public static grpc::ServerServiceDefinition BindService(MotorServiceBase serviceImpl)
    {
      // Maps each of the six Method objects to the matching handler on serviceImpl; handlers that
      // are not overridden still answer Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GoTo, serviceImpl.GoTo)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle)
          .AddMethod(__Method_Stop, serviceImpl.Stop)
          .AddMethod(__Method_SetAutoFunction, serviceImpl.SetAutoFunction)
          .AddMethod(__Method_ToggleAutoFunction, serviceImpl.ToggleAutoFunction)
          .AddMethod(__Method_Calibrate, serviceImpl.Calibrate).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, MotorServiceBase serviceImpl)
    {
      // A null serviceImpl is allowed here: each method is registered with a null handler, so the
      // binder still receives every Method and its marshallers.
      serviceBinder.AddMethod(__Method_GoTo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GoToRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.GoTo));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
      serviceBinder.AddMethod(__Method_Stop, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Stop));
      serviceBinder.AddMethod(__Method_SetAutoFunction, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetAutoFunctionRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetAutoFunction));
      serviceBinder.AddMethod(__Method_ToggleAutoFunction, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ToggleAutoFunction));
      serviceBinder.AddMethod(__Method_Calibrate, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Calibrate));
    }
  }

}

#endregion Designer generated code
