/*
 * Defines three message types, GuiDisplay, OpusDisplay and DimmerIdleResponse, that turn typed
 * field values into protobuf binary data and read them back. GuiDisplay and OpusDisplay each hold
 * a State plus some strings, and DimmerIdleResponse holds a nested DeviceAddress and an int Level.
 * Writing goes from WriteTo through WriteRawMessage into InternalWriteTo. Reading goes from Parser
 * or MergeFrom(CodedInputStream) through ReadRawMessage into InternalMergeFrom, which dispatches
 * on each tag. Every method skips a field that holds its default value (Off, "", 0 or null), so
 * CalculateSize must test exactly the same conditions as InternalWriteTo. Each type's Descriptor
 * is picked by a fixed index from StateUpdateServiceReflection.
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
/// Message with six fields, numbered 1 to 6: a State and five strings. All six field numbers are
/// below 16, so every tag is encoded in one byte.
/// </summary>
public sealed class GuiDisplay : pb::IMessage<GuiDisplay>
    , pb::IBufferMessage
{
  /// <summary>
  /// A single parser shared by all callers; its factory makes an empty GuiDisplay, which is then
  /// filled by merging the input into it.
  /// </summary>
  private static readonly pb::MessageParser<GuiDisplay> _parser = new pb::MessageParser<GuiDisplay>(() => new GuiDisplay());
  /// <summary>
  /// Holds any fields whose tags this class does not recognise, so they survive a read-then-write
  /// round trip; it stays null until such a field is read or merged in.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pb::MessageParser<GuiDisplay> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pbr::MessageDescriptor Descriptor {
    // Index 6 must match this message's position in the file descriptor's message list, or
    // reflection and JSON formatting would describe the wrong type.
    get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public GuiDisplay() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public GuiDisplay(GuiDisplay other) : this() {
    // Plain assignment is enough for the enum and the immutable strings; only the unknown-field
    // set is cloned, so later merges into the copy do not change the source.
    state_ = other.state_;
    tokenId_ = other.tokenId_;
    userName_ = other.userName_;
    machineName_ = other.machineName_;
    osName_ = other.osName_;
    remoteIpAddress_ = other.remoteIpAddress_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public GuiDisplay Clone() {
    return new GuiDisplay(this);
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 1;
  /// <summary>
  /// Off is the default value and counts as "not set": a message whose State is Off writes no field
  /// 1 and leaves State out of its hash.
  /// </summary>
  private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public global::be.cyladex.g3.proto.endpoints.State State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "tokenId" field.</summary>
  public const int TokenIdFieldNumber = 2;
  private string tokenId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string TokenId {
    get { return tokenId_; }
    set {
      // A null value is rejected with an exception; clear the field by setting the empty string,
      // which is then treated as absent and not written.
      tokenId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "userName" field.</summary>
  public const int UserNameFieldNumber = 3;
  private string userName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string UserName {
    get { return userName_; }
    set {
      userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "machineName" field.</summary>
  public const int MachineNameFieldNumber = 4;
  private string machineName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string MachineName {
    get { return machineName_; }
    set {
      machineName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "osName" field.</summary>
  public const int OsNameFieldNumber = 5;
  private string osName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string OsName {
    get { return osName_; }
    set {
      osName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "remoteIpAddress" field.</summary>
  public const int RemoteIpAddressFieldNumber = 6;
  private string remoteIpAddress_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string RemoteIpAddress {
    get { return remoteIpAddress_; }
    set {
      remoteIpAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override bool Equals(object other) {
    // The as-cast yields null for a different type, so the typed overload returns false instead of
    // throwing.
    return Equals(other as GuiDisplay);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public bool Equals(GuiDisplay other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order and the method returns at the first difference;
    // string != compares ordinally and is case-sensitive.
    if (State != other.State) return false;
    if (TokenId != other.TokenId) return false;
    if (UserName != other.UserName) return false;
    if (MachineName != other.MachineName) return false;
    if (OsName != other.OsName) return false;
    if (RemoteIpAddress != other.RemoteIpAddress) return false;
    // The static object.Equals treats two null unknown-field sets as equal, so two messages
    // without unknown data can match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in only the non-default fields, which keeps it in line with
    // Equals: equal messages have the same defaults and so the same hash.
    int hash = 1;
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
    if (TokenId.Length != 0) hash ^= TokenId.GetHashCode();
    if (UserName.Length != 0) hash ^= UserName.GetHashCode();
    if (MachineName.Length != 0) hash ^= MachineName.GetHashCode();
    if (OsName.Length != 0) hash ^= OsName.GetHashCode();
    if (RemoteIpAddress.Length != 0) hash ^= RemoteIpAddress.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override string ToString() {
    // Produces a JSON rendering meant for logs and debugging, not a format to parse back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void WriteTo(pb::CodedOutputStream output) {
    // The stream calls back into InternalWriteTo below, so field encoding lives in that method
    // alone.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is (1 << 3) | 0, meaning field 1 encoded as a varint, which is how enum values are
    // sent.
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      output.WriteRawTag(8);
      output.WriteEnum((int) State);
    }
    if (TokenId.Length != 0) {
      // Tag 18 is (2 << 3) | 2, meaning field 2 encoded as length-delimited bytes; the string
      // follows as a UTF-8 length prefix plus its bytes.
      output.WriteRawTag(18);
      output.WriteString(TokenId);
    }
    if (UserName.Length != 0) {
      // Tags 26, 34, 42 and 50 follow the same pattern for fields 3 to 6, and fields are written
      // in ascending field-number order.
      output.WriteRawTag(26);
      output.WriteString(UserName);
    }
    if (MachineName.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(MachineName);
    }
    if (OsName.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(OsName);
    }
    if (RemoteIpAddress.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(RemoteIpAddress);
    }
    // Unknown fields go after all the known ones, so data from a newer schema is passed on
    // unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public int CalculateSize() {
    int size = 0;
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      // The leading 1 is the one-byte tag. For State this adds the varint size of its number: a
      // value that fits in 7 bits takes 1 byte, so the field costs 2 bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (TokenId.Length != 0) {
      // For example, TokenId "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes, which is 5
      // in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenId);
    }
    if (UserName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
    }
    if (MachineName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MachineName);
    }
    if (OsName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OsName);
    }
    if (RemoteIpAddress.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RemoteIpAddress);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(GuiDisplay other) {
    // Merging from null does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default values are copied over, so a merge can overwrite a field but can never
    // reset it to Off or the empty string.
    if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      State = other.State;
    }
    if (other.TokenId.Length != 0) {
      TokenId = other.TokenId;
    }
    if (other.UserName.Length != 0) {
      UserName = other.UserName;
    }
    if (other.MachineName.Length != 0) {
      MachineName = other.MachineName;
    }
    if (other.OsName.Length != 0) {
      OsName = other.OsName;
    }
    if (other.RemoteIpAddress.Length != 0) {
      RemoteIpAddress = other.RemoteIpAddress;
    }
    // Unknown fields from both sides are combined instead of being replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to InternalMergeFrom. Existing values stay in place unless the input carries those
    // fields.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 once the input or the current length limit is used up, which ends the
    // loop; a repeated tag simply overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
      default:
        // Any tag not listed below, including a known field number sent with an unexpected wire
        // type, is kept in _unknownFields rather than dropped.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      case 8: {
        // The cast keeps any number, including one that no State member names, so State may hold a
        // value outside the declared members.
        State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
        break;
      }
      case 18: {
        TokenId = input.ReadString();
        break;
      }
      case 26: {
        UserName = input.ReadString();
        break;
      }
      case 34: {
        MachineName = input.ReadString();
        break;
      }
      case 42: {
        OsName = input.ReadString();
        break;
      }
      case 50: {
        RemoteIpAddress = input.ReadString();
        break;
      }
    }
    }
  }
}

/// <summary>
/// Message with three fields, State, TokenId and RemoteIpAddress, numbered 1 to 3; it handles these
/// the same way GuiDisplay handles its six.
/// </summary>
public sealed class OpusDisplay : pb::IMessage<OpusDisplay>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<OpusDisplay> _parser = new pb::MessageParser<OpusDisplay>(() => new OpusDisplay());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pb::MessageParser<OpusDisplay> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pbr::MessageDescriptor Descriptor {
    // Index 7 in the file descriptor's message list; it must stay in step with the order of the
    // messages there.
    get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public OpusDisplay() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public OpusDisplay(OpusDisplay other) : this() {
    // The enum and strings are shared by reference and the unknown fields are cloned, so the copy
    // can be merged into without affecting the source.
    state_ = other.state_;
    tokenId_ = other.tokenId_;
    remoteIpAddress_ = other.remoteIpAddress_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public OpusDisplay Clone() {
    return new OpusDisplay(this);
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 1;
  private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public global::be.cyladex.g3.proto.endpoints.State State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "tokenId" field.</summary>
  public const int TokenIdFieldNumber = 2;
  private string tokenId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string TokenId {
    get { return tokenId_; }
    set {
      tokenId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "remoteIpAddress" field.</summary>
  public const int RemoteIpAddressFieldNumber = 3;
  /// <summary>
  /// Here RemoteIpAddress is field 3, while in GuiDisplay it is field 6, so the two messages cannot
  /// be parsed as each other: the same bytes would land in different properties.
  /// </summary>
  private string remoteIpAddress_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public string RemoteIpAddress {
    get { return remoteIpAddress_; }
    set {
      remoteIpAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override bool Equals(object other) {
    return Equals(other as OpusDisplay);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public bool Equals(OpusDisplay other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The message is equal only if all three fields and the unknown fields match; the first
    // mismatch ends the comparison.
    if (State != other.State) return false;
    if (TokenId != other.TokenId) return false;
    if (RemoteIpAddress != other.RemoteIpAddress) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override int GetHashCode() {
    int hash = 1;
    // Default-valued fields add nothing to the hash, so a message built empty and one whose fields
    // were set back to defaults hash the same.
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
    if (TokenId.Length != 0) hash ^= TokenId.GetHashCode();
    if (RemoteIpAddress.Length != 0) hash ^= RemoteIpAddress.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      // Tag 8 carries State as a varint; it is written only when State is not Off.
      output.WriteRawTag(8);
      output.WriteEnum((int) State);
    }
    if (TokenId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TokenId);
    }
    if (RemoteIpAddress.Length != 0) {
      // Tag 26 here means field 3, RemoteIpAddress, whereas in GuiDisplay the same tag means
      // UserName.
      output.WriteRawTag(26);
      output.WriteString(RemoteIpAddress);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public int CalculateSize() {
    int size = 0;
    if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      // Each present field costs one tag byte plus its encoded value. An empty message with no
      // unknown fields has size 0 and writes no bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (TokenId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenId);
    }
    if (RemoteIpAddress.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RemoteIpAddress);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(OpusDisplay other) {
    if (other == null) {
      return;
    }
    // Only set values in other override this instance; Off and empty strings in other leave the
    // current values alone.
    if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) {
      State = other.State;
    }
    if (other.TokenId.Length != 0) {
      TokenId = other.TokenId;
    }
    if (other.RemoteIpAddress.Length != 0) {
      RemoteIpAddress = other.RemoteIpAddress;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until the input ends and overwrites a field each time its tag appears again.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
      default:
        // An unrecognised tag is kept for round-tripping instead of causing an error.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      case 8: {
        State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
        break;
      }
      case 18: {
        TokenId = input.ReadString();
        break;
      }
      // Tag 26 is field 3, length-delimited, and is read as RemoteIpAddress.
      case 26: {
        RemoteIpAddress = input.ReadString();
        break;
      }
    }
    }
  }
}

/// <summary>
/// Response message with a nested DeviceAddress as field 1 and an int32 Level as field 2; unlike
/// the other two types, Address counts as present when it is not null, not by its content.
/// </summary>
public sealed class DimmerIdleResponse : pb::IMessage<DimmerIdleResponse>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<DimmerIdleResponse> _parser = new pb::MessageParser<DimmerIdleResponse>(() => new DimmerIdleResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pb::MessageParser<DimmerIdleResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8 in the file descriptor's message list.
    get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public DimmerIdleResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public DimmerIdleResponse(DimmerIdleResponse other) : this() {
    // Address is deep-copied through its own Clone, so changing the copy's Address does not alter
    // the source; a null Address stays null.
    address_ = other.address_ != null ? other.address_.Clone() : null;
    level_ = other.level_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public DimmerIdleResponse Clone() {
    return new DimmerIdleResponse(this);
  }

  /// <summary>Field number for the "address" field.</summary>
  public const int AddressFieldNumber = 1;
  /// <summary>
  /// Null means field 1 is absent; it is never created automatically except by merging or parsing.
  /// </summary>
  private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
    get { return address_; }
    set {
      // Unlike the string setters, this one accepts null, which clears the field.
      address_ = value;
    }
  }

  /// <summary>Field number for the "level" field.</summary>
  public const int LevelFieldNumber = 2;
  /// <summary>
  /// 0 is the default and is treated as absent, so a Level of 0 cannot be told apart from an unset
  /// Level on the wire.
  /// </summary>
  private int level_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public int Level {
    get { return level_; }
    set {
      level_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override bool Equals(object other) {
    return Equals(other as DimmerIdleResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public bool Equals(DimmerIdleResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both Address values are null and false when only one is;
    // otherwise it defers to the Equals of DeviceAddress.
    if (!object.Equals(Address, other.Address)) return false;
    if (Level != other.Level) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override int GetHashCode() {
    int hash = 1;
    // Address adds to the hash only when it is non-null, and Level only when it is non-zero.
    if (address_ != null) hash ^= Address.GetHashCode();
    if (Level != 0) hash ^= Level.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (address_ != null) {
      // Tag 10 is (1 << 3) | 2, meaning field 1 as length-delimited bytes; the nested message is
      // written with its length in front, even when it has no fields set.
      output.WriteRawTag(10);
      output.WriteMessage(Address);
    }
    if (Level != 0) {
      // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint.
      output.WriteRawTag(16);
      // Level is encoded as a plain int32 varint, so a negative value is sign-extended and takes
      // ten bytes.
      output.WriteInt32(Level);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public int CalculateSize() {
    int size = 0;
    if (address_ != null) {
      // The size of the nested message already includes its length prefix, so only the tag byte is
      // added here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
    }
    if (Level != 0) {
      // For example, Level 5 costs 1 tag byte plus 1 value byte, which is 2, while Level -1 costs
      // 1 plus 10, which is 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(DimmerIdleResponse other) {
    if (other == null) {
      return;
    }
    // A non-null Address in other is merged field by field into this Address, which is created
    // first if missing, instead of replacing it wholesale.
    if (other.address_ != null) {
      if (address_ == null) {
        Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
      }
      Address.MergeFrom(other.Address);
    }
    // A Level of 0 in other is skipped, so merging cannot reset Level to zero.
    if (other.Level != 0) {
      Level = other.Level;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc doesn't support C# 9 records yet")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
      default:
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      case 10: {
        // If Address already exists, for example from an earlier occurrence of tag 10 or a prior
        // merge, the new bytes are merged into it rather than into a fresh instance.
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        input.ReadMessage(Address);
        break;
      }
      case 16: {
        // The varint is read back as int32; a ten-byte negative encoding comes back as the
        // original negative number.
        Level = input.ReadInt32();
        break;
      }
    }
    }
  }
}

#endregion

}

#endregion Designer generated code
