/*
 * Builds the protobuf descriptor for the logging service when the type is first used, and defines
 * the LogLevelRequest message that reads and writes itself against that descriptor. The static
 * constructor parses the embedded descriptor bytes and replaces their package with the package of
 * StateUpdateServiceReflection plus ".logging". It then builds the FileDescriptor on the Empty,
 * Any and SharedMessages descriptors and binds LogLevelRequest's CLR type, parser and property
 * names to it. LogLevelRequest keeps two fields, writes only non-default values, and keeps tags it
 * does not recognise so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints.logging {

  /// <summary>Holder for reflection information generated from logging_service.proto</summary>
  public static partial class LoggingServiceReflection {
    /// <summary>
    /// Set only by the static constructor, so any read of Descriptor sees the finished value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static LoggingServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVsb2dnaW5nX3NlcnZpY2UucHJvdG8SKGJlLmN5bGFkZXguZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzLmxvZ2dpbmcaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5w",
            "cm90bxoZZ29vZ2xlL3Byb3RvYnVmL2FueS5wcm90bxoVc2hhcmVkX21lc3Nh",
            "Z2VzLnByb3RvIlsKD0xvZ0xldmVsUmVxdWVzdBIlCglsb2dfbGV2ZWwYASAB",
            "KA4yCExvZ0xldmVsUghsb2dMZXZlbBIhCgxzb3J0X2xvZ2dpbmcYAiABKAhS",
            "C3NvcnRMb2dnaW5nMnsKDkxvZ2dpbmdTZXJ2aWNlEjYKC1NldExvZ0xldmVs",
            "Eg9Mb2dMZXZlbFJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSMQoG",
            "TGlzdGVuEg9Mb2dMZXZlbFJlcXVlc3QaFC5nb29nbGUucHJvdG9idWYuQW55",
            "MAFiBnByb3RvMw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's type initializer first,
      // so its descriptor must build without needing this one. If its package were "a.b", this one
      // becomes "a.b.logging".
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package + ".logging";
      // FromGeneratedCode takes raw bytes, so the patched proto is serialized again. The property
      // names "LogLevel" and "SortLogging" map in order to the message's fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest), global::be.cyladex.g3.proto.endpoints.logging.LogLevelRequest.Parser, new[]{ "LogLevel", "SortLogging" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class LogLevelRequest : pb::IMessage<LogLevelRequest>, pb::IBufferMessage {
    /// <summary>
    /// The factory gives each parse a fresh, empty instance.
    /// </summary>
    private static readonly pb::MessageParser<LogLevelRequest> _parser = new pb::MessageParser<LogLevelRequest>(() => new LogLevelRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read. Copying, equality, hashing, sizing and writing
    /// all allow for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LogLevelRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the position of LogLevelRequest's GeneratedClrTypeInfo in the static
      // constructor.
      get { return global::be.cyladex.g3.proto.endpoints.logging.LoggingServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LogLevelRequest() { }
    public LogLevelRequest(LogLevelRequest other) : this() {
      logLevel_ = other.logLevel_;
      sortLogging_ = other.sortLogging_;
      // The unknown-field set is cloned, so the copy and the original never share it.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LogLevelRequest Clone() { return new LogLevelRequest(this); }
    public const int LogLevelFieldNumber = 1;
    /// <summary>
    /// Trace counts as "not set": hashing, sizing, writing and merging all skip a field equal to
    /// it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.LogLevel logLevel_ = global::be.cyladex.g3.proto.endpoints.LogLevel.Trace;
    public global::be.cyladex.g3.proto.endpoints.LogLevel LogLevel {
      get { return logLevel_; }
      set { logLevel_ = value; }
    }
    public const int SortLoggingFieldNumber = 2;
    private bool sortLogging_;
    public bool SortLogging {
      get { return sortLogging_; }
      set { sortLogging_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as LogLevelRequest); }
    public bool Equals(LogLevelRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (LogLevel != other.LogLevel) return false;
      if (SortLogging != other.SortLogging) return false;
      // Two messages with the same fields but different unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are mixed into the hash, so two default messages both hash to 1.
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) hash ^= LogLevel.GetHashCode();
      if (SortLogging != false) hash ^= SortLogging.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) {
        // Tag 8 is (field 1 << 3) | wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteEnum((int) LogLevel);
      }
      if (SortLogging != false) {
        // Tag 16 is (field 2 << 3) | wire type 0.
        output.WriteRawTag(16);
        output.WriteBool(SortLogging);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each field costs one tag byte plus its varint. For example, SortLogging true adds 1 + 1 =
      // 2 bytes.
      if (LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LogLevel);
      if (SortLogging != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(SortLogging);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LogLevelRequest other) {
      if (other == null) return;
      // Only non-default values overwrite, so a merge can never reset LogLevel back to Trace.
      if (other.LogLevel != global::be.cyladex.g3.proto.endpoints.LogLevel.Trace) LogLevel = other.LogLevel;
      if (other.SortLogging != false) SortLogging = other.SortLogging;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag, including a known field with an unexpected wire type, is kept in the
            // unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // An int that names no LogLevel member is kept as a raw enum value.
            LogLevel = (global::be.cyladex.g3.proto.endpoints.LogLevel) input.ReadEnum();
            break;
          }
          case 16: {
            SortLogging = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
