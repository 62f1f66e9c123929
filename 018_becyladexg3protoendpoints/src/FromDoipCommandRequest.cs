/*
 * Holds one intercom message that can be any one of ten alternatives: nine nested messages or a
 * cloud-state enum. They share a single object slot that a case enum tags. The property setters,
 * copying, merging, equality, hashing and the binary reader and writer all branch on that case
 * tag, so setting one alternative replaces whichever was held before. Serialization runs through
 * the Protocol Buffers buffer interfaces: WriteTo and MergeFrom(CodedInputStream) hand off to the
 * library, which calls back into InternalWriteTo and InternalMergeFrom. Fields read with
 * unrecognized tags are kept in an unknown-field set and written back out, so they survive a
 * parse-and-reserialize round trip.
 */
using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;

namespace be.cyladex.g3.proto.endpoints {
  /// <summary>
  /// Command or report sent from a door intercom, carrying exactly one of its cases.
  /// </summary>
  public sealed class FromDoipCommandRequest : pb::IMessage<FromDoipCommandRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty instance; the library then fills that instance
    /// through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<FromDoipCommandRequest> _parser = new pb::MessageParser<FromDoipCommandRequest>(() => new FromDoipCommandRequest());
    /// <summary>
    /// Holds fields whose tags this type doesn't recognize; it stays null until such a field is
    /// read or merged, which is why the hash, write and size code check it before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "ShowMessage" field.</summary>
    public const int ShowMessageFieldNumber = 1;
    /// <summary>Field number for the "SetDisplay" field.</summary>
    public const int SetDisplayFieldNumber = 2;
    /// <summary>Field number for the "ShowCamera" field.</summary>
    public const int ShowCameraFieldNumber = 3;
    /// <summary>Field number for the "ShowAndRecord" field.</summary>
    public const int ShowAndRecordFieldNumber = 4;
    /// <summary>Field number for the "StartUpgrade" field.</summary>
    public const int StartUpgradeFieldNumber = 5;
    /// <summary>Field number for the "Pong" field.</summary>
    public const int PongFieldNumber = 6;
    /// <summary>Field number for the "InterfaceConfigurationChanged" field.</summary>
    public const int InterfaceConfigurationChangedFieldNumber = 7;
    /// <summary>Field number for the "CloudStateChanged" field.</summary>
    public const int CloudStateChangedFieldNumber = 8;
    /// <summary>Field number for the "MyLicense" field.</summary>
    public const int MyLicenseFieldNumber = 9;
    /// <summary>Field number for the "InstallationInfo" field.</summary>
    public const int InstallationInfoFieldNumber = 10;

    /// <summary>
    /// Single storage slot for whichever alternative is active. Its runtime type must agree with
    /// messageCase_, because each getter checks only the case before casting. For CloudStateChanged
    /// it holds a boxed number rather than a message.
    /// </summary>
    private object message_;
    /// <summary>Enum of possible cases for the "message" oneof.</summary>
    public enum MessageOneofCase {
      None = 0,
      ShowMessage = 1,
      SetDisplay = 2,
      ShowCamera = 3,
      ShowAndRecord = 4,
      StartUpgrade = 5,
      Pong = 6,
      InterfaceConfigurationChanged = 7,
      CloudStateChanged = 8,
      MyLicense = 9,
      InstallationInfo = 10,
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<FromDoipCommandRequest> Parser { get { return _parser; } }

    /// <summary>
    /// Finds this type's metadata by position 16 in the containing reflection file's message list,
    /// so that index has to stay in step with the message order there.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::Reflection.MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Case tag paired with message_; starting at None means a fresh instance has no alternative
    /// and CalculateSize returns 0 for it.
    /// </summary>
    private MessageOneofCase messageCase_ = MessageOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FromDoipCommandRequest() {
    }

