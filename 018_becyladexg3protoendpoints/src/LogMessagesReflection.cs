/*
 * Defines two protobuf message types for log text, one holding a single line and one holding a
 * list of lines, plus the static descriptor that both reach through their Descriptor properties.
 * The static constructor builds that descriptor once and takes its package name from
 * StateUpdateServiceReflection, so the first use of either message's Descriptor also initialises
 * that class. Each message keeps its field in a private member and keeps unrecognised wire data in
 * an UnknownFieldSet. WriteTo and MergeFrom(CodedInputStream) both go through the buffer-based
 * InternalWriteTo and InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from log_messages.proto</summary>
  public static partial class LogMessagesReflection {
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first read of Descriptor. LogLine.Descriptor and PackedLog.Descriptor
    /// both index into the result, so neither can see a null descriptor.
    /// </summary>
    static LogMessagesReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJsb2dfbWVzc2FnZXMucHJvdG8SIGJlLmN5bGFkZXguZzMuZW5kcG9pbnRz",
            "LnNlcnZpY2VzIiQKB0xvZ0xpbmUSGQoIbG9nX2xpbmUYASABKAlSB2xvZ0xp",
            "bmUiJgoJUGFja2VkTG9nEhkKCGxvZ19saW5lGAEgAygJUgdsb2dMaW5lYgZw",
            "cm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The edited proto is serialised again because FromGeneratedCode takes bytes, and the
      // changed package has to be in them. No dependencies are passed. The two
      // GeneratedClrTypeInfo entries must follow the message order in the data, since
      // MessageTypes[0] and MessageTypes[1] are read back by position. Each names array lists the
      // C# property for each field, in field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.LogLine), global::be.cyladex.g3.proto.endpoints.LogLine.Parser, new[]{ "LogLine_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PackedLog), global::be.cyladex.g3.proto.endpoints.PackedLog.Parser, new[]{ "LogLine" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class LogLine : pb::IMessage<LogLine>, pb::IBufferMessage {
    private static readonly pb::MessageParser<LogLine> _parser = new pb::MessageParser<LogLine>(() => new LogLine());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LogLine> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.LogMessagesReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LogLine() { }
    /// <summary>
    /// Strings are immutable, so copying the reference is enough. The unknown fields are cloned so
    /// that the two messages do not share one set.
    /// </summary>
    public LogLine(LogLine other) : this() {
      logLine_ = other.logLine_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LogLine Clone() { return new LogLine(this); }
    public const int LogLine_FieldNumber = 1;
    private string logLine_ = "";
    public string LogLine_ {
      get { return logLine_; }
      // A null value makes CheckNotNull throw. Use the empty string for "no text"; it is also the
      // default and is never written to the wire.
      set { logLine_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as LogLine); }
    /// <summary>
    /// The text is compared with ordinal string equality and then the unknown fields are compared,
    /// so two messages that differ only in unrecognised data are not equal.
    /// </summary>
    public bool Equals(LogLine other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (LogLine_ != other.LogLine_) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // An empty string adds nothing, so a default LogLine hashes to 1. This keeps the hash
      // consistent with Equals.
      if (LogLine_.Length != 0) hash ^= LogLine_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty line is skipped entirely. Tag 10 is field 1 with wire type 2 (length-delimited):
      // (1 << 3) | 2.
      if (LogLine_.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(LogLine_);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // The size is one tag byte, plus a length prefix, plus the UTF-8 bytes. For "abc" that is 1
      // + 1 + 3 = 5; a 200-byte string needs a two-byte prefix, giving 1 + 2 + 200 = 203.
      if (LogLine_.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(LogLine_);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LogLine other) {
      if (other == null) return;
      // Only a non-empty value replaces the current one, so merging in a default LogLine keeps the
      // existing text.
      if (other.LogLine_.Length != 0) LogLine_ = other.LogLine_;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's input. Any tag other than 10 is stored
      // as-is, so WriteTo emits it again. If field 1 appears twice, the last string wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            LogLine_ = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class PackedLog : pb::IMessage<PackedLog>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PackedLog> _parser = new pb::MessageParser<PackedLog>(() => new PackedLog());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PackedLog> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.LogMessagesReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PackedLog() { }
    public PackedLog(PackedLog other) : this() {
      // The list is cloned so that adding to the copy leaves the original unchanged. The strings
      // are immutable, so they need no copy.
      logLine_ = other.logLine_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PackedLog Clone() { return new PackedLog(this); }
    public const int LogLineFieldNumber = 1;
    /// <summary>
    /// Codec for tag 10. Strings are never packed, so each element is written as its own tag,
    /// length and bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_logLine_codec = pb::FieldCodec.ForString(10);
    private readonly pbc::RepeatedField<string> logLine_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// There is no setter: callers change this never-null list in place.
    /// </summary>
    public pbc::RepeatedField<string> LogLine { get { return logLine_; } }
    public override bool Equals(object other) { return Equals(other as PackedLog); }
    public bool Equals(PackedLog other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Equal lists need the same strings in the same order, so ["a","b"] and ["b","a"] are not
      // equal.
      if (!logLine_.Equals(other.logLine_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= logLine_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes one tag-10 record per element; an empty list writes nothing.
      logLine_.WriteTo(ref output, _repeated_logLine_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // For ["ab", "c"] the size is (1 + 1 + 2) + (1 + 1 + 1) = 7 bytes.
      size += logLine_.CalculateSize(_repeated_logLine_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PackedLog other) {
      if (other == null) return;
      // Merging appends and never replaces: ["x"] merged with ["y"] becomes ["x", "y"].
      logLine_.Add(other.logLine_);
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
            // Each tag-10 record adds one element, so lines come back in wire order.
            logLine_.AddEntriesFrom(ref input, _repeated_logLine_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
