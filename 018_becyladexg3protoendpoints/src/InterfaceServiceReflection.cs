#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from interface_service.proto</summary>
  public static partial class InterfaceServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for interface_service.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached field directly, with no lazy check. C# runs the static constructor
      // before the first access to any static member, so a caller never sees the field before it
      // is assigned. If that constructor throws, every later access to this property throws
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Within the shown code this field is assigned in exactly one place, the static constructor,
    /// and is only read afterwards through Descriptor. It is not marked readonly, so that single
    /// assignment is not enforced by the compiler.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this constructor at most once per application domain and blocks other threads
    /// until it finishes, so the descriptor is built a single time even under concurrent first use.
    /// Reading each dependency's Descriptor inside it runs that dependency's own static
    /// initialization first. As a result, Empty, Any and SharedMessagesReflection are complete
    /// before this file is linked against them.
    /// </summary>
    static InterfaceServiceReflection() {
      // The serialized descriptor is kept as many short Base64 string literals; string.Concat
      // joins them into one string before decoding. Convert.FromBase64String throws
      // FormatException if any chunk is edited so that the joined text is no longer valid Base64,
      // for example if its length is not a multiple of four or a character is outside the Base64
      // alphabet. That failure surfaces as a TypeInitializationException from the first use of
      // this class. The chunks must stay in this order, because their concatenation is what forms
      // the byte stream.
      byte[] descriptorData =global::System.Convert.FromBase64String(
          string.Concat(
            "ChdpbnRlcmZhY2Vfc2VydmljZS5wcm90bxIhYmUudGVsZXRhc2suZzMuZW5k",
            "cG9pbnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJvdG8a",
            "GWdvb2dsZS9wcm90b2J1Zi9hbnkucHJvdG8aFXNoYXJlZF9tZXNzYWdlcy5w",
            "cm90byKSBAoNVXBncmFkZVJlcG9ydBI1CgdhZGRyZXNzGAEgASgLMiQuYmUu",
            "dGVsZXRhc2suZzMuZW5kcG9pbnRzLkJ1c0FkZHJlc3MSQgoKcXVldWVfaW5m",
            "bxgDIAEoCzIsLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5R",
            "dWV1ZUluZm9IABJCCgplcmFzZV9pbmZvGAQgASgLMiwuYmUudGVsZXRhc2su",
            "ZzMuZW5kcG9pbnRzLnNlcnZpY2VzLkVyYXNlSW5mb0gAEkgKDXByb2dyZXNz",
            "X2luZm8YBSABKAsyLy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2Vydmlj",
            "ZXMuUHJvZ3Jlc3NJbmZvSAASSQoNY29tcGxldGVfaW5mbxgGIAEoCzIwLmJl",
            "LnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5Db21wbGV0ZWRJbmZv",
            "SAASJwoFZW1wdHkYByABKAsyFi5nb29nbGUucHJvdG9idWYuRW1wdHlIACJ8",
            "CgtVcGdyYWRlVHlwZRIICgRJRExFEAASCgoGUVVFVUVEEAESEgoORVJBU0lO",
            "R19NRU1PUlkQAhIUChBET1dOTE9BRF9TVEFSVEVEEAMSFQoRRE9XTkxPQURf",
            "UFJPR1JFU1MQBBIWChJET1dOTE9BRF9DT01QTEVURUQQBUIGCgRpbmZvIoMC",
            "ChNQcm9ncmFtTWVtb3J5UmVwb3J0EjUKB2FkZHJlc3MYASABKAsyJC5iZS50",
            "ZWxldGFzay5nMy5lbmRwb2ludHMuQnVzQWRkcmVzcxJVCg1wcm9ncmVzc19p",
            "bmZvGAIgASgLMjwuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2Vz",
            "LlByb2dyYW1NZW1vcnlQcm9ncmVzc0luZm9IABJWCg1jb21wbGV0ZV9pbmZv",
            "GAMgASgLMj0uYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLlBy",
            "b2dyYW1NZW1vcnlDb21wbGV0ZWRJbmZvSABCBgoEaW5mbyKiAQoJUXVldWVJ",
            "bmZvEkMKBnJlYXNvbhgBIAEoDjIzLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcy5RdWV1ZUluZm8uUmVhc29uEhAKCHBvc2l0aW9uGAIgASgF",
            "Ij4KBlJlYXNvbhITCg9TVEFSVF9VUEdSQURJTkcQABITCg9QT1NJVElPTl9V",
            "UERBVEUQARIKCgZDQU5DRUwQAiIuCglFcmFzZUluZm8SEQoJZmlsZV9wYXJ0",
            "GAEgASgFEg4KBnNlY3RvchgCIAEoBSJZCgxQcm9ncmVzc0luZm8SEQoJZmls",
            "ZV9wYXJ0GAEgASgFEhYKDmJ5dGVzX3JlY2VpdmVkGAIgASgDEh4KFnRvdGFs",
            "X2J5dGVzX3RvX3JlY2VpdmUYAyABKAMiggIKDUNvbXBsZXRlZEluZm8SEQoJ",
            "ZmlsZV9wYXJ0GAEgASgFEloKDnVwZ3JhZGVfcmVzdWx0GAIgASgOMkIuYmUu",
            "dGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLkNvbXBsZXRlZEluZm8u",
            "VXBncmFkZVJlc3VsdFR5cGUigQEKEVVwZ3JhZGVSZXN1bHRUeXBlEgYKAk9L",
            "EAASEgoOQ0hFQ0tTVU1fRVJST1IQARIZChVXUk9OR19GSUxFX1NJWkVfRVJS",
            "T1IQAhIZChVXUk9OR19EQVRBX1NJWkVfRVJST1IQAxINCglDQU5DRUxMRUQQ",
            "BBILCgdUSU1FT1VUEAUiUwoZUHJvZ3JhbU1lbW9yeVByb2dyZXNzSW5mbxIW",
            "Cg5ieXRlc19yZWNlaXZlZBgBIAEoAxIeChZ0b3RhbF9ieXRlc190b19yZWNl",
            "aXZlGAIgASgDIokCChpQcm9ncmFtTWVtb3J5Q29tcGxldGVkSW5mbxJ+Ch9w",
            "cm9ncmFtX21lbW9yeVJlc3VsdFR5cGVfcmVzdWx0GAEgASgOMlUuYmUudGVs",
            "ZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLlByb2dyYW1NZW1vcnlDb21w",
            "bGV0ZWRJbmZvLlByb2dyYW1NZW1vcnlSZXN1bHRUeXBlImsKF1Byb2dyYW1N",
            "ZW1vcnlSZXN1bHRUeXBlEgYKAk9LEAASEgoOQ0hFQ0tTVU1fRVJST1IQARIZ",
            "ChVXUk9OR19GSUxFX1NJWkVfRVJST1IQAhIZChVXUk9OR19EQVRBX1NJWkVf",
            "RVJST1IQAyIpChhSZXF1aXJlZEFwcGxpY2F0aW9uUGFydHMSDQoFcGFydHMY",
            "ASADKAUiugEKHlN0YXJ0QXBwbGljYXRpb25VcGdyYWRlUmVxdWVzdBI1Cgdh",
            "ZGRyZXNzGAEgASgLMiQuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkJ1c0Fk",
            "ZHJlc3MSTAoFcGFydHMYAiABKAsyOy5iZS50ZWxldGFzay5nMy5lbmRwb2lu",
            "dHMuc2VydmljZXMuUmVxdWlyZWRBcHBsaWNhdGlvblBhcnRzSABCEwoRYXBw",
            "bGljYXRpb25fcGFydHMiMAoIUGFydEluZm8SDwoHdmVyc2lvbhgBIAEoBRIT",
            "Cgt0b3RhbF9ieXRlcxgCIAEoAyLaAgofQXV0b2J1c0ludGVyZmFjZUFwcGxp",
            "Y2F0aW9uSW5mbxIYChBoYXJkd2FyZV92ZXJzaW9uGAEgASgFEhgKEHNvZnR3",
            "YXJlX3ZlcnNpb24YAiABKAUSjwEKIGFwcGxpY2F0aW9uX3BhcnRfdmVyc2lv",
            "bl9tYXBwaW5nGAMgAygLMmUuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNl",
            "cnZpY2VzLkF1dG9idXNJbnRlcmZhY2VBcHBsaWNhdGlvbkluZm8uQXBwbGlj",
            "YXRpb25QYXJ0VmVyc2lvbk1hcHBpbmdFbnRyeRpxCiJBcHBsaWNhdGlvblBh",
            "cnRWZXJzaW9uTWFwcGluZ0VudHJ5EgsKA2tleRgBIAEoBRI6CgV2YWx1ZRgC",
            "IAEoCzIrLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5QYXJ0",
            "SW5mbzoCOAEihAEKGklwSW50ZXJmYWNlQXBwbGljYXRpb25JbmZvEhsKE2Fw",
            "cGxpY2F0aW9uX3ZlcnNpb24YASABKAUSGAoQaGFyZHdhcmVfdmVyc2lvbhgC",
            "IAEoBRIYChBzb2Z0d2FyZV92ZXJzaW9uGAMgASgFEhUKDXJlc291cmNlX2xp",
            "bmsYBCABKAkixwEKD0FwcGxpY2F0aW9uSW5mbxJaCgxhdXRvYnVzX2luZm8Y",
            "ASABKAsyQi5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuQXV0",
            "b2J1c0ludGVyZmFjZUFwcGxpY2F0aW9uSW5mb0gAElAKB2lwX2luZm8YAiAB",
            "KAsyPS5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuSXBJbnRl",
            "cmZhY2VBcHBsaWNhdGlvbkluZm9IAEIGCgRpbmZvIjYKIEdldEFwcGxpY2F0",
            "aW9uVmVyc2lvbkluZm9SZXF1ZXN0EhIKCnRkc19udW1iZXIYASABKAUijQIK",
            "GkdldEFwcGxpY2F0aW9uSW5mb1Jlc3BvbnNlEnwKGWhhcmR3YXJlX3ZlcnNp",
            "b25faW5mb19tYXAYASADKAsyWS5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMu",
            "c2VydmljZXMuR2V0QXBwbGljYXRpb25JbmZvUmVzcG9uc2UuSGFyZHdhcmVW",
            "ZXJzaW9uSW5mb01hcEVudHJ5GnEKG0hhcmR3YXJlVmVyc2lvbkluZm9NYXBF",
            "bnRyeRILCgNrZXkYASABKAUSQQoFdmFsdWUYAiABKAsyMi5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuc2VydmljZXMuQXBwbGljYXRpb25JbmZvOgI4ASKL",
            "AgobR2V0QXBwbGljYXRpb25JbmZvc1Jlc3BvbnNlEnMKFHRkc192ZXJzaW9u",
            "X2luZm9fbWFwGAEgAygLMlUuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNl",
            "cnZpY2VzLkdldEFwcGxpY2F0aW9uSW5mb3NSZXNwb25zZS5UZHNWZXJzaW9u",
            "SW5mb01hcEVudHJ5GncKFlRkc1ZlcnNpb25JbmZvTWFwRW50cnkSCwoDa2V5",
            "GAEgASgFEkwKBXZhbHVlGAIgASgLMj0uYmUudGVsZXRhc2suZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzLkdldEFwcGxpY2F0aW9uSW5mb1Jlc3BvbnNlOgI4ASKY",
            "AQoLRGFsaU1lc3NhZ2USPwoRaW50ZXJmYWNlX2FkZHJlc3MYASABKAsyJC5i",
            "ZS50ZWxldGFzay5nMy5lbmRwb2ludHMuQnVzQWRkcmVzcxIUCgxkYWxpX2Fk",
            "ZHJlc3MYAiABKAUSFAoMZGFsaV9jb21tYW5kGAMgASgFEhwKFGlzX3Jlc3Bv",
            "bnNlX2V4cGVjdGVkGAQgASgIImAKD1Rlc3RDb2RlUmVxdWVzdBI/ChFpbnRl",
            "cmZhY2VfYWRkcmVzcxgBIAEoCzIkLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50",
            "cy5CdXNBZGRyZXNzEgwKBGNvZGUYAiABKAwiKgoKSXJQcm9ncmVzcxINCgVj",
            "b3VudBgBIAEoBRINCgV0b3RhbBgCIAEoBSJyCg5JckNvZGVSZWNvcmRlZBI/",
            "CgZyZXN1bHQYASABKA4yLy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2Vy",
            "dmljZXMuSXJDb2RlU3RhdHVzEg4KBGNvZGUYAiABKAxIAEIPCg1yZWNvcmRl",
            "ZF9jb2RlIugBCgpJclJlc3BvbnNlEj8KEWludGVyZmFjZV9hZGRyZXNzGAEg",
            "ASgLMiQuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkJ1c0FkZHJlc3MSQQoI",
            "cHJvZ3Jlc3MYAiABKAsyLS5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2Vy",
            "dmljZXMuSXJQcm9ncmVzc0gAEkUKCHJlY29yZGVkGAMgASgLMjEuYmUudGVs",
            "ZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLklyQ29kZVJlY29yZGVkSABC",
            "DwoNcmVzcG9uc2VfZGF0YSKqAQobU2VuZEludGVyZmFjZU1lc3NhZ2VSZXF1",
            "ZXN0Ej8KEWludGVyZmFjZV9hZGRyZXNzGAEgASgLMiQuYmUudGVsZXRhc2su",
            "ZzMuZW5kcG9pbnRzLkJ1c0FkZHJlc3MSEwoLYnVzX2NvbW1hbmQYAiABKAUS",
            "DAoEYm9keRgDIAEoDBIYCg5jb3JyZWxhdGlvbl9pZBgEIAEoCUgAQg0KC2Nv",
            "cnJlbGF0aW9uIuABCgxEYWxpUmVzcG9uc2USVwoPcmVzcG9uc2Vfc3RhdHVz",
            "GAEgASgOMj4uYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLkRh",
            "bGlSZXNwb25zZS5SZXNwb25zZVN0YXR1cxISCghyZXNwb25zZRgCIAEoBUgA",
            "IlIKDlJlc3BvbnNlU3RhdHVzEhUKEU5PX0RBVEFfQVZBSUxBQkxFEAASDQoJ",
            "Tk9fQU5TV0VSEAESBgoCT0sQAhISCg5JTlZBTElEX0FOU1dFUhADQg8KDXJl",
            "c3BvbnNlX2RhdGEq7wEKDElyQ29kZVN0YXR1cxIJCgVSRUFEWRAAEgYKAk9L",
            "EAESFAoQTk9fQ09ERV9SRUNPUkRFRBACEhIKDkNPTV9QT1JUX0VSUk9SEAMS",
            "GgoWQ09NTVVOSUNBVElPTl9QUk9HUkVTUxAEEhEKDUNPREVfVE9PX0xPTkcQ",
            "BRIZChVOT19URFMxNDA0Ml9DT05ORUNURUQQBhIJCgVFUlJPUhAHEhQKEE5P",
            "X0NPREVfU0VMRUNURUQQCBIPCgtDT01fVElNRU9VVBAJEhEKDUNPTV9FWENF",
            "UFRJT04QChITCg9ERVNDUklCRURfRVJST1IQCzLLCQoQSW50ZXJmYWNlU2Vy",
            "dmljZRJYChhDYW5jZWxBcHBsaWNhdGlvblVwZ3JhZGUSJC5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuQnVzQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5F",
            "bXB0eRKfAQoZR2V0QXBwbGljYXRpb25WZXJzaW9uSW5mbxJDLmJlLnRlbGV0",
            "YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5HZXRBcHBsaWNhdGlvblZlcnNp",
            "b25JbmZvUmVxdWVzdBo9LmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2",
            "aWNlcy5HZXRBcHBsaWNhdGlvbkluZm9SZXNwb25zZRJ0ChpHZXRBcHBsaWNh",
            "dGlvbnNWZXJzaW9uSW5mbxIWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRo+LmJl",
            "LnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5HZXRBcHBsaWNhdGlv",
            "bkluZm9zUmVzcG9uc2USSwoLUmVjb3JkZUNvZGUSJC5iZS50ZWxldGFzay5n",
            "My5lbmRwb2ludHMuQnVzQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRJVChVSZXNldEludGVyZmFjZU1lc3NhZ2USJC5iZS50ZWxldGFzay5nMy5l",
            "bmRwb2ludHMuQnVzQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJ0",
            "ChdTdGFydEFwcGxpY2F0aW9uVXBncmFkZRJBLmJlLnRlbGV0YXNrLmczLmVu",
            "ZHBvaW50cy5zZXJ2aWNlcy5TdGFydEFwcGxpY2F0aW9uVXBncmFkZVJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSWQoZU3RhcnREYWxpSW50ZXJm",
            "YWNlU2Vzc2lvbhIkLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5CdXNBZGRy",
            "ZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5ElgKGFN0b3BEYWxpSW50ZXJm",
            "YWNlU2Vzc2lvbhIkLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5CdXNBZGRy",
            "ZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EnIKD1NlbmREYWxpTWVzc2Fn",
            "ZRIuLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5EYWxpTWVz",
            "c2FnZRovLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5EYWxp",
            "UmVzcG9uc2USWAoKVGVzdElyQ29kZRIyLmJlLnRlbGV0YXNrLmczLmVuZHBv",
            "aW50cy5zZXJ2aWNlcy5UZXN0Q29kZVJlcXVlc3QaFi5nb29nbGUucHJvdG9i",
            "dWYuRW1wdHkSbgoUU2VuZEludGVyZmFjZU1lc3NhZ2USPi5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuc2VydmljZXMuU2VuZEludGVyZmFjZU1lc3NhZ2VS",
            "ZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EjgKBkxpc3RlbhIWLmdv",
            "b2dsZS5wcm90b2J1Zi5FbXB0eRoULmdvb2dsZS5wcm90b2J1Zi5BbnkwAUJD",
            "Ch5iZS50ZWxldGFzay5nMy5wcm90by5lbmRwb2ludHNQAaoCHmJlLnRlbGV0",
            "YXNrLmczLnByb3RvLmVuZHBvaW50c2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::be.cyladex.g3.proto.endpoints.IrCodeStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpgradeReport), global::be.cyladex.g3.proto.endpoints.UpgradeReport.Parser, new[]{ "Address", "QueueInfo", "EraseInfo", "ProgressInfo", "CompleteInfo", "Empty" }, new[]{ "Info" }, new[]{typeof(global::be.cyladex.g3.proto.endpoints.UpgradeReport.Types.UpgradeType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ProgramMemoryReport), global::be.cyladex.g3.proto.endpoints.ProgramMemoryReport.Parser, new[]{ "Address", "ProgressInfo", "CompleteInfo" }, new[]{ "Info" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.QueueInfo), global::be.cyladex.g3.proto.endpoints.QueueInfo.Parser, new[]{ "Reason", "Position" }, null, new[]{typeof(global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.EraseInfo), global::be.cyladex.g3.proto.endpoints.EraseInfo.Parser, new[]{ "FilePart", "Sector" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ProgressInfo), global::be.cyladex.g3.proto.endpoints.ProgressInfo.Parser, new[]{ "FilePart", "BytesReceived", "TotalBytesToReceive" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CompletedInfo), global::be.cyladex.g3.proto.endpoints.CompletedInfo.Parser, new[]{ "FilePart", "UpgradeResult" }, null, new[]{typeof(global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo), global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo.Parser, new[]{ "BytesReceived", "TotalBytesToReceive" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo), global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Parser, new[]{ "ProgramMemoryResultTypeResult" }, null, new[]{typeof(global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts), global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts.Parser, new[]{ "Parts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest), global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest.Parser, new[]{ "Address", "Parts" }, new[]{ "ApplicationParts" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PartInfo), global::be.cyladex.g3.proto.endpoints.PartInfo.Parser, new[]{ "Version", "TotalBytes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo), global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo.Parser, new[]{ "HardwareVersion", "SoftwareVersion", "ApplicationPartVersionMapping" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo), global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo.Parser, new[]{ "ApplicationVersion", "HardwareVersion", "SoftwareVersion", "ResourceLink" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ApplicationInfo), global::be.cyladex.g3.proto.endpoints.ApplicationInfo.Parser, new[]{ "AutobusInfo", "IpInfo" }, new[]{ "Info" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest), global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest.Parser, new[]{ "TdsNumber" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse), global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse.Parser, new[]{ "HardwareVersionInfoMap" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse), global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse.Parser, new[]{ "TdsVersionInfoMap" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DaliMessage), global::be.cyladex.g3.proto.endpoints.DaliMessage.Parser, new[]{ "InterfaceAddress", "DaliAddress", "DaliCommand", "IsResponseExpected" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TestCodeRequest), global::be.cyladex.g3.proto.endpoints.TestCodeRequest.Parser, new[]{ "InterfaceAddress", "Code" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.IrProgress), global::be.cyladex.g3.proto.endpoints.IrProgress.Parser, new[]{ "Count", "Total" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.IrCodeRecorded), global::be.cyladex.g3.proto.endpoints.IrCodeRecorded.Parser, new[]{ "Result", "Code" }, new[]{ "RecordedCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.IrResponse), global::be.cyladex.g3.proto.endpoints.IrResponse.Parser, new[]{ "InterfaceAddress", "Progress", "Recorded" }, new[]{ "ResponseData" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest), global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest.Parser, new[]{ "InterfaceAddress", "BusCommand", "Body", "CorrelationId" }, new[]{ "Correlation" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DaliResponse), global::be.cyladex.g3.proto.endpoints.DaliResponse.Parser, new[]{ "ResponseStatus", "Response" }, new[]{ "ResponseData" }, new[]{typeof(global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus) }, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
