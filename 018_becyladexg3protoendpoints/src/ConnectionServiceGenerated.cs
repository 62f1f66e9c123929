#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  public sealed partial class VersionInfo : pb::IMessage<VersionInfo>, pb::IBufferMessage {
    /// <summary>
    /// Holds a hardware and a software version number, both 32-bit. The static parser creates each
    /// instance through the parameterless constructor and then fills it through InternalMergeFrom,
    /// so every parse of this type reuses one parser object.
    /// </summary>
    private static readonly pb::MessageParser<VersionInfo> _parser = new pb::MessageParser<VersionInfo>(() => new VersionInfo());
    /// <summary>
    /// Receives wire fields whose tags no case below handles, so they survive a parse and are
    /// written out again after the known fields. It is null until the first such field is read, and
    /// every method checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VersionInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the file descriptor's message list. The position must match the order held by
      // ConnectionServiceReflection, or reflection and the JSON formatter used by ToString would
      // describe this class with the wrong message's fields.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public VersionInfo() { }
    /// <summary>
    /// Copy constructor behind Clone. Both ints are value types, and the unknown-field set goes
    /// through UnknownFieldSet.Clone, so later merges into the copy leave the source unchanged.
    /// </summary>
    public VersionInfo(VersionInfo other) : this() {
      hardwareVersion_ = other.hardwareVersion_;
      softwareVersion_ = other.softwareVersion_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public VersionInfo Clone() { return new VersionInfo(this); }
    /// <summary>
    /// Field number 1. Combined with varint wire type 0 it forms the tag byte 8, that is (1
    /// &lt;&lt; 3) | 0, which InternalWriteTo writes and InternalMergeFrom matches.
    /// </summary>
    public const int HardwareVersionFieldNumber = 1;
    private int hardwareVersion_;
    public int HardwareVersion {
      get { return hardwareVersion_; }
      set { hardwareVersion_ = value; }
    }
    /// <summary>
    /// Field number 2, which gives tag byte 16, that is (2 &lt;&lt; 3) | 0, for a varint.
    /// </summary>
    public const int SoftwareVersionFieldNumber = 2;
    private int softwareVersion_;
    public int SoftwareVersion {
      get { return softwareVersion_; }
      set { softwareVersion_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as VersionInfo); }
    /// <summary>
    /// Value equality. A null argument is unequal and the same reference is equal at once;
    /// otherwise both numbers and then the unknown fields must match, so two messages that differ
    /// only in an unrecognised field are not equal.
    /// </summary>
    public bool Equals(VersionInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (HardwareVersion != other.HardwareVersion) return false;
      if (SoftwareVersion != other.SoftwareVersion) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, which matches treating 0 as unset. With both
      // versions at 0 and no unknown fields, the result stays 1.
      int hash = 1;
      if (HardwareVersion != 0) hash ^= HardwareVersion.GetHashCode();
      if (SoftwareVersion != 0) hash ^= SoftwareVersion.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Produces JSON text for logs and debugging, not the binary wire form.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Hands the stream to the buffer-based writer, which ends in InternalWriteTo below. Any length
    /// prefix the caller writes must come from CalculateSize, so the two methods have to stay in
    /// step.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Zero is skipped: a HardwareVersion of 0 puts no bytes on the wire, and a reader that finds
      // no field 1 reads 0 anyway.
      if (HardwareVersion != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HardwareVersion);
      }
      if (SoftwareVersion != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SoftwareVersion);
      }
      // Unknown fields are written last, after all known fields, in the order they were read.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A present field costs one tag byte plus its varint length. For example, HardwareVersion
      // 300 needs two varint bytes and so 3 bytes in all, while any negative value takes the full
      // ten-byte varint, 11 bytes with its tag.
      if (HardwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(HardwareVersion);
      if (SoftwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoftwareVersion);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(VersionInfo other) {
      // Merging from null changes nothing.
      if (other == null) return;
      // Only non-zero values overwrite, so a merge cannot reset a field to 0. Merging {Hardware 0,
      // Software 5} into {Hardware 3, Software 1} gives {3, 5}.
      if (other.HardwareVersion != 0) HardwareVersion = other.HardwareVersion;
      if (other.SoftwareVersion != 0) SoftwareVersion = other.SoftwareVersion;
      // The other message's unknown fields are added to this one's set and are never dropped.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Stream parsing goes through the buffer parser, which calls InternalMergeFrom. Fields present
    /// in the input overwrite current values, and fields absent from the input keep theirs.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the message or input, which ends the loop. Each non-zero
      // tag is matched on its full value, so field number and wire type must both agree.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including field 1 or 2 arriving with a different wire type, goes
            // into the unknown-field set instead of raising an error.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the same field appears twice, the later value replaces the earlier one, so the
            // last value on the wire wins.
            HardwareVersion = input.ReadInt32();
            break;
          }
          case 16: {
            SoftwareVersion = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class LogCommand : pb::IMessage<LogCommand>, pb::IBufferMessage {
    /// <summary>
    /// Carries a log level, a text message and, in the AdditionalTags oneof, an optional
    /// TagsMessage.
    /// </summary>
    private static readonly pb::MessageParser<LogCommand> _parser = new pb::MessageParser<LogCommand>(() => new LogCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LogCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LogCommand() { }
    /// <summary>
    /// Level and text are copied directly; strings are immutable, so sharing the reference cannot
    /// change either message. A Tags member goes through TagsMessage.Clone, which gives the copy
    /// its own map. With no member set, the switch leaves the oneof at None.
    /// </summary>
    public LogCommand(LogCommand other) : this() {
      logLevel_ = other.logLevel_;
      message_ = other.message_;
      switch (other.AdditionalTagsCase) {
        case AdditionalTagsOneofCase.Tags:
          Tags = other.Tags.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LogCommand Clone() { return new LogCommand(this); }
    public const int LogLevelFieldNumber = 1;
    /// <summary>
    /// Starts at Trace, which the write, size, hash and merge code all treat as the unset default,
    /// so a Trace level never reaches the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.LogLevel logLevel_ = global::be.cyladex.g3.proto.endpoints.LogLevel.Trace;
    public global::be.cyladex.g3.proto.endpoints.LogLevel LogLevel {
      get { return logLevel_; }
      set { logLevel_ = value; }
    }
    public const int MessageFieldNumber = 2;
    /// <summary>
    /// Never null. It starts empty, and an empty string counts as unset, so it is neither written
    /// nor merged.
    /// </summary>
    private string message_ = "";
    public string Message {
      get { return message_; }
      // A null value throws from ProtoPreconditions.CheckNotNull instead of being stored.
      set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int TagsFieldNumber = 3;
    /// <summary>
    /// Field number 3. Its tag 26 is (3 &lt;&lt; 3) | 2, the length-delimited wire type used for
    /// nested messages.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.TagsMessage Tags {
      // Returns null when the oneof case is None; the cast runs only when the case says the slot
      // holds a TagsMessage.
      get { return additionalTagsCase_ == AdditionalTagsOneofCase.Tags ? (global::be.cyladex.g3.proto.endpoints.TagsMessage) additionalTags_ : null; }
      // Assigning null sets the case to None. Any non-null value selects Tags and replaces what
      // the slot held.
      set { additionalTags_ = value; additionalTagsCase_ = value == null ? AdditionalTagsOneofCase.None : AdditionalTagsOneofCase.Tags; }
    }
    /// <summary>
    /// The single storage slot of the AdditionalTags oneof. What it holds is read only through
    /// additionalTagsCase_.
    /// </summary>
    private object additionalTags_;
    /// <summary>
    /// Each case value equals its member's field number, so Tags is 3, and None (0) means no member
    /// is set.
    /// </summary>
    public enum AdditionalTagsOneofCase {
      None = 0,
      Tags = 3,
    }
    private AdditionalTagsOneofCase additionalTagsCase_ = AdditionalTagsOneofCase.None;
    public AdditionalTagsOneofCase AdditionalTagsCase { get { return additionalTagsCase_; } }
    /// <summary>
    /// Resets the case and the slot together; if only one changed, the getter would test the wrong
    /// case or cast a stale object.
    /// </summary>
    public void ClearAdditionalTags() {
      additionalTagsCase_ = AdditionalTagsOneofCase.None;
      additionalTags_ = null;
    }
    public override bool Equals(object other) { return Equals(other as LogCommand); }
    /// <summary>
    /// Tags is compared with object.Equals, which treats two nulls as equal and otherwise uses
    /// TagsMessage's value equality, and then the case is compared too.
    /// </summary>
    public bool Equals(LogCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (LogLevel != other.LogLevel) return false;
      if (Message != other.Message) return false;
      if (!object.Equals(Tags, other.Tags)) return false;
      if (AdditionalTagsCase != other.AdditionalTagsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Trace and an empty message are left out of the hash, matching their unset defaults.
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) hash ^= LogLevel.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      if (additionalTagsCase_ == AdditionalTagsOneofCase.Tags) hash ^= Tags.GetHashCode();
      // The case number is XORed in on its own, so a message holding an empty TagsMessage hashes
      // apart from one with no Tags at all.
      hash ^= (int) additionalTagsCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // The level goes out as an enum varint under tag 8 only when it is not Trace.
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) {
        output.WriteRawTag(8);
        output.WriteEnum((int) LogLevel);
      }
      // Tag 18 is (2 << 3) | 2: field 2, length-delimited.
      if (Message.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
      // The nested TagsMessage is written whenever the case is Tags, even with an empty map,
      // because the case alone marks it as present.
      if (additionalTagsCase_ == AdditionalTagsOneofCase.Tags) {
        output.WriteRawTag(26);
        output.WriteMessage(Tags);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LogLevel);
      if (Message.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      // A nested message costs its tag, a length prefix and its body; an empty TagsMessage costs 2
      // bytes, tag 26 and length 0.
      if (additionalTagsCase_ == AdditionalTagsOneofCase.Tags) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tags);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LogCommand other) {
      if (other == null) return;
      // Only a non-Trace level and a non-empty text overwrite the current values.
      if (other.LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) LogLevel = other.LogLevel;
      if (other.Message.Length != 0) Message = other.Message;
      // When the other message holds Tags, its entries are merged into this message's TagsMessage,
      // which is created empty first if absent. The other message's TagsMessage object is never
      // stored here.
      switch (other.AdditionalTagsCase) {
        case AdditionalTagsOneofCase.Tags:
          if (Tags == null) Tags = new global::be.cyladex.g3.proto.endpoints.TagsMessage();
          Tags.MergeFrom(other.Tags);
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
          case 8: {
            // ReadEnum yields a plain int and the cast does no range check, so a number that
            // matches no LogLevel member is kept as that number.
            LogLevel = (global::be.cyladex.g3.proto.endpoints.LogLevel) input.ReadEnum();
            break;
          }
          case 18: {
            // ReadString decodes the length-prefixed bytes as UTF-8.
            Message = input.ReadString();
            break;
          }
          case 26: {
            // A new builder is seeded with any Tags already read, and then the wire bytes are
            // merged into it. A Tags field that appears twice is therefore combined, not replaced.
            // Assigning the builder also selects the Tags case.
            global::be.cyladex.g3.proto.endpoints.TagsMessage subBuilder = new global::be.cyladex.g3.proto.endpoints.TagsMessage();
            if (additionalTagsCase_ == AdditionalTagsOneofCase.Tags) subBuilder.MergeFrom(Tags);
            input.ReadMessage(subBuilder);
            Tags = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class TagsMessage : pb::IMessage<TagsMessage>, pb::IBufferMessage {
    /// <summary>
    /// Wraps a single string-to-string map, which is its only field.
    /// </summary>
    private static readonly pb::MessageParser<TagsMessage> _parser = new pb::MessageParser<TagsMessage>(() => new TagsMessage());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TagsMessage> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TagsMessage() { }
    public TagsMessage(TagsMessage other) : this() {
      // Clones the map, so the copy and the source can be edited separately.
      tags_ = other.tags_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TagsMessage Clone() { return new TagsMessage(this); }
    public const int TagsFieldNumber = 1;
    /// <summary>
    /// One shared codec for writing, sizing and reading map entries; its last argument, 10, is the
    /// tag of the map field itself: field 1, length-delimited.
    /// </summary>
    private static readonly pbc::MapField<string, string>.Codec _map_tags_codec = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(8, ""), pb::FieldCodec.ForString(18, ""), 10);
    /// <summary>
    /// Readonly: one map instance lives as long as the message. Callers change its contents through
    /// Tags and cannot replace it.
    /// </summary>
    private readonly pbc::MapField<string, string> tags_ = new pbc::MapField<string, string>();
    /// <summary>
    /// Exposes the live map, so edits made through this property change the message directly.
    /// </summary>
    public pbc::MapField<string, string> Tags { get { return tags_; } }
    public override bool Equals(object other) { return Equals(other as TagsMessage); }
    public bool Equals(TagsMessage other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Map equality compares the entries held, not the order in which they were added.
      if (!tags_.Equals(other.tags_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The map's hash is mixed in unconditionally, because a map has no separate unset state.
      hash ^= tags_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each entry is written as its own nested message under tag 10, and an empty map writes
      // nothing.
      tags_.WriteTo(ref output, _map_tags_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // The codec's size count must match what WriteTo emits for the same map, entry by entry.
      size += tags_.CalculateSize(_map_tags_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TagsMessage other) {
      if (other == null) return;
      // Adds the other map's entries to this one.
      tags_.Add(other.tags_);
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
            // Each tag-10 occurrence carries one entry, and entries from every occurrence end up
            // in the same map.
            tags_.AddEntriesFrom(ref input, _map_tags_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpgradeCommand : pb::IMessage<UpgradeCommand>, pb::IBufferMessage {
    /// <summary>
    /// Carries an upgrade source in the UpgradeType oneof, whose only member is a Url string.
    /// </summary>
    private static readonly pb::MessageParser<UpgradeCommand> _parser = new pb::MessageParser<UpgradeCommand>(() => new UpgradeCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpgradeCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpgradeCommand() { }
    /// <summary>
    /// Url is copied only when the source has that case selected; otherwise the copy stays at None.
    /// </summary>
    public UpgradeCommand(UpgradeCommand other) : this() {
      switch (other.UpgradeTypeCase) {
        case UpgradeTypeOneofCase.Url:
          Url = other.Url;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpgradeCommand Clone() { return new UpgradeCommand(this); }
    public const int UrlFieldNumber = 1;
    public string Url {
      // Returns an empty string, never null, when the case is None. An empty Url therefore cannot
      // tell "set to empty" from "not set"; UpgradeTypeCase can.
      get { return upgradeTypeCase_ == UpgradeTypeOneofCase.Url ? (string) upgradeType_ : ""; }
      // Any non-null string, even an empty one, selects the Url case. Null throws, so clearing has
      // to go through ClearUpgradeType.
      set { upgradeType_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); upgradeTypeCase_ = UpgradeTypeOneofCase.Url; }
    }
    /// <summary>
    /// Slot for the oneof member; it holds a string only while the case is Url.
    /// </summary>
    private object upgradeType_;
    public enum UpgradeTypeOneofCase {
      None = 0,
      Url = 1,
    }
    private UpgradeTypeOneofCase upgradeTypeCase_ = UpgradeTypeOneofCase.None;
    public UpgradeTypeOneofCase UpgradeTypeCase { get { return upgradeTypeCase_; } }
    /// <summary>
    /// Returns to None and drops the stored string, after which Url reads as empty again.
    /// </summary>
    public void ClearUpgradeType() {
      upgradeTypeCase_ = UpgradeTypeOneofCase.None;
      upgradeType_ = null;
    }
    public override bool Equals(object other) { return Equals(other as UpgradeCommand); }
    public bool Equals(UpgradeCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Url alone cannot tell a selected empty URL from no URL, since both read as empty. The case
      // comparison that follows separates {case Url, ""} from {case None}.
      if (Url != other.Url) return false;
      if (UpgradeTypeCase != other.UpgradeTypeCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (upgradeTypeCase_ == UpgradeTypeOneofCase.Url) hash ^= Url.GetHashCode();
      // XORs in the case number, 1 for Url, so the two empty states also hash differently.
      hash ^= (int) upgradeTypeCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A selected empty Url is still written as tag 10 with length 0, so the case survives a
      // round trip.
      if (upgradeTypeCase_ == UpgradeTypeOneofCase.Url) {
        output.WriteRawTag(10);
        output.WriteString(Url);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A selected empty Url costs 2 bytes, tag and zero length; with the case at None it costs
      // nothing.
      if (upgradeTypeCase_ == UpgradeTypeOneofCase.Url) size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UpgradeCommand other) {
      if (other == null) return;
      // Copies Url whenever the other message has the case set, even to an empty string. Plain
      // string fields in this file, by contrast, are merged only when non-empty.
      switch (other.UpgradeTypeCase) {
        case UpgradeTypeOneofCase.Url:
          Url = other.Url;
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
            // Reading field 1 both stores the string and selects the Url case through the setter.
            Url = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DisplayStateUpdate : pb::IMessage<DisplayStateUpdate>, pb::IBufferMessage {
    /// <summary>
    /// Reports a single State value.
    /// </summary>
    private static readonly pb::MessageParser<DisplayStateUpdate> _parser = new pb::MessageParser<DisplayStateUpdate>(() => new DisplayStateUpdate());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DisplayStateUpdate> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DisplayStateUpdate() { }
    public DisplayStateUpdate(DisplayStateUpdate other) : this() {
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DisplayStateUpdate Clone() { return new DisplayStateUpdate(this); }
    public const int StateFieldNumber = 1;
    /// <summary>
    /// Starts at Off, which every method below treats as the unset default, so an Off state makes
    /// an empty message on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DisplayStateUpdate); }
    public bool Equals(DisplayStateUpdate other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // With one field, equality depends only on State and the unknown fields.
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Off contributes nothing, leaving a hash of 1 when nothing else is set.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // State is written as an enum varint under tag 8 only when not Off.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(8);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A non-Off state costs the tag byte plus its varint, 2 bytes for a value up to 127.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DisplayStateUpdate other) {
      if (other == null) return;
      // Merging an Off state changes nothing, so MergeFrom can never move a non-Off state back to
      // Off; the State setter can.
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
          case 8: {
            // The cast keeps numbers that match no State member as they are.
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DownloadProgressInfo : pb::IMessage<DownloadProgressInfo>, pb::IBufferMessage {
    /// <summary>
    /// Holds two 64-bit byte counts.
    /// </summary>
    private static readonly pb::MessageParser<DownloadProgressInfo> _parser = new pb::MessageParser<DownloadProgressInfo>(() => new DownloadProgressInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DownloadProgressInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DownloadProgressInfo() { }
    public DownloadProgressInfo(DownloadProgressInfo other) : this() {
      bytesDownloaded_ = other.bytesDownloaded_;
      totalBytesToDownload_ = other.totalBytesToDownload_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DownloadProgressInfo Clone() { return new DownloadProgressInfo(this); }
    public const int BytesDownloadedFieldNumber = 1;
    /// <summary>
    /// A signed 64-bit value sent as an int64 varint under tag 8, with 0 as unset.
    /// </summary>
    private long bytesDownloaded_;
    public long BytesDownloaded {
      get { return bytesDownloaded_; }
      set { bytesDownloaded_ = value; }
    }
    public const int TotalBytesToDownloadFieldNumber = 2;
    /// <summary>
    /// Written under tag 16 when non-zero. Nothing here relates it to BytesDownloaded, so the
    /// downloaded count may exceed it.
    /// </summary>
    private long totalBytesToDownload_;
    public long TotalBytesToDownload {
      get { return totalBytesToDownload_; }
      set { totalBytesToDownload_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DownloadProgressInfo); }
    public bool Equals(DownloadProgressInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Both counts must match, along with the unknown fields, for equality.
      if (BytesDownloaded != other.BytesDownloaded) return false;
      if (TotalBytesToDownload != other.TotalBytesToDownload) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Zero counts are left out of the hash, as they are left off the wire.
      if (BytesDownloaded != 0L) hash ^= BytesDownloaded.GetHashCode();
      if (TotalBytesToDownload != 0L) hash ^= TotalBytesToDownload.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A count of 0 is omitted, so a report taken before any byte arrives carries no
      // BytesDownloaded field.
      if (BytesDownloaded != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(BytesDownloaded);
      }
      if (TotalBytesToDownload != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TotalBytesToDownload);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, 1,048,576 bytes (2^20) needs 21 bits, which fit in three 7-bit varint groups,
      // so the field costs 4 bytes with its tag.
      if (BytesDownloaded != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(BytesDownloaded);
      if (TotalBytesToDownload != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalBytesToDownload);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DownloadProgressInfo other) {
      if (other == null) return;
      // Only non-zero counts overwrite, so a merge can raise or replace a count but never reset it
      // to 0.
      if (other.BytesDownloaded != 0L) BytesDownloaded = other.BytesDownloaded;
      if (other.TotalBytesToDownload != 0L) TotalBytesToDownload = other.TotalBytesToDownload;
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
          case 8: {
            // ReadInt64 reads the varint back into a signed long.
            BytesDownloaded = input.ReadInt64();
            break;
          }
          case 16: {
            TotalBytesToDownload = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpgradeProgressReport : pb::IMessage<UpgradeProgressReport>, pb::IBufferMessage {
    /// <summary>
    /// Combines an UpgradeType stage with, in the UpgradeReport oneof, an optional
    /// DownloadProgressInfo.
    /// </summary>
    private static readonly pb::MessageParser<UpgradeProgressReport> _parser = new pb::MessageParser<UpgradeProgressReport>(() => new UpgradeProgressReport());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpgradeProgressReport> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpgradeProgressReport() { }
    public UpgradeProgressReport(UpgradeProgressReport other) : this() {
      // The stage is an enum value and is copied directly. A download-progress member goes through
      // DownloadProgressInfo.Clone, so the copy owns its own counts.
      upgradeType_ = other.upgradeType_;
      switch (other.UpgradeReportCase) {
        case UpgradeReportOneofCase.DownloadProgress:
          DownloadProgress = other.DownloadProgress.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpgradeProgressReport Clone() { return new UpgradeProgressReport(this); }
    public const int UpgradeTypeFieldNumber = 1;
    /// <summary>
    /// Starts at Idle, the unset default: an Idle stage is never written and reads back as Idle.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType upgradeType_ = global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType.Idle;
    public global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType UpgradeType {
      get { return upgradeType_; }
      set { upgradeType_ = value; }
    }
    public const int DownloadProgressFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo DownloadProgress {
      // Returns null unless the oneof holds a DownloadProgressInfo.
      get { return upgradeReportCase_ == UpgradeReportOneofCase.DownloadProgress ? (global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo) upgradeReport_ : null; }
      // Null clears the oneof to None; a non-null value selects DownloadProgress.
      set { upgradeReport_ = value; upgradeReportCase_ = value == null ? UpgradeReportOneofCase.None : UpgradeReportOneofCase.DownloadProgress; }
    }
    private object upgradeReport_;
    /// <summary>
    /// Case DownloadProgress is 2, the field number of the oneof member. It is not the UpgradeType
    /// enum value of the same name, which is 3.
    /// </summary>
    public enum UpgradeReportOneofCase {
      None = 0,
      DownloadProgress = 2,
    }
    private UpgradeReportOneofCase upgradeReportCase_ = UpgradeReportOneofCase.None;
    public UpgradeReportOneofCase UpgradeReportCase { get { return upgradeReportCase_; } }
    public void ClearUpgradeReport() {
      upgradeReportCase_ = UpgradeReportOneofCase.None;
      upgradeReport_ = null;
    }
    public override bool Equals(object other) { return Equals(other as UpgradeProgressReport); }
    public bool Equals(UpgradeProgressReport other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Compares the stage, then the nested message by value, then the case.
      if (UpgradeType != other.UpgradeType) return false;
      if (!object.Equals(DownloadProgress, other.DownloadProgress)) return false;
      if (UpgradeReportCase != other.UpgradeReportCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (UpgradeType != global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType.Idle) hash ^= UpgradeType.GetHashCode();
      // The nested message's hash is mixed in only while the case holds it, and the case number is
      // added after it.
      if (upgradeReportCase_ == UpgradeReportOneofCase.DownloadProgress) hash ^= DownloadProgress.GetHashCode();
      hash ^= (int) upgradeReportCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // The stage is written as an enum varint under tag 8 unless Idle.
      if (UpgradeType != global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType.Idle) {
        output.WriteRawTag(8);
        output.WriteEnum((int) UpgradeType);
      }
      // The nested message is written whenever the case is set, even with both counts at 0, so the
      // case survives a round trip.
      if (upgradeReportCase_ == UpgradeReportOneofCase.DownloadProgress) {
        output.WriteRawTag(18);
        output.WriteMessage(DownloadProgress);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (UpgradeType != global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType.Idle) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UpgradeType);
      // For example, a DownloadProgressInfo with BytesDownloaded 100 and TotalBytesToDownload 0
      // has a 2-byte body, so with tag 18 and a 1-byte length the field costs 4 bytes.
      if (upgradeReportCase_ == UpgradeReportOneofCase.DownloadProgress) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadProgress);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UpgradeProgressReport other) {
      if (other == null) return;
      // A non-Idle stage overwrites; an Idle stage in the other message leaves this one's stage
      // alone.
      if (other.UpgradeType != global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType.Idle) UpgradeType = other.UpgradeType;
      switch (other.UpgradeReportCase) {
        case UpgradeReportOneofCase.DownloadProgress:
          // Creates an empty DownloadProgressInfo when none is held and then merges the other's
          // counts into it, keeping any non-zero count the other lacks.
          if (DownloadProgress == null) DownloadProgress = new global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo();
          DownloadProgress.MergeFrom(other.DownloadProgress);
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
          case 8: {
            // Unlisted stage numbers are kept as plain numbers, since the cast does no range
            // check.
            UpgradeType = (global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType) input.ReadEnum();
            break;
          }
          case 18: {
            // The builder is seeded with any download progress already read, so repeated
            // occurrences of field 2 merge. Assigning it then selects the DownloadProgress case.
            global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo();
            if (upgradeReportCase_ == UpgradeReportOneofCase.DownloadProgress) subBuilder.MergeFrom(DownloadProgress);
            input.ReadMessage(subBuilder);
            DownloadProgress = subBuilder;
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Stage numbers as sent on the wire. They jump from 3 to 10, so the values are not
      /// consecutive. The OriginalName attributes give the upper-case names used in text output.
      /// </summary>
      public enum UpgradeType {
        [pbr::OriginalName("IDLE")] Idle = 0,
        [pbr::OriginalName("DOWNLOAD_STARTED")] DownloadStarted = 1,
        [pbr::OriginalName("INSTALLING")] Installing = 2,
        [pbr::OriginalName("DOWNLOAD_PROGRESS")] DownloadProgress = 3,
        [pbr::OriginalName("INSTALL_COMPLETED")] InstallCompleted = 10,
        [pbr::OriginalName("INSTALL_ERROR")] InstallError = 11,
      }
    }
  }

  public sealed partial class SetDisplayCommand : pb::IMessage<SetDisplayCommand>, pb::IBufferMessage {
    /// <summary>
    /// Same shape as DisplayStateUpdate: one State field under tag 8, with Off as the default that
    /// is never written. It is its own type, at index 8 in the descriptor list.
    /// </summary>
    private static readonly pb::MessageParser<SetDisplayCommand> _parser = new pb::MessageParser<SetDisplayCommand>(() => new SetDisplayCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetDisplayCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[8]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetDisplayCommand() { }
    public SetDisplayCommand(SetDisplayCommand other) : this() {
      // A single enum value plus the cloned unknown fields is all there is to copy.
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetDisplayCommand Clone() { return new SetDisplayCommand(this); }
    public const int StateFieldNumber = 1;
    /// <summary>
    /// Starts at Off, which every method below treats as unset.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetDisplayCommand); }
    public bool Equals(SetDisplayCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Off adds nothing to the hash, as it adds nothing to the wire.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only a non-Off state is written.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(8);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Size follows the write rule: zero bytes for Off, otherwise the tag plus the enum varint.
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetDisplayCommand other) {
      if (other == null) return;
      // An Off value in the other message never overwrites a state held here.
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
          case 8: {
            // The enum cast accepts numbers outside the State members.
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ShowCameraCommand : pb::IMessage<ShowCameraCommand>, pb::IBufferMessage {
    /// <summary>
    /// Describes a camera stream: a nested DeviceAddress, a URL, a user name, a password, a codec
    /// choice, and an optional VlcSettings string in the ExtraSettings oneof.
    /// </summary>
    private static readonly pb::MessageParser<ShowCameraCommand> _parser = new pb::MessageParser<ShowCameraCommand>(() => new ShowCameraCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ShowCameraCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ShowCameraCommand() { }
    public ShowCameraCommand(ShowCameraCommand other) : this() {
      // The nested address goes through DeviceAddress.Clone when present and stays null otherwise.
      // The strings and the codec are copied directly.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      url_ = other.url_;
      username_ = other.username_;
      password_ = other.password_;
      videoCodec_ = other.videoCodec_;
      switch (other.ExtraSettingsCase) {
        case ExtraSettingsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ShowCameraCommand Clone() { return new ShowCameraCommand(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means no address. Unlike the strings it has no empty default object, so write, size,
    /// hash and merge all check it for null first.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int UrlFieldNumber = 2;
    /// <summary>
    /// Starts empty, and an empty URL counts as unset and is not written.
    /// </summary>
    private string url_ = "";
    public string Url {
      get { return url_; }
      set { url_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int UsernameFieldNumber = 3;
    /// <summary>
    /// Username and Password follow the same rule: never null, and skipped on the wire when empty.
    /// </summary>
    private string username_ = "";
    public string Username {
      get { return username_; }
      set { username_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PasswordFieldNumber = 4;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set { password_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int VideoCodecFieldNumber = 5;
    /// <summary>
    /// Starts at Jpeg, the default that is never written. A reader that finds no field 5 reads
    /// Jpeg.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VideoCodec videoCodec_ = global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg;
    public global::be.cyladex.g3.proto.endpoints.VideoCodec VideoCodec {
      get { return videoCodec_; }
      set { videoCodec_ = value; }
    }
    public const int VlcSettingsFieldNumber = 6;
    public string VlcSettings {
      // Reads as an empty string unless the ExtraSettings case is VlcSettings, so the case is what
      // shows whether settings were given.
      get { return extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings ? (string) extraSettings_ : ""; }
      // Any non-null string, even an empty one, selects VlcSettings; null throws.
      set { extraSettings_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); extraSettingsCase_ = ExtraSettingsOneofCase.VlcSettings; }
    }
    private object extraSettings_;
    /// <summary>
    /// VlcSettings is 6, its field number.
    /// </summary>
    public enum ExtraSettingsOneofCase {
      None = 0,
      VlcSettings = 6,
    }
    private ExtraSettingsOneofCase extraSettingsCase_ = ExtraSettingsOneofCase.None;
    public ExtraSettingsOneofCase ExtraSettingsCase { get { return extraSettingsCase_; } }
    /// <summary>
    /// Drops the stored settings and returns to None.
    /// </summary>
    public void ClearExtraSettings() {
      extraSettingsCase_ = ExtraSettingsOneofCase.None;
      extraSettings_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ShowCameraCommand); }
    public bool Equals(ShowCameraCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Address is compared by value through object.Equals, which also treats two missing
      // addresses as equal.
      if (!object.Equals(Address, other.Address)) return false;
      if (Url != other.Url) return false;
      if (Username != other.Username) return false;
      if (Password != other.Password) return false;
      if (VideoCodec != other.VideoCodec) return false;
      // The string comparison alone cannot tell an empty selected VlcSettings from none, so the
      // case comparison that follows settles it.
      if (VlcSettings != other.VlcSettings) return false;
      if (ExtraSettingsCase != other.ExtraSettingsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Each field adds to the hash only when it differs from its default, and the ExtraSettings
      // case number is added separately.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Url.Length != 0) hash ^= Url.GetHashCode();
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) hash ^= VideoCodec.GetHashCode();
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) hash ^= VlcSettings.GetHashCode();
      hash ^= (int) extraSettingsCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Tags 10, 18, 26 and 34 are fields 1 to 4,
      // length-delimited; 40 is field 5 as a varint; 50 is field 6, length-delimited.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Url.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Url);
      }
      if (Username.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Password);
      }
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) {
        output.WriteRawTag(40);
        output.WriteEnum((int) VideoCodec);
      }
      // VlcSettings is written whenever its case is selected, even when empty.
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) {
        output.WriteRawTag(50);
        output.WriteString(VlcSettings);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each length-delimited field costs its tag, a length prefix and its bytes; for example, a
      // 20-character ASCII URL costs 1 + 1 + 20 = 22 bytes.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Url.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
      if (Username.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      if (Password.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VideoCodec);
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) size += 1 + pb::CodedOutputStream.ComputeStringSize(VlcSettings);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ShowCameraCommand other) {
      if (other == null) return;
      // The address is merged field by field into the existing one, created first if absent,
      // rather than replaced outright.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Strings overwrite only when non-empty, so an empty string in the other message keeps the
      // current value.
      if (other.Url.Length != 0) Url = other.Url;
      if (other.Username.Length != 0) Username = other.Username;
      if (other.Password.Length != 0) Password = other.Password;
      // A Jpeg codec in the other message counts as unset and never overwrites a different codec
      // held here.
      if (other.VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) VideoCodec = other.VideoCodec;
      // VlcSettings is copied whenever the other message has its case selected, even when empty.
      switch (other.ExtraSettingsCase) {
        case ExtraSettingsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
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
            // A second address field on the wire is merged into the address read earlier instead
            // of replacing it.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            // Plain string fields are simply overwritten, so the last occurrence wins.
            Url = input.ReadString();
            break;
          }
          case 26: {
            Username = input.ReadString();
            break;
          }
          case 34: {
            Password = input.ReadString();
            break;
          }
          case 40: {
            // Codec numbers that match no VideoCodec member are kept as they are.
            VideoCodec = (global::be.cyladex.g3.proto.endpoints.VideoCodec) input.ReadEnum();
            break;
          }
          case 50: {
            // Reading field 6 stores the string and selects the VlcSettings case through the
            // setter.
            VlcSettings = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ShowCameraAndRecordCommand : pb::IMessage<ShowCameraAndRecordCommand>, pb::IBufferMessage {
    /// <summary>
    /// Has exactly the same fields and tags as ShowCameraCommand, 10 through 50, but is a separate
    /// message type at index 10 in the descriptor list.
    /// </summary>
    private static readonly pb::MessageParser<ShowCameraAndRecordCommand> _parser = new pb::MessageParser<ShowCameraAndRecordCommand>(() => new ShowCameraAndRecordCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ShowCameraAndRecordCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ShowCameraAndRecordCommand() { }
    public ShowCameraAndRecordCommand(ShowCameraAndRecordCommand other) : this() {
      // The address is cloned when present, and the strings and codec are copied directly; a
      // VlcSettings member is carried over only when its case is set.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      url_ = other.url_;
      username_ = other.username_;
      password_ = other.password_;
      videoCodec_ = other.videoCodec_;
      switch (other.ExtraSettingsCase) {
        case ExtraSettingsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ShowCameraAndRecordCommand Clone() { return new ShowCameraAndRecordCommand(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// DeviceAddress, with null meaning no address.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int UrlFieldNumber = 2;
    /// <summary>
    /// Starts empty; an empty URL is treated as unset.
    /// </summary>
    private string url_ = "";
    public string Url {
      get { return url_; }
      set { url_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int UsernameFieldNumber = 3;
    private string username_ = "";
    public string Username {
      get { return username_; }
      set { username_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PasswordFieldNumber = 4;
    /// <summary>
    /// Same rule as the other strings: never null, and not written when empty.
    /// </summary>
    private string password_ = "";
    public string Password {
      get { return password_; }
      set { password_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int VideoCodecFieldNumber = 5;
    /// <summary>
    /// Jpeg is the default that is never written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VideoCodec videoCodec_ = global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg;
    public global::be.cyladex.g3.proto.endpoints.VideoCodec VideoCodec {
      get { return videoCodec_; }
      set { videoCodec_ = value; }
    }
    public const int VlcSettingsFieldNumber = 6;
    public string VlcSettings {
      // Empty unless the case is VlcSettings.
      get { return extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings ? (string) extraSettings_ : ""; }
      // Setting any non-null value, even an empty one, selects the case.
      set { extraSettings_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); extraSettingsCase_ = ExtraSettingsOneofCase.VlcSettings; }
    }
    private object extraSettings_;
    public enum ExtraSettingsOneofCase {
      None = 0,
      VlcSettings = 6,
    }
    private ExtraSettingsOneofCase extraSettingsCase_ = ExtraSettingsOneofCase.None;
    public ExtraSettingsOneofCase ExtraSettingsCase { get { return extraSettingsCase_; } }
    /// <summary>
    /// Clears the oneof back to None.
    /// </summary>
    public void ClearExtraSettings() {
      extraSettingsCase_ = ExtraSettingsOneofCase.None;
      extraSettings_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ShowCameraAndRecordCommand); }
    public bool Equals(ShowCameraAndRecordCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Equality checks every field in number order, then the oneof case, then the unknown fields.
      if (!object.Equals(Address, other.Address)) return false;
      if (Url != other.Url) return false;
      if (Username != other.Username) return false;
      if (Password != other.Password) return false;
      if (VideoCodec != other.VideoCodec) return false;
      if (VlcSettings != other.VlcSettings) return false;
      if (ExtraSettingsCase != other.ExtraSettingsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default values feed the hash, and the oneof case number is added separately.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Url.Length != 0) hash ^= Url.GetHashCode();
      if (Username.Length != 0) hash ^= Username.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) hash ^= VideoCodec.GetHashCode();
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) hash ^= VlcSettings.GetHashCode();
      hash ^= (int) extraSettingsCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Write order and tags match ShowCameraCommand: 10, 18, 26, 34, 40, 50.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Url.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Url);
      }
      if (Username.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Username);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Password);
      }
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) {
        output.WriteRawTag(40);
        output.WriteEnum((int) VideoCodec);
      }
      // A selected VlcSettings is written even when empty, so its case survives a round trip.
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) {
        output.WriteRawTag(50);
        output.WriteString(VlcSettings);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Url.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
      // For example, a Username of "admin" costs 7 bytes: tag, length byte 5, and five bytes of
      // text.
      if (Username.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Username);
      if (Password.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      if (VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VideoCodec);
      if (extraSettingsCase_ == ExtraSettingsOneofCase.VlcSettings) size += 1 + pb::CodedOutputStream.ComputeStringSize(VlcSettings);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ShowCameraAndRecordCommand other) {
      if (other == null) return;
      if (other.address_ != null) {
        // The nested address is merged into an existing or newly created one.
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // An empty string in the other message leaves the current value in place.
      if (other.Url.Length != 0) Url = other.Url;
      if (other.Username.Length != 0) Username = other.Username;
      if (other.Password.Length != 0) Password = other.Password;
      if (other.VideoCodec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) VideoCodec = other.VideoCodec;
      // VlcSettings copies whenever its case is set in the other message.
      switch (other.ExtraSettingsCase) {
        case ExtraSettingsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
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
            // A repeated address field merges into the address already read.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Url = input.ReadString();
            break;
          }
          case 26: {
            Username = input.ReadString();
            break;
          }
          case 34: {
            Password = input.ReadString();
            break;
          }
          case 40: {
            VideoCodec = (global::be.cyladex.g3.proto.endpoints.VideoCodec) input.ReadEnum();
            break;
          }
          case 50: {
            // Selects the VlcSettings case as it stores the string.
            VlcSettings = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ShowMessageCommand : pb::IMessage<ShowMessageCommand>, pb::IBufferMessage {
    /// <summary>
    /// Carries display text and a beep count.
    /// </summary>
    private static readonly pb::MessageParser<ShowMessageCommand> _parser = new pb::MessageParser<ShowMessageCommand>(() => new ShowMessageCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ShowMessageCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ShowMessageCommand() { }
    public ShowMessageCommand(ShowMessageCommand other) : this() {
      content_ = other.content_;
      numberOfBeeps_ = other.numberOfBeeps_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ShowMessageCommand Clone() { return new ShowMessageCommand(this); }
    public const int ContentFieldNumber = 1;
    /// <summary>
    /// Never null; empty means unset and is not written.
    /// </summary>
    private string content_ = "";
    public string Content {
      get { return content_; }
      set { content_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int NumberOfBeepsFieldNumber = 2;
    /// <summary>
    /// A plain signed int. 0 is the unwritten default, and a negative count would be sent as a
    /// ten-byte varint.
    /// </summary>
    private int numberOfBeeps_;
    public int NumberOfBeeps {
      get { return numberOfBeeps_; }
      set { numberOfBeeps_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ShowMessageCommand); }
    public bool Equals(ShowMessageCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Text and count must both match, along with the unknown fields.
      if (Content != other.Content) return false;
      if (NumberOfBeeps != other.NumberOfBeeps) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Empty text and a zero count are left out of the hash.
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (NumberOfBeeps != 0) hash ^= NumberOfBeeps.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 carries the text, field 1, length-delimited; tag 16 carries the count, field 2, as
      // a varint.
      if (Content.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Content);
      }
      if (NumberOfBeeps != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NumberOfBeeps);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Content.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      // For example, Content "Hello" with NumberOfBeeps 3 costs 7 bytes for the text (tag, length,
      // five bytes) plus 2 for the count, 9 in all.
      if (NumberOfBeeps != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumberOfBeeps);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ShowMessageCommand other) {
      if (other == null) return;
      // Empty text and zero beeps in the other message leave the current values unchanged.
      if (other.Content.Length != 0) Content = other.Content;
      if (other.NumberOfBeeps != 0) NumberOfBeeps = other.NumberOfBeeps;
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
            Content = input.ReadString();
            break;
          }
          case 16: {
            // A later beep count on the wire replaces an earlier one.
            NumberOfBeeps = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PongConfigurationInfo : pb::IMessage<PongConfigurationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Holds an interval number, a project id string and a central unit number.
    /// </summary>
    private static readonly pb::MessageParser<PongConfigurationInfo> _parser = new pb::MessageParser<PongConfigurationInfo>(() => new PongConfigurationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PongConfigurationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PongConfigurationInfo() { }
    public PongConfigurationInfo(PongConfigurationInfo other) : this() {
      // All three fields are values or immutable strings and are copied directly.
      intervalFrequency_ = other.intervalFrequency_;
      projectId_ = other.projectId_;
      centralUnitNumber_ = other.centralUnitNumber_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PongConfigurationInfo Clone() { return new PongConfigurationInfo(this); }
    public const int IntervalFrequencyFieldNumber = 1;
    /// <summary>
    /// Written under tag 8 when non-zero; nothing here restricts its range.
    /// </summary>
    private int intervalFrequency_;
    public int IntervalFrequency {
      get { return intervalFrequency_; }
      set { intervalFrequency_ = value; }
    }
    public const int ProjectIdFieldNumber = 2;
    /// <summary>
    /// Never null; empty counts as unset.
    /// </summary>
    private string projectId_ = "";
    public string ProjectId {
      get { return projectId_; }
      set { projectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int CentralUnitNumberFieldNumber = 3;
    /// <summary>
    /// Field 3, written as a varint under tag 24, that is (3 &lt;&lt; 3) | 0.
    /// </summary>
    private int centralUnitNumber_;
    public int CentralUnitNumber {
      get { return centralUnitNumber_; }
      set { centralUnitNumber_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as PongConfigurationInfo); }
    public bool Equals(PongConfigurationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Equality compares the three fields in number order, then the unknown fields.
      if (IntervalFrequency != other.IntervalFrequency) return false;
      if (ProjectId != other.ProjectId) return false;
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Zero numbers and an empty id add nothing to the hash.
      if (IntervalFrequency != 0) hash ^= IntervalFrequency.GetHashCode();
      if (ProjectId.Length != 0) hash ^= ProjectId.GetHashCode();
      if (CentralUnitNumber != 0) hash ^= CentralUnitNumber.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in number order, each only when non-default.
      if (IntervalFrequency != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(IntervalFrequency);
      }
      if (ProjectId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ProjectId);
      }
      if (CentralUnitNumber != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CentralUnitNumber);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, IntervalFrequency 60 and CentralUnitNumber 1 with an empty ProjectId cost 2 +
      // 2 = 4 bytes.
      if (IntervalFrequency != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(IntervalFrequency);
      if (ProjectId.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(ProjectId);
      if (CentralUnitNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(CentralUnitNumber);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PongConfigurationInfo other) {
      if (other == null) return;
      // Zeros and an empty id in the other message never overwrite current values.
      if (other.IntervalFrequency != 0) IntervalFrequency = other.IntervalFrequency;
      if (other.ProjectId.Length != 0) ProjectId = other.ProjectId;
      if (other.CentralUnitNumber != 0) CentralUnitNumber = other.CentralUnitNumber;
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
          case 8: {
            IntervalFrequency = input.ReadInt32();
            break;
          }
          case 18: {
            // The last ProjectId on the wire wins.
            ProjectId = input.ReadString();
            break;
          }
          case 24: {
            CentralUnitNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PongResult : pb::IMessage<PongResult>, pb::IBufferMessage {
    /// <summary>
    /// Lists module names as a repeated string field.
    /// </summary>
    private static readonly pb::MessageParser<PongResult> _parser = new pb::MessageParser<PongResult>(() => new PongResult());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PongResult> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[13]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PongResult() { }
    public PongResult(PongResult other) : this() {
      // Clones the list, so adding to the copy leaves the source's list unchanged.
      modulesFound_ = other.modulesFound_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PongResult Clone() { return new PongResult(this); }
    public const int ModulesFoundFieldNumber = 1;
    /// <summary>
    /// Codec for tag 10; each element is sent as its own length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_modulesFound_codec = pb::FieldCodec.ForString(10);
    /// <summary>
    /// Readonly: the list object stays for the message's lifetime, and callers change it through
    /// ModulesFound.
    /// </summary>
    private readonly pbc::RepeatedField<string> modulesFound_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> ModulesFound { get { return modulesFound_; } }
    public override bool Equals(object other) { return Equals(other as PongResult); }
    public bool Equals(PongResult other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // List equality is element by element in order, so ["a","b"] and ["b","a"] differ.
      if (!modulesFound_.Equals(other.modulesFound_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is mixed in unconditionally, since an empty list has no separate unset
      // state.
      hash ^= modulesFound_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes one tag-10 entry per element in list order; empty strings in the list are still
      // written, because only the whole list, not each element, has a default.
      modulesFound_.WriteTo(ref output, _repeated_modulesFound_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, ["a","bc"] costs (1+1+1) + (1+1+2) = 7 bytes; an empty list costs 0.
      size += modulesFound_.CalculateSize(_repeated_modulesFound_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PongResult other) {
      if (other == null) return;
      // Appends the other list to the end of this one, so merging ["a"] into ["b"] gives ["b","a"]
      // and duplicates are kept.
      modulesFound_.Add(other.modulesFound_);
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
            // Each tag-10 occurrence appends one element, so the order on the wire becomes the
            // list order.
            modulesFound_.AddEntriesFrom(ref input, _repeated_modulesFound_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class PongResultReport : pb::IMessage<PongResultReport>, pb::IBufferMessage {
    /// <summary>
    /// Holds one of PongConfigurationInfo or PongResult in the Body oneof, or neither.
    /// </summary>
    private static readonly pb::MessageParser<PongResultReport> _parser = new pb::MessageParser<PongResultReport>(() => new PongResultReport());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PongResultReport> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PongResultReport() { }
    public PongResultReport(PongResultReport other) : this() {
      // Clones whichever member is set; with neither set, the copy stays at None.
      switch (other.BodyCase) {
        case BodyOneofCase.PongConfigurationInfo:
          PongConfigurationInfo = other.PongConfigurationInfo.Clone();
          break;
        case BodyOneofCase.PongResult:
          PongResult = other.PongResult.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PongResultReport Clone() { return new PongResultReport(this); }
    public const int PongConfigurationInfoFieldNumber = 1;
    public global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo PongConfigurationInfo {
      // Returns null unless the Body case is PongConfigurationInfo.
      get { return bodyCase_ == BodyOneofCase.PongConfigurationInfo ? (global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo) body_ : null; }
      // Both members share body_, so setting PongConfigurationInfo replaces a PongResult set
      // earlier, and the reverse. Assigning null to either member clears the whole oneof, even
      // when the other member was the one set.
      set { body_ = value; bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.PongConfigurationInfo; }
    }
    public const int PongResultFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.PongResult PongResult {
      // Returns null unless the Body case is PongResult.
      get { return bodyCase_ == BodyOneofCase.PongResult ? (global::be.cyladex.g3.proto.endpoints.PongResult) body_ : null; }
      set { body_ = value; bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.PongResult; }
    }
    /// <summary>
    /// Shared slot holding whichever Body member is set.
    /// </summary>
    private object body_;
    /// <summary>
    /// Case values equal the members' field numbers, 1 and 2.
    /// </summary>
    public enum BodyOneofCase {
      None = 0,
      PongConfigurationInfo = 1,
      PongResult = 2,
    }
    private BodyOneofCase bodyCase_ = BodyOneofCase.None;
    public BodyOneofCase BodyCase { get { return bodyCase_; } }
    /// <summary>
    /// Clears whichever member is set.
    /// </summary>
    public void ClearBody() {
      bodyCase_ = BodyOneofCase.None;
      body_ = null;
    }
    public override bool Equals(object other) { return Equals(other as PongResultReport); }
    public bool Equals(PongResultReport other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Both members are compared; at most one is non-null on each side, and the case check that
      // follows separates "empty member set" from "nothing set".
      if (!object.Equals(PongConfigurationInfo, other.PongConfigurationInfo)) return false;
      if (!object.Equals(PongResult, other.PongResult)) return false;
      if (BodyCase != other.BodyCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Only the member that is set feeds the hash, followed by the case number.
      if (bodyCase_ == BodyOneofCase.PongConfigurationInfo) hash ^= PongConfigurationInfo.GetHashCode();
      if (bodyCase_ == BodyOneofCase.PongResult) hash ^= PongResult.GetHashCode();
      hash ^= (int) bodyCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only the selected member is written, tag 10 for configuration or 18 for result, and it is
      // written even when empty.
      if (bodyCase_ == BodyOneofCase.PongConfigurationInfo) {
        output.WriteRawTag(10);
        output.WriteMessage(PongConfigurationInfo);
      }
      if (bodyCase_ == BodyOneofCase.PongResult) {
        output.WriteRawTag(18);
        output.WriteMessage(PongResult);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // At most one branch adds, because bodyCase_ holds one value; an empty member still costs 2
      // bytes.
      if (bodyCase_ == BodyOneofCase.PongConfigurationInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(PongConfigurationInfo);
      if (bodyCase_ == BodyOneofCase.PongResult) size += 1 + pb::CodedOutputStream.ComputeMessageSize(PongResult);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PongResultReport other) {
      if (other == null) return;
      // If the other holds a different member than this one, the getter here returns null, so a
      // new object is created and assigned; that switches this message's case and drops its
      // previous member.
      switch (other.BodyCase) {
        case BodyOneofCase.PongConfigurationInfo:
          if (PongConfigurationInfo == null) PongConfigurationInfo = new global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo();
          PongConfigurationInfo.MergeFrom(other.PongConfigurationInfo);
          break;
        case BodyOneofCase.PongResult:
          if (PongResult == null) PongResult = new global::be.cyladex.g3.proto.endpoints.PongResult();
          PongResult.MergeFrom(other.PongResult);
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
            // The builder is seeded only when the case already matches. If both members appear on
            // the wire, the later one wins, while repeats of the same member merge.
            global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo();
            if (bodyCase_ == BodyOneofCase.PongConfigurationInfo) subBuilder.MergeFrom(PongConfigurationInfo);
            input.ReadMessage(subBuilder);
            PongConfigurationInfo = subBuilder;
            break;
          }
          case 18: {
            // Same rule for PongResult: repeats of field 2 are merged, and the list entries of
            // each repeat are appended.
            global::be.cyladex.g3.proto.endpoints.PongResult subBuilder = new global::be.cyladex.g3.proto.endpoints.PongResult();
            if (bodyCase_ == BodyOneofCase.PongResult) subBuilder.MergeFrom(PongResult);
            input.ReadMessage(subBuilder);
            PongResult = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class PingCommand : pb::IMessage<PingCommand>, pb::IBufferMessage {
    /// <summary>
    /// Holds one flag.
    /// </summary>
    private static readonly pb::MessageParser<PingCommand> _parser = new pb::MessageParser<PingCommand>(() => new PingCommand());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PingCommand> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PingCommand() { }
    public PingCommand(PingCommand other) : this() {
      triggerPingMessage_ = other.triggerPingMessage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PingCommand Clone() { return new PingCommand(this); }
    public const int TriggerPingMessageFieldNumber = 1;
    /// <summary>
    /// False is the unwritten default.
    /// </summary>
    private bool triggerPingMessage_;
    public bool TriggerPingMessage {
      get { return triggerPingMessage_; }
      set { triggerPingMessage_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as PingCommand); }
    public bool Equals(PingCommand other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Equality rests on the flag and the unknown fields.
      if (TriggerPingMessage != other.TriggerPingMessage) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (TriggerPingMessage != false) hash ^= TriggerPingMessage.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A true flag is written under tag 8 as a one-byte varint, 2 bytes in all; false writes
      // nothing.
      if (TriggerPingMessage != false) {
        output.WriteRawTag(8);
        output.WriteBool(TriggerPingMessage);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (TriggerPingMessage != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(TriggerPingMessage);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PingCommand other) {
      if (other == null) return;
      // Only true overwrites, so MergeFrom can set the flag but never clear it.
      if (other.TriggerPingMessage != false) TriggerPingMessage = other.TriggerPingMessage;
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
          case 8: {
            // Any non-zero varint on the wire reads as true.
            TriggerPingMessage = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class InstallationInfo : pb::IMessage<InstallationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Holds an installation name and a public IP string.
    /// </summary>
    private static readonly pb::MessageParser<InstallationInfo> _parser = new pb::MessageParser<InstallationInfo>(() => new InstallationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InstallationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[17]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InstallationInfo() { }
    public InstallationInfo(InstallationInfo other) : this() {
      name_ = other.name_;
      // Both strings are immutable and copied directly.
      publicIp_ = other.publicIp_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InstallationInfo Clone() { return new InstallationInfo(this); }
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Never null; empty counts as unset.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PublicIpFieldNumber = 2;
    private string publicIp_ = "";
    /// <summary>
    /// Kept as plain text; nothing here parses or checks it as an address.
    /// </summary>
    public string PublicIp {
      get { return publicIp_; }
      set { publicIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as InstallationInfo); }
    public bool Equals(InstallationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Both strings must match exactly, case included.
      if (Name != other.Name) return false;
      if (PublicIp != other.PublicIp) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings add nothing to the hash.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (PublicIp.Length != 0) hash ^= PublicIp.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tags 10 and 18 carry fields 1 and 2, both length-delimited.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (PublicIp.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PublicIp);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, a Name of "Lobby" costs 7 bytes: tag, length 5, and five bytes.
      if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (PublicIp.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(PublicIp);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(InstallationInfo other) {
      if (other == null) return;
      // Empty strings in the other message leave current values alone.
      if (other.Name.Length != 0) Name = other.Name;
      if (other.PublicIp.Length != 0) PublicIp = other.PublicIp;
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
            Name = input.ReadString();
            break;
          }
          case 18: {
            // The last PublicIp on the wire wins.
            PublicIp = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class InterfaceConfigurationChanged : pb::IMessage<InterfaceConfigurationChanged>, pb::IBufferMessage {
    /// <summary>
    /// Pairs an optional Address with, in the Response oneof, either a ConfigurationFileMetaData or
    /// a FileChunk.
    /// </summary>
    private static readonly pb::MessageParser<InterfaceConfigurationChanged> _parser = new pb::MessageParser<InterfaceConfigurationChanged>(() => new InterfaceConfigurationChanged());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InterfaceConfigurationChanged> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[18]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InterfaceConfigurationChanged() { }
    public InterfaceConfigurationChanged(InterfaceConfigurationChanged other) : this() {
      // Clones the address when present, then clones whichever Response member is set.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          MetaData = other.MetaData.Clone();
          break;
        case ResponseOneofCase.FileChunk:
          FileChunk = other.FileChunk.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InterfaceConfigurationChanged Clone() { return new InterfaceConfigurationChanged(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Typed as Address, not the DeviceAddress used by the camera commands. Null means absent.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Address address_;
    public global::be.cyladex.g3.proto.endpoints.Address Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int MetaDataFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData MetaData {
      // Returns null unless the Response case is MetaData.
      get { return responseCase_ == ResponseOneofCase.MetaData ? (global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData) response_ : null; }
      // Setting MetaData replaces a FileChunk held in the shared slot; null clears the whole
      // oneof.
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.MetaData; }
    }
    public const int FileChunkFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.FileChunk FileChunk {
      // Returns null unless the Response case is FileChunk.
      get { return responseCase_ == ResponseOneofCase.FileChunk ? (global::be.cyladex.g3.proto.endpoints.FileChunk) response_ : null; }
      // Selecting FileChunk drops any MetaData; null clears the oneof.
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.FileChunk; }
    }
    private object response_;
    /// <summary>
    /// Case values equal the field numbers, 2 for MetaData and 3 for FileChunk.
    /// </summary>
    public enum ResponseOneofCase {
      None = 0,
      MetaData = 2,
      FileChunk = 3,
    }
    private ResponseOneofCase responseCase_ = ResponseOneofCase.None;
    public ResponseOneofCase ResponseCase { get { return responseCase_; } }
    /// <summary>
    /// Clears whichever Response member is set, while the Address is left in place.
    /// </summary>
    public void ClearResponse() {
      responseCase_ = ResponseOneofCase.None;
      response_ = null;
    }
    public override bool Equals(object other) { return Equals(other as InterfaceConfigurationChanged); }
    public bool Equals(InterfaceConfigurationChanged other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Address and both Response members are compared by value, then the case.
      if (!object.Equals(Address, other.Address)) return false;
      if (!object.Equals(MetaData, other.MetaData)) return false;
      if (!object.Equals(FileChunk, other.FileChunk)) return false;
      if (ResponseCase != other.ResponseCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The address and whichever member is set feed the hash, and the case number is added after
      // them.
      if (address_ != null) hash ^= Address.GetHashCode();
      if (responseCase_ == ResponseOneofCase.MetaData) hash ^= MetaData.GetHashCode();
      if (responseCase_ == ResponseOneofCase.FileChunk) hash ^= FileChunk.GetHashCode();
      hash ^= (int) responseCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written in order: address under tag 10, then the one selected Response member under 18 or
      // 26.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (responseCase_ == ResponseOneofCase.MetaData) {
        output.WriteRawTag(18);
        output.WriteMessage(MetaData);
      }
      if (responseCase_ == ResponseOneofCase.FileChunk) {
        output.WriteRawTag(26);
        output.WriteMessage(FileChunk);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each present nested message costs its tag, a length prefix and its body.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (responseCase_ == ResponseOneofCase.MetaData) size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetaData);
      if (responseCase_ == ResponseOneofCase.FileChunk) size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileChunk);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(InterfaceConfigurationChanged other) {
      if (other == null) return;
      // The address is merged into an existing one, or into a new one if absent.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.Address();
        Address.MergeFrom(other.Address);
      }
      // A member of a different case from this message's current one replaces it; a member of the
      // same case is merged into it.
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          if (MetaData == null) MetaData = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
          MetaData.MergeFrom(other.MetaData);
          break;
        case ResponseOneofCase.FileChunk:
          if (FileChunk == null) FileChunk = new global::be.cyladex.g3.proto.endpoints.FileChunk();
          FileChunk.MergeFrom(other.FileChunk);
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
            // A repeated address field on the wire is merged into the one already read.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.Address();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            // Seeded from any MetaData already read, so repeated MetaData fields merge; a later
            // FileChunk would still replace it.
            global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData subBuilder = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
            if (responseCase_ == ResponseOneofCase.MetaData) subBuilder.MergeFrom(MetaData);
            input.ReadMessage(subBuilder);
            MetaData = subBuilder;
            break;
          }
          case 26: {
            // Same rule for FileChunk: repeats merge into one object, and reading it selects the
            // FileChunk case.
            global::be.cyladex.g3.proto.endpoints.FileChunk subBuilder = new global::be.cyladex.g3.proto.endpoints.FileChunk();
            if (responseCase_ == ResponseOneofCase.FileChunk) subBuilder.MergeFrom(FileChunk);
            input.ReadMessage(subBuilder);
            FileChunk = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class LicenseReport : pb::IMessage<LicenseReport>, pb::IBufferMessage {
    /// <summary>
    /// Holds an optional end date of type Calender, an auto-renewal flag, and in the RenewalInfo
    /// oneof an optional renewal date, also a Calender.
    /// </summary>
    private static readonly pb::MessageParser<LicenseReport> _parser = new pb::MessageParser<LicenseReport>(() => new LicenseReport());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LicenseReport> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 19 in the descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[19]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LicenseReport() { }
    public LicenseReport(LicenseReport other) : this() {
      // The end date and the renewal date each go through Calender.Clone when present; the flag is
      // copied directly.
      licenseEndDate_ = other.licenseEndDate_ != null ? other.licenseEndDate_.Clone() : null;
      autoRenewalEnabled_ = other.autoRenewalEnabled_;
      switch (other.RenewalInfoCase) {
        case RenewalInfoOneofCase.LicenseRenewalDate:
          LicenseRenewalDate = other.LicenseRenewalDate.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LicenseReport Clone() { return new LicenseReport(this); }
    public const int LicenseEndDateFieldNumber = 1;
    /// <summary>
    /// A plain optional message field: null means no end date, and it is written only when set.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Calender licenseEndDate_;
    public global::be.cyladex.g3.proto.endpoints.Calender LicenseEndDate {
      get { return licenseEndDate_; }
      set { licenseEndDate_ = value; }
    }
    public const int AutoRenewalEnabledFieldNumber = 2;
    /// <summary>
    /// False is the unwritten default.
    /// </summary>
    private bool autoRenewalEnabled_;
    public bool AutoRenewalEnabled {
      get { return autoRenewalEnabled_; }
      set { autoRenewalEnabled_ = value; }
    }
    public const int LicenseRenewalDateFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.Calender LicenseRenewalDate {
      // Returns null unless the RenewalInfo case is set.
      get { return renewalInfoCase_ == RenewalInfoOneofCase.LicenseRenewalDate ? (global::be.cyladex.g3.proto.endpoints.Calender) renewalInfo_ : null; }
      // Null clears the oneof; any Calender selects the LicenseRenewalDate case.
      set { renewalInfo_ = value; renewalInfoCase_ = value == null ? RenewalInfoOneofCase.None : RenewalInfoOneofCase.LicenseRenewalDate; }
    }
    private object renewalInfo_;
    /// <summary>
    /// LicenseRenewalDate is 3, its field number.
    /// </summary>
    public enum RenewalInfoOneofCase {
      None = 0,
      LicenseRenewalDate = 3,
    }
    private RenewalInfoOneofCase renewalInfoCase_ = RenewalInfoOneofCase.None;
    public RenewalInfoOneofCase RenewalInfoCase { get { return renewalInfoCase_; } }
    /// <summary>
    /// Drops the renewal date and returns to None.
    /// </summary>
    public void ClearRenewalInfo() {
      renewalInfoCase_ = RenewalInfoOneofCase.None;
      renewalInfo_ = null;
    }
    public override bool Equals(object other) { return Equals(other as LicenseReport); }
    public bool Equals(LicenseReport other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Both dates are compared by value, then the flag, then the case.
      if (!object.Equals(LicenseEndDate, other.LicenseEndDate)) return false;
      if (AutoRenewalEnabled != other.AutoRenewalEnabled) return false;
      if (!object.Equals(LicenseRenewalDate, other.LicenseRenewalDate)) return false;
      if (RenewalInfoCase != other.RenewalInfoCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The end date adds only when present, the flag only when true, and the renewal date only
      // when its case is set, with the case number added after them.
      if (licenseEndDate_ != null) hash ^= LicenseEndDate.GetHashCode();
      if (AutoRenewalEnabled != false) hash ^= AutoRenewalEnabled.GetHashCode();
      if (renewalInfoCase_ == RenewalInfoOneofCase.LicenseRenewalDate) hash ^= LicenseRenewalDate.GetHashCode();
      hash ^= (int) renewalInfoCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written in order: end date under tag 10, flag under 16, renewal date under 26.
      if (licenseEndDate_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(LicenseEndDate);
      }
      if (AutoRenewalEnabled != false) {
        output.WriteRawTag(16);
        output.WriteBool(AutoRenewalEnabled);
      }
      // A selected renewal date is written even when empty, so its case survives.
      if (renewalInfoCase_ == RenewalInfoOneofCase.LicenseRenewalDate) {
        output.WriteRawTag(26);
        output.WriteMessage(LicenseRenewalDate);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For example, an empty Calender as end date costs 2 bytes and a true flag 2 more, 4 in all.
      if (licenseEndDate_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(LicenseEndDate);
      if (AutoRenewalEnabled != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(AutoRenewalEnabled);
      if (renewalInfoCase_ == RenewalInfoOneofCase.LicenseRenewalDate) size += 1 + pb::CodedOutputStream.ComputeMessageSize(LicenseRenewalDate);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LicenseReport other) {
      if (other == null) return;
      // The other's end date is merged into this one's, created first if absent.
      if (other.licenseEndDate_ != null) {
        if (licenseEndDate_ == null) LicenseEndDate = new global::be.cyladex.g3.proto.endpoints.Calender();
        LicenseEndDate.MergeFrom(other.LicenseEndDate);
      }
      // Only true overwrites, so a merge cannot clear the flag.
      if (other.AutoRenewalEnabled != false) AutoRenewalEnabled = other.AutoRenewalEnabled;
      // A renewal date in the other message is merged into this one's, created first if absent.
      switch (other.RenewalInfoCase) {
        case RenewalInfoOneofCase.LicenseRenewalDate:
          if (LicenseRenewalDate == null) LicenseRenewalDate = new global::be.cyladex.g3.proto.endpoints.Calender();
          LicenseRenewalDate.MergeFrom(other.LicenseRenewalDate);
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
            // A repeated end-date field merges into the date already read.
            if (licenseEndDate_ == null) LicenseEndDate = new global::be.cyladex.g3.proto.endpoints.Calender();
            input.ReadMessage(LicenseEndDate);
            break;
          }
          case 16: {
            AutoRenewalEnabled = input.ReadBool();
            break;
          }
          case 26: {
            // Seeded from any renewal date already read, so repeated field 3 occurrences merge,
            // and assigning the builder selects the case.
            global::be.cyladex.g3.proto.endpoints.Calender subBuilder = new global::be.cyladex.g3.proto.endpoints.Calender();
            if (renewalInfoCase_ == RenewalInfoOneofCase.LicenseRenewalDate) subBuilder.MergeFrom(LicenseRenewalDate);
            input.ReadMessage(subBuilder);
            LicenseRenewalDate = subBuilder;
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