    /// <summary>
    /// Deep copy: each nested message alternative is cloned, so the two instances share no mutable
    /// children, while the enum alternative is copied by value. Assigning through the public
    /// setters also sets messageCase_ to match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FromDoipCommandRequest(FromDoipCommandRequest other) : this() {
      // When other has no alternative (None), no case matches and this copy stays empty apart from
      // unknown fields.
      switch (other.MessageCase) {
        case MessageOneofCase.ShowMessage:
          ShowMessage = other.ShowMessage.Clone();
          break;
        case MessageOneofCase.SetDisplay:
          SetDisplay = other.SetDisplay.Clone();
          break;
        case MessageOneofCase.ShowCamera:
          ShowCamera = other.ShowCamera.Clone();
          break;
        case MessageOneofCase.ShowAndRecord:
          ShowAndRecord = other.ShowAndRecord.Clone();
          break;
        case MessageOneofCase.StartUpgrade:
          StartUpgrade = other.StartUpgrade.Clone();
          break;
        case MessageOneofCase.Pong:
          Pong = other.Pong.Clone();
          break;
        case MessageOneofCase.InterfaceConfigurationChanged:
          InterfaceConfigurationChanged = other.InterfaceConfigurationChanged.Clone();
          break;
        case MessageOneofCase.CloudStateChanged:
          // An enum is a value type, so plain assignment already gives an independent copy.
          CloudStateChanged = other.CloudStateChanged;
          break;
        case MessageOneofCase.MyLicense:
          MyLicense = other.MyLicense.Clone();
          break;
        case MessageOneofCase.InstallationInfo:
          InstallationInfo = other.InstallationInfo.Clone();
          break;
      }

