/*
 * Holds a protocol-buffers table of devices, favourites, rooms, categories, device descriptions,
 * audio sources and zones, alarms and clock regimes, plus three optional sub-messages, and uses
 * the Google.Protobuf runtime to parse, write, compare and clone it. Parsing goes from Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom. Writing goes from WriteTo into
 * InternalWriteTo, and CalculateSize gives the matching byte count. Merge reconciles this table in
 * place against a newer table: it matches entries by Id or device address, removes vanished ones,
 * updates kept ones and adds new ones. ICloneable.Clone returns a sorted copy. The Filter and
 * SetToDefault methods change this table in place and return it so calls can be chained.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using sc = global::System.Collections;
using st = global::Google.Protobuf.Collections;
using pbc = global::Google.Protobuf.Collections;
using pbt = global::Google.Protobuf.WellKnownTypes;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using sys = global::System;
using smd = global::System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.pentus.Extensions;
namespace be.cyladex.pentus {

  /// <summary>
  ///PentusTable proto file for the App and the Pentus
  /// </summary>
  public sealed class PentusTable : pb::IMessage<PentusTable>, pb::IBufferMessage, sys::ICloneable, IMergable {
    /// <summary>
    /// Shared parser whose factory builds an empty table for parsing to fill, so each parsed
    /// instance starts with empty lists and null sub-messages.
    /// </summary>
    private static readonly pb::MessageParser<PentusTable> _parser = new pb::MessageParser<PentusTable>(() => new PentusTable());
    /// <summary>
    /// Holds fields whose tags this message does not recognise. It is null until one is parsed or
    /// merged, and clone, equality, hashing, size and write all carry it so that such data
    /// round-trips.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Static entry point for parsing, for example PentusTable.Parser.ParseFrom(bytes).
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PentusTable> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection descriptor, taken as the message type at index 0 of the file descriptor exposed
    /// by PentusTableReflection.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage member that forwards to the static descriptor, so both routes return the
    /// same object.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Field initialisers leave every list empty and the DeviceAddress, Config and Translations
    /// sub-messages null.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PentusTable() {
    }

    /// <summary>
    /// Deep copy: each non-null sub-message is cloned, each repeated field is cloned together with
    /// its message elements, and the unknown fields are copied, so editing the copy leaves other
    /// unchanged.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PentusTable(PentusTable other) : this() {
      // A null sub-message stays null rather than becoming an empty instance, which keeps "not
      // set" distinct for Equals, hashing and writing.
      ownDisplayAddress_ = other.ownDisplayAddress_ != null ? other.ownDisplayAddress_.Clone() : null;
      devices_ = other.devices_.Clone();
      favorite_ = other.favorite_.Clone();
      rooms_ = other.rooms_.Clone();
      categories_ = other.categories_.Clone();
      sensorDescriptions_ = other.sensorDescriptions_.Clone();
      motorDescriptions_ = other.motorDescriptions_.Clone();
      audioSources_ = other.audioSources_.Clone();
      pentusConfiguration_ = other.pentusConfiguration_ != null ? other.pentusConfiguration_.Clone() : null;
      audioZones_ = other.audioZones_.Clone();
      ventilatorDescriptions_ = other.ventilatorDescriptions_.Clone();
      pentusTranslations_ = other.pentusTranslations_ != null ? other.pentusTranslations_.Clone() : null;
      alarms_ = other.alarms_.Clone();
      clockRegimeDescriptions_ = other.clockRegimeDescriptions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Typed clone, which ICloneable.Clone below builds on before it adjusts and sorts the copy.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PentusTable Clone() {
      return new PentusTable(this);
    }

    /// <summary>Field number for the "devices" field.</summary>
    public const int DevicesFieldNumber = 1;
    /// <summary>
    /// Wire tag 10 is the field number shifted left three bits plus wire type 2 (length-delimited):
    /// (1 &lt;&lt; 3) | 2 = 10. The same rule gives 18, 26, 34 and so on for the later lists.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.Device> _repeated_devices_codec
        = pb::FieldCodec.ForMessage(10, global::be.cyladex.pentus.Device.Parser);
    /// <summary>
    /// Readonly list: callers change its contents but never replace it, which is why Clone,
    /// MergeFrom and the Merge helpers work through Clear, Add and Remove.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.Device> devices_ = new pbc::RepeatedField<global::be.cyladex.pentus.Device>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.Device> Devices {
      get { return devices_; }
    }

    /// <summary>Field number for the "favorite" field.</summary>
    public const int FavoriteFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2. Merge does not reconcile favourites; they change only through
    /// MergeFrom, parsing or SetToDefaultIconForFavorits.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.Favorite> _repeated_favorite_codec
        = pb::FieldCodec.ForMessage(18, global::be.cyladex.pentus.Favorite.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.Favorite> favorite_ = new pbc::RepeatedField<global::be.cyladex.pentus.Favorite>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.Favorite> Favorite {
      get { return favorite_; }
    }

    /// <summary>Field number for the "rooms" field.</summary>
    public const int RoomsFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2. Rooms are matched by Id in MergeRooms and ICloneable.Clone, and
    /// are removed by FilterNonVisibleElements and FilterEmptyRooms.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.Room> _repeated_rooms_codec
        = pb::FieldCodec.ForMessage(26, global::be.cyladex.pentus.Room.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.Room> rooms_ = new pbc::RepeatedField<global::be.cyladex.pentus.Room>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.Room> Rooms {
      get { return rooms_; }
    }

    /// <summary>Field number for the "categories" field.</summary>
    public const int CategoriesFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2. Categories are matched by Id, and FilterEmptyCategries compares
    /// that Id with each device's Category.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.Category> _repeated_categories_codec
        = pb::FieldCodec.ForMessage(34, global::be.cyladex.pentus.Category.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.Category> categories_ = new pbc::RepeatedField<global::be.cyladex.pentus.Category>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.Category> Categories {
      get { return categories_; }
    }

    /// <summary>Field number for the "sensorDescriptions" field.</summary>
    public const int SensorDescriptionsFieldNumber = 5;
    /// <summary>
    /// Tag 42 = (5 &lt;&lt; 3) | 2. Merge matches these entries by DeviceAddress, the same key it
    /// uses for motor, audio, alarm, ventilator and clock-regime entries.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.SensorDescription> _repeated_sensorDescriptions_codec
        = pb::FieldCodec.ForMessage(42, global::be.cyladex.pentus.SensorDescription.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.SensorDescription> sensorDescriptions_ = new pbc::RepeatedField<global::be.cyladex.pentus.SensorDescription>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.SensorDescription> SensorDescriptions {
      get { return sensorDescriptions_; }
    }

    /// <summary>Field number for the "motorDescriptions" field.</summary>
    public const int MotorDescriptionsFieldNumber = 6;
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.MotorDescription> _repeated_motorDescriptions_codec
        = pb::FieldCodec.ForMessage(50, global::be.cyladex.pentus.MotorDescription.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.MotorDescription> motorDescriptions_ = new pbc::RepeatedField<global::be.cyladex.pentus.MotorDescription>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.MotorDescription> MotorDescriptions {
      get { return motorDescriptions_; }
    }

    /// <summary>Field number for the "audioSources" field.</summary>
    public const int AudioSourcesFieldNumber = 7;
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.AudioSource> _repeated_audioSources_codec
        = pb::FieldCodec.ForMessage(58, global::be.cyladex.pentus.AudioSource.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.AudioSource> audioSources_ = new pbc::RepeatedField<global::be.cyladex.pentus.AudioSource>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.AudioSource> AudioSources {
      get { return audioSources_; }
    }

    /// <summary>Field number for the "ownDisplayAddress" field.</summary>
    public const int OwnDisplayAddressFieldNumber = 15;
    /// <summary>
    /// Field 15 is declared out of numeric order. Its tag 122 = (15 &lt;&lt; 3) | 2 is still below
    /// 128, so it takes one byte. Null means not set.
    /// </summary>
    private global::be.cyladex.pentus.DeviceAddress ownDisplayAddress_;
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress OwnDisplayAddress {
      get { return ownDisplayAddress_; }
      set {
        ownDisplayAddress_ = value;
      }
    }

    /// <summary>Field number for the "pentusConfiguration" field.</summary>
    public const int PentusConfigurationFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 66 = (8 &lt;&lt; 3) | 2. Null means not set, and Merge replaces it wholesale
    /// with the source's instance instead of reconciling it.
    /// </summary>
    private global::be.cyladex.pentus.Config pentusConfiguration_;
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.Config PentusConfiguration {
      get { return pentusConfiguration_; }
      set {
        pentusConfiguration_ = value;
      }
    }

    /// <summary>Field number for the "audioZones" field.</summary>
    public const int AudioZonesFieldNumber = 9;
    /// <summary>
    /// Tag 74 = (9 &lt;&lt; 3) | 2; Merge matches zones by device address.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.AudioZoneDescription> _repeated_audioZones_codec
        = pb::FieldCodec.ForMessage(74, global::be.cyladex.pentus.AudioZoneDescription.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.AudioZoneDescription> audioZones_ = new pbc::RepeatedField<global::be.cyladex.pentus.AudioZoneDescription>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.AudioZoneDescription> AudioZones {
      get { return audioZones_; }
    }

    /// <summary>Field number for the "ventilatorDescriptions" field.</summary>
    public const int VentilatorDescriptionsFieldNumber = 10;
    /// <summary>
    /// Tag 82 = (10 &lt;&lt; 3) | 2; Merge matches entries by device address.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.VentilatorDescription> _repeated_ventilatorDescriptions_codec
        = pb::FieldCodec.ForMessage(82, global::be.cyladex.pentus.VentilatorDescription.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.VentilatorDescription> ventilatorDescriptions_ = new pbc::RepeatedField<global::be.cyladex.pentus.VentilatorDescription>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.VentilatorDescription> VentilatorDescriptions {
      get { return ventilatorDescriptions_; }
    }

    /// <summary>Field number for the "pentusTranslations" field.</summary>
    public const int PentusTranslationsFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 90 = (11 &lt;&lt; 3) | 2. Null means not set, and Merge replaces it by
    /// reference, like PentusConfiguration.
    /// </summary>
    private global::be.cyladex.pentus.Translations pentusTranslations_;
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.Translations PentusTranslations {
      get { return pentusTranslations_; }
      set {
        pentusTranslations_ = value;
      }
    }

    /// <summary>Field number for the "alarms" field.</summary>
    public const int AlarmsFieldNumber = 12;
    /// <summary>
    /// Tag 98 = (12 &lt;&lt; 3) | 2. No field 13 is declared here, so an incoming tag of 106 would
    /// land in the unknown fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.Alarm> _repeated_alarms_codec
        = pb::FieldCodec.ForMessage(98, global::be.cyladex.pentus.Alarm.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.Alarm> alarms_ = new pbc::RepeatedField<global::be.cyladex.pentus.Alarm>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.Alarm> Alarms {
      get { return alarms_; }
    }

    /// <summary>Field number for the "clockRegimeDescriptions" field.</summary>
    public const int ClockRegimeDescriptionsFieldNumber = 14;
    /// <summary>
    /// Tag 114 = (14 &lt;&lt; 3) | 2; Merge matches entries by device address.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.ClockRegimeGroupDescription> _repeated_clockRegimeDescriptions_codec
        = pb::FieldCodec.ForMessage(114, global::be.cyladex.pentus.ClockRegimeGroupDescription.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.ClockRegimeGroupDescription> clockRegimeDescriptions_ = new pbc::RepeatedField<global::be.cyladex.pentus.ClockRegimeGroupDescription>();
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.ClockRegimeGroupDescription> ClockRegimeDescriptions {
      get { return clockRegimeDescriptions_; }
    }

    /// <summary>
    /// An argument that is not a PentusTable becomes null through the as cast and so compares
    /// unequal.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PentusTable);
    }

    /// <summary>
    /// Value equality: null is unequal and the same reference is equal. Otherwise sub-messages are
    /// compared with object.Equals (two nulls match, one null does not) and lists by RepeatedField
    /// element equality, in order, stopping at the first difference. Unknown fields must match as
    /// well.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PentusTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(OwnDisplayAddress, other.OwnDisplayAddress)) return false;
      if(!devices_.Equals(other.devices_)) return false;
      if(!favorite_.Equals(other.favorite_)) return false;
      if(!rooms_.Equals(other.rooms_)) return false;
      if(!categories_.Equals(other.categories_)) return false;
      if(!sensorDescriptions_.Equals(other.sensorDescriptions_)) return false;
      if(!motorDescriptions_.Equals(other.motorDescriptions_)) return false;
      if(!audioSources_.Equals(other.audioSources_)) return false;
      if (!object.Equals(PentusConfiguration, other.PentusConfiguration)) return false;
      if(!audioZones_.Equals(other.audioZones_)) return false;
      if(!ventilatorDescriptions_.Equals(other.ventilatorDescriptions_)) return false;
      if (!object.Equals(PentusTranslations, other.PentusTranslations)) return false;
      if(!alarms_.Equals(other.alarms_)) return false;
      if(!clockRegimeDescriptions_.Equals(other.clockRegimeDescriptions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs every field's hash into a start value of 1. Null sub-messages and a null unknown set
    /// are skipped, so tables that are equal under Equals give the same hash.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (ownDisplayAddress_ != null) hash ^= OwnDisplayAddress.GetHashCode();
      hash ^= devices_.GetHashCode();
      hash ^= favorite_.GetHashCode();
      hash ^= rooms_.GetHashCode();
      hash ^= categories_.GetHashCode();
      hash ^= sensorDescriptions_.GetHashCode();
      hash ^= motorDescriptions_.GetHashCode();
      hash ^= audioSources_.GetHashCode();
      if (pentusConfiguration_ != null) hash ^= PentusConfiguration.GetHashCode();
      hash ^= audioZones_.GetHashCode();
      hash ^= ventilatorDescriptions_.GetHashCode();
      if (pentusTranslations_ != null) hash ^= PentusTranslations.GetHashCode();
      hash ^= alarms_.GetHashCode();
      hash ^= clockRegimeDescriptions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Diagnostic JSON text from the protobuf JsonFormatter, used for logging and debugging.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Public write entry; WriteRawMessage reaches InternalWriteTo below through the IBufferMessage
    /// interface.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order (1 to 12, then 14, then 15) and appends
    /// unknown fields last. A null sub-message or an empty list produces no bytes.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      devices_.WriteTo(ref output, _repeated_devices_codec);
      favorite_.WriteTo(ref output, _repeated_favorite_codec);
      rooms_.WriteTo(ref output, _repeated_rooms_codec);
      categories_.WriteTo(ref output, _repeated_categories_codec);
      sensorDescriptions_.WriteTo(ref output, _repeated_sensorDescriptions_codec);
      motorDescriptions_.WriteTo(ref output, _repeated_motorDescriptions_codec);
      audioSources_.WriteTo(ref output, _repeated_audioSources_codec);
      // The raw tag is written first because WriteMessage writes only the length prefix and the
      // body.
      if (pentusConfiguration_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(PentusConfiguration);
      }
      audioZones_.WriteTo(ref output, _repeated_audioZones_codec);
      ventilatorDescriptions_.WriteTo(ref output, _repeated_ventilatorDescriptions_codec);
      if (pentusTranslations_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(PentusTranslations);
      }
      alarms_.WriteTo(ref output, _repeated_alarms_codec);
      clockRegimeDescriptions_.WriteTo(ref output, _repeated_clockRegimeDescriptions_codec);
      if (ownDisplayAddress_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(OwnDisplayAddress);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must match what InternalWriteTo writes byte for byte, because ComputeMessageSize relies on
    /// it for the length prefix when this table is nested in another message.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ownDisplayAddress_ != null) {
        // The 1 is the tag byte: tags 66, 90 and 122 are all below 128 and fit in one varint byte.
        // ComputeMessageSize adds the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OwnDisplayAddress);
      }
      size += devices_.CalculateSize(_repeated_devices_codec);
      size += favorite_.CalculateSize(_repeated_favorite_codec);
      size += rooms_.CalculateSize(_repeated_rooms_codec);
      size += categories_.CalculateSize(_repeated_categories_codec);
      size += sensorDescriptions_.CalculateSize(_repeated_sensorDescriptions_codec);
      size += motorDescriptions_.CalculateSize(_repeated_motorDescriptions_codec);
      size += audioSources_.CalculateSize(_repeated_audioSources_codec);
      if (pentusConfiguration_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PentusConfiguration);
      }
      size += audioZones_.CalculateSize(_repeated_audioZones_codec);
      size += ventilatorDescriptions_.CalculateSize(_repeated_ventilatorDescriptions_codec);
      if (pentusTranslations_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PentusTranslations);
      }
      size += alarms_.CalculateSize(_repeated_alarms_codec);
      size += clockRegimeDescriptions_.CalculateSize(_repeated_clockRegimeDescriptions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Protobuf-style merge: a null argument is ignored. Each set sub-message of other is merged
    /// field by field into this table's one, which is created empty when missing. Every list is
    /// appended to with no matching or duplicate removal, and unknown fields are combined; Merge
    /// below instead reconciles.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PentusTable other) {
      if (other == null) {
        return;
      }
      if (other.ownDisplayAddress_ != null) {
        // Creating an empty instance and merging into it means other's sub-message object is not
        // assigned here, so the two tables do not share it.
        if (ownDisplayAddress_ == null) {
          OwnDisplayAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        OwnDisplayAddress.MergeFrom(other.OwnDisplayAddress);
      }
      // Appends other's elements after the existing ones, so a device present in both tables ends
      // up listed twice.
      devices_.Add(other.devices_);
      favorite_.Add(other.favorite_);
      rooms_.Add(other.rooms_);
      categories_.Add(other.categories_);
      sensorDescriptions_.Add(other.sensorDescriptions_);
      motorDescriptions_.Add(other.motorDescriptions_);
      audioSources_.Add(other.audioSources_);
      if (other.pentusConfiguration_ != null) {
        if (pentusConfiguration_ == null) {
          PentusConfiguration = new global::be.cyladex.pentus.Config();
        }
        PentusConfiguration.MergeFrom(other.PentusConfiguration);
      }
      audioZones_.Add(other.audioZones_);
      ventilatorDescriptions_.Add(other.ventilatorDescriptions_);
      if (other.pentusTranslations_ != null) {
        if (pentusTranslations_ == null) {
          PentusTranslations = new global::be.cyladex.pentus.Translations();
        }
        PentusTranslations.MergeFrom(other.PentusTranslations);
      }
      alarms_.Add(other.alarms_);
      clockRegimeDescriptions_.Add(other.clockRegimeDescriptions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Parses onto this instance. Fields already set are merged with, not cleared, so parse into a
    /// new table to get only the stream's content.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Each case value is a wire tag, for
    /// example 10 for field 1.
    /// </summary>
    [smd::DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed is kept rather than dropped, including a known field number sent
            // with a different wire type, such as tag 8 for field 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Reads one length-delimited Device and appends it; repeated occurrences of tag 10
          // accumulate in stream order.
          case 10: {
            devices_.AddEntriesFrom(ref input, _repeated_devices_codec);
            break;
          }
          case 18: {
            favorite_.AddEntriesFrom(ref input, _repeated_favorite_codec);
            break;
          }
          case 26: {
            rooms_.AddEntriesFrom(ref input, _repeated_rooms_codec);
            break;
          }
          case 34: {
            categories_.AddEntriesFrom(ref input, _repeated_categories_codec);
            break;
          }
          case 42: {
            sensorDescriptions_.AddEntriesFrom(ref input, _repeated_sensorDescriptions_codec);
            break;
          }
          case 50: {
            motorDescriptions_.AddEntriesFrom(ref input, _repeated_motorDescriptions_codec);
            break;
          }
          case 58: {
            audioSources_.AddEntriesFrom(ref input, _repeated_audioSources_codec);
            break;
          }
          // A second tag 66 merges into the existing Config instead of replacing it, following
          // protobuf rules for singular message fields.
          case 66: {
            if (pentusConfiguration_ == null) {
              PentusConfiguration = new global::be.cyladex.pentus.Config();
            }
            input.ReadMessage(PentusConfiguration);
            break;
          }
          case 74: {
            audioZones_.AddEntriesFrom(ref input, _repeated_audioZones_codec);
            break;
          }
          case 82: {
            ventilatorDescriptions_.AddEntriesFrom(ref input, _repeated_ventilatorDescriptions_codec);
            break;
          }
          case 90: {
            if (pentusTranslations_ == null) {
              PentusTranslations = new global::be.cyladex.pentus.Translations();
            }
            input.ReadMessage(PentusTranslations);
            break;
          }
          case 98: {
            alarms_.AddEntriesFrom(ref input, _repeated_alarms_codec);
            break;
          }
          case 114: {
            clockRegimeDescriptions_.AddEntriesFrom(ref input, _repeated_clockRegimeDescriptions_codec);
            break;
          }
          case 122: {
            if (ownDisplayAddress_ == null) {
              OwnDisplayAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(OwnDisplayAddress);
            break;
          }
        }
      }
    }

    /// <summary>
    /// merge an object into an existing one.
    /// </summary>
    /// <param name="source">the source must be a table</param>
    /// <param name="changes">observer to inform what changed</param>
    public void Merge(object source, IObserver<ItemChanged> changes) {
      // The cast throws InvalidCastException when source is not a PentusTable, and a null source
      // passes the cast but fails in MergeRooms when reading reference.Rooms. Rooms are reconciled
      // first, then devices, then the other lists. Favorite, OwnDisplayAddress and the unknown
      // fields are not touched.
      var reference = (PentusTable) source;
      MergeRooms(reference, changes);
      MergeDevices(reference, changes);
      MergeCategories(reference, changes);
      MergeSensorDescriptions(reference, changes);
      MergeMotorDescriptions(reference, changes);
      MergeAudioZones(reference, changes);
      MergeAudioSources(reference, changes);
      MergeAlarms(reference, changes);
      MergeVentilatorDescriptions(reference, changes);
      MergeClockRegimeDescriptions(reference, changes);
      // Assigned by reference, so both tables then hold the same Config and Translations objects
      // and an edit through one shows in the other. A null in the source clears the value here.
      this.PentusConfiguration = reference.PentusConfiguration;
      this.PentusTranslations = reference.PentusTranslations;
    }

    /// <summary>
    /// Matches rooms by Id. Removal runs over a ToList snapshot so Rooms is not changed while the
    /// query still reads it. Each source room then updates the Name of its match, keeping local
    /// IsVisible and SortOrder, or is added as the source's own instance. For example, local Ids
    /// {1,2} and source Ids {2,3}: room 1 is removed, room 2 is renamed and room 3 is appended,
    /// giving {2,3}.
    /// </summary>
    private void MergeRooms(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove rooms which does not exist anymore
      foreach (var item in Rooms.Where(x => !reference.Rooms.Any(y => y.Id == x.Id)).ToList()) Rooms.Remove(item);
      //update or add rooms
      foreach (var item in reference.Rooms) {
        // FirstOrDefault takes the first match, so with duplicate Ids only that one room is
        // updated.
        var existingRoom = Rooms.FirstOrDefault(x => item.Id == x.Id);
        if (existingRoom == null) Rooms.Add(item);
        else {
          existingRoom.Name = item.Name;
        }
      }
    }

    /// <summary>
    /// Devices are matched with DeviceAddress.ValueEquals. A kept device has its RoomIds replaced
    /// and Category, Name and Icon copied, while IsVisible and SortOrder keep their local values. A
    /// new device is added as the source's instance.
    /// </summary>
    private void MergeDevices(PentusTable reference, IObserver<ItemChanged> changes) {
      var favorite = new Favorite() {ScreenPositionIndex = 0};
      //remove devices which does not exist anymore
      foreach (var item in Devices.Where(x => !reference.Devices.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        Devices.Remove(item);
      //update or add devices
      foreach (var item in reference.Devices) {
        var existingRoom = Devices.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) Devices.Add(item);
        else {
          // Clearing before adding replaces the room ids; Add alone would pile the source ids onto
          // the old ones.
          existingRoom.RoomIds.Clear();
          existingRoom.RoomIds.Add(item.RoomIds);
          existingRoom.Category = item.Category;
          existingRoom.Name = item.Name;
          existingRoom.Icon = item.Icon;
        }
      }
    }

    /// <summary>
    /// Same scheme as MergeRooms, matched by Id; only Name is updated on a kept category.
    /// </summary>
    private void MergeCategories(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove categories which does not exist anymore
      foreach (var item in Categories.Where(x => !reference.Categories.Any(y => y.Id == x.Id)).ToList()) Categories.Remove(item);
      //update or add categories
      foreach (var item in reference.Categories) {
        var existingRoom = Categories.FirstOrDefault(x => item.Id == x.Id);
        if (existingRoom == null) Categories.Add(item);
        else {
          existingRoom.Name = item.Name;
        }
      }
    }

    /// <summary>
    /// Keyed by device address. A kept description gets type, speed count, control and measurement
    /// flags, step size and range copied from the source.
    /// </summary>
    private void MergeSensorDescriptions(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove sensorDescriptions which does not exist anymore
      foreach (var item in SensorDescriptions.Where(x => !reference.SensorDescriptions.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        SensorDescriptions.Remove(item);
      //update or add sensorDescriptions
      foreach (var item in reference.SensorDescriptions) {
        var existingRoom = SensorDescriptions.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) SensorDescriptions.Add(item);
        else {
          existingRoom.SensorType = item.SensorType;
          existingRoom.SpeedCount = item.SpeedCount;
          existingRoom.IsControlled = item.IsControlled;
          existingRoom.NoMeasurement = item.NoMeasurement;
          existingRoom.StepSize = item.StepSize;
          existingRoom.Max = item.Max;
          existingRoom.Min = item.Min;
        }
      }
    }

    /// <summary>
    /// Same remove-then-update scheme keyed by device address. It copies the texts, arrow types, up
    /// and down positions, level indication, motor type and protection flags.
    /// </summary>
    private void MergeMotorDescriptions(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove motorDescriptions which does not exist anymore
      foreach (var item in MotorDescriptions.Where(x => !reference.MotorDescriptions.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        MotorDescriptions.Remove(item);
      //update or add motorDescriptions
      foreach (var item in reference.MotorDescriptions) {
        var existingRoom = MotorDescriptions.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) MotorDescriptions.Add(item);
        else {
          existingRoom.ZeroText = item.ZeroText;
          existingRoom.HundredText = item.HundredText;
          existingRoom.ZeroArrowType = item.ZeroArrowType;
          existingRoom.HundredArrowType = item.HundredArrowType;
          existingRoom.UpPosition = item.UpPosition;
          existingRoom.DownPosition = item.DownPosition;
          existingRoom.LevelIndication = item.LevelIndication;
          existingRoom.MotorType = item.MotorType;
          existingRoom.HasWindProtection = item.HasWindProtection;
          existingRoom.HasSunProtection = item.HasSunProtection;
        }
      }
    }

    /// <summary>
    /// Keyed by device address; on a kept zone only the AudioSourceAddress list is cleared and
    /// refilled from the source.
    /// </summary>
    private void MergeAudioZones(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove audioZones which does not exist anymore
      foreach (var item in AudioZones.Where(x => !reference.AudioZones.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        AudioZones.Remove(item);
      //update or add audioZones
      foreach (var item in reference.AudioZones) {
        var existingRoom = AudioZones.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) AudioZones.Add(item);
        else {
          existingRoom.AudioSourceAddress.Clear();
          existingRoom.AudioSourceAddress.Add(item.AudioSourceAddress);
        }
      }
    }

    /// <summary>
    /// Keyed by device address. A kept source takes SourceName and IsEnabled, and its AudioPresets
    /// list is cleared and refilled, so presets missing from the source disappear here.
    /// </summary>
    private void MergeAudioSources(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove audioSources which does not exist anymore
      foreach (var item in AudioSources.Where(x => !reference.AudioSources.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        AudioSources.Remove(item);
      //update or add audioSources
      foreach (var item in reference.AudioSources) {
        var existingRoom = AudioSources.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) AudioSources.Add(item);
        else {
          existingRoom.SourceName = item.SourceName;
          existingRoom.AudioPresets.Clear();
          existingRoom.AudioPresets.Add(item.AudioPresets);
          existingRoom.IsEnabled = item.IsEnabled;
        }
      }
    }

    /// <summary>
    /// Alarms are only removed or added, never updated: an alarm whose address exists on both sides
    /// keeps its local content. The add candidates are collected with ToList before any is added,
    /// so two source alarms with the same address are both added.
    /// </summary>
    private void MergeAlarms(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove alarms which does not exist anymore
      foreach (var item in Alarms.Where(x => !reference.Alarms.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        Alarms.Remove(item);
      //add alarms
      foreach (var item in reference.Alarms.Where(x => !Alarms.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        Alarms.Add(item);
    }

    /// <summary>
    /// Keyed by device address; only Speedmode is copied onto a kept entry.
    /// </summary>
    private void MergeVentilatorDescriptions(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove ventilatorDescriptions which does not exist anymore
      foreach (var item in VentilatorDescriptions.Where(x => !reference.VentilatorDescriptions.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        VentilatorDescriptions.Remove(item);
      //update or add ventilatorDescriptions
      foreach (var item in reference.VentilatorDescriptions) {
        var existingRoom = VentilatorDescriptions.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) VentilatorDescriptions.Add(item);
        else {
          existingRoom.Speedmode = item.Speedmode;
        }
      }
    }

    /// <summary>
    /// Keyed by device address; a kept entry has its ClockRegimeAddress list cleared and refilled
    /// from the source.
    /// </summary>
    private void MergeClockRegimeDescriptions(PentusTable reference, IObserver<ItemChanged> changes) {
      //remove ClockRegimeDescriptions which does not exist anymore
      foreach (var item in ClockRegimeDescriptions.Where(x => !reference.ClockRegimeDescriptions.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList())
        ClockRegimeDescriptions.Remove(item);
      //update or add ClockRegimeDescriptions
      foreach (var item in reference.ClockRegimeDescriptions) {
        var existingRoom = ClockRegimeDescriptions.FirstOrDefault(x => item.DeviceAddress.ValueEquals(x.DeviceAddress));
        if (existingRoom == null) ClockRegimeDescriptions.Add(item);
        else {
          existingRoom.ClockRegimeAddress.Clear();
          existingRoom.ClockRegimeAddress.Add(item.ClockRegimeAddress);
        }
      }
    }

    /// <summary>
    /// Clone the table, taking the visibility and sort order of rooms and devices from this table,
    /// and sort the rooms and devices of the clone by their sort order.
    /// </summary>
    /// <returns>a sorted clone of the table</returns>
    object ICloneable.Clone() {
      // Works on a deep copy, so the sorting below never reorders this table's own lists.
      var clone = Clone();

      foreach (var room in clone.Rooms) {
        // First finds a match for each clone room because the clone was just copied from these
        // Rooms. With duplicate Ids, every duplicate takes the values of the first.
        var selfRoom = Rooms.First(x => x.Id == room.Id);
        room.IsVisible = selfRoom.IsVisible;
        room.SortOrder = selfRoom.SortOrder;
      }

      // OrderBy is a stable sort, so rooms with equal SortOrder keep their relative order:
      // SortOrder 2, 0, 2 for rooms A, B, C gives B, A, C. ToList materialises the result before
      // Clear, since the query reads clone.Rooms lazily.
      var listOfSortedRooms = clone.Rooms.OrderBy(x => x.SortOrder).ToList();
      clone.Rooms.Clear();
      clone.Rooms.AddRange(listOfSortedRooms);

      foreach (var device in clone.Devices) {
        var selfDevice = Devices.First(x => x.DeviceAddress.ValueEquals(device.DeviceAddress));
        device.IsVisible = selfDevice.IsVisible;
        device.SortOrder = selfDevice.SortOrder;
      }

      // Same for devices: without ToList before Clear, the deferred OrderBy would read an emptied
      // list and yield nothing.
      var listOfSortedDevices = clone.Devices.OrderBy(x => x.SortOrder).ToList();
      clone.Devices.Clear();
      clone.Devices.AddRange(listOfSortedDevices);

      return clone;
    }

    /// <summary>
    /// Filters in place and returns this. Every room with IsVisible false is removed. An invisible
    /// device is removed unless its address, converted with ToAdres, equals an entry of
    /// adressToKeep, and visible devices always stay. A null adressToKeep only throws once an
    /// invisible device is reached.
    /// </summary>
    public PentusTable FilterNonVisibleElements(IList<TTAdres> adressToKeep) {
      foreach (var item in Rooms.Where(x => !x.IsVisible).ToList())
        Rooms.Remove(item);
      foreach (var item in Devices.Where(x => !x.IsVisible && !adressToKeep.Any(y => y.Equals(x.DeviceAddress.ToAdres()))).ToList())
        Devices.Remove(item);
      return this;
    }

    /// <summary>
    /// Icon 0 counts as unset. Each favourite with Icon 0 gets icon 2 and its address is recorded.
    /// Favourites with any other icon, and their devices, are left alone. Returns this.
    /// </summary>
    public PentusTable SetToDefaultIconForFavorits() {
      var addList = new List<DeviceAddress>();
      foreach (var fav in Favorite) {
        if (fav.Icon != 0) continue;
        fav.Icon = 2;
        addList.Add(fav.DeviceAddress);
      }

      foreach (var device in Devices) {
        // Only CentralUnitNumber, ComponentType and Load are compared, not the full address. For
        // example, a recorded favourite (1, T, 4) matches device (1, T, 4), and that device's icon
        // becomes 2 whatever it was before.
        if (!addList.Any(x => x.CentralUnitNumber == device.DeviceAddress.CentralUnitNumber
                              && x.ComponentType == device.DeviceAddress.ComponentType
                              && x.Load == device.DeviceAddress.Load)) continue;
        device.Icon = 2;
      }

      return this;
    }

    /// <summary>
    /// Collects the distinct room ids used by any device and removes rooms outside that set. For
    /// example, devices with RoomIds {1,2} and {2} keep rooms 1 and 2 and drop room 3, and with no
    /// devices every room goes. Running it after FilterNonVisibleElements also drops rooms whose
    /// only devices were filtered out.
    /// </summary>
    public PentusTable FilterEmptyRooms() {
      var listOfRooms = Devices.SelectMany(x => x.RoomIds).Distinct().ToList();
      foreach (var item in Rooms.Where(x => !listOfRooms.Any(y => y == x.Id)).ToList())
        Rooms.Remove(item);
      return this;
    }

    /// <summary>
    /// Same as FilterEmptyRooms but for categories: a category whose Id is not the Category of any
    /// device is removed, so with no devices every category goes. Returns this.
    /// </summary>
    public PentusTable FilterEmptyCategries() {
      var listOfDevices = Devices.Select(x => x.Category).Distinct().ToList();
      foreach (var item in Categories.Where(x => !listOfDevices.Any(y => y == x.Id)).ToList())
        Categories.Remove(item);
      return this;
    }
  }

}

#endregion Designer generated code
