/*
 * Builds the protobuf file descriptor for clock_service.proto once and exposes it through the
 * read-only static Descriptor property. The static constructor decodes an embedded base64 blob
 * holding the serialized schema. It passes those bytes to FileDescriptor.FromGeneratedCode along
 * with the descriptors of the schemas it depends on and a table linking each message and enum to
 * its CLR type, parser and property names. Because C# runs the static constructor before the first
 * access to any static member, Descriptor is always populated before a caller reads it. Reading
 * the two dependency descriptors during that construction forces their own reflection classes to
 * initialize first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from clock_service.proto</summary>
  public static class ClockServiceReflection {
    #region Descriptor
    /// <summary>File descriptor for clock_service.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field assigned by the static constructor, which the runtime has already run by
      // the time this getter executes. If that constructor threw, this access and every later one
      // raises TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below, and nothing shown here assigns it again.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this explicit static constructor exactly once, under its own lock, at the
    /// first access to any static member. Concurrent first readers of Descriptor therefore all see
    /// the same fully built instance.
    /// </summary>
    static ClockServiceReflection() {
      // The serialized descriptor is split into string fragments and joined back into one base64
      // string before decoding, so the fragments must stay byte-for-byte in this order. Editing,
      // reordering or dropping any fragment either makes FromBase64String throw FormatException or
      // yields bytes that fail later when parsed as a descriptor. Changes belong in the .proto
      // schema, followed by regenerating this code, not in this literal.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNjbG9ja19zZXJ2aWNlLnByb3RvEiFiZS50ZWxldGFzay5nMy5lbmRwb2lu",
            "dHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoVc2hh",
            "cmVkX21lc3NhZ2VzLnByb3RvIrsCChBHZXRDbG9ja3NSZXF1ZXN0Ej4KC2Ns",
            "b2NrX3RhYmxlGAEgASgLMicuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkRl",
            "dmljZUFkZHJlc3NIABI5CgZkZXZpY2UYAiABKAsyJy5iZS50ZWxldGFzay5n",
            "My5lbmRwb2ludHMuRGV2aWNlQWRkcmVzc0gAEk0KBHZpZXcYAyABKA4yPS5i",
            "ZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuR2V0Q2xvY2tzUmVx",
            "dWVzdC5DbG9ja1ZpZXdIASI5CglDbG9ja1ZpZXcSBwoDQUxMEAASDgoKVEhF",
            "Uk1PU1RBVBABEhMKD05PTkVfVEhFUk1PU1RBVBACQg0KC3NlYXJjaF90eXBl",
            "QhMKEWNsb2NrX3ZpZXdfZmlsdGVyIr4BChJPdXRwdXRBY3Rpb25GaWx0ZXIS",
            "TgoEbW9kZRgBIAEoDjJALmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2",
            "aWNlcy5PdXRwdXRBY3Rpb25GaWx0ZXIuRmlsdGVyTW9kZRIwCgZhY3Rpb24Y",
            "AiADKA4yIC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuQWN0aW9uIiYKCkZp",
            "bHRlck1vZGUSCwoHSU5DTFVERRAAEgsKB0VYQ0xVREUQASKcAgoXUmVwZWF0",
            "Q2xvY2tMaW5lUmVzcG9uc2USOQoLc2ltcGxlX3RpbWUYASABKAsyJC5iZS50",
            "ZWxldGFzay5nMy5lbmRwb2ludHMuU2ltcGxlVGltZRIUCgxyZXBlYXRfY291",
            "bnQYAiABKAUSWgoLcmVwZWF0X3R5cGUYAyABKA4yRS5iZS50ZWxldGFzay5n",
            "My5lbmRwb2ludHMuc2VydmljZXMuUmVwZWF0Q2xvY2tMaW5lUmVzcG9uc2Uu",
            "UmVwZWF0VHlwZSJUCgpSZXBlYXRUeXBlEg0KCU5PX1JFUEVBVBAAEgsKB01J",
            "TlVURVMQARIJCgVIT1VSUxACEggKBERBWVMQAxIKCgZNT05USFMQBBIJCgVZ",
            "RUFSUxAFIlAKGE9uZVNob3RDbG9ja0xpbmVSZXNwb25zZRI0CghjYWxlbmRl",
            "chgBIAEoCzIiLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5DYWxlbmRlciKQ",
            "AQoURGF5Q2xvY2tMaW5lUmVzcG9uc2USOQoLc2ltcGxlX3RpbWUYASABKAsy",
            "JC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuU2ltcGxlVGltZRI9ChBkYXlf",
            "b2Zfd2Vla19saXN0GAIgAygOMiMuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRz",
            "LkRheU9mV2VlayKZBAoRQ2xvY2tMaW5lUmVzcG9uc2USSwoQY2xvY2tfdGFi",
            "bGVfdHlwZRgBIAEoDjIxLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2",
            "aWNlcy5DbG9ja1RhYmxlVHlwZRJDChJjbG9ja19saW5lX2FkZHJlc3MYAiAB",
            "KAsyJy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuRGV2aWNlQWRkcmVzcxIM",
            "CgRuYW1lGAMgASgJEjAKBm91dHB1dBgEIAEoCzIgLmJlLnRlbGV0YXNrLmcz",
            "LmVuZHBvaW50cy5PdXRwdXQSYAoacmVwZWF0X2Nsb2NrX2xpbmVfcmVzcG9u",
            "c2UYBSABKAsyOi5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMu",
            "UmVwZWF0Q2xvY2tMaW5lUmVzcG9uc2VIABJjChxvbmVfc2hvdF9jbG9ja19s",
            "aW5lX3Jlc3BvbnNlGAYgASgLMjsuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRz",
            "LnNlcnZpY2VzLk9uZVNob3RDbG9ja0xpbmVSZXNwb25zZUgAEloKF2RheV9j",
            "bG9ja19saW5lX3Jlc3BvbnNlGAcgASgLMjcuYmUudGVsZXRhc2suZzMuZW5k",
            "cG9pbnRzLnNlcnZpY2VzLkRheUNsb2NrTGluZVJlc3BvbnNlSABCDwoNdHlw",
            "ZV9yZXNwb25zZSJeChFHZXRDbG9ja3NSZXNwb25zZRJJCgtjbG9ja19saW5l",
            "cxgBIAMoCzI0LmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5D",
            "bG9ja0xpbmVSZXNwb25zZSLKAwoQQWRkQ2xvY2tzUmVxdWVzdBIMCgRuYW1l",
            "GAEgASgJEksKEGNsb2NrX3RhYmxlX3R5cGUYAiABKA4yMS5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuc2VydmljZXMuQ2xvY2tUYWJsZVR5cGUSMAoGb3V0",
            "cHV0GAMgASgLMiAuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLk91dHB1dBJg",
            "ChpyZXBlYXRfY2xvY2tfbGluZV9yZXNwb25zZRgEIAEoCzI6LmJlLnRlbGV0",
            "YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5SZXBlYXRDbG9ja0xpbmVSZXNw",
            "b25zZUgAEmMKHG9uZV9zaG90X2Nsb2NrX2xpbmVfcmVzcG9uc2UYBSABKAsy",
            "Oy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuT25lU2hvdENs",
            "b2NrTGluZVJlc3BvbnNlSAASWgoXZGF5X2Nsb2NrX2xpbmVfcmVzcG9uc2UY",
            "BiABKAsyNy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuRGF5",
            "Q2xvY2tMaW5lUmVzcG9uc2VIAEIGCgR0eXBlIuABCiJVcGRhdGVDbG9ja3NU",
            "aW1lRm9yV2Vla0RheXNSZXF1ZXN0Ej8KDmRldmljZV9hZGRyZXNzGAEgASgL",
            "MicuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkRldmljZUFkZHJlc3MSPgoR",
            "ZGF5c19vZl93ZWVrX2xpc3QYAiADKA4yIy5iZS50ZWxldGFzay5nMy5lbmRw",
            "b2ludHMuRGF5T2ZXZWVrEjkKC3NpbXBsZV90aW1lGAMgASgLMiQuYmUudGVs",
            "ZXRhc2suZzMuZW5kcG9pbnRzLlNpbXBsZVRpbWUingEKIFVwZGF0ZUNsb2Nr",
            "c1RpbWVGb3JSZXBlYXRSZXF1ZXN0Ej8KDmRldmljZV9hZGRyZXNzGAEgASgL",
            "MicuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkRldmljZUFkZHJlc3MSOQoL",
            "c2ltcGxlX3RpbWUYAiABKAsyJC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMu",
            "U2ltcGxlVGltZSKeAQolVXBkYXRlQ2xvY2tzRGF0ZVRpbWVGb3JPbmVTaG90",
            "UmVxdWVzdBI/Cg5kZXZpY2VfYWRkcmVzcxgBIAEoCzInLmJlLnRlbGV0YXNr",
            "LmczLmVuZHBvaW50cy5EZXZpY2VBZGRyZXNzEjQKCGNhbGVuZGFyGAIgASgL",
            "MiIuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkNhbGVuZGVyIo0BChhVcGRh",
            "dGVDbG9ja091dHB1dFJlcXVlc3QSPwoOZGV2aWNlX2FkZHJlc3MYASABKAsy",
            "Jy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuRGV2aWNlQWRkcmVzcxIwCgZv",
            "dXRwdXQYAiABKAsyIC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuT3V0cHV0",
            "IlYKE0RlbGV0ZUNsb2Nrc1JlcXVlc3QSPwoOZGV2aWNlX2FkZHJlc3MYASAB",
            "KAsyJy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuRGV2aWNlQWRkcmVzcyph",
            "Cg5DbG9ja1RhYmxlVHlwZRIOCgpDT05USU5VT1VTEAASCwoHV09SS0RBWRAB",
            "EgsKB1dFRUtFTkQQAhIMCghQUkVTRU5DRRADEgsKB1NQRUNJQUwQBBIKCgZT",
            "WVNURU0QBTKiBgoMQ2xvY2tTZXJ2aWNlEnYKCUdldENsb2NrcxIzLmJlLnRl",
            "bGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5HZXRDbG9ja3NSZXF1ZXN0",
            "GjQuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLkdldENsb2Nr",
            "c1Jlc3BvbnNlElcKCEFkZENsb2NrEjMuYmUudGVsZXRhc2suZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzLkFkZENsb2Nrc1JlcXVlc3QaFi5nb29nbGUucHJvdG9i",
            "dWYuRW1wdHkSewoaVXBkYXRlQ2xvY2tUaW1lRm9yV2Vla0RheXMSRS5iZS50",
            "ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuVXBkYXRlQ2xvY2tzVGlt",
            "ZUZvcldlZWtEYXlzUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJ3",
            "ChhVcGRhdGVDbG9ja1RpbWVGb3JSZXBlYXQSQy5iZS50ZWxldGFzay5nMy5l",
            "bmRwb2ludHMuc2VydmljZXMuVXBkYXRlQ2xvY2tzVGltZUZvclJlcGVhdFJl",
            "cXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSgQEKHVVwZGF0ZUNsb2Nr",
            "RGF0ZVRpbWVGb3JPbmVTaG90EkguYmUudGVsZXRhc2suZzMuZW5kcG9pbnRz",
            "LnNlcnZpY2VzLlVwZGF0ZUNsb2Nrc0RhdGVUaW1lRm9yT25lU2hvdFJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSaAoRVXBkYXRlQ2xvY2tPdXRw",
            "dXQSOy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuVXBkYXRl",
            "Q2xvY2tPdXRwdXRSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5El0K",
            "C0RlbGV0ZUNsb2NrEjYuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZp",
            "Y2VzLkRlbGV0ZUNsb2Nrc1JlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHlCQwoeYmUudGVsZXRhc2suZzMucHJvdG8uZW5kcG9pbnRzUAGqAh5iZS50",
            "ZWxldGFzay5nMy5wcm90by5lbmRwb2ludHNiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::be.cyladex.g3.proto.endpoints.ClockTableType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetClocksRequest), global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Parser, new[]{ "ClockTable", "Device", "View" }, new[]{ "SearchType", "ClockViewFilter" }, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Types.ClockView) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.OutputActionFilter), global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Parser, new[]{ "Mode", "Action" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse), global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Parser, new[]{ "SimpleTime", "RepeatCount", "RepeatType" }, null, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse), global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse.Parser, new[]{ "Calender" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DayClockLineResponse), global::be.cyladex.g3.proto.endpoints.DayClockLineResponse.Parser, new[]{ "SimpleTime", "DayOfWeekList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ClockLineResponse), global::be.cyladex.g3.proto.endpoints.ClockLineResponse.Parser, new[]{ "ClockTableType", "ClockLineAddress", "Name", "Output", "RepeatClockLineResponse", "OneShotClockLineResponse", "DayClockLineResponse" }, new[]{ "TypeResponse" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetClocksResponse), global::be.cyladex.g3.proto.endpoints.GetClocksResponse.Parser, new[]{ "ClockLines" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.AddClocksRequest), global::be.cyladex.g3.proto.endpoints.AddClocksRequest.Parser, new[]{ "Name", "ClockTableType", "Output", "RepeatClockLineResponse", "OneShotClockLineResponse", "DayClockLineResponse" }, new[]{ "Type" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest), global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest.Parser, new[]{ "DeviceAddress", "DaysOfWeekList", "SimpleTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest), global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest.Parser, new[]{ "DeviceAddress", "SimpleTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest), global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest.Parser, new[]{ "DeviceAddress", "Calendar" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest), global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest.Parser, new[]{ "DeviceAddress", "Output" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest), global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest.Parser, new[]{ "DeviceAddress" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