      // Unknown fields are cloned too, so a copy re-serializes to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FromDoipCommandRequest Clone() {
      // Goes through the copy constructor, so the result is a deep copy rather than a shared
      // reference.
      return new FromDoipCommandRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MessageOneofCase MessageCase {
      get { return messageCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMessage() {
      messageCase_ = MessageOneofCase.None;
      message_ = null;
    }

    /// <summary>
    /// The getter returns null unless this alternative is active, even when message_ holds another
    /// one. Assigning null clears the whole oneof to None, not just this case, and assigning a
    /// value replaces any other active alternative. The other message-typed properties below follow
    /// the same pattern.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShowMessageCommand ShowMessage {
      get { return messageCase_ == MessageOneofCase.ShowMessage ? (ShowMessageCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.ShowMessage;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetDisplayCommand SetDisplay {
      get { return messageCase_ == MessageOneofCase.SetDisplay ? (SetDisplayCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.SetDisplay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShowCameraCommand ShowCamera {
      get { return messageCase_ == MessageOneofCase.ShowCamera ? (ShowCameraCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.ShowCamera;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShowCameraAndRecordCommand ShowAndRecord {
      get { return messageCase_ == MessageOneofCase.ShowAndRecord ? (ShowCameraAndRecordCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.ShowAndRecord;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.UpgradeCommand StartUpgrade {
      get { return messageCase_ == MessageOneofCase.StartUpgrade ? (global::be.cyladex.g3.proto.endpoints.UpgradeCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.StartUpgrade;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PongResultReport Pong {
      get { return messageCase_ == MessageOneofCase.Pong ? (PongResultReport) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.Pong;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged InterfaceConfigurationChanged {
      get { return messageCase_ == MessageOneofCase.InterfaceConfigurationChanged ? (global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.InterfaceConfigurationChanged;
      }
    }

    /// <summary>
    /// This setter can't receive null, so any assignment, including the enum default, makes
    /// CloudStateChanged the active case. When another case is active the getter returns the enum
    /// default, which only MessageCase can tell apart from an explicitly set default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.CloudState CloudStateChanged {
      get { return messageCase_ == MessageOneofCase.CloudStateChanged ? (global::be.cyladex.g3.proto.endpoints.CloudState) message_ : default(global::be.cyladex.g3.proto.endpoints.CloudState); }
      set {
        message_ = value;
        messageCase_ = MessageOneofCase.CloudStateChanged;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.LicenseReport MyLicense {
      get { return messageCase_ == MessageOneofCase.MyLicense ? (global::be.cyladex.g3.proto.endpoints.LicenseReport) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.MyLicense;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.InstallationInfo InstallationInfo {
      get { return messageCase_ == MessageOneofCase.InstallationInfo ? (global::be.cyladex.g3.proto.endpoints.InstallationInfo) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.InstallationInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument of another type becomes null through the as cast and so compares unequal.
      return Equals(other as FromDoipCommandRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(FromDoipCommandRequest other) {
      if (ReferenceEquals(other, null)) {
        // A null argument never equals an existing instance.
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive alternatives read as null on both sides and pass these checks, so in effect only
      // the active alternative's value is compared.
      if (!object.Equals(ShowMessage, other.ShowMessage)) return false;
      if (!object.Equals(SetDisplay, other.SetDisplay)) return false;
      if (!object.Equals(ShowCamera, other.ShowCamera)) return false;
      if (!object.Equals(ShowAndRecord, other.ShowAndRecord)) return false;
      if (!object.Equals(StartUpgrade, other.StartUpgrade)) return false;
      if (!object.Equals(Pong, other.Pong)) return false;
      if (!object.Equals(InterfaceConfigurationChanged, other.InterfaceConfigurationChanged)) return false;
      // Compared with != because it is an enum; when neither side is in this case, both read the
      // default and match.
      if (CloudStateChanged != other.CloudStateChanged) return false;
      if (!object.Equals(MyLicense, other.MyLicense)) return false;
      if (!object.Equals(InstallationInfo, other.InstallationInfo)) return false;
      // Needed because two messages can match on every getter yet differ in case. For example, one
      // with CloudStateChanged set to the enum default and one with nothing set both read the
      // default from the getter.
      if (MessageCase != other.MessageCase) return false;
      // Resolves to the static object.Equals, so two null unknown-field sets count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1, XORs in only the active alternative's hash and then the case number, so
      // messages that Equals treats as equal hash alike. An empty message hashes to 1 ^ 0 = 1.
      int hash = 1;
      if (messageCase_ == MessageOneofCase.ShowMessage) hash ^= ShowMessage.GetHashCode();
      if (messageCase_ == MessageOneofCase.SetDisplay) hash ^= SetDisplay.GetHashCode();
      if (messageCase_ == MessageOneofCase.ShowCamera) hash ^= ShowCamera.GetHashCode();
      if (messageCase_ == MessageOneofCase.ShowAndRecord) hash ^= ShowAndRecord.GetHashCode();
      if (messageCase_ == MessageOneofCase.StartUpgrade) hash ^= StartUpgrade.GetHashCode();
      if (messageCase_ == MessageOneofCase.Pong) hash ^= Pong.GetHashCode();
      if (messageCase_ == MessageOneofCase.InterfaceConfigurationChanged) hash ^= InterfaceConfigurationChanged.GetHashCode();
      if (messageCase_ == MessageOneofCase.CloudStateChanged) hash ^= CloudStateChanged.GetHashCode();
      if (messageCase_ == MessageOneofCase.MyLicense) hash ^= MyLicense.GetHashCode();
      if (messageCase_ == MessageOneofCase.InstallationInfo) hash ^= InstallationInfo.GetHashCode();
      // Mixing in the case separates a default-valued CloudStateChanged from an empty message. A
      // default enum hashes to 0, giving 1 ^ 0 ^ 8 = 9 versus 1, which matches the MessageCase
      // check in Equals.
      hash ^= (int) messageCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the library's JSON diagnostic text, which is built from the reflection descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library sets up a write context and calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits plus the wire type; for example, 10 =
      // (1 << 3) | 2 for a length-delimited message. At most one of these blocks runs because
      // messageCase_ holds a single value.
      if (messageCase_ == MessageOneofCase.ShowMessage) {
        output.WriteRawTag(10);
        output.WriteMessage(ShowMessage);
      }
      if (messageCase_ == MessageOneofCase.SetDisplay) {
        output.WriteRawTag(18);
        output.WriteMessage(SetDisplay);
      }
      if (messageCase_ == MessageOneofCase.ShowCamera) {
        output.WriteRawTag(26);
        output.WriteMessage(ShowCamera);
      }
      if (messageCase_ == MessageOneofCase.ShowAndRecord) {
        output.WriteRawTag(34);
        output.WriteMessage(ShowAndRecord);
      }
      if (messageCase_ == MessageOneofCase.StartUpgrade) {
        output.WriteRawTag(42);
        output.WriteMessage(StartUpgrade);
      }
      if (messageCase_ == MessageOneofCase.Pong) {
        output.WriteRawTag(50);
        output.WriteMessage(Pong);
      }
      if (messageCase_ == MessageOneofCase.InterfaceConfigurationChanged) {
        output.WriteRawTag(58);
        output.WriteMessage(InterfaceConfigurationChanged);
      }
      if (messageCase_ == MessageOneofCase.CloudStateChanged) {
        // 64 = (8 << 3) | 0: the enum goes out as a varint, not as a length-prefixed message.
        output.WriteRawTag(64);
        output.WriteEnum((int) CloudStateChanged);
      }
      if (messageCase_ == MessageOneofCase.MyLicense) {
        output.WriteRawTag(74);
        output.WriteMessage(MyLicense);
      }
      if (messageCase_ == MessageOneofCase.InstallationInfo) {
        output.WriteRawTag(82);
        output.WriteMessage(InstallationInfo);
      }
      // Unknown fields are written after the known field, so they are kept across a
      // re-serialization.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, because the library uses this count for
      // length prefixes and buffer sizing. Each active case adds one byte for its tag, since every
      // tag here is below 128 and fits in one varint byte. ComputeMessageSize then adds the
      // child's body plus its own length prefix.
      int size = 0;
      if (messageCase_ == MessageOneofCase.ShowMessage) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShowMessage);
      }
      if (messageCase_ == MessageOneofCase.SetDisplay) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetDisplay);
      }
      if (messageCase_ == MessageOneofCase.ShowCamera) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShowCamera);
      }
      if (messageCase_ == MessageOneofCase.ShowAndRecord) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShowAndRecord);
      }
      if (messageCase_ == MessageOneofCase.StartUpgrade) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartUpgrade);
      }
      if (messageCase_ == MessageOneofCase.Pong) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pong);
      }
      if (messageCase_ == MessageOneofCase.InterfaceConfigurationChanged) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceConfigurationChanged);
      }
      if (messageCase_ == MessageOneofCase.CloudStateChanged) {
        // The enum costs only its varint-encoded number after the tag byte, with no length prefix.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CloudStateChanged);
      }
      if (messageCase_ == MessageOneofCase.MyLicense) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyLicense);
      }
      if (messageCase_ == MessageOneofCase.InstallationInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstallationInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(FromDoipCommandRequest other) {
      if (other == null) {
        return;
      }
      switch (other.MessageCase) {
        case MessageOneofCase.ShowMessage:
          if (ShowMessage == null) {
            ShowMessage = new ShowMessageCommand();
          }
          ShowMessage.MergeFrom(other.ShowMessage);
          break;
        case MessageOneofCase.SetDisplay:
          if (SetDisplay == null) {
            SetDisplay = new SetDisplayCommand();
          }
          SetDisplay.MergeFrom(other.SetDisplay);
          break;
        case MessageOneofCase.ShowCamera:
          if (ShowCamera == null) {
            ShowCamera = new ShowCameraCommand();
          }
          ShowCamera.MergeFrom(other.ShowCamera);
          break;
        case MessageOneofCase.ShowAndRecord:
          if (ShowAndRecord == null) {
            ShowAndRecord = new ShowCameraAndRecordCommand();
          }
          ShowAndRecord.MergeFrom(other.ShowAndRecord);
          break;
        case MessageOneofCase.StartUpgrade:
          if (StartUpgrade == null) {
            StartUpgrade = new global::be.cyladex.g3.proto.endpoints.UpgradeCommand();
          }
          StartUpgrade.MergeFrom(other.StartUpgrade);
          break;
        case MessageOneofCase.Pong:
          if (Pong == null) {
            Pong = new PongResultReport();
          }
          Pong.MergeFrom(other.Pong);
          break;
        case MessageOneofCase.InterfaceConfigurationChanged:
          if (InterfaceConfigurationChanged == null) {
            InterfaceConfigurationChanged = new global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged();
          }
          InterfaceConfigurationChanged.MergeFrom(other.InterfaceConfigurationChanged);
          break;
        case MessageOneofCase.CloudStateChanged:
          // The enum alternative has no fields to merge, so other's value simply overwrites.
          CloudStateChanged = other.CloudStateChanged;
          break;
        case MessageOneofCase.MyLicense:
          if (MyLicense == null) {
            MyLicense = new global::be.cyladex.g3.proto.endpoints.LicenseReport();
          }
          MyLicense.MergeFrom(other.MyLicense);
          break;
        case MessageOneofCase.InstallationInfo:
          if (InstallationInfo == null) {
            InstallationInfo = new InstallationInfo();
          }
          InstallationInfo.MergeFrom(other.InstallationInfo);
          break;
      }

      // Unknown fields from other are combined with ours, and the result replaces the field.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library wraps the stream in a parse context and calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
      // length-limited message.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are stored as unknown fields rather than rejected. That includes a
            // known field number arriving with an unexpected wire type, such as field 1 as a
            // varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When ShowMessage is already active, its contents are copied into the new builder
            // first, so a repeated occurrence of this field in the stream merges into the earlier
            // one. If another case was active, the builder starts empty and assigning it replaces
            // that alternative. The other message cases below work the same way.
            ShowMessageCommand subBuilder = new ShowMessageCommand();
            if (messageCase_ == MessageOneofCase.ShowMessage) {
              subBuilder.MergeFrom(ShowMessage);
            }
            input.ReadMessage(subBuilder);
            ShowMessage = subBuilder;
            break;
          }
          case 18: {
            SetDisplayCommand subBuilder = new SetDisplayCommand();
            if (messageCase_ == MessageOneofCase.SetDisplay) {
              subBuilder.MergeFrom(SetDisplay);
            }
            input.ReadMessage(subBuilder);
            SetDisplay = subBuilder;
            break;
          }
          case 26: {
            ShowCameraCommand subBuilder = new ShowCameraCommand();
            if (messageCase_ == MessageOneofCase.ShowCamera) {
              subBuilder.MergeFrom(ShowCamera);
            }
            input.ReadMessage(subBuilder);
            ShowCamera = subBuilder;
            break;
          }
          case 34: {
            ShowCameraAndRecordCommand subBuilder = new ShowCameraAndRecordCommand();
            if (messageCase_ == MessageOneofCase.ShowAndRecord) {
              subBuilder.MergeFrom(ShowAndRecord);
            }
            input.ReadMessage(subBuilder);
            ShowAndRecord = subBuilder;
            break;
          }
          case 42: {
            global::be.cyladex.g3.proto.endpoints.UpgradeCommand subBuilder = new global::be.cyladex.g3.proto.endpoints.UpgradeCommand();
            if (messageCase_ == MessageOneofCase.StartUpgrade) {
              subBuilder.MergeFrom(StartUpgrade);
            }
            input.ReadMessage(subBuilder);
            StartUpgrade = subBuilder;
            break;
          }
          case 50: {
            PongResultReport subBuilder = new PongResultReport();
            if (messageCase_ == MessageOneofCase.Pong) {
              subBuilder.MergeFrom(Pong);
            }
            input.ReadMessage(subBuilder);
            Pong = subBuilder;
            break;
          }
          case 58: {
            global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged subBuilder = new global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged();
            if (messageCase_ == MessageOneofCase.InterfaceConfigurationChanged) {
              subBuilder.MergeFrom(InterfaceConfigurationChanged);
            }
            input.ReadMessage(subBuilder);
            InterfaceConfigurationChanged = subBuilder;
            break;
          }
          case 64: {
            // Stores the read number directly and sets the case by hand instead of going through
            // the setter. A later tag 64 overwrites it, and any previously active alternative is
            // dropped.
            message_ = input.ReadEnum();
            messageCase_ = MessageOneofCase.CloudStateChanged;
            break;
          }
          case 74: {
            global::be.cyladex.g3.proto.endpoints.LicenseReport subBuilder = new global::be.cyladex.g3.proto.endpoints.LicenseReport();
            if (messageCase_ == MessageOneofCase.MyLicense) {
              subBuilder.MergeFrom(MyLicense);
            }
            input.ReadMessage(subBuilder);
            MyLicense = subBuilder;
            break;
          }
          case 82: {
            InstallationInfo subBuilder = new InstallationInfo();
            if (messageCase_ == MessageOneofCase.InstallationInfo) {
              subBuilder.MergeFrom(InstallationInfo);
            }
            input.ReadMessage(subBuilder);
            InstallationInfo = subBuilder;
            break;
          }
        }
      }
    }

  }

}
