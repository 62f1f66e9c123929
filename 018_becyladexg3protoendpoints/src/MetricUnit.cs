/*
 * Defines a protocol buffer message that describes a measurement unit: a unit symbol string, a
 * preferred decimal place count, and at most one unit-specific sub-message chosen from thirteen
 * alternatives in the "metric_unit" oneof. The oneof is stored as one shared object field plus a
 * case enum, and every setter, ClearMetricUnit and the parse loop keep the two in step. Bytes are
 * read through Parser or MergeFrom(CodedInputStream), which reach InternalMergeFrom. Bytes are
 * written through WriteTo, which reaches InternalWriteTo. CalculateSize must predict exactly what
 * InternalWriteTo emits, so a change to either of them needs the same change in the other.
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
  /// The debugger shows an instance through ToString, which gives the diagnostic JSON text rather
  /// than the type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MetricUnit : pb::IMessage<MetricUnit>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser. Its factory builds an empty MetricUnit, and that instance is then filled
    /// from the input through the merge path.
    /// </summary>
    private static readonly pb::MessageParser<MetricUnit> _parser = new pb::MessageParser<MetricUnit>(() => new MetricUnit());
    /// <summary>
    /// Stays null until a tag this class does not recognise is parsed or merged in. It keeps those
    /// fields so that writing the message out again reproduces them after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MetricUnit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the message's schema by position 9 in the shared file descriptor's message list.
      // The index has to match where this message sits in that list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetricUnit() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetricUnit(MetricUnit other) : this() {
      // Strings are immutable, so copying the reference is enough for a field-by-field copy. The
      // int is copied by value.
      unitSymbol_ = other.unitSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      // Only the active oneof member is cloned, and assigning it through its property also sets
      // the case. When the source case is None, no branch matches and the copy keeps None.
      switch (other.MetricUnitCase) {
        case MetricUnitOneofCase.TemperatureUnit:
          TemperatureUnit = other.TemperatureUnit.Clone();
          break;
        case MetricUnitOneofCase.LightUnit:
          LightUnit = other.LightUnit.Clone();
          break;
        case MetricUnitOneofCase.HumidityUnit:
          HumidityUnit = other.HumidityUnit.Clone();
          break;
        case MetricUnitOneofCase.CurrentConsumptionUnit:
          CurrentConsumptionUnit = other.CurrentConsumptionUnit.Clone();
          break;
        case MetricUnitOneofCase.TotalConsumptionUnit:
          TotalConsumptionUnit = other.TotalConsumptionUnit.Clone();
          break;
        case MetricUnitOneofCase.AnalogUnit:
          AnalogUnit = other.AnalogUnit.Clone();
          break;
        case MetricUnitOneofCase.TimeUnit:
          TimeUnit = other.TimeUnit.Clone();
          break;
        case MetricUnitOneofCase.VocUnit:
          VocUnit = other.VocUnit.Clone();
          break;
        case MetricUnitOneofCase.AirQualityUnit:
          AirQualityUnit = other.AirQualityUnit.Clone();
          break;
        case MetricUnitOneofCase.Co2Unit:
          Co2Unit = other.Co2Unit.Clone();
          break;
        case MetricUnitOneofCase.FineDustUnit:
          FineDustUnit = other.FineDustUnit.Clone();
          break;
        case MetricUnitOneofCase.AtmosphericPressureUnit:
          AtmosphericPressureUnit = other.AtmosphericPressureUnit.Clone();
          break;
        case MetricUnitOneofCase.UndefinedUnit:
          UndefinedUnit = other.UndefinedUnit.Clone();
          break;
      }

      // Unknown fields are cloned so that later merges into the copy do not alter the source's
      // set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetricUnit Clone() {
      // Produces a deep copy through the copy constructor. Editing a sub-message of the clone
      // leaves the original unchanged.
      return new MetricUnit(this);
    }

    /// <summary>Field number for the "unit_symbol" field.</summary>
    public const int UnitSymbolFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, never null. The Length checks in hashing, writing, sizing and
    /// merging rely on this. An empty symbol is treated as absent and is not written.
    /// </summary>
    private string unitSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UnitSymbol {
      get { return unitSymbol_; }
      set {
        // Rejects null with an ArgumentNullException, so the field cannot become null. An empty
        // string is accepted and means "not set" on the wire.
        unitSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "preferred_decimal_place" field.</summary>
    public const int PreferredDecimalPlaceFieldNumber = 2;
    /// <summary>
    /// Zero is the default. Zero is never written and never copied by MergeFrom, so a received zero
    /// cannot be told apart from an absent value.
    /// </summary>
    private int preferredDecimalPlace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set {
        preferredDecimalPlace_ = value;
      }
    }

    /// <summary>Field number for the "temperature_unit" field.</summary>
    public const int TemperatureUnitFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.TemperatureUnit TemperatureUnit {
      // Every oneof getter follows this pattern. It returns the stored object only when the case
      // names this member, and otherwise returns null. Reading an inactive member therefore yields
      // null instead of a wrong cast.
      get { return metricUnitCase_ == MetricUnitOneofCase.TemperatureUnit ? (global::be.cyladex.g3.proto.endpoints.TemperatureUnit) metricUnit_ : null; }
      set {
        // Every oneof setter follows this pattern. It overwrites whatever member was held before
        // and sets the case to match. For example, setting LightUnit after TemperatureUnit makes
        // TemperatureUnit read null. Assigning null sets the case to None.
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.TemperatureUnit;
      }
    }

    /// <summary>Field number for the "light_unit" field.</summary>
    public const int LightUnitFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.LightUnit LightUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.LightUnit ? (global::be.cyladex.g3.proto.endpoints.LightUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.LightUnit;
      }
    }

    /// <summary>Field number for the "humidity_unit" field.</summary>
    public const int HumidityUnitFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.HumidityUnit HumidityUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.HumidityUnit ? (global::be.cyladex.g3.proto.endpoints.HumidityUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.HumidityUnit;
      }
    }

    /// <summary>Field number for the "current_consumption_unit" field.</summary>
    public const int CurrentConsumptionUnitFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.ConsumptionUnit CurrentConsumptionUnit {
      // The case is named CurrentConsumptionUnit, but the stored type is ConsumptionUnit. The
      // merge and parse code create that type for this case.
      get { return metricUnitCase_ == MetricUnitOneofCase.CurrentConsumptionUnit ? (global::be.cyladex.g3.proto.endpoints.ConsumptionUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.CurrentConsumptionUnit;
      }
    }

    /// <summary>Field number for the "total_consumption_unit" field.</summary>
    public const int TotalConsumptionUnitFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit TotalConsumptionUnit {
      // This member uses its own TotalConsumptionUnit type, which is separate from the
      // ConsumptionUnit type used by CurrentConsumptionUnit.
      get { return metricUnitCase_ == MetricUnitOneofCase.TotalConsumptionUnit ? (global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.TotalConsumptionUnit;
      }
    }

    /// <summary>Field number for the "analog_unit" field.</summary>
    public const int AnalogUnitFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AnalogUnit AnalogUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.AnalogUnit ? (global::be.cyladex.g3.proto.endpoints.AnalogUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.AnalogUnit;
      }
    }

    /// <summary>Field number for the "TimeUnit" field.</summary>
    public const int TimeUnitFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.TimeUnit TimeUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.TimeUnit ? (global::be.cyladex.g3.proto.endpoints.TimeUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.TimeUnit;
      }
    }

    /// <summary>Field number for the "voc_unit" field.</summary>
    public const int VocUnitFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.VocUnit VocUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.VocUnit ? (global::be.cyladex.g3.proto.endpoints.VocUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.VocUnit;
      }
    }

    /// <summary>Field number for the "air_quality_unit" field.</summary>
    public const int AirQualityUnitFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AirQualityUnit AirQualityUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.AirQualityUnit ? (global::be.cyladex.g3.proto.endpoints.AirQualityUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.AirQualityUnit;
      }
    }

    /// <summary>Field number for the "co2_unit" field.</summary>
    public const int Co2UnitFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.Co2Unit Co2Unit {
      get { return metricUnitCase_ == MetricUnitOneofCase.Co2Unit ? (global::be.cyladex.g3.proto.endpoints.Co2Unit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.Co2Unit;
      }
    }

    /// <summary>Field number for the "fine_dust_unit" field.</summary>
    public const int FineDustUnitFieldNumber = 13;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.FineDustUnit FineDustUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.FineDustUnit ? (global::be.cyladex.g3.proto.endpoints.FineDustUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.FineDustUnit;
      }
    }

    /// <summary>Field number for the "atmospheric_pressure_unit" field.</summary>
    public const int AtmosphericPressureUnitFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit AtmosphericPressureUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.AtmosphericPressureUnit ? (global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.AtmosphericPressureUnit;
      }
    }

    /// <summary>Field number for the "undefined_unit" field.</summary>
    public const int UndefinedUnitFieldNumber = 90;
    /// <summary>
    /// Field number 90 is above 15, so its tag takes two bytes on the wire, unlike the single-byte
    /// tags of fields 1 to 14.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.UndefinedUnit UndefinedUnit {
      get { return metricUnitCase_ == MetricUnitOneofCase.UndefinedUnit ? (global::be.cyladex.g3.proto.endpoints.UndefinedUnit) metricUnit_ : null; }
      set {
        metricUnit_ = value;
        metricUnitCase_ = value == null ? MetricUnitOneofCase.None : MetricUnitOneofCase.UndefinedUnit;
      }
    }

    /// <summary>
    /// Holds whichever oneof member is active, typed as object. Only metricUnitCase_ says which
    /// type it is, so these two fields must always be changed together.
    /// </summary>
    private object metricUnit_;
    /// <summary>Enum of possible cases for the "metric_unit" oneof.</summary>
    public enum MetricUnitOneofCase {
      /// <summary>
      /// None means no member is set. Every other value equals its member's field number, and
      /// GetHashCode mixes that number into the hash.
      /// </summary>
      None = 0,
      TemperatureUnit = 3,
      LightUnit = 4,
      HumidityUnit = 5,
      CurrentConsumptionUnit = 6,
      TotalConsumptionUnit = 7,
      AnalogUnit = 8,
      TimeUnit = 9,
      VocUnit = 10,
      AirQualityUnit = 11,
      Co2Unit = 12,
      FineDustUnit = 13,
      AtmosphericPressureUnit = 14,
      UndefinedUnit = 90,
    }
    /// <summary>
    /// A new or cleared message has no oneof member.
    /// </summary>
    private MetricUnitOneofCase metricUnitCase_ = MetricUnitOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MetricUnitOneofCase MetricUnitCase {
      get { return metricUnitCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMetricUnit() {
      // Resets the case and drops the held reference together, so the getters cannot return a
      // stale member afterwards.
      metricUnitCase_ = MetricUnitOneofCase.None;
      metricUnit_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast turns any object that is not a MetricUnit into null, and the typed overload
      // then returns false for it.
      return Equals(other as MetricUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MetricUnit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# string inequality compares contents, not references, so two separately parsed equal
      // symbols count as equal.
      if (UnitSymbol != other.UnitSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      // An inactive member reads null on both sides, and object.Equals(null, null) is true, so
      // only the active member's contents decide the result. If the cases differ, one side is
      // non-null where the other is null, and the method returns false.
      if (!object.Equals(TemperatureUnit, other.TemperatureUnit)) return false;
      if (!object.Equals(LightUnit, other.LightUnit)) return false;
      if (!object.Equals(HumidityUnit, other.HumidityUnit)) return false;
      if (!object.Equals(CurrentConsumptionUnit, other.CurrentConsumptionUnit)) return false;
      if (!object.Equals(TotalConsumptionUnit, other.TotalConsumptionUnit)) return false;
      if (!object.Equals(AnalogUnit, other.AnalogUnit)) return false;
      if (!object.Equals(TimeUnit, other.TimeUnit)) return false;
      if (!object.Equals(VocUnit, other.VocUnit)) return false;
      if (!object.Equals(AirQualityUnit, other.AirQualityUnit)) return false;
      if (!object.Equals(Co2Unit, other.Co2Unit)) return false;
      if (!object.Equals(FineDustUnit, other.FineDustUnit)) return false;
      if (!object.Equals(AtmosphericPressureUnit, other.AtmosphericPressureUnit)) return false;
      if (!object.Equals(UndefinedUnit, other.UndefinedUnit)) return false;
      if (MetricUnitCase != other.MetricUnitCase) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // input are not equal. The static Equals accepts null on either side.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Fields at their default value are skipped. This matches Equals, which also treats an unset
      // field and a field set to its default as the same.
      int hash = 1;
      if (UnitSymbol.Length != 0) hash ^= UnitSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      // Only the active member's hash is mixed in, because every other getter would return null
      // here.
      if (metricUnitCase_ == MetricUnitOneofCase.TemperatureUnit) hash ^= TemperatureUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.LightUnit) hash ^= LightUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.HumidityUnit) hash ^= HumidityUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.CurrentConsumptionUnit) hash ^= CurrentConsumptionUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.TotalConsumptionUnit) hash ^= TotalConsumptionUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.AnalogUnit) hash ^= AnalogUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.TimeUnit) hash ^= TimeUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.VocUnit) hash ^= VocUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.AirQualityUnit) hash ^= AirQualityUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.Co2Unit) hash ^= Co2Unit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.FineDustUnit) hash ^= FineDustUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.AtmosphericPressureUnit) hash ^= AtmosphericPressureUnit.GetHashCode();
      if (metricUnitCase_ == MetricUnitOneofCase.UndefinedUnit) hash ^= UndefinedUnit.GetHashCode();
      // Mixing in the case number separates messages whose active members hash alike. For example,
      // an empty LightUnit (4) and an empty HumidityUnit (5) still differ by 4 XOR 5.
      hash ^= (int) metricUnitCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Gives a JSON-like diagnostic string. The debugger display uses it too.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, which does the actual encoding.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type. Field 1 with length-delimited type 2 gives 8
      // + 2 = 10. Fields are written in ascending field number order.
      if (UnitSymbol.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UnitSymbol);
      }
      // Field 2 with varint type 0 gives 16. A zero value is left out entirely.
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PreferredDecimalPlace);
      }
      // Field 3, length-delimited, gives 24 + 2 = 26. Only the branch matching the current case
      // runs, so at most one oneof member reaches the output.
      if (metricUnitCase_ == MetricUnitOneofCase.TemperatureUnit) {
        output.WriteRawTag(26);
        output.WriteMessage(TemperatureUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.LightUnit) {
        output.WriteRawTag(34);
        output.WriteMessage(LightUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.HumidityUnit) {
        output.WriteRawTag(42);
        output.WriteMessage(HumidityUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.CurrentConsumptionUnit) {
        output.WriteRawTag(50);
        output.WriteMessage(CurrentConsumptionUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.TotalConsumptionUnit) {
        output.WriteRawTag(58);
        output.WriteMessage(TotalConsumptionUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AnalogUnit) {
        output.WriteRawTag(66);
        output.WriteMessage(AnalogUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.TimeUnit) {
        output.WriteRawTag(74);
        output.WriteMessage(TimeUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.VocUnit) {
        output.WriteRawTag(82);
        output.WriteMessage(VocUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AirQualityUnit) {
        // Tag 90 here is field 11 (88 + 2). It is unrelated to field number 90 of UndefinedUnit.
        output.WriteRawTag(90);
        output.WriteMessage(AirQualityUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.Co2Unit) {
        output.WriteRawTag(98);
        output.WriteMessage(Co2Unit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.FineDustUnit) {
        output.WriteRawTag(106);
        output.WriteMessage(FineDustUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AtmosphericPressureUnit) {
        output.WriteRawTag(114);
        output.WriteMessage(AtmosphericPressureUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.UndefinedUnit) {
        // Field 90 gives tag 720 + 2 = 722. As a varint, 722 splits into low seven bits 82, which
        // becomes 82 | 128 = 210 because more bytes follow, and the remaining 722 >> 7 = 5. That
        // produces the two bytes 210, 5.
        output.WriteRawTag(210, 5);
        output.WriteMessage(UndefinedUnit);
      }
      if (_unknownFields != null) {
        // Unrecognised fields kept from parsing are written after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each condition here mirrors one in InternalWriteTo. A size that differs from the written
      // bytes would give wrong length prefixes when this message is nested inside another.
      int size = 0;
      if (UnitSymbol.Length != 0) {
        // One tag byte plus the string's length prefix and UTF-8 bytes. For example, "lx" costs 1
        // + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UnitSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        // One tag byte plus the varint value. For example, 2 costs 1 + 1 = 2 bytes. A negative
        // int32 is sign-extended and takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.TemperatureUnit) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body. The
        // leading 1 is the single-byte tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TemperatureUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.LightUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LightUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.HumidityUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumidityUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.CurrentConsumptionUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentConsumptionUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.TotalConsumptionUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TotalConsumptionUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AnalogUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AnalogUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.TimeUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TimeUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.VocUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VocUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AirQualityUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AirQualityUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.Co2Unit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Co2Unit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.FineDustUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FineDustUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.AtmosphericPressureUnit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AtmosphericPressureUnit);
      }
      if (metricUnitCase_ == MetricUnitOneofCase.UndefinedUnit) {
        // Two bytes because tag 722 needs two varint bytes (210, 5), as written in
        // InternalWriteTo.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UndefinedUnit);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MetricUnit other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default scalars overwrite this message. A merge can therefore never reset the
      // symbol to empty or the decimal place to zero.
      if (other.UnitSymbol.Length != 0) {
        UnitSymbol = other.UnitSymbol;
      }
      if (other.PreferredDecimalPlace != 0) {
        PreferredDecimalPlace = other.PreferredDecimalPlace;
      }
      // If the other message's case equals this one's, its member is merged into the instance
      // already held. If this message holds a different case, the getter reads null, so a fresh
      // member is created and the setter switches the case. When the other case is None, the oneof
      // here is left untouched.
      switch (other.MetricUnitCase) {
        case MetricUnitOneofCase.TemperatureUnit:
          if (TemperatureUnit == null) {
            TemperatureUnit = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
          }
          // Cannot be null here, because the other message's case says this member is active.
          TemperatureUnit.MergeFrom(other.TemperatureUnit);
          break;
        case MetricUnitOneofCase.LightUnit:
          if (LightUnit == null) {
            LightUnit = new global::be.cyladex.g3.proto.endpoints.LightUnit();
          }
          LightUnit.MergeFrom(other.LightUnit);
          break;
        case MetricUnitOneofCase.HumidityUnit:
          if (HumidityUnit == null) {
            HumidityUnit = new global::be.cyladex.g3.proto.endpoints.HumidityUnit();
          }
          HumidityUnit.MergeFrom(other.HumidityUnit);
          break;
        case MetricUnitOneofCase.CurrentConsumptionUnit:
          if (CurrentConsumptionUnit == null) {
            CurrentConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
          }
          CurrentConsumptionUnit.MergeFrom(other.CurrentConsumptionUnit);
          break;
        case MetricUnitOneofCase.TotalConsumptionUnit:
          if (TotalConsumptionUnit == null) {
            TotalConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit();
          }
          TotalConsumptionUnit.MergeFrom(other.TotalConsumptionUnit);
          break;
        case MetricUnitOneofCase.AnalogUnit:
          if (AnalogUnit == null) {
            AnalogUnit = new global::be.cyladex.g3.proto.endpoints.AnalogUnit();
          }
          AnalogUnit.MergeFrom(other.AnalogUnit);
          break;
        case MetricUnitOneofCase.TimeUnit:
          if (TimeUnit == null) {
            TimeUnit = new global::be.cyladex.g3.proto.endpoints.TimeUnit();
          }
          TimeUnit.MergeFrom(other.TimeUnit);
          break;
        case MetricUnitOneofCase.VocUnit:
          if (VocUnit == null) {
            VocUnit = new global::be.cyladex.g3.proto.endpoints.VocUnit();
          }
          VocUnit.MergeFrom(other.VocUnit);
          break;
        case MetricUnitOneofCase.AirQualityUnit:
          if (AirQualityUnit == null) {
            AirQualityUnit = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
          }
          AirQualityUnit.MergeFrom(other.AirQualityUnit);
          break;
        case MetricUnitOneofCase.Co2Unit:
          if (Co2Unit == null) {
            Co2Unit = new global::be.cyladex.g3.proto.endpoints.Co2Unit();
          }
          Co2Unit.MergeFrom(other.Co2Unit);
          break;
        case MetricUnitOneofCase.FineDustUnit:
          if (FineDustUnit == null) {
            FineDustUnit = new global::be.cyladex.g3.proto.endpoints.FineDustUnit();
          }
          FineDustUnit.MergeFrom(other.FineDustUnit);
          break;
        case MetricUnitOneofCase.AtmosphericPressureUnit:
          if (AtmosphericPressureUnit == null) {
            AtmosphericPressureUnit = new global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit();
          }
          AtmosphericPressureUnit.MergeFrom(other.AtmosphericPressureUnit);
          break;
        case MetricUnitOneofCase.UndefinedUnit:
          if (UndefinedUnit == null) {
            UndefinedUnit = new global::be.cyladex.g3.proto.endpoints.UndefinedUnit();
          }
          UndefinedUnit.MergeFrom(other.UndefinedUnit);
          break;
      }

      // Combines both sets of unrecognised fields. The result stays null when neither side has
      // any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom below. Existing content is not cleared first, so
      // parsing into a filled instance merges into it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of a nested message's length, and
      // that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is kept as an unknown field. This includes a known field
            // number that arrives with an unexpected wire type, such as field 1 as a varint (tag
            // 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a scalar field appears more than once in the input, the last occurrence wins.
            UnitSymbol = input.ReadString();
            break;
          }
          case 16: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
          case 26: {
            // Every oneof branch follows this pattern. When the same member is already active, its
            // contents are first copied into a new instance, and the input is then merged over
            // that copy, so repeated occurrences combine. When another member was active, the new
            // instance simply replaces it and the setter switches the case.
            global::be.cyladex.g3.proto.endpoints.TemperatureUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.TemperatureUnit) {
              subBuilder.MergeFrom(TemperatureUnit);
            }
            input.ReadMessage(subBuilder);
            TemperatureUnit = subBuilder;
            break;
          }
          case 34: {
            global::be.cyladex.g3.proto.endpoints.LightUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.LightUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.LightUnit) {
              subBuilder.MergeFrom(LightUnit);
            }
            input.ReadMessage(subBuilder);
            LightUnit = subBuilder;
            break;
          }
          case 42: {
            global::be.cyladex.g3.proto.endpoints.HumidityUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.HumidityUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.HumidityUnit) {
              subBuilder.MergeFrom(HumidityUnit);
            }
            input.ReadMessage(subBuilder);
            HumidityUnit = subBuilder;
            break;
          }
          case 50: {
            global::be.cyladex.g3.proto.endpoints.ConsumptionUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.CurrentConsumptionUnit) {
              subBuilder.MergeFrom(CurrentConsumptionUnit);
            }
            input.ReadMessage(subBuilder);
            CurrentConsumptionUnit = subBuilder;
            break;
          }
          case 58: {
            global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.TotalConsumptionUnit) {
              subBuilder.MergeFrom(TotalConsumptionUnit);
            }
            input.ReadMessage(subBuilder);
            TotalConsumptionUnit = subBuilder;
            break;
          }
          case 66: {
            global::be.cyladex.g3.proto.endpoints.AnalogUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.AnalogUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.AnalogUnit) {
              subBuilder.MergeFrom(AnalogUnit);
            }
            input.ReadMessage(subBuilder);
            AnalogUnit = subBuilder;
            break;
          }
          case 74: {
            global::be.cyladex.g3.proto.endpoints.TimeUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.TimeUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.TimeUnit) {
              subBuilder.MergeFrom(TimeUnit);
            }
            input.ReadMessage(subBuilder);
            TimeUnit = subBuilder;
            break;
          }
          case 82: {
            global::be.cyladex.g3.proto.endpoints.VocUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.VocUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.VocUnit) {
              subBuilder.MergeFrom(VocUnit);
            }
            input.ReadMessage(subBuilder);
            VocUnit = subBuilder;
            break;
          }
          case 90: {
            // Tag 90 is field 11, AirQualityUnit, read as length-delimited (11 << 3 | 2).
            global::be.cyladex.g3.proto.endpoints.AirQualityUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.AirQualityUnit) {
              subBuilder.MergeFrom(AirQualityUnit);
            }
            input.ReadMessage(subBuilder);
            AirQualityUnit = subBuilder;
            break;
          }
          case 98: {
            global::be.cyladex.g3.proto.endpoints.Co2Unit subBuilder = new global::be.cyladex.g3.proto.endpoints.Co2Unit();
            if (metricUnitCase_ == MetricUnitOneofCase.Co2Unit) {
              subBuilder.MergeFrom(Co2Unit);
            }
            input.ReadMessage(subBuilder);
            Co2Unit = subBuilder;
            break;
          }
          case 106: {
            global::be.cyladex.g3.proto.endpoints.FineDustUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.FineDustUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.FineDustUnit) {
              subBuilder.MergeFrom(FineDustUnit);
            }
            input.ReadMessage(subBuilder);
            FineDustUnit = subBuilder;
            break;
          }
          case 114: {
            global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.AtmosphericPressureUnit) {
              subBuilder.MergeFrom(AtmosphericPressureUnit);
            }
            input.ReadMessage(subBuilder);
            AtmosphericPressureUnit = subBuilder;
            break;
          }
          // The two-byte tag 210, 5 decodes to 722, which is field 90 with wire type 2.
          case 722: {
            global::be.cyladex.g3.proto.endpoints.UndefinedUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.UndefinedUnit();
            if (metricUnitCase_ == MetricUnitOneofCase.UndefinedUnit) {
              subBuilder.MergeFrom(UndefinedUnit);
            }
            input.ReadMessage(subBuilder);
            UndefinedUnit = subBuilder;
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code
