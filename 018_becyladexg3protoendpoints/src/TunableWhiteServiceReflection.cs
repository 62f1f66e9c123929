/*
 * Defines seven request messages, the descriptor that describes them, and an eight-method unary
 * gRPC service whose calls all reply with Empty. The static constructor of
 * TunableWhiteServiceReflection decodes the embedded descriptor and links each message class to
 * its entry, and every message reads its own Descriptor by index from that result. Each message
 * keeps its fields in private members, writes only set or non-default fields in field-number
 * order, parses tag by tag while keeping unknown fields, and merges field by field.
 * TunableWhiteServiceBase is overridden on the server and bound through BindService, while
 * TunableWhiteServiceClient sends the same calls through a CallInvoker, blocking or async.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from tunable_white_service.proto</summary>
  public static partial class TunableWhiteServiceReflection {
    /// <summary>
    /// Set once by the static constructor; the runtime runs that constructor before the first
    /// access to Descriptor, so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first use of any static member of this class; every message class's
    /// Descriptor property indexes into the descriptor built here, so this must succeed for any of
    /// them to work.
    /// </summary>
    static TunableWhiteServiceReflection() {
      // Base64 text split over many lines and joined before decoding; the resulting bytes are a
      // serialized file descriptor, parsed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cht0dW5hYmxlX3doaXRlX3NlcnZpY2UucHJvdG8SIGJlLmN5bGFkZXguZzMu",
            "ZW5kcG9pbnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJv",
            "dG8aFXNoYXJlZF9tZXNzYWdlcy5wcm90byKZAgoVVHVuYWJsZVdoaXRlT25S",
            "ZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJl",
            "c3MSHwoHb25fbW9kZRgCIAEoDjIGT25Nb2RlUgZvbk1vZGUSHwoFc3BlZWQY",
            "AyABKA4yCUZhZGVTcGVlZFIFc3BlZWQSKAoPY29sb3JfaW5fa2VsdmluGAQg",
            "ASgFSABSDWNvbG9ySW5LZWx2aW4SPwoTaHVtYW5fY2VudHJpY19saWdodBgF",
            "IAEoCzINRGV2aWNlQWRkcmVzc0gAUhFodW1hbkNlbnRyaWNMaWdodCIhCgZP",
            "bk1vZGUSCwoHREVGQVVMVBAAEgoKBk5PUk1BTBABQgcKBWNvbG9yImIKFlR1",
            "bmFibGVXaGl0ZU9mZlJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNl",
            "QWRkcmVzc1IHYWRkcmVzcxIfCgVzcGVlZBgCIAEoDjIJRmFkZVNwZWVkUgVz",
            "cGVlZCKdAgoZVHVuYWJsZVdoaXRlVG9nZ2xlUmVxdWVzdBInCgdhZGRyZXNz",
            "GAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEh8KB29uX21vZGUYAiAB",
            "KA4yBk9uTW9kZVIGb25Nb2RlEh8KBXNwZWVkGAMgASgOMglGYWRlU3BlZWRS",
            "BXNwZWVkEigKD2NvbG9yX2luX2tlbHZpbhgEIAEoBUgAUg1jb2xvckluS2Vs",
            "dmluEj8KE2h1bWFuX2NlbnRyaWNfbGlnaHQYBSABKAsyDURldmljZUFkZHJl",
            "c3NIAFIRaHVtYW5DZW50cmljTGlnaHQiIQoGT25Nb2RlEgsKB0RFRkFVTFQQ",
            "ABIKCgZOT1JNQUwQAUIHCgVjb2xvciLbAQobVHVuYWJsZVdoaXRlU2V0Q29s",
            "b3JSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2Fk",
            "ZHJlc3MSKAoPY29sb3JfaW5fa2VsdmluGAIgASgFSABSDWNvbG9ySW5LZWx2",
            "aW4SPwoTaHVtYW5fY2VudHJpY19saWdodBgDIAEoCzINRGV2aWNlQWRkcmVz",
            "c0gAUhFodW1hbkNlbnRyaWNMaWdodBIfCgVzcGVlZBgEIAEoDjIJRmFkZVNw",
            "ZWVkUgVzcGVlZEIHCgVjb2xvciKCAQogVHVuYWJsZVdoaXRlU2V0QnJpZ2h0",
            "bmVzc1JlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IH",
            "YWRkcmVzcxIUCgVsZXZlbBgCIAEoBVIFbGV2ZWwSHwoFc3BlZWQYAyABKA4y",
            "CUZhZGVTcGVlZFIFc3BlZWQi7AEKFlR1bmFibGVXaGl0ZVNldFJlcXVlc3QS",
            "JwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIUCgVs",
            "ZXZlbBgCIAEoBVIFbGV2ZWwSKAoPY29sb3JfaW5fa2VsdmluGAMgASgFSABS",
            "DWNvbG9ySW5LZWx2aW4SPwoTaHVtYW5fY2VudHJpY19saWdodBgEIAEoCzIN",
            "RGV2aWNlQWRkcmVzc0gAUhFodW1hbkNlbnRyaWNMaWdodBIfCgVzcGVlZBgF",
            "IAEoDjIJRmFkZVNwZWVkUgVzcGVlZEIHCgVjb2xvciJ8CiNUdW5hYmxlV2hp",
            "dGVDb250aW51ZXNEaW1taW5nUmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1E",
            "ZXZpY2VBZGRyZXNzUgdhZGRyZXNzEiwKCWRpcmVjdGlvbhgCIAEoDjIOTGV2",
            "ZWxEaXJlY3Rpb25SCWRpcmVjdGlvbjKqBAoTVHVuYWJsZVdoaXRlU2Vydmlj",
            "ZRI2CgVTZXRPbhIVVHVuYWJsZVdoaXRlT25SZXF1ZXN0GhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5EjgKBlNldE9mZhIWVHVuYWJsZVdoaXRlT2ZmUmVxdWVz",
            "dBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI7CgZUb2dnbGUSGVR1bmFibGVX",
            "aGl0ZVRvZ2dsZVJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSPwoI",
            "U2V0Q29sb3ISG1R1bmFibGVXaGl0ZVNldENvbG9yUmVxdWVzdBoWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRJJCg1TZXRCcmlnaHRuZXNzEiBUdW5hYmxlV2hp",
            "dGVTZXRCcmlnaHRuZXNzUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRI7CglUdW5lV2hpdGUSFlR1bmFibGVXaGl0ZVNldFJlcXVlc3QaFi5nb29n",
            "bGUucHJvdG9idWYuRW1wdHkSWAoZU3RhcnRDb250aW51b3VzQnJpZ2h0bmVz",
            "cxIjVHVuYWJsZVdoaXRlQ29udGludWVzRGltbWluZ1JlcXVlc3QaFi5nb29n",
            "bGUucHJvdG9idWYuRW1wdHkSQQoYU3RvcENvbnRpbnVvdXNCcmlnaHRuZXNz",
            "Eg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5YgZwcm90",
            "bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static initialization
      // first, so its descriptor exists before this one is built.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The edited proto is serialized again so that FromGeneratedCode sees the replaced package.
      // The dependency array names the Empty descriptor and the shared messages descriptor, both
      // read through their Descriptor properties and so built before this call.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Parser, new[]{ "Address", "OnMode", "Speed", "ColorInKelvin", "HumanCentricLight" }, new[]{ "Color" }, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Parser, new[]{ "Address", "OnMode", "Speed", "ColorInKelvin", "HumanCentricLight" }, new[]{ "Color" }, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest.Parser, new[]{ "Address", "ColorInKelvin", "HumanCentricLight", "Speed" }, new[]{ "Color" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest.Parser, new[]{ "Address", "Level", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest.Parser, new[]{ "Address", "Level", "ColorInKelvin", "HumanCentricLight", "Speed" }, new[]{ "Color" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest), global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class TunableWhiteOnRequest : pb::IMessage<TunableWhiteOnRequest>, pb::IBufferMessage {
    /// <summary>
    /// The factory yields an empty instance for each parse, which ParseFrom then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteOnRequest> _parser = new pb::MessageParser<TunableWhiteOnRequest>(() => new TunableWhiteOnRequest());
    /// <summary>
    /// Holds fields whose tags this class does not handle, so that writing the message again
    /// reproduces them; stays null until the first such field is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// One shared parser per type; the gRPC marshallers use it to rebuild requests from incoming
    /// bytes.
    /// </summary>
    public static pb::MessageParser<TunableWhiteOnRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the descriptor and to the first entry of
      // the CLR type list.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[0]; }
    }
    /// <summary>
    /// The instance-level descriptor required by IMessage just returns the static one.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteOnRequest() { }
    /// <summary>
    /// Deep copy: Address and any HumanCentricLight are cloned, so later edits to either message do
    /// not reach the other; enums and the Kelvin int are copied by value. The oneof goes through
    /// its property setters so colorCase_ is set as well.
    /// </summary>
    public TunableWhiteOnRequest(TunableWhiteOnRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      onMode_ = other.onMode_;
      speed_ = other.speed_;
      // When other.ColorCase is None neither branch runs, and the copy keeps its own None case.
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          HumanCentricLight = other.HumanCentricLight.Clone();
          break;
      }
      // Unknown fields are copied too, so the clone serializes to the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteOnRequest Clone() { return new TunableWhiteOnRequest(this); }
    /// <summary>
    /// Field numbers are part of the wire format; changing one makes peers built from the old
    /// numbers read data into the wrong member.
    /// </summary>
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int OnModeFieldNumber = 2;
    /// <summary>
    /// Starts at OnMode.Default, which is 0 in the nested enum and is the value the writer leaves
    /// out.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode onMode_ = global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode.Default;
    public global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode OnMode {
      get { return onMode_; }
      set { onMode_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    /// <summary>
    /// A fresh instance holds FadeSpeed.Fade1, and the writer, size and hash code all skip the
    /// field while it still holds that value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public const int ColorInKelvinFieldNumber = 4;
    /// <summary>
    /// Shares storage color_ with HumanCentricLight. Reading gives 0 unless the Kelvin case is
    /// active; setting any value, 0 included, selects this case and drops a stored address, so a
    /// Kelvin of 0 set on purpose is still written.
    /// </summary>
    public int ColorInKelvin {
      get { return colorCase_ == ColorOneofCase.ColorInKelvin ? (int) color_ : 0; }
      set { color_ = value; colorCase_ = ColorOneofCase.ColorInKelvin; }
    }
    public const int HumanCentricLightFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress HumanCentricLight {
      get { return colorCase_ == ColorOneofCase.HumanCentricLight ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) color_ : null; }
      // Assigning null clears the whole oneof (case None); any other address selects this case and
      // discards a stored Kelvin value.
      set { color_ = value; colorCase_ = value == null ? ColorOneofCase.None : ColorOneofCase.HumanCentricLight; }
    }
    /// <summary>
    /// Holds either a boxed int or a DeviceAddress; colorCase_ says which one, and the getters cast
    /// only after checking it.
    /// </summary>
    private object color_;
    /// <summary>
    /// The case values equal the field numbers of the oneof members, 4 and 5, so a case reads
    /// directly as the field it stands for.
    /// </summary>
    public enum ColorOneofCase {
      None = 0,
      ColorInKelvin = 4,
      HumanCentricLight = 5,
    }
    /// <summary>
    /// Starts at None, so a fresh message has no color chosen and writes neither member.
    /// </summary>
    private ColorOneofCase colorCase_ = ColorOneofCase.None;
    public ColorOneofCase ColorCase { get { return colorCase_; } }
    /// <summary>
    /// Resets both the case and the stored value, returning the oneof to the state of a fresh
    /// instance.
    /// </summary>
    public void ClearColor() {
      colorCase_ = ColorOneofCase.None;
      color_ = null;
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteOnRequest); }
    /// <summary>
    /// ColorInKelvin reads 0 both when unset and when set to 0, so the final ColorCase check is
    /// what tells those two messages apart. Address and HumanCentricLight use object.Equals, which
    /// counts two nulls as equal and otherwise calls DeviceAddress.Equals.
    /// </summary>
    public bool Equals(TunableWhiteOnRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (OnMode != other.OnMode) return false;
      if (Speed != other.Speed) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (!object.Equals(HumanCentricLight, other.HumanCentricLight)) return false;
      if (ColorCase != other.ColorCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs field hashes into a start value of 1, skipping fields at their default so that equal
    /// messages hash alike, and mixes in the case number. Example: only ColorInKelvin = 3000 set
    /// gives 1 ^ 3000 ^ 4 = 3005, since an int hashes to its own value.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode.Default) hash ^= OnMode.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (colorCase_ == ColorOneofCase.ColorInKelvin) hash ^= ColorInKelvin.GetHashCode();
      if (colorCase_ == ColorOneofCase.HumanCentricLight) hash ^= HumanCentricLight.GetHashCode();
      hash ^= (int) colorCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Renders the message as JSON text for logs and debugging through the library formatter.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Goes through WriteRawMessage, which ends in InternalWriteTo below.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in field-number order, each after its tag, which is the field number shifted
    /// left 3 bits ORed with the wire type: 10 = 1&lt;&lt;3 | 2 for the length-delimited Address,
    /// 16 = 2&lt;&lt;3 | 0 for the varint OnMode. Scalars at their default are left out, while a
    /// oneof member is written whenever its case is set.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode.Default) {
        output.WriteRawTag(16);
        output.WriteEnum((int) OnMode);
      }
      // Tag 24 is field 3 as a varint.
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      // Tag 32 is field 4 as a varint; a Kelvin value of 0 is still written because only the case
      // decides.
      if (colorCase_ == ColorOneofCase.ColorInKelvin) {
        output.WriteRawTag(32);
        output.WriteInt32(ColorInKelvin);
      }
      // Tag 42 is field 5 length-delimited, 5<<3 | 2.
      if (colorCase_ == ColorOneofCase.HumanCentricLight) {
        output.WriteRawTag(42);
        output.WriteMessage(HumanCentricLight);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must count exactly the bytes InternalWriteTo emits, because the gRPC serializer fixes the
    /// payload length from this value before writing. Every tag here is below 128 and takes one
    /// byte, hence each 1 +. Example: only OnMode set to Normal gives 1 + 1 = 2 bytes, the tag 16
    /// and the value 1.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode.Default) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OnMode);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (colorCase_ == ColorOneofCase.ColorInKelvin) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (colorCase_ == ColorOneofCase.HumanCentricLight) size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumanCentricLight);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null other is ignored. Address is merged field by field rather than replaced, and scalars
    /// are copied only when other holds a non-default value, so a default in other never clears a
    /// value set here.
    /// </summary>
    public void MergeFrom(TunableWhiteOnRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode.Default) OnMode = other.OnMode;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      // A Kelvin value replaces whatever the oneof held. For an address, the getter returns null
      // while the Kelvin case is active, so a new DeviceAddress replaces the Kelvin value before
      // merging; if an address is already stored, the two are merged.
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          if (HumanCentricLight == null) HumanCentricLight = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          HumanCentricLight.MergeFrom(other.HumanCentricLight);
          break;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Parses from a stream into this instance, adding to the values it already holds rather than
    /// starting over.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. Tags are matched by their exact
    /// value including the wire type, so a known field number arriving with another wire type falls
    /// into default and is kept as an unknown field.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated Address field merges into the instance already held instead of replacing
          // it.
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The cast does no range check, so a number outside OnMode is stored and later written
            // back unchanged.
            OnMode = (global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Types.OnMode) input.ReadEnum();
            break;
          }
          case 24: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
          case 32: {
            // A later occurrence overwrites an earlier one, and it also displaces an address read
            // before it for the oneof.
            ColorInKelvin = input.ReadInt32();
            break;
          }
          // A fresh DeviceAddress is filled, first seeded from the current one if this case is
          // already active so repeated occurrences merge; assigning it through the setter then
          // switches the case and drops any Kelvin value.
          case 42: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (colorCase_ == ColorOneofCase.HumanCentricLight) subBuilder.MergeFrom(HumanCentricLight);
            input.ReadMessage(subBuilder);
            HumanCentricLight = subBuilder;
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// OriginalName keeps the schema spelling of each value for JSON and reflection; Default is 0
      /// and is the value never written.
      /// </summary>
      public enum OnMode {
        [pbr::OriginalName("DEFAULT")] Default = 0,
        [pbr::OriginalName("NORMAL")] Normal = 1,
      }
    }
  }

  public sealed partial class TunableWhiteOffRequest : pb::IMessage<TunableWhiteOffRequest>, pb::IBufferMessage {
    /// <summary>
    /// Builds an empty instance for each parse; the gRPC marshaller for SetOff uses it through
    /// Parser.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteOffRequest> _parser = new pb::MessageParser<TunableWhiteOffRequest>(() => new TunableWhiteOffRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteOffRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the second message in the descriptor and the second entry of the CLR type
      // list.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteOffRequest() { }
    /// <summary>
    /// Copies the address as a clone and Speed by value, so the two messages stay independent.
    /// </summary>
    public TunableWhiteOffRequest(TunableWhiteOffRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteOffRequest Clone() { return new TunableWhiteOffRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Speed is field 2 here, so its tag is 16 rather than the 24 used where OnMode sits before it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteOffRequest); }
    /// <summary>
    /// Compares Address, Speed and unknown fields; two messages differing only in unknown data are
    /// not equal.
    /// </summary>
    public bool Equals(TunableWhiteOffRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Only fields that differ from their defaults feed the hash, so a fresh message hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// At most two tagged fields: 10 for the Address message, 16 for the Speed varint; a message
    /// with both at their defaults writes nothing but its unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// A fresh message has size 0, and an empty payload parses back to a message equal to a fresh
    /// one.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Speed is copied only when other holds something other than Fade1, so merging in a message
    /// that left Speed at Fade1 keeps the value already here.
    /// </summary>
    public void MergeFrom(TunableWhiteOffRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until ReadTag returns 0; tags other than 10 and 16 are stored in _unknownFields and
    /// survive a later write.
    /// </summary>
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
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteToggleRequest : pb::IMessage<TunableWhiteToggleRequest>, pb::IBufferMessage {
    /// <summary>
    /// Creates an empty instance per parse for the Toggle call's marshaller.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteToggleRequest> _parser = new pb::MessageParser<TunableWhiteToggleRequest>(() => new TunableWhiteToggleRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteToggleRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches the third message in the descriptor and the third CLR type entry.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteToggleRequest() { }
    /// <summary>
    /// Same copy rules as TunableWhiteOnRequest: Address and a HumanCentricLight are cloned,
    /// everything else is copied by value.
    /// </summary>
    public TunableWhiteToggleRequest(TunableWhiteToggleRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      onMode_ = other.onMode_;
      speed_ = other.speed_;
      // With no case set on other, the copy stays at None as well.
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          HumanCentricLight = other.HumanCentricLight.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteToggleRequest Clone() { return new TunableWhiteToggleRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int OnModeFieldNumber = 2;
    /// <summary>
    /// This OnMode is a separate nested type from the one in TunableWhiteOnRequest, so values move
    /// between the two only by cast, even though both list Default = 0 and Normal = 1.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode onMode_ = global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode.Default;
    public global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode OnMode {
      get { return onMode_; }
      set { onMode_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    /// <summary>
    /// Left out of the output while it holds Fade1, the value every new instance starts with.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public const int ColorInKelvinFieldNumber = 4;
    /// <summary>
    /// Reading returns 0 unless this case is active; writing any number selects the case, so Kelvin
    /// 0 set deliberately still goes on the wire.
    /// </summary>
    public int ColorInKelvin {
      get { return colorCase_ == ColorOneofCase.ColorInKelvin ? (int) color_ : 0; }
      set { color_ = value; colorCase_ = ColorOneofCase.ColorInKelvin; }
    }
    public const int HumanCentricLightFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress HumanCentricLight {
      get { return colorCase_ == ColorOneofCase.HumanCentricLight ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) color_ : null; }
      // null clears the oneof; a non-null address takes over the shared slot and the case.
      set { color_ = value; colorCase_ = value == null ? ColorOneofCase.None : ColorOneofCase.HumanCentricLight; }
    }
    /// <summary>
    /// Shared slot for the two oneof members; only the member named by colorCase_ is meaningful.
    /// </summary>
    private object color_;
    /// <summary>
    /// Case values 4 and 5 are the field numbers of ColorInKelvin and HumanCentricLight.
    /// </summary>
    public enum ColorOneofCase {
      None = 0,
      ColorInKelvin = 4,
      HumanCentricLight = 5,
    }
    private ColorOneofCase colorCase_ = ColorOneofCase.None;
    public ColorOneofCase ColorCase { get { return colorCase_; } }
    /// <summary>
    /// Returns the oneof to None and releases the stored value.
    /// </summary>
    public void ClearColor() {
      colorCase_ = ColorOneofCase.None;
      color_ = null;
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteToggleRequest); }
    /// <summary>
    /// The ColorCase comparison separates "Kelvin set to 0" from "no color", which the
    /// ColorInKelvin comparison alone cannot.
    /// </summary>
    public bool Equals(TunableWhiteToggleRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (OnMode != other.OnMode) return false;
      if (Speed != other.Speed) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (!object.Equals(HumanCentricLight, other.HumanCentricLight)) return false;
      if (ColorCase != other.ColorCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XOR of the non-default fields plus the case number, starting from 1, so Equals-equal
    /// messages get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode.Default) hash ^= OnMode.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (colorCase_ == ColorOneofCase.ColorInKelvin) hash ^= ColorInKelvin.GetHashCode();
      if (colorCase_ == ColorOneofCase.HumanCentricLight) hash ^= HumanCentricLight.GetHashCode();
      hash ^= (int) colorCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Same layout and tags as TunableWhiteOnRequest: 10, 16, 24, then 32 or 42 for whichever oneof
    /// member is set, then unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode.Default) {
        output.WriteRawTag(16);
        output.WriteEnum((int) OnMode);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      if (colorCase_ == ColorOneofCase.ColorInKelvin) {
        output.WriteRawTag(32);
        output.WriteInt32(ColorInKelvin);
      }
      if (colorCase_ == ColorOneofCase.HumanCentricLight) {
        output.WriteRawTag(42);
        output.WriteMessage(HumanCentricLight);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each tag is one byte, hence the 1 + per field; the sum has to match the write path because
    /// the serializer declares it as the payload length first.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode.Default) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OnMode);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (colorCase_ == ColorOneofCase.ColorInKelvin) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (colorCase_ == ColorOneofCase.HumanCentricLight) size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumanCentricLight);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null other changes nothing; default scalars in other never overwrite values here.
    /// </summary>
    public void MergeFrom(TunableWhiteToggleRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.OnMode != global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode.Default) OnMode = other.OnMode;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      // Kelvin overwrites the slot; an address is merged into the stored one, or into a new one
      // when the slot held a Kelvin value or nothing.
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          if (HumanCentricLight == null) HumanCentricLight = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          HumanCentricLight.MergeFrom(other.HumanCentricLight);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Stops when ReadTag yields 0; anything not matching the five known tags is kept as unknown
    /// data.
    /// </summary>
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
            OnMode = (global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Types.OnMode) input.ReadEnum();
            break;
          }
          case 24: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
          case 32: {
            ColorInKelvin = input.ReadInt32();
            break;
          }
          // Seeds the new address from the stored one when this case is already active, so split
          // occurrences merge, then assigns it to switch the case.
          case 42: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (colorCase_ == ColorOneofCase.HumanCentricLight) subBuilder.MergeFrom(HumanCentricLight);
            input.ReadMessage(subBuilder);
            HumanCentricLight = subBuilder;
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// OriginalName preserves the schema names used for JSON and reflection.
      /// </summary>
      public enum OnMode {
        [pbr::OriginalName("DEFAULT")] Default = 0,
        [pbr::OriginalName("NORMAL")] Normal = 1,
      }
    }
  }

  public sealed partial class TunableWhiteSetColorRequest : pb::IMessage<TunableWhiteSetColorRequest>, pb::IBufferMessage {
    /// <summary>
    /// Creates an empty instance for each parse of a SetColor request.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteSetColorRequest> _parser = new pb::MessageParser<TunableWhiteSetColorRequest>(() => new TunableWhiteSetColorRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteSetColorRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches the fourth message in the descriptor and the fourth CLR type entry.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteSetColorRequest() { }
    /// <summary>
    /// Address and any stored HumanCentricLight are cloned; Speed and a Kelvin value are copied by
    /// value.
    /// </summary>
    public TunableWhiteSetColorRequest(TunableWhiteSetColorRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          HumanCentricLight = other.HumanCentricLight.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteSetColorRequest Clone() { return new TunableWhiteSetColorRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    /// <summary>
    /// Here the oneof members are fields 2 and 3 and Speed is field 4, so the tags differ from the
    /// On and Toggle requests even though the property names match.
    /// </summary>
    public const int ColorInKelvinFieldNumber = 2;
    /// <summary>
    /// Returns 0 unless the Kelvin case is active; any assignment, 0 included, selects it.
    /// </summary>
    public int ColorInKelvin {
      get { return colorCase_ == ColorOneofCase.ColorInKelvin ? (int) color_ : 0; }
      set { color_ = value; colorCase_ = ColorOneofCase.ColorInKelvin; }
    }
    public const int HumanCentricLightFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress HumanCentricLight {
      get { return colorCase_ == ColorOneofCase.HumanCentricLight ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) color_ : null; }
      // Assigning null leaves the oneof empty; an address replaces any Kelvin value.
      set { color_ = value; colorCase_ = value == null ? ColorOneofCase.None : ColorOneofCase.HumanCentricLight; }
    }
    public const int SpeedFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    /// <summary>
    /// Holds a boxed int or a DeviceAddress according to colorCase_.
    /// </summary>
    private object color_;
    /// <summary>
    /// Case values 2 and 3 match the field numbers of this message's oneof members.
    /// </summary>
    public enum ColorOneofCase {
      None = 0,
      ColorInKelvin = 2,
      HumanCentricLight = 3,
    }
    private ColorOneofCase colorCase_ = ColorOneofCase.None;
    public ColorOneofCase ColorCase { get { return colorCase_; } }
    /// <summary>
    /// Leaves the message with no color chosen, as on a fresh instance.
    /// </summary>
    public void ClearColor() {
      colorCase_ = ColorOneofCase.None;
      color_ = null;
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteSetColorRequest); }
    /// <summary>
    /// The case check near the end separates an explicit Kelvin of 0 from an unset color.
    /// </summary>
    public bool Equals(TunableWhiteSetColorRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (!object.Equals(HumanCentricLight, other.HumanCentricLight)) return false;
      if (Speed != other.Speed) return false;
      if (ColorCase != other.ColorCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts from 1 and XORs in each non-default field and the case number.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (colorCase_ == ColorOneofCase.ColorInKelvin) hash ^= ColorInKelvin.GetHashCode();
      if (colorCase_ == ColorOneofCase.HumanCentricLight) hash ^= HumanCentricLight.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      hash ^= (int) colorCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tag 16 here is ColorInKelvin (2&lt;&lt;3 | 0), 26 is the address (3&lt;&lt;3 | 2) and 32 is
    /// Speed (4&lt;&lt;3 | 0); at most one of 16 and 26 appears.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (colorCase_ == ColorOneofCase.ColorInKelvin) {
        output.WriteRawTag(16);
        output.WriteInt32(ColorInKelvin);
      }
      if (colorCase_ == ColorOneofCase.HumanCentricLight) {
        output.WriteRawTag(26);
        output.WriteMessage(HumanCentricLight);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must equal the bytes written above. Example: only ColorInKelvin = 2700 set gives 1 + 2 = 3
    /// bytes, since 2700 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (colorCase_ == ColorOneofCase.ColorInKelvin) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (colorCase_ == ColorOneofCase.HumanCentricLight) size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumanCentricLight);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Speed is merged before the oneof, unlike the field order, but the two do not affect each
    /// other.
    /// </summary>
    public void MergeFrom(TunableWhiteSetColorRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      // Kelvin replaces the slot; an address merges into the stored one or into a new one created
      // in place of a Kelvin value.
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          if (HumanCentricLight == null) HumanCentricLight = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          HumanCentricLight.MergeFrom(other.HumanCentricLight);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until ReadTag returns 0; every tag outside 10, 16, 26 and 32 goes to _unknownFields.
    /// </summary>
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
            ColorInKelvin = input.ReadInt32();
            break;
          }
          // Fills a new address, seeded from the existing one when that case is active, and
          // assigns it so the case becomes HumanCentricLight.
          case 26: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (colorCase_ == ColorOneofCase.HumanCentricLight) subBuilder.MergeFrom(HumanCentricLight);
            input.ReadMessage(subBuilder);
            HumanCentricLight = subBuilder;
            break;
          }
          case 32: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteSetBrightnessRequest : pb::IMessage<TunableWhiteSetBrightnessRequest>, pb::IBufferMessage {
    /// <summary>
    /// Creates an empty instance for each parse of a SetBrightness request.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteSetBrightnessRequest> _parser = new pb::MessageParser<TunableWhiteSetBrightnessRequest>(() => new TunableWhiteSetBrightnessRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteSetBrightnessRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 matches the fifth message in the descriptor and the fifth CLR type entry.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteSetBrightnessRequest() { }
    /// <summary>
    /// Address is cloned; Level and Speed are copied by value.
    /// </summary>
    public TunableWhiteSetBrightnessRequest(TunableWhiteSetBrightnessRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteSetBrightnessRequest Clone() { return new TunableWhiteSetBrightnessRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LevelFieldNumber = 2;
    /// <summary>
    /// Plain int with default 0; a Level of 0 is never written, so a receiver cannot tell it apart
    /// from an unset level.
    /// </summary>
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    public const int SpeedFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteSetBrightnessRequest); }
    /// <summary>
    /// Compares Address, Level, Speed and unknown fields.
    /// </summary>
    public bool Equals(TunableWhiteSetBrightnessRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Level and Speed take part only when they differ from 0 and Fade1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tags 10, 16 and 24 stand for fields 1 to 3; Level is written as a signed varint only when it
    /// is not 0.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: only Level = 100 gives 1 + 1 = 2 bytes; Level = 200 needs two varint bytes, giving
    /// 3; a negative Level such as -1 is sign-extended to ten varint bytes, giving 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A Level of 0 in other leaves this Level unchanged, so merging cannot reset it to 0.
    /// </summary>
    public void MergeFrom(TunableWhiteSetBrightnessRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until ReadTag returns 0, keeping unknown tags for a later write.
    /// </summary>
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
            // Each occurrence replaces the previous value, so the last Level read wins.
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteSetRequest : pb::IMessage<TunableWhiteSetRequest>, pb::IBufferMessage {
    /// <summary>
    /// Creates an empty instance for each parse of a TuneWhite request.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteSetRequest> _parser = new pb::MessageParser<TunableWhiteSetRequest>(() => new TunableWhiteSetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteSetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 matches the sixth message in the descriptor and the sixth CLR type entry.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteSetRequest() { }
    /// <summary>
    /// Clones Address and any stored address in the oneof; Level, Speed and a Kelvin value are
    /// copied by value.
    /// </summary>
    public TunableWhiteSetRequest(TunableWhiteSetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      speed_ = other.speed_;
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          HumanCentricLight = other.HumanCentricLight.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteSetRequest Clone() { return new TunableWhiteSetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LevelFieldNumber = 2;
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    /// <summary>
    /// The oneof sits at fields 3 and 4 between Level and Speed, giving tags 24 and 34 instead of
    /// the numbers used in the other color requests.
    /// </summary>
    public const int ColorInKelvinFieldNumber = 3;
    /// <summary>
    /// Returns 0 unless the Kelvin case is active; setting any value, 0 included, selects it.
    /// </summary>
    public int ColorInKelvin {
      get { return colorCase_ == ColorOneofCase.ColorInKelvin ? (int) color_ : 0; }
      set { color_ = value; colorCase_ = ColorOneofCase.ColorInKelvin; }
    }
    public const int HumanCentricLightFieldNumber = 4;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress HumanCentricLight {
      get { return colorCase_ == ColorOneofCase.HumanCentricLight ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) color_ : null; }
      // null empties the oneof; an address replaces a stored Kelvin value.
      set { color_ = value; colorCase_ = value == null ? ColorOneofCase.None : ColorOneofCase.HumanCentricLight; }
    }
    public const int SpeedFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    /// <summary>
    /// Holds a boxed int or a DeviceAddress as colorCase_ indicates.
    /// </summary>
    private object color_;
    /// <summary>
    /// Case values 3 and 4 match the field numbers of the oneof members.
    /// </summary>
    public enum ColorOneofCase {
      None = 0,
      ColorInKelvin = 3,
      HumanCentricLight = 4,
    }
    private ColorOneofCase colorCase_ = ColorOneofCase.None;
    public ColorOneofCase ColorCase { get { return colorCase_; } }
    /// <summary>
    /// Resets the color choice to the state of a fresh message.
    /// </summary>
    public void ClearColor() {
      colorCase_ = ColorOneofCase.None;
      color_ = null;
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteSetRequest); }
    /// <summary>
    /// The trailing case comparison tells an explicit Kelvin of 0 from no color at all.
    /// </summary>
    public bool Equals(TunableWhiteSetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (!object.Equals(HumanCentricLight, other.HumanCentricLight)) return false;
      if (Speed != other.Speed) return false;
      if (ColorCase != other.ColorCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XOR, starting from 1, of every non-default field and the case number.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (colorCase_ == ColorOneofCase.ColorInKelvin) hash ^= ColorInKelvin.GetHashCode();
      if (colorCase_ == ColorOneofCase.HumanCentricLight) hash ^= HumanCentricLight.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= Speed.GetHashCode();
      hash ^= (int) colorCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes tags 10, 16, 24 or 34, then 40 (5&lt;&lt;3 | 0 for Speed), then unknown fields,
    /// skipping defaults and the oneof member that is not active.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (colorCase_ == ColorOneofCase.ColorInKelvin) {
        output.WriteRawTag(24);
        output.WriteInt32(ColorInKelvin);
      }
      if (colorCase_ == ColorOneofCase.HumanCentricLight) {
        output.WriteRawTag(34);
        output.WriteMessage(HumanCentricLight);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: Level 50 and ColorInKelvin 4000 give (1 + 1) + (1 + 2) = 5 bytes, as 4000 needs two
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (colorCase_ == ColorOneofCase.ColorInKelvin) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (colorCase_ == ColorOneofCase.HumanCentricLight) size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumanCentricLight);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Level and Speed overwrite only with non-default values; the oneof follows the same
    /// replace-or-merge rule as the other color requests.
    /// </summary>
    public void MergeFrom(TunableWhiteSetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) Speed = other.Speed;
      switch (other.ColorCase) {
        case ColorOneofCase.ColorInKelvin:
          ColorInKelvin = other.ColorInKelvin;
          break;
        case ColorOneofCase.HumanCentricLight:
          if (HumanCentricLight == null) HumanCentricLight = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          HumanCentricLight.MergeFrom(other.HumanCentricLight);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until ReadTag returns 0; unmatched tags are kept as unknown fields.
    /// </summary>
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
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            ColorInKelvin = input.ReadInt32();
            break;
          }
          // Seeds a new address from the stored one when that case is active, reads into it, then
          // assigns it so the case switches and any Kelvin value is dropped.
          case 34: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (colorCase_ == ColorOneofCase.HumanCentricLight) subBuilder.MergeFrom(HumanCentricLight);
            input.ReadMessage(subBuilder);
            HumanCentricLight = subBuilder;
            break;
          }
          case 40: {
            Speed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteContinuesDimmingRequest : pb::IMessage<TunableWhiteContinuesDimmingRequest>, pb::IBufferMessage {
    /// <summary>
    /// Creates an empty instance for each parse of a StartContinuousBrightness request.
    /// </summary>
    private static readonly pb::MessageParser<TunableWhiteContinuesDimmingRequest> _parser = new pb::MessageParser<TunableWhiteContinuesDimmingRequest>(() => new TunableWhiteContinuesDimmingRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteContinuesDimmingRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 matches the seventh and last message in the descriptor and in the CLR type list.
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteContinuesDimmingRequest() { }
    /// <summary>
    /// Address is cloned and Direction copied by value.
    /// </summary>
    public TunableWhiteContinuesDimmingRequest(TunableWhiteContinuesDimmingRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteContinuesDimmingRequest Clone() { return new TunableWhiteContinuesDimmingRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Starts at LevelDirection.Decrease, and the writer omits Direction while it holds that value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteContinuesDimmingRequest); }
    /// <summary>
    /// Compares Address, Direction and unknown fields.
    /// </summary>
    public bool Equals(TunableWhiteContinuesDimmingRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Direction feeds the hash only when it is not Decrease.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes tag 10 for Address and tag 16 for Direction, then unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each present field costs its one-byte tag plus the encoded value; the total must match
    /// InternalWriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Direction is taken from other only when it is not Decrease, so merging never switches a
    /// value here back to Decrease.
    /// </summary>
    public void MergeFrom(TunableWhiteContinuesDimmingRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until ReadTag returns 0; the cast keeps any enum number, known or not.
    /// </summary>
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
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class TunableWhiteService
  {
    /// <summary>
    /// Full service name; a call path is
    /// "/be.cyladex.g3.endpoints.services.TunableWhiteService/SetOn", and server and client must
    /// both use this exact string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.TunableWhiteService";
    /// <summary>
    /// Buffer-capable messages get their length from CalculateSize before being written into the
    /// context's buffer writer, which is why every message's CalculateSize must agree with its
    /// InternalWriteTo; other messages go through a byte array.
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
      /// Evaluated once per message type, because each T has its own copy of this static field.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// The message classes in this file implement IBufferMessage, so their payloads are parsed as
    /// read-only sequences without an extra copy.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// One marshaller per request type, plus Empty for replies and DeviceAddress for
    /// StopContinuousBrightness; each pairs the shared serializer with the type's static Parser.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteOnRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteOffRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteToggleRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetColorRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetBrightnessRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest> __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteContinuesDimmingRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// SetOn takes a TunableWhiteOnRequest and replies with Empty: one request, one reply.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOn",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteOnRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOff",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteOffRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteToggleRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetColor = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetColor",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetColorRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetBrightness",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetBrightnessRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// The call name is TuneWhite while its request type is TunableWhiteSetRequest; the descriptor
    /// binds the two.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TuneWhite = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TuneWhite",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteSetRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Starting takes a TunableWhiteContinuesDimmingRequest with a direction, while stopping,
    /// below, needs only the DeviceAddress.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_services_TunableWhiteContinuesDimmingRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopContinuousBrightness = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopContinuousBrightness",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Services[0] is the first service in the file descriptor built by
    /// TunableWhiteServiceReflection.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.TunableWhiteServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(TunableWhiteService), "BindService")]
    public abstract partial class TunableWhiteServiceBase
    {
      /// <summary>
      /// Each handler of this base class throws RpcException with StatusCode.Unimplemented, so a
      /// call to any method a subclass does not override reaches the client with that status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOn(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOff(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetColor(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TuneWhite(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class TunableWhiteServiceClient : grpc::ClientBase<TunableWhiteServiceClient>
    {
      /// <summary>
      /// Builds a client whose calls go over the given channel.
      /// </summary>
      public TunableWhiteServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Lets calls go through any CallInvoker instead of one taken from a channel.
      /// </summary>
      public TunableWhiteServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Creates an instance with no channel or invoker; only a subclass can use it, and every call
      /// method is virtual so a subclass can answer calls itself.
      /// </summary>
      protected TunableWhiteServiceClient() : base()
      {
      }
      /// <summary>
      /// Reached through NewInstance when ClientBase creates a reconfigured copy.
      /// </summary>
      protected TunableWhiteServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Folds headers, an optional deadline and a cancellation token into CallOptions, then
      /// delegates.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply arrives and returns the Empty message; a
        // non-OK status is raised as RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest request, grpc::CallOptions options)
      {
        // Returns at once with a pending call; await it for the Empty reply, or read headers and
        // status from it.
        return CallInvoker.AsyncUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetColor(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetColor(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetColor(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetColor, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetColorAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetColorAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetColorAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetColor, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetBrightnessAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetBrightnessAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetBrightness, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TuneWhite(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TuneWhite(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TuneWhite(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_TuneWhite, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TuneWhiteAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TuneWhiteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TuneWhiteAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TuneWhite, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartContinuousBrightness(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest request, grpc::CallOptions options)
      {
        // Start and stop are separate unary calls; the client sends a stop as its own request.
        return CallInvoker.BlockingUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartContinuousBrightness, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightness(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopContinuousBrightness(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopContinuousBrightnessAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopContinuousBrightnessAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StopContinuousBrightness, null, options, request);
      }
      /// <summary>
      /// ClientBase uses this to produce reconfigured copies, so it must return this same client
      /// type.
      /// </summary>
      protected override TunableWhiteServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new TunableWhiteServiceClient(configuration);
      }
    }
    /// <summary>
    /// Binds each descriptor to the matching virtual method on serviceImpl; methods the
    /// implementation does not override are still bound and answer Unimplemented.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(TunableWhiteServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetOn, serviceImpl.SetOn)
          .AddMethod(__Method_SetOff, serviceImpl.SetOff)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle)
          .AddMethod(__Method_SetColor, serviceImpl.SetColor)
          .AddMethod(__Method_SetBrightness, serviceImpl.SetBrightness)
          .AddMethod(__Method_TuneWhite, serviceImpl.TuneWhite)
          .AddMethod(__Method_StartContinuousBrightness, serviceImpl.StartContinuousBrightness)
          .AddMethod(__Method_StopContinuousBrightness, serviceImpl.StopContinuousBrightness).Build();
    }
    /// <summary>
    /// Registers the same eight methods through a binder. When serviceImpl is null each method is
    /// added with a null handler, so only the method descriptors reach the binder.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, TunableWhiteServiceBase serviceImpl)
    {
      // The delegate type must match the descriptor's request and reply types exactly, here
      // TunableWhiteOnRequest and Empty.
      serviceBinder.AddMethod(__Method_SetOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteOnRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOn));
      serviceBinder.AddMethod(__Method_SetOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteOffRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOff));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteToggleRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
      serviceBinder.AddMethod(__Method_SetColor, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetColorRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetColor));
      serviceBinder.AddMethod(__Method_SetBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetBrightnessRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetBrightness));
      serviceBinder.AddMethod(__Method_TuneWhite, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteSetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TuneWhite));
      serviceBinder.AddMethod(__Method_StartContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TunableWhiteContinuesDimmingRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartContinuousBrightness));
      serviceBinder.AddMethod(__Method_StopContinuousBrightness, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopContinuousBrightness));
    }
  }

}

#endregion Designer generated code
