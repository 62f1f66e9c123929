#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.pentus {

  /// <summary>Holder for reflection information generated from pentus-table.proto</summary>
  public static partial class PentusTableReflection {

    #region Descriptor
    /// <summary>File descriptor for pentus-table.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor. C# runs that constructor before
      // the first access to any static member, so callers never see the field unset. If
      // construction threw, every access here raises a TypeInitializationException that wraps the
      // first failure, and the class stays unusable for the rest of the process.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only once, in the static constructor, and only read after that. It is the only state
    /// the class keeps, so every caller of Descriptor shares the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, before Descriptor is first read. Dependencies are
    /// resolved eagerly: reading NanopbReflection.Descriptor below forces that class's own
    /// initializer, so the imported descriptor exists before this one is linked. A failure in that
    /// initializer also makes this one fail.
    /// </summary>
    static PentusTableReflection() {
      // The fragments are joined in the order listed and decoded as one base64 text, so the split
      // points carry no meaning. Moving, dropping or editing a fragment corrupts the bytes. That
      // makes FromBase64String throw FormatException or makes descriptor parsing fail, and either
      // one aborts type initialization. Any change to the message layout therefore means replacing
      // the whole text and updating the type table below to match.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJwZW50dXMtdGFibGUucHJvdG8aDG5hbm9wYi5wcm90byK8BAoLUGVudHVz",
            "VGFibGUSKwoTb3duX2Rpc3BsYXlfYWRkcmVzcxgPIAEoCzIOLkRldmljZUFk",
            "ZHJlc3MSGAoHZGV2aWNlcxgBIAMoCzIHLkRldmljZRIbCghmYXZvcml0ZRgC",
            "IAMoCzIJLkZhdm9yaXRlEhQKBXJvb21zGAMgAygLMgUuUm9vbRIdCgpjYXRl",
            "Z29yaWVzGAQgAygLMgkuQ2F0ZWdvcnkSLwoTc2Vuc29yX2Rlc2NyaXB0aW9u",
            "cxgFIAMoCzISLlNlbnNvckRlc2NyaXB0aW9uEi0KEm1vdG9yX2Rlc2NyaXB0",
            "aW9ucxgGIAMoCzIRLk1vdG9yRGVzY3JpcHRpb24SIwoNYXVkaW9fc291cmNl",
            "cxgHIAMoCzIMLkF1ZGlvU291cmNlEiUKFHBlbnR1c19jb25maWd1cmF0aW9u",
            "GAggASgLMgcuQ29uZmlnEioKC2F1ZGlvX3pvbmVzGAkgAygLMhUuQXVkaW9a",
            "b25lRGVzY3JpcHRpb24SNwoXdmVudGlsYXRvcl9kZXNjcmlwdGlvbnMYCiAD",
            "KAsyFi5WZW50aWxhdG9yRGVzY3JpcHRpb24SKgoTcGVudHVzX3RyYW5zbGF0",
            "aW9ucxgLIAEoCzINLlRyYW5zbGF0aW9ucxIWCgZhbGFybXMYDCADKAsyBi5B",
            "bGFybRI/ChljbG9ja19yZWdpbWVfZGVzY3JpcHRpb25zGA4gAygLMhwuQ2xv",
            "Y2tSZWdpbWVHcm91cERlc2NyaXB0aW9uIpcBCgZEZXZpY2USJgoOZGV2aWNl",
            "X2FkZHJlc3MYASABKAsyDi5EZXZpY2VBZGRyZXNzEhcKCHJvb21faWRzGAIg",
            "AygNQgWSPwI4CBIXCghjYXRlZ29yeRgDIAEoDUIFkj8COAgSDAoEbmFtZRgE",
            "IAEoCRITCgRpY29uGAUgASgNQgWSPwI4EBIQCghyZWFkT25seRgGIAEoCCJn",
            "Cg1EZXZpY2VBZGRyZXNzEiIKE2NlbnRyYWxfdW5pdF9udW1iZXIYASABKA1C",
            "BZI/AjgIEh0KDmNvbXBvbmVudF90eXBlGAIgASgNQgWSPwI4CBITCgRsb2Fk",
            "GAMgASgNQgWSPwI4ECJ7CghGYXZvcml0ZRImCg5kZXZpY2VfYWRkcmVzcxgB",
            "IAEoCzIOLkRldmljZUFkZHJlc3MSDAoEbmFtZRgCIAEoCRITCgRpY29uGAMg",
            "ASgNQgWSPwI4EBIkChVzY3JlZW5fcG9zaXRpb25faW5kZXgYBCABKA1CBZI/",
            "AjgIIuQBChFTZW5zb3JEZXNjcmlwdGlvbhImCg5kZXZpY2VfYWRkcmVzcxgB",
            "IAEoCzIOLkRldmljZUFkZHJlc3MSGgoLc2Vuc29yX3R5cGUYAiABKA1CBZI/",
            "AjgIEhoKC3NwZWVkX2NvdW50GAMgASgNQgWSPwI4CBIVCg1pc19jb250cm9s",
            "bGVkGAQgASgIEhYKDm5vX21lYXN1cmVtZW50GAUgASgIEhgKCXN0ZXBfc2l6",
            "ZRgGIAEoDUIFkj8COAgSEgoDbWF4GAcgASgFQgWSPwI4EBISCgNtaW4YCCAB",
            "KAVCBZI/AjgQIicKBFJvb20SEQoCaWQYASABKA1CBZI/AjgIEgwKBG5hbWUY",
            "AiABKAkiigEKC0F1ZGlvU291cmNlEiYKDmRldmljZV9hZGRyZXNzGAEgASgL",
            "Mg4uRGV2aWNlQWRkcmVzcxITCgtzb3VyY2VfbmFtZRgCIAEoCRIjCg1hdWRp",
            "b19wcmVzZXRzGAMgAygLMgwuQXVkaW9QcmVzZXQSGQoKaXNfZW5hYmxlZBgE",
            "IAEoCEIFkj8COAgibAoUQXVkaW9ab25lRGVzY3JpcHRpb24SJgoOZGV2aWNl",
            "X2FkZHJlc3MYASABKAsyDi5EZXZpY2VBZGRyZXNzEiwKFGF1ZGlvX3NvdXJj",
            "ZV9hZGRyZXNzGAIgAygLMg4uRGV2aWNlQWRkcmVzcyI2CgtBdWRpb1ByZXNl",
            "dBISCgNrZXkYASABKA1CBZI/AjgIEhMKC3ByZXNldF9uYW1lGAIgASgJItUC",
            "ChBNb3RvckRlc2NyaXB0aW9uEiYKDmRldmljZV9hZGRyZXNzGAEgASgLMg4u",
            "RGV2aWNlQWRkcmVzcxIRCgl6ZXJvX3RleHQYAiABKAkSFAoMaHVuZHJlZF90",
            "ZXh0GAMgASgJEh4KD3plcm9fYXJyb3dfdHlwZRgEIAEoDUIFkj8COAgSIQoS",
            "aHVuZHJlZF9hcnJvd190eXBlGAUgASgNQgWSPwI4CBIaCgt1cF9wb3NpdGlv",
            "bhgGIAEoDUIFkj8COAgSHAoNZG93bl9wb3NpdGlvbhgHIAEoDUIFkj8COAgS",
            "HwoQbGV2ZWxfaW5kaWNhdGlvbhgIIAEoDUIFkj8COAgSGQoKbW90b3JfdHlw",
            "ZRgJIAEoDUIFkj8COAgSGwoTaGFzX3dpbmRfcHJvdGVjdGlvbhgKIAEoCBIa",
            "ChJoYXNfc3VuX3Byb3RlY3Rpb24YCyABKAgiKwoIQ2F0ZWdvcnkSEQoCaWQY",
            "ASABKA1CBZI/AjgIEgwKBG5hbWUYAiABKAki8gEKBkNvbmZpZxISCgpoYXNf",
            "YnV6emVyGAEgASgIEhMKC2hhc19jaGluZXNlGAIgASgIEhIKCmhhc19hcmFi",
            "aWMYAyABKAgSJAoVbmlnaHRsaWdodF9icmlnaHRuZXNzGAQgASgNQgWSPwI4",
            "CBIhChJkaXNwbGF5X2JyaWdodG5lc3MYBSABKA1CBZI/AjgIEh4KD2Rpc3Bs",
            "YXlfdGltZU91dBgGIAEoDUIFkj8COBASHwoQc2NyZWVuc2F2ZXJfdHlwZRgH",
            "IAEoDUIFkj8COAgSIQoZaXNfaGlkZGVuX2J1dHRvbl9kaXNhYmxlZBgIIAEo",
            "CCJZChVWZW50aWxhdG9yRGVzY3JpcHRpb24SJgoOZGV2aWNlX2FkZHJlc3MY",
            "ASABKAsyDi5EZXZpY2VBZGRyZXNzEhgKCXNwZWVkbW9kZRgCIAEoDUIFkj8C",
            "OAgi3QQKDFRyYW5zbGF0aW9ucxIkCgd3ZWVrZGF5GAEgAygLMhMuV2Vla2Rh",
            "eVRyYW5zbGF0aW9uEiAKBW1vbnRoGAIgAygLMhEuTW9udGhUcmFuc2xhdGlv",
            "bhIrCgtodmFjX2FjdGlvbhgDIAMoCzIWLkh2YWNBY3Rpb25UcmFuc2xhdGlv",
            "bhInCglodmFjX21vZGUYBCADKAsyFC5IdmFjTW9kZVRyYW5zbGF0aW9uEhUK",
            "DXBhc3N3b3JkX25hbWUYBSABKAkSEgoKY2xlYW5fbmFtZRgGIAEoCRIUCgx2",
            "ZXJzaW9uX25hbWUYByABKAkSFAoMdm9sdGFnZV9uYW1lGAggASgJEg8KB3Vw",
            "X25hbWUYCSABKAkSEQoJZG93bl9uYW1lGAogASgJEhAKCG9mZl9uYW1lGAsg",
            "ASgJEg8KB29uX25hbWUYDCABKAkSJwoJZmFuX3NwZWVkGA0gAygLMhQuRmFu",
            "U3BlZWRUcmFuc2xhdGlvbhITCgtzbm9vemVfbmFtZRgOIAEoCRISCgpjbGVh",
            "cl9uYW1lGBMgASgJEhQKDG1lc3NhZ2VfbmFtZRgUIAEoCRISCgphbGFybV9u",
            "YW1lGBUgASgJEg8KB29rX25hbWUYFiABKAkSEgoKc3RhcnRfbmFtZRgXIAEo",
            "CRIRCglzdG9wX25hbWUYGCABKAkSEgoKZW50ZXJfbmFtZRgZIAEoCRIcChRj",
            "cHVfdGVtcGVyYXR1cmVfbmFtZRgaIAEoCRIUCgxhZGRyZXNzX25hbWUYGyAB",
            "KAkSFQoNY2xlYW5pbmdfbmFtZRgcIAEoCSIqChJXZWVrZGF5VHJhbnNsYXRp",
            "b24SFAoMd2Vla2RheV9uYW1lGAEgASgJIiYKEE1vbnRoVHJhbnNsYXRpb24S",
            "EgoKbW9udGhfbmFtZRgBIAEoCSIxChVIdmFjQWN0aW9uVHJhbnNsYXRpb24S",
            "GAoQaHZhY19hY3Rpb25fbmFtZRgBIAEoCSItChNIdmFjTW9kZVRyYW5zbGF0",
            "aW9uEhYKDmh2YWNfbW9kZV9uYW1lGAEgASgJIikKE0ZhblNwZWVkVHJhbnNs",
            "YXRpb24SEgoKc3BlZWRfbmFtZRgBIAEoCSIvCgVBbGFybRImCg5kZXZpY2Vf",
            "YWRkcmVzcxgBIAEoCzIOLkRldmljZUFkZHJlc3MicwobQ2xvY2tSZWdpbWVH",
            "cm91cERlc2NyaXB0aW9uEiYKDmRldmljZV9hZGRyZXNzGAEgASgLMg4uRGV2",
            "aWNlQWRkcmVzcxIsChRjbG9ja19yZWdpbWVfYWRkcmVzcxgCIAMoCzIOLkRl",
            "dmljZUFkZHJlc3NCFaoCEmJlLnRlbGV0YXNrLnBlbnR1c2IGcHJvdG8z"));
      // FromGeneratedCode parses the bytes, links them against the dependency descriptors and
      // attaches the CLR info. The two leading nulls mean there are no file-level enums and no
      // extensions. Message entries are matched to the descriptor's message types by position.
      // Within each entry, property names are matched to fields in declaration order, so Device's
      // second field binds to RoomIds and PentusTable's fourteen fields bind to its fourteen
      // names. The trailing nulls mean no oneofs, nested enums, extensions or nested messages.
      // Reordering either list, or leaving out a property name, misbinds accessors or rejects the
      // descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { NanopbReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.PentusTable), global::be.cyladex.pentus.PentusTable.Parser, new[]{ "OwnDisplayAddress", "Devices", "Favorite", "Rooms", "Categories", "SensorDescriptions", "MotorDescriptions", "AudioSources", "PentusConfiguration", "AudioZones", "VentilatorDescriptions", "PentusTranslations", "Alarms", "ClockRegimeDescriptions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Device), global::be.cyladex.pentus.Device.Parser, new[]{ "DeviceAddress", "RoomIds", "Category", "Name", "Icon", "ReadOnly" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.DeviceAddress), global::be.cyladex.pentus.DeviceAddress.Parser, new[]{ "CentralUnitNumber", "ComponentType", "Load" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Favorite), global::be.cyladex.pentus.Favorite.Parser, new[]{ "DeviceAddress", "Name", "Icon", "ScreenPositionIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.SensorDescription), global::be.cyladex.pentus.SensorDescription.Parser, new[]{ "DeviceAddress", "SensorType", "SpeedCount", "IsControlled", "NoMeasurement", "StepSize", "Max", "Min" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Room), global::be.cyladex.pentus.Room.Parser, new[]{ "Id", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.AudioSource), global::be.cyladex.pentus.AudioSource.Parser, new[]{ "DeviceAddress", "SourceName", "AudioPresets", "IsEnabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.AudioZoneDescription), global::be.cyladex.pentus.AudioZoneDescription.Parser, new[]{ "DeviceAddress", "AudioSourceAddress" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.AudioPreset), global::be.cyladex.pentus.AudioPreset.Parser, new[]{ "Key", "PresetName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.MotorDescription), global::be.cyladex.pentus.MotorDescription.Parser, new[]{ "DeviceAddress", "ZeroText", "HundredText", "ZeroArrowType", "HundredArrowType", "UpPosition", "DownPosition", "LevelIndication", "MotorType", "HasWindProtection", "HasSunProtection" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Category), global::be.cyladex.pentus.Category.Parser, new[]{ "Id", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Config), global::be.cyladex.pentus.Config.Parser, new[]{ "HasBuzzer", "HasChinese", "HasArabic", "NightlightBrightness", "DisplayBrightness", "DisplayTimeOut", "ScreensaverType", "IsHiddenButtonDisabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.VentilatorDescription), global::be.cyladex.pentus.VentilatorDescription.Parser, new[]{ "DeviceAddress", "Speedmode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Translations), global::be.cyladex.pentus.Translations.Parser, new[]{ "Weekday", "Month", "HvacAction", "HvacMode", "PasswordName", "CleanName", "VersionName", "VoltageName", "UpName", "DownName", "OffName", "OnName", "FanSpeed", "SnoozeName", "ClearName", "MessageName", "AlarmName", "OkName", "StartName", "StopName", "EnterName", "CpuTemperatureName", "AddressName", "CleaningName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.WeekdayTranslation), global::be.cyladex.pentus.WeekdayTranslation.Parser, new[]{ "WeekdayName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.MonthTranslation), global::be.cyladex.pentus.MonthTranslation.Parser, new[]{ "MonthName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.HvacActionTranslation), global::be.cyladex.pentus.HvacActionTranslation.Parser, new[]{ "HvacActionName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.HvacModeTranslation), global::be.cyladex.pentus.HvacModeTranslation.Parser, new[]{ "HvacModeName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.FanSpeedTranslation), global::be.cyladex.pentus.FanSpeedTranslation.Parser, new[]{ "SpeedName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.Alarm), global::be.cyladex.pentus.Alarm.Parser, new[]{ "DeviceAddress" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.pentus.ClockRegimeGroupDescription), global::be.cyladex.pentus.ClockRegimeGroupDescription.Parser, new[]{ "DeviceAddress", "ClockRegimeAddress" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
