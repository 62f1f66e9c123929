/*
 * Carries an optional DeviceAddress and a signed 32-bit Volume as a protocol buffer message,
 * converting between objects and the binary wire format. No range is enforced on Volume in this
 * type, so any int is stored, written and read back. A Volume of 0 is the default and is treated
 * as unset: it is not written, hashed or copied by a merge. Serialization, size calculation and
 * parsing handle the fields in the same order. Unknown tags are kept in _unknownFields and written
 * after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Set the volume to the specified value
  /// </summary>
  public sealed class SetVolumeRequest : pb::IMessage<SetVolumeRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SetVolumeRequest> _parser = new pb::MessageParser<SetVolumeRequest>(() => new SetVolumeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetVolumeRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SetVolumeRequest() {
    }

    /// <summary>
    /// Backs Clone: the int copies directly, while the address is copied through its own Clone and
    /// a null one stays null.
    /// </summary>
    public SetVolumeRequest(SetVolumeRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      volume_ = other.volume_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public SetVolumeRequest Clone() {
      return new SetVolumeRequest(this);
    }

    /// <summary>Field number for the "deviceAddress" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "volume" field.</summary>
    public const int VolumeFieldNumber = 2;
    private int volume_;
    public int Volume {
      get { return volume_; }
      set {
        volume_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SetVolumeRequest);
    }
    public bool Equals(SetVolumeRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both fields and the unknown fields must match; a null address equals only another null
      // address.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Volume != other.Volume) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // A Volume of 0 adds nothing to the hash, matching its absence from the encoding.
      if (Volume != 0) hash ^= Volume.GetHashCode();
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
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Volume != 0) {
        // 16 is (2 << 3) | 0: field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Volume);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (Volume != 0) {
        // A negative value takes the full 10-byte varint, so Volume = -1 needs 1 + 10 = 11 bytes,
        // while Volume = 50 needs 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Volume);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(SetVolumeRequest other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // A source Volume of 0 is skipped, so a merge can never set this message's Volume to 0.
      if (other.Volume != 0) {
        Volume = other.Volume;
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
            // Any other tag is stored in _unknownFields rather than dropped, including field 1 or
            // 2 arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated field-1 entry merges into the same address.
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            // A later field-2 entry overwrites an earlier one, so the last Volume in the input
            // wins.
            Volume = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
