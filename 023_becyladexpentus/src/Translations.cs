/*
 * Holds five repeated lists of translation messages and nineteen single strings, and converts them
 * to and from the protobuf binary wire format. Every method (copy, equality, hashing, sizing,
 * writing, merging and parsing) walks the same fields in ascending field-number order, and each
 * repeated field has its own static codec. Empty strings and empty lists are the defaults and are
 * never written, so a default instance costs no bytes on the wire. Tags the reader doesn't
 * recognise go into an unknown-field set, which is written back after the known fields so that a
 * read-then-write round trip keeps them. CalculateSize must count exactly the tag and payload
 * bytes that InternalWriteTo emits, so a change to one needs the same change in the other.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.pentus {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class Translations : pb::IMessage<Translations>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh, empty instance for every parse, so parsed
    /// messages never share state with each other or with this static field.
    /// </summary>
    private static readonly pb::MessageParser<Translations> _parser = new pb::MessageParser<Translations>(() => new Translations());
    /// <summary>
    /// Stays null until the parser meets an unrecognised tag or a merge brings unknown data in.
    /// Hashing, sizing and writing all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for parsing: Parser.ParseFrom creates an empty instance and fills it through
    /// InternalMergeFrom below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Translations> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 picks the fourteenth message type in the file descriptor of the reflection class,
      // and that entry must describe this message for reflection and JSON formatting to match the
      // fields here.
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[13]; }
    }

    /// <summary>
    /// Explicit interface member that lets code holding only an IMessage reach the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field starts at its default: the lists are created empty by their initialisers and the
    /// strings are set to "" rather than null, so getters never return null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Translations() {
    }

    /// <summary>
    /// Copy constructor used by Clone. The copy gets its own lists and its own unknown-field set,
    /// so changes to one instance don't show up in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Translations(Translations other) : this() {
      // Clone gives this copy its own RepeatedField, so adding to or removing from the copy's
      // lists leaves the other instance's lists as they were.
      weekday_ = other.weekday_.Clone();
      month_ = other.month_.Clone();
      hvacAction_ = other.hvacAction_.Clone();
      hvacMode_ = other.hvacMode_.Clone();
      // Strings are immutable in .NET, so copying the reference is enough, and neither instance
      // can change the text the other sees.
      passwordName_ = other.passwordName_;
      cleanName_ = other.cleanName_;
      versionName_ = other.versionName_;
      voltageName_ = other.voltageName_;
      upName_ = other.upName_;
      downName_ = other.downName_;
      offName_ = other.offName_;
      onName_ = other.onName_;
      fanSpeed_ = other.fanSpeed_.Clone();
      snoozeName_ = other.snoozeName_;
      clearName_ = other.clearName_;
      messageName_ = other.messageName_;
      alarmName_ = other.alarmName_;
      okName_ = other.okName_;
      startName_ = other.startName_;
      stopName_ = other.stopName_;
      enterName_ = other.enterName_;
      cpuTemperatureName_ = other.cpuTemperatureName_;
      addressName_ = other.addressName_;
      cleaningName_ = other.cleaningName_;
      // UnknownFieldSet.Clone returns null for a null input, which keeps the copy's null state the
      // same as the original's.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a separate instance built by the copy constructor above, equal to this one under
    /// Equals at the moment it is made.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Translations Clone() {
      return new Translations(this);
    }

    /// <summary>Field number for the "Weekday" field.</summary>
    public const int WeekdayFieldNumber = 1;
    /// <summary>
    /// Codec for field 1. The tag value 10 comes from (field number &lt;&lt; 3) | wire type, with
    /// wire type 2 meaning length-delimited: (1 &lt;&lt; 3) | 2 = 10. The same value appears as a
    /// case label in InternalMergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.WeekdayTranslation> _repeated_weekday_codec
        = pb::FieldCodec.ForMessage(10, global::be.cyladex.pentus.WeekdayTranslation.Parser);
    /// <summary>
    /// Readonly with no setter, so callers change the list in place but can never replace it or set
    /// it to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.WeekdayTranslation> weekday_ = new pbc::RepeatedField<global::be.cyladex.pentus.WeekdayTranslation>();
    /// <summary>
    /// Returns the live list, not a copy, so items the caller adds are serialised by the next
    /// WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.WeekdayTranslation> Weekday {
      get { return weekday_; }
    }

    /// <summary>Field number for the "Month" field.</summary>
    public const int MonthFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2 for field 2, each element written as a length-delimited nested
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.MonthTranslation> _repeated_month_codec
        = pb::FieldCodec.ForMessage(18, global::be.cyladex.pentus.MonthTranslation.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.MonthTranslation> month_ = new pbc::RepeatedField<global::be.cyladex.pentus.MonthTranslation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.MonthTranslation> Month {
      get { return month_; }
    }

    /// <summary>Field number for the "HvacAction" field.</summary>
    public const int HvacActionFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2. The value has to match the case label in InternalMergeFrom, or
    /// these entries would be read back as unknown fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.HvacActionTranslation> _repeated_hvacAction_codec
        = pb::FieldCodec.ForMessage(26, global::be.cyladex.pentus.HvacActionTranslation.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.HvacActionTranslation> hvacAction_ = new pbc::RepeatedField<global::be.cyladex.pentus.HvacActionTranslation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.HvacActionTranslation> HvacAction {
      get { return hvacAction_; }
    }

    /// <summary>Field number for the "HvacMode" field.</summary>
    public const int HvacModeFieldNumber = 4;
    /// <summary>
    /// Tag 34 = (4 &lt;&lt; 3) | 2, the last of the four repeated fields that come before the
    /// string fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.HvacModeTranslation> _repeated_hvacMode_codec
        = pb::FieldCodec.ForMessage(34, global::be.cyladex.pentus.HvacModeTranslation.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.HvacModeTranslation> hvacMode_ = new pbc::RepeatedField<global::be.cyladex.pentus.HvacModeTranslation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.HvacModeTranslation> HvacMode {
      get { return hvacMode_; }
    }

    /// <summary>Field number for the "PasswordName" field.</summary>
    public const int PasswordNameFieldNumber = 5;
    /// <summary>
    /// Starts as "" so that the length checks in the hashing, sizing, writing and merging code
    /// never see null.
    /// </summary>
    private string passwordName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PasswordName {
      get { return passwordName_; }
      set {
        // Rejects null with an ArgumentNullException, so the field only ever holds a string. To
        // clear the value, assign "". The other string properties keep the same rule.
        passwordName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CleanName" field.</summary>
    public const int CleanNameFieldNumber = 6;
    private string cleanName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CleanName {
      get { return cleanName_; }
      set {
        cleanName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "VersionName" field.</summary>
    public const int VersionNameFieldNumber = 7;
    private string versionName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string VersionName {
      get { return versionName_; }
      set {
        versionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "VoltageName" field.</summary>
    public const int VoltageNameFieldNumber = 8;
    private string voltageName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string VoltageName {
      get { return voltageName_; }
      set {
        voltageName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UpName" field.</summary>
    public const int UpNameFieldNumber = 9;
    private string upName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UpName {
      get { return upName_; }
      set {
        upName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DownName" field.</summary>
    public const int DownNameFieldNumber = 10;
    private string downName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DownName {
      get { return downName_; }
      set {
        downName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OffName" field.</summary>
    public const int OffNameFieldNumber = 11;
    private string offName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OffName {
      get { return offName_; }
      set {
        offName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OnName" field.</summary>
    public const int OnNameFieldNumber = 12;
    private string onName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OnName {
      get { return onName_; }
      set {
        onName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "FanSpeed" field.</summary>
    public const int FanSpeedFieldNumber = 13;
    /// <summary>
    /// Tag 106 = (13 &lt;&lt; 3) | 2. Field 13 sits between the On and Snooze strings, so every
    /// method handles this list between OnName and SnoozeName.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.FanSpeedTranslation> _repeated_fanSpeed_codec
        = pb::FieldCodec.ForMessage(106, global::be.cyladex.pentus.FanSpeedTranslation.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.FanSpeedTranslation> fanSpeed_ = new pbc::RepeatedField<global::be.cyladex.pentus.FanSpeedTranslation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.FanSpeedTranslation> FanSpeed {
      get { return fanSpeed_; }
    }

    /// <summary>Field number for the "SnoozeName" field.</summary>
    public const int SnoozeNameFieldNumber = 14;
    /// <summary>
    /// Field 14, tag (14 &lt;&lt; 3) | 2 = 114, still fits in a single tag byte because 114 &lt;
    /// 128.
    /// </summary>
    private string snoozeName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SnoozeName {
      get { return snoozeName_; }
      set {
        snoozeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ClearName" field.</summary>
    public const int ClearNameFieldNumber = 19;
    /// <summary>
    /// Field number 19 gives tag (19 &lt;&lt; 3) | 2 = 154, which is at least 128 and so takes two
    /// varint bytes. That is why this field and every later one use two-byte tags when written and
    /// sized.
    /// </summary>
    private string clearName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ClearName {
      get { return clearName_; }
      set {
        clearName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "MessageName" field.</summary>
    public const int MessageNameFieldNumber = 20;
    private string messageName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MessageName {
      get { return messageName_; }
      set {
        messageName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AlarmName" field.</summary>
    public const int AlarmNameFieldNumber = 21;
    private string alarmName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AlarmName {
      get { return alarmName_; }
      set {
        alarmName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OkName" field.</summary>
    public const int OkNameFieldNumber = 22;
    private string okName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string OkName {
      get { return okName_; }
      set {
        okName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StartName" field.</summary>
    public const int StartNameFieldNumber = 23;
    private string startName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StartName {
      get { return startName_; }
      set {
        startName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StopName" field.</summary>
    public const int StopNameFieldNumber = 24;
    private string stopName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StopName {
      get { return stopName_; }
      set {
        stopName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EnterName" field.</summary>
    public const int EnterNameFieldNumber = 25;
    private string enterName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string EnterName {
      get { return enterName_; }
      set {
        enterName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CpuTemperatureName" field.</summary>
    public const int CpuTemperatureNameFieldNumber = 26;
    private string cpuTemperatureName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CpuTemperatureName {
      get { return cpuTemperatureName_; }
      set {
        cpuTemperatureName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AddressName" field.</summary>
    public const int AddressNameFieldNumber = 27;
    private string addressName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AddressName {
      get { return addressName_; }
      set {
        addressName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CleaningName" field.</summary>
    public const int CleaningNameFieldNumber = 28;
    private string cleaningName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CleaningName {
      get { return cleaningName_; }
      set {
        cleaningName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Casting with "as" turns an object of another type into null, which the typed overload treats
    /// as not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Translations);
    }

    /// <summary>
    /// Value equality over all fields, including any unknown fields that were kept. Two instances
    /// that differ only in list order are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Translations other) {
      // Null is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference means equal at once, without comparing any fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares count and then each element in order, so [A, B] and [B, A]
      // are different.
      if(!weekday_.Equals(other.weekday_)) return false;
      if(!month_.Equals(other.month_)) return false;
      if(!hvacAction_.Equals(other.hvacAction_)) return false;
      if(!hvacMode_.Equals(other.hvacMode_)) return false;
      // String != compares by ordinal value, so text that differs only in case or Unicode
      // normalisation counts as different.
      if (PasswordName != other.PasswordName) return false;
      if (CleanName != other.CleanName) return false;
      if (VersionName != other.VersionName) return false;
      if (VoltageName != other.VoltageName) return false;
      if (UpName != other.UpName) return false;
      if (DownName != other.DownName) return false;
      if (OffName != other.OffName) return false;
      if (OnName != other.OnName) return false;
      if(!fanSpeed_.Equals(other.fanSpeed_)) return false;
      if (SnoozeName != other.SnoozeName) return false;
      if (ClearName != other.ClearName) return false;
      if (MessageName != other.MessageName) return false;
      if (AlarmName != other.AlarmName) return false;
      if (OkName != other.OkName) return false;
      if (StartName != other.StartName) return false;
      if (StopName != other.StopName) return false;
      if (EnterName != other.EnterName) return false;
      if (CpuTemperatureName != other.CpuTemperatureName) return false;
      if (AddressName != other.AddressName) return false;
      if (CleaningName != other.CleaningName) return false;
      // Static object.Equals treats two nulls as equal, so two instances with no unknown data can
      // still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hash is kept consistent with Equals: fields that are equal always feed the same values into
    /// the XOR.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Seed of 1. XOR combining is order-independent across fields, so two instances can collide,
      // but equal instances always hash the same.
      int hash = 1;
      hash ^= weekday_.GetHashCode();
      hash ^= month_.GetHashCode();
      hash ^= hvacAction_.GetHashCode();
      hash ^= hvacMode_.GetHashCode();
      // An empty string is the default and adds nothing, so an instance whose strings are all
      // empty hashes only from its lists and unknown fields.
      if (PasswordName.Length != 0) hash ^= PasswordName.GetHashCode();
      if (CleanName.Length != 0) hash ^= CleanName.GetHashCode();
      if (VersionName.Length != 0) hash ^= VersionName.GetHashCode();
      if (VoltageName.Length != 0) hash ^= VoltageName.GetHashCode();
      if (UpName.Length != 0) hash ^= UpName.GetHashCode();
      if (DownName.Length != 0) hash ^= DownName.GetHashCode();
      if (OffName.Length != 0) hash ^= OffName.GetHashCode();
      if (OnName.Length != 0) hash ^= OnName.GetHashCode();
      // The list is always hashed, even when empty. It is hashed in field order, though XOR makes
      // the position irrelevant to the result.
      hash ^= fanSpeed_.GetHashCode();
      if (SnoozeName.Length != 0) hash ^= SnoozeName.GetHashCode();
      if (ClearName.Length != 0) hash ^= ClearName.GetHashCode();
      if (MessageName.Length != 0) hash ^= MessageName.GetHashCode();
      if (AlarmName.Length != 0) hash ^= AlarmName.GetHashCode();
      if (OkName.Length != 0) hash ^= OkName.GetHashCode();
      if (StartName.Length != 0) hash ^= StartName.GetHashCode();
      if (StopName.Length != 0) hash ^= StopName.GetHashCode();
      if (EnterName.Length != 0) hash ^= EnterName.GetHashCode();
      if (CpuTemperatureName.Length != 0) hash ^= CpuTemperatureName.GetHashCode();
      if (AddressName.Length != 0) hash ^= AddressName.GetHashCode();
      if (CleaningName.Length != 0) hash ^= CleaningName.GetHashCode();
      // Unknown fields only change the hash when some were actually kept.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Produces the JSON diagnostic form through the descriptor, which is handy for logging. It
    /// isn't meant for exchanging data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Hands the stream to the library, which calls InternalWriteTo below through IBufferMessage.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the fields in ascending field-number order and then any kept unknown fields. Empty
    /// strings and empty lists write nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes one tag-plus-length-delimited record per element. An empty list writes nothing.
      weekday_.WriteTo(ref output, _repeated_weekday_codec);
      month_.WriteTo(ref output, _repeated_month_codec);
      hvacAction_.WriteTo(ref output, _repeated_hvacAction_codec);
      hvacMode_.WriteTo(ref output, _repeated_hvacMode_codec);
      // The proto3 default of "" is skipped, so a reader that finds the field absent gets "" back.
      if (PasswordName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(PasswordName);
      }
      if (CleanName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CleanName);
      }
      if (VersionName.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(VersionName);
      }
      if (VoltageName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(VoltageName);
      }
      if (UpName.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(UpName);
      }
      if (DownName.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(DownName);
      }
      if (OffName.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(OffName);
      }
      if (OnName.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(OnName);
      }
      // Field 13 is written here, between fields 12 and 14, which keeps the output in field-number
      // order.
      fanSpeed_.WriteTo(ref output, _repeated_fanSpeed_codec);
      if (SnoozeName.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(SnoozeName);
      }
      // Raw bytes 154, 1 are the varint of tag 154: the low seven bits with the continuation bit
      // set give 154, and 154 >> 7 gives 1.
      if (ClearName.Length != 0) {
        output.WriteRawTag(154, 1);
        output.WriteString(ClearName);
      }
      if (MessageName.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(MessageName);
      }
      if (AlarmName.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(AlarmName);
      }
      if (OkName.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(OkName);
      }
      if (StartName.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(StartName);
      }
      if (StopName.Length != 0) {
        output.WriteRawTag(194, 1);
        output.WriteString(StopName);
      }
      if (EnterName.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(EnterName);
      }
      if (CpuTemperatureName.Length != 0) {
        output.WriteRawTag(210, 1);
        output.WriteString(CpuTemperatureName);
      }
      if (AddressName.Length != 0) {
        output.WriteRawTag(218, 1);
        output.WriteString(AddressName);
      }
      if (CleaningName.Length != 0) {
        output.WriteRawTag(226, 1);
        output.WriteString(CleaningName);
      }
      // Unknown fields go last, in the form they were read, so data from newer schemas survives a
      // round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Returns the exact byte count InternalWriteTo will produce. The caller uses it to size
    /// buffers and length prefixes, so each term must match the tag and payload written above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // An empty instance with no unknown fields sizes to 0, which matches the zero bytes that are
      // written for it.
      int size = 0;
      size += weekday_.CalculateSize(_repeated_weekday_codec);
      size += month_.CalculateSize(_repeated_month_codec);
      size += hvacAction_.CalculateSize(_repeated_hvacAction_codec);
      size += hvacMode_.CalculateSize(_repeated_hvacMode_codec);
      if (PasswordName.Length != 0) {
        // One tag byte plus the varint length plus the UTF-8 bytes. For example, "On" gives 1 + (1
        // + 2) = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PasswordName);
      }
      if (CleanName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CleanName);
      }
      if (VersionName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionName);
      }
      if (VoltageName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VoltageName);
      }
      if (UpName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UpName);
      }
      if (DownName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DownName);
      }
      if (OffName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OffName);
      }
      if (OnName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OnName);
      }
      size += fanSpeed_.CalculateSize(_repeated_fanSpeed_codec);
      if (SnoozeName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SnoozeName);
      }
      if (ClearName.Length != 0) {
        // Two tag bytes (154, 1) for field 19 and later. For example, a ClearName of "Clear" gives
        // 2 + (1 + 5) = 8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ClearName);
      }
      if (MessageName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MessageName);
      }
      if (AlarmName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(AlarmName);
      }
      if (OkName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OkName);
      }
      if (StartName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StartName);
      }
      if (StopName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StopName);
      }
      if (EnterName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(EnterName);
      }
      if (CpuTemperatureName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CpuTemperatureName);
      }
      if (AddressName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(AddressName);
      }
      if (CleaningName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CleaningName);
      }
      // Counts the unknown fields that InternalWriteTo will emit after the known ones.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another instance in using protobuf rules: lists are appended and non-empty strings
    /// overwrite. A null argument does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Translations other) {
      // Merging null leaves this instance unchanged, with no exception.
      if (other == null) {
        return;
      }
      // Add appends every element of the other list after the existing ones, so merging the same
      // source twice duplicates its entries.
      weekday_.Add(other.weekday_);
      month_.Add(other.month_);
      hvacAction_.Add(other.hvacAction_);
      hvacMode_.Add(other.hvacMode_);
      // Only a non-empty value overwrites, so a merge can never clear a string back to "". To
      // clear one, set it to "" directly.
      if (other.PasswordName.Length != 0) {
        PasswordName = other.PasswordName;
      }
      if (other.CleanName.Length != 0) {
        CleanName = other.CleanName;
      }
      if (other.VersionName.Length != 0) {
        VersionName = other.VersionName;
      }
      if (other.VoltageName.Length != 0) {
        VoltageName = other.VoltageName;
      }
      if (other.UpName.Length != 0) {
        UpName = other.UpName;
      }
      if (other.DownName.Length != 0) {
        DownName = other.DownName;
      }
      if (other.OffName.Length != 0) {
        OffName = other.OffName;
      }
      if (other.OnName.Length != 0) {
        OnName = other.OnName;
      }
      fanSpeed_.Add(other.fanSpeed_);
      if (other.SnoozeName.Length != 0) {
        SnoozeName = other.SnoozeName;
      }
      if (other.ClearName.Length != 0) {
        ClearName = other.ClearName;
      }
      if (other.MessageName.Length != 0) {
        MessageName = other.MessageName;
      }
      if (other.AlarmName.Length != 0) {
        AlarmName = other.AlarmName;
      }
      if (other.OkName.Length != 0) {
        OkName = other.OkName;
      }
      if (other.StartName.Length != 0) {
        StartName = other.StartName;
      }
      if (other.StopName.Length != 0) {
        StopName = other.StopName;
      }
      if (other.EnterName.Length != 0) {
        EnterName = other.EnterName;
      }
      if (other.CpuTemperatureName.Length != 0) {
        CpuTemperatureName = other.CpuTemperatureName;
      }
      if (other.AddressName.Length != 0) {
        AddressName = other.AddressName;
      }
      if (other.CleaningName.Length != 0) {
        CleaningName = other.CleaningName;
      }
      // Combines both unknown-field sets. The result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads from a CodedInputStream and merges into the current contents. Fields already set are
    /// not reset before the read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Parsing loop: reads each tag and sends it to the matching field, with list entries appended
    /// and strings overwritten. If the same string field appears twice, the later value wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // message, and that stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed below, including numbers 15 to 18 and known fields sent with
          // another wire type, is stored in the unknown set instead of being dropped.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1 with wire type 2. AddEntriesFrom reads one length-delimited element
          // and appends it after the existing ones.
          case 10: {
            weekday_.AddEntriesFrom(ref input, _repeated_weekday_codec);
            break;
          }
          case 18: {
            month_.AddEntriesFrom(ref input, _repeated_month_codec);
            break;
          }
          case 26: {
            hvacAction_.AddEntriesFrom(ref input, _repeated_hvacAction_codec);
            break;
          }
          case 34: {
            hvacMode_.AddEntriesFrom(ref input, _repeated_hvacMode_codec);
            break;
          }
          // Tag 42 = (5 << 3) | 2. ReadString decodes UTF-8 and never returns null, so the
          // setter's null check always passes here.
          case 42: {
            PasswordName = input.ReadString();
            break;
          }
          case 50: {
            CleanName = input.ReadString();
            break;
          }
          case 58: {
            VersionName = input.ReadString();
            break;
          }
          case 66: {
            VoltageName = input.ReadString();
            break;
          }
          case 74: {
            UpName = input.ReadString();
            break;
          }
          case 82: {
            DownName = input.ReadString();
            break;
          }
          case 90: {
            OffName = input.ReadString();
            break;
          }
          case 98: {
            OnName = input.ReadString();
            break;
          }
          // Tag 106 appends one FanSpeed entry for each occurrence, keeping the order in which
          // entries appear in the input.
          case 106: {
            fanSpeed_.AddEntriesFrom(ref input, _repeated_fanSpeed_codec);
            break;
          }
          case 114: {
            SnoozeName = input.ReadString();
            break;
          }
          // The case label is the decoded tag value 154, not the two raw bytes 154, 1 that
          // WriteRawTag emitted for field 19.
          case 154: {
            ClearName = input.ReadString();
            break;
          }
          case 162: {
            MessageName = input.ReadString();
            break;
          }
          case 170: {
            AlarmName = input.ReadString();
            break;
          }
          case 178: {
            OkName = input.ReadString();
            break;
          }
          case 186: {
            StartName = input.ReadString();
            break;
          }
          case 194: {
            StopName = input.ReadString();
            break;
          }
          case 202: {
            EnterName = input.ReadString();
            break;
          }
          case 210: {
            CpuTemperatureName = input.ReadString();
            break;
          }
          case 218: {
            AddressName = input.ReadString();
            break;
          }
          // Tag 226 = (28 << 3) | 2, the highest field number this message handles. Tags above it
          // fall to the default branch.
          case 226: {
            CleaningName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
