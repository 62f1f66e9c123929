/*
 * Carries an optional DeviceAddress, a text AudioId and an ItemType choice as a protocol buffer
 * message, and converts it to and from the binary wire format. The two scalar fields follow the
 * default-value rule: an empty AudioId or an AudioItemType of Track is not written, hashed or
 * copied in a merge. Once serialized, such a value looks the same as an unset one. Writing runs
 * from WriteTo into InternalWriteTo, reading runs from MergeFrom(CodedInputStream) into
 * InternalMergeFrom, and CalculateSize mirrors the write path exactly. Unknown tags are held in
 * _unknownFields and emitted again after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Play content on Spotify on the target audio zone, or on multiple audio zones
  /// if they are grouped together
  /// </summary>
  public sealed class PlaySpotifyRequest : pb::IMessage<PlaySpotifyRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<PlaySpotifyRequest> _parser = new pb::MessageParser<PlaySpotifyRequest>(() => new PlaySpotifyRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PlaySpotifyRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PlaySpotifyRequest() {
    }

    /// <summary>
    /// Strings are immutable and the enum is a value, so copying them directly is enough; only the
    /// address and the unknown fields need their own copies.
    /// </summary>
    public PlaySpotifyRequest(PlaySpotifyRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      audioId_ = other.audioId_;
      audioItemType_ = other.audioItemType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public PlaySpotifyRequest Clone() {
      return new PlaySpotifyRequest(this);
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

    /// <summary>Field number for the "audioId" field.</summary>
    public const int AudioIdFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, so the Length checks in hashing, writing, sizing and merging
    /// never meet null.
    /// </summary>
    private string audioId_ = "";
    public string AudioId {
      get { return audioId_; }
      set {
        // Null is refused with an ArgumentNullException, which keeps the field non-null; to clear
        // it, assign an empty string.
        audioId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "audioItemType" field.</summary>
    public const int AudioItemTypeFieldNumber = 3;
    /// <summary>
    /// Track is the zero value and so the default, which is why it is the value skipped when
    /// writing.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType audioItemType_ = global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType.Track;
    public global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType AudioItemType {
      get { return audioItemType_; }
      set {
        audioItemType_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as PlaySpotifyRequest);
    }
    public bool Equals(PlaySpotifyRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (AudioId != other.AudioId) return false;
      if (AudioItemType != other.AudioItemType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // Default values are left out so the hash matches the encoding: an AudioId of "" contributes
      // the same as an absent field.
      if (AudioId.Length != 0) hash ^= AudioId.GetHashCode();
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType.Track) hash ^= AudioItemType.GetHashCode();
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
      if (AudioId.Length != 0) {
        // 18 is (2 << 3) | 2: field 2, length-delimited UTF-8 text.
        output.WriteRawTag(18);
        output.WriteString(AudioId);
      }
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType.Track) {
        // 24 is (3 << 3) | 0: field 3 as a varint of the enum's number, so PlayList is written as
        // the two bytes 24 and 3.
        output.WriteRawTag(24);
        output.WriteEnum((int) AudioItemType);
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
      if (AudioId.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 byte count; "abc" gives 1 + 1 + 3 = 5
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AudioId);
      }
      if (AudioItemType != global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType.Track) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AudioItemType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(PlaySpotifyRequest other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Only non-default values are copied, so a source with an empty AudioId or with Track cannot
      // reset this message's value; assign the property directly for that.
      if (other.AudioId.Length != 0) {
        AudioId = other.AudioId;
      }
      if (other.AudioItemType != global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType.Track) {
        AudioItemType = other.AudioItemType;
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
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            // A later occurrence of field 2 overwrites an earlier one, so the last value in the
            // input wins.
            AudioId = input.ReadString();
            break;
          }
          case 24: {
            // The number read is cast without a range check, so a value outside 0 to 3 is stored
            // as it is and written back unchanged.
            AudioItemType = (global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Types.ItemType) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PlaySpotifyRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Type of item to play with Spotify
      /// </summary>
      public enum ItemType {
        /// <summary>
        /// The wire carries these numbers, not the names; OriginalName supplies the text that JSON
        /// formatting uses.
        /// </summary>
        [pbr::OriginalName("Track")] Track = 0,
        [pbr::OriginalName("Artist")] Artist = 1,
        [pbr::OriginalName("Album")] Album = 2,
        [pbr::OriginalName("PlayList")] PlayList = 3,
      }

    }
    #endregion

  }
}

#endregion Designer generated code
