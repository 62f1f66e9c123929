/*
 * Builds the runtime protobuf descriptor for connection_service.proto and implements the
 * ConfigurationRequest message against it. ConnectionServiceReflection decodes an embedded
 * serialized descriptor once, links it to the Empty and shared-message descriptors, and registers
 * a CLR type and parser for its messages. ConfigurationRequest finds its own descriptor in that
 * registry by position. It carries at most one VersionInfo inside a oneof, and copying, equality,
 * hashing, sizing, writing and parsing all branch on the stored oneof case. Parsing runs
 * MergeFrom(CodedInputStream) into InternalMergeFrom, writing runs WriteTo into InternalWriteTo,
 * and CalculateSize must count exactly the bytes InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from connection_service.proto</summary>
  public static class ConnectionServiceReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only by the static constructor, which the runtime runs before any static member is
    /// reached, so the null-forgiving read in Descriptor sees a built descriptor; if building
    /// throws, later access raises TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor? descriptor;

    /// <summary>File descriptor for connection_service.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor!; }
    }
    #endregion
    #region Constructor
    /// <summary>Static constructor to initialize descriptor and message type infos.</summary>
    static ConnectionServiceReflection() {
      // The Base64 pieces are joined and decoded into the serialized file descriptor; the pieces
      // must stay byte-exact and in this order, because any change alters the bytes
      // FromGeneratedCode parses and the message layout it yields.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb25uZWN0aW9uX3NlcnZpY2UucHJvdG8SIWJlLnRlbGV0YXNrLmczLmVu",
            "ZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3Rv",
            "GhVzaGFyZWRfbWVzc2FnZXMucHJvdG8icgoUQ29uZmlndXJhdGlvblJlcXVl",
            "c3QSRgoMdmVyc2lvbl9pbmZvGAEgASgLMi4uYmUudGVsZXRhc2suZzMuZW5k",
            "cG9pbnRzLnNlcnZpY2VzLlZlcnNpb25JbmZvSABCEgoQc2V0X3ZlcnNpb25f",
            "aW5mbyJBCgtWZXJzaW9uSW5mbxIYChBoYXJkd2FyZV92ZXJzaW9uGAEgASgF",
            "EhgKEHNvZnR3YXJlX3ZlcnNpb24YAiABKAUipwEKCkxvZ0NvbW1hbmQSNQoJ",
            "bG9nX2xldmVsGAEgASgOMiIuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLkxv",
            "Z0xldmVsEg8KB21lc3NhZ2UYAiABKAkSPgoEdGFncxgDIAEoCzIuLmJlLnRl",
            "bGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5UYWdzTWVzc2FnZUgAQhEK",
            "D2FkZGl0aW9uYWxfdGFncyKCAQoLVGFnc01lc3NhZ2USRgoEdGFncxgBIAMo",
            "CzI4LmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5UYWdzTWVz",
            "c2FnZS5UYWdzRW50cnkaKwoJVGFnc0VudHJ5EgsKA2tleRgBIAEoCRINCgV2",
            "YWx1ZRgCIAEoCToCOAEiLwoOVXBncmFkZUNvbW1hbmQSDQoDdXJsGAEgASgJ",
            "SABCDgoMdXBncmFkZV90eXBlIkQKEkRpc3BsYXlTdGF0ZVVwZGF0ZRIuCgVz",
            "dGF0ZRgBIAEoDjIfLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5TdGF0ZSJR",
            "ChREb3dubG9hZFByb2dyZXNzSW5mbxIYChBieXRlc19kb3dubG9hZGVkGAEg",
            "ASgDEh8KF3RvdGFsX2J5dGVzX3RvX2Rvd25sb2FkGAIgASgDItsCChVVcGdy",
            "YWRlUHJvZ3Jlc3NSZXBvcnQSWgoMdXBncmFkZV90eXBlGAEgASgOMkQuYmUu",
            "dGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLlVwZ3JhZGVQcm9ncmVz",
            "c1JlcG9ydC5VcGdyYWRlVHlwZRJUChFkb3dubG9hZF9wcm9ncmVzcxgCIAEo",
            "CzI3LmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5Eb3dubG9h",
            "ZFByb2dyZXNzSW5mb0gAIn4KC1VwZ3JhZGVUeXBlEggKBElETEUQABIUChBE",
            "T1dOTE9BRF9TVEFSVEVEEAESDgoKSU5TVEFMTElORxACEhUKEURPV05MT0FE",
            "X1BST0dSRVNTEAMSFQoRSU5TVEFMTF9DT01QTEVURUQQChIRCg1JTlNUQUxM",
            "X0VSUk9SEAtCEAoOdXBncmFkZV9yZXBvcnQiQwoRU2V0RGlzcGxheUNvbW1h",
            "bmQSLgoFc3RhdGUYASABKA4yHy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMu",
            "U3RhdGUi4wEKEVNob3dDYW1lcmFDb21tYW5kEjgKB2FkZHJlc3MYASABKAsy",
            "Jy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuRGV2aWNlQWRkcmVzcxILCgN1",
            "cmwYAiABKAkSEAoIdXNlcm5hbWUYAyABKAkSEAoIcGFzc3dvcmQYBCABKAkS",
            "OQoLdmlkZW9fY29kZWMYBSABKA4yJC5iZS50ZWxldGFzay5nMy5lbmRwb2lu",
            "dHMuVmlkZW9Db2RlYxIWCgx2bGNfc2V0dGluZ3MYBiABKAlIAEIQCg5leHRy",
            "YV9zZXR0aW5ncyLsAQoaU2hvd0NhbWVyYUFuZFJlY29yZENvbW1hbmQSOAoH",
            "YWRkcmVzcxgBIAEoCzInLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5EZXZp",
            "Y2VBZGRyZXNzEgsKA3VybBgCIAEoCRIQCgh1c2VybmFtZRgDIAEoCRIQCghw",
            "YXNzd29yZBgEIAEoCRI5Cgt2aWRlb19jb2RlYxgFIAEoDjIkLmJlLnRlbGV0",
            "YXNrLmczLmVuZHBvaW50cy5WaWRlb0NvZGVjEhYKDHZsY19zZXR0aW5ncxgG",
            "IAEoCUgAQhAKDmV4dHJhX3NldHRpbmdzIj4KElNob3dNZXNzYWdlQ29tbWFu",
            "ZBIPCgdjb250ZW50GAEgASgJEhcKD251bWJlcl9vZl9iZWVwcxgCIAEoBSJk",
            "ChVQb25nQ29uZmlndXJhdGlvbkluZm8SGgoSaW50ZXJ2YWxfZnJlcXVlbmN5",
            "GAEgASgFEhIKCnByb2plY3RfaWQYAiABKAkSGwoTY2VudHJhbF91bml0X251",
            "bWJlchgDIAEoBSIjCgpQb25nUmVzdWx0EhUKDW1vZHVsZXNfZm91bmQYASAD",
            "KAkivQEKEFBvbmdSZXN1bHRSZXBvcnQSWwoXcG9uZ19jb25maWd1cmF0aW9u",
            "X2luZm8YASABKAsyOC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2Vydmlj",
            "ZXMuUG9uZ0NvbmZpZ3VyYXRpb25JbmZvSAASRAoLcG9uZ19yZXN1bHQYAiAB",
            "KAsyLS5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuUG9uZ1Jl",
            "c3VsdEgAQgYKBGJvZHkiKwoLUGluZ0NvbW1hbmQSHAoUdHJpZ2dlcl9waW5n",
            "X21lc3NhZ2UYASABKAgiwwYKFkZyb21Eb2lwQ29tbWFuZFJlcXVlc3QSTQoM",
            "c2hvd19tZXNzYWdlGAEgASgLMjUuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRz",
            "LnNlcnZpY2VzLlNob3dNZXNzYWdlQ29tbWFuZEgAEksKC3NldF9kaXNwbGF5",
            "GAIgASgLMjQuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLlNl",
            "dERpc3BsYXlDb21tYW5kSAASSwoLc2hvd19jYW1lcmEYAyABKAsyNC5iZS50",
            "ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuU2hvd0NhbWVyYUNvbW1h",
            "bmRIABJYCg9zaG93X2FuZF9yZWNvcmQYBCABKAsyPS5iZS50ZWxldGFzay5n",
            "My5lbmRwb2ludHMuc2VydmljZXMuU2hvd0NhbWVyYUFuZFJlY29yZENvbW1h",
            "bmRIABJKCg1zdGFydF91cGdyYWRlGAUgASgLMjEuYmUudGVsZXRhc2suZzMu",
            "ZW5kcG9pbnRzLnNlcnZpY2VzLlVwZ3JhZGVDb21tYW5kSAASQwoEcG9uZxgG",
            "IAEoCzIzLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcy5Qb25n",
            "UmVzdWx0UmVwb3J0SAASawofaW50ZXJmYWNlX2NvbmZpZ3VyYXRpb25fY2hh",
            "bmdlZBgHIAEoCzJALmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNl",
            "cy5JbnRlcmZhY2VDb25maWd1cmF0aW9uQ2hhbmdlZEgAEkMKE2Nsb3VkX3N0",
            "YXRlX2NoYW5nZWQYCCABKA4yJC5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMu",
            "Q2xvdWRTdGF0ZUgAEkYKCm15X2xpY2Vuc2UYCSABKAsyMC5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuc2VydmljZXMuTGljZW5zZVJlcG9ydEgAElAKEWlu",
            "c3RhbGxhdGlvbl9pbmZvGAogASgLMjMuYmUudGVsZXRhc2suZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzLkluc3RhbGxhdGlvbkluZm9IAEIJCgdtZXNzYWdlIjMK",
            "EEluc3RhbGxhdGlvbkluZm8SDAoEbmFtZRgBIAEoCRIRCglwdWJsaWNfaXAY",
            "AiABKAki5AEKHUludGVyZmFjZUNvbmZpZ3VyYXRpb25DaGFuZ2VkEjIKB2Fk",
            "ZHJlc3MYASABKAsyIS5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuQWRkcmVz",
            "cxJICgltZXRhX2RhdGEYAiABKAsyMy5iZS50ZWxldGFzay5nMy5lbmRwb2lu",
            "dHMuQ29uZmlndXJhdGlvbkZpbGVNZXRhRGF0YUgAEjkKCmZpbGVfY2h1bmsY",
            "AyABKAsyIy5iZS50ZWxldGFzay5nMy5lbmRwb2ludHMuRmlsZUNodW5rSABC",
            "CgoIcmVzcG9uc2UivwEKDUxpY2Vuc2VSZXBvcnQSPAoQbGljZW5zZV9lbmRf",
            "ZGF0ZRgBIAEoCzIiLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5DYWxlbmRl",
            "chIcChRhdXRvX3JlbmV3YWxfZW5hYmxlZBgCIAEoCBJCChRsaWNlbnNlX3Jl",
            "bmV3YWxfZGF0ZRgDIAEoCzIiLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5D",
            "YWxlbmRlckgAQg4KDHJlbmV3YWxfaW5mbyLMAgoVVG9Eb2lwQ29tbWFuZFJl",
            "cXVlc3RzEjwKA2xvZxgBIAEoCzItLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcy5Mb2dDb21tYW5kSAASUwoPdXBncmFkZV9wcm9jZXNzGAIg",
            "ASgLMjguYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2VzLlVwZ3Jh",
            "ZGVQcm9ncmVzc1JlcG9ydEgAEj4KBHBpbmcYAyABKAsyLi5iZS50ZWxldGFz",
            "ay5nMy5lbmRwb2ludHMuc2VydmljZXMuUGluZ0NvbW1hbmRIABJVChRkaXNw",
            "bGF5X3N0YXRlX3VwZGF0ZRgEIAEoCzI1LmJlLnRlbGV0YXNrLmczLmVuZHBv",
            "aW50cy5zZXJ2aWNlcy5EaXNwbGF5U3RhdGVVcGRhdGVIAEIJCgdtZXNzYWdl",
            "MvkBChFDb25uZWN0aW9uU2VydmljZRJcCglDb25maWd1cmUSNy5iZS50ZWxl",
            "dGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuQ29uZmlndXJhdGlvblJlcXVl",
            "c3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkShQEKCkNvbm5lY3Rpb24SOC5i",
            "ZS50ZWxldGFzay5nMy5lbmRwb2ludHMuc2VydmljZXMuVG9Eb2lwQ29tbWFu",
            "ZFJlcXVlc3RzGjkuYmUudGVsZXRhc2suZzMuZW5kcG9pbnRzLnNlcnZpY2Vz",
            "LkZyb21Eb2lwQ29tbWFuZFJlcXVlc3QoATABQkMKHmJlLnRlbGV0YXNrLmcz",
            "LnByb3RvLmVuZHBvaW50c1ABqgIeYmUudGVsZXRhc2suZzMucHJvdG8uZW5k",
            "cG9pbnRzYgZwcm90bzM="));
      // Reading EmptyReflection.Descriptor and SharedMessagesReflection.Descriptor here forces
      // those dependencies to be built first so cross-file type references resolve. Each
      // GeneratedClrTypeInfo entry pairs a message with its parser, property names, oneof names
      // and nested enums, in descriptor order; position matters because each message indexes
      // MessageTypes, e.g. ConfigurationRequest uses index 0. UpgradeProgressReport registers its
      // nested UpgradeType enum, and TagsMessage passes a null nested entry for its map entry
      // type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest), global::be.cyladex.g3.proto.endpoints.ConfigurationRequest.Parser, new[]{ "VersionInfo" }, new[]{ "SetVersionInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.VersionInfo), global::be.cyladex.g3.proto.endpoints.VersionInfo.Parser, new[]{ "HardwareVersion", "SoftwareVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.LogCommand), global::be.cyladex.g3.proto.endpoints.LogCommand.Parser, new[]{ "LogLevel", "Message", "Tags" }, new[]{ "AdditionalTags" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.TagsMessage), global::be.cyladex.g3.proto.endpoints.TagsMessage.Parser, new[]{ "Tags" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpgradeCommand), global::be.cyladex.g3.proto.endpoints.UpgradeCommand.Parser, new[]{ "Url" }, new[]{ "UpgradeType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate), global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate.Parser, new[]{ "State" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo), global::be.cyladex.g3.proto.endpoints.DownloadProgressInfo.Parser, new[]{ "BytesDownloaded", "TotalBytesToDownload" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport), global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Parser, new[]{ "UpgradeType", "DownloadProgress" }, new[]{ "UpgradeReport" }, new[]{ typeof(global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport.Types.UpgradeType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetDisplayCommand), global::be.cyladex.g3.proto.endpoints.SetDisplayCommand.Parser, new[]{ "State" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ShowCameraCommand), global::be.cyladex.g3.proto.endpoints.ShowCameraCommand.Parser, new[]{ "Address", "Url", "Username", "Password", "VideoCodec", "VlcSettings" }, new[]{ "ExtraSettings" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ShowCameraAndRecordCommand), global::be.cyladex.g3.proto.endpoints.ShowCameraAndRecordCommand.Parser, new[]{ "Address", "Url", "Username", "Password", "VideoCodec", "VlcSettings" }, new[]{ "ExtraSettings" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ShowMessageCommand), global::be.cyladex.g3.proto.endpoints.ShowMessageCommand.Parser, new[]{ "Content", "NumberOfBeeps" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo), global::be.cyladex.g3.proto.endpoints.PongConfigurationInfo.Parser, new[]{ "IntervalFrequency", "ProjectId", "CentralUnitNumber" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PongResult), global::be.cyladex.g3.proto.endpoints.PongResult.Parser, new[]{ "ModulesFound" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PongResultReport), global::be.cyladex.g3.proto.endpoints.PongResultReport.Parser, new[]{ "PongConfigurationInfo", "PongResult" }, new[]{ "Body" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.PingCommand), global::be.cyladex.g3.proto.endpoints.PingCommand.Parser, new[]{ "TriggerPingMessage" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest), global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest.Parser, new[]{ "ShowMessage", "SetDisplay", "ShowCamera", "ShowAndRecord", "StartUpgrade", "Pong", "InterfaceConfigurationChanged", "CloudStateChanged", "MyLicense", "InstallationInfo" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InstallationInfo), global::be.cyladex.g3.proto.endpoints.InstallationInfo.Parser, new[]{ "Name", "PublicIp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged), global::be.cyladex.g3.proto.endpoints.InterfaceConfigurationChanged.Parser, new[]{ "Address", "MetaData", "FileChunk" }, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.LicenseReport), global::be.cyladex.g3.proto.endpoints.LicenseReport.Parser, new[]{ "LicenseEndDate", "AutoRenewalEnabled", "LicenseRenewalDate" }, new[]{ "RenewalInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests), global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests.Parser, new[]{ "Log", "UpgradeProcess", "Ping", "DisplayStateUpdate" }, new[]{ "Message" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Message with a single oneof named SetVersionInfo whose only member is VersionInfo; an empty
  /// instance has case None and serializes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class ConfigurationRequest : pb::IMessage<ConfigurationRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory gives the parser a fresh empty instance to merge input into, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<ConfigurationRequest> _parser = new pb::MessageParser<ConfigurationRequest>(() => new ConfigurationRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ConfigurationRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 relies on ConfigurationRequest being the first message registered in
      // ConnectionServiceReflection; reordering the descriptor would hand this type another
      // message's descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface member returns the same static descriptor, so reflection code reaching the
      // message through IMessage sees identical metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConfigurationRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConfigurationRequest(ConfigurationRequest other) : this() {
      // Only the VersionInfo case needs work; with case None the new instance keeps its default
      // empty oneof. Clone makes a deep copy, so editing the copy's VersionInfo leaves the source
      // unchanged.
      switch (other.SetVersionInfoCase) {
        case SetVersionInfoOneofCase.VersionInfo:
          VersionInfo = other.VersionInfo.Clone();
          break;
      }

      // Unknown fields are cloned too, so a copy re-serializes any fields this type did not
      // recognise exactly as the source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConfigurationRequest Clone() {
      return new ConfigurationRequest(this);
    }

    /// <summary>
    /// Stays null until an unrecognised field is parsed or merged in; every reader of it checks for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// None (0) means nothing is set; VersionInfo uses the value 1, the same as the field's number.
    /// </summary>
    public enum SetVersionInfoOneofCase {
      None = 0,
      VersionInfo = 1,
    }
    /// <summary>
    /// Holds the current oneof value as object; it is meaningful only together with
    /// setVersionInfoCase_, which says what it holds.
    /// </summary>
    private object setVersionInfo_;
    /// <summary>Field number for the "version_info" field.</summary>
    public const int VersionInfoFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.VersionInfo VersionInfo {
      // Returns null whenever the case is not VersionInfo, so a cleared oneof never exposes a
      // stale object.
      get { return setVersionInfoCase_ == SetVersionInfoOneofCase.VersionInfo ? (global::be.cyladex.g3.proto.endpoints.VersionInfo) setVersionInfo_ : null; }
      set {
        setVersionInfo_ = value;
        // Assigning null resets the case to None, which has the same effect as
        // ClearSetVersionInfo; any non-null value selects the VersionInfo case.
        setVersionInfoCase_ = value == null ? SetVersionInfoOneofCase.None : SetVersionInfoOneofCase.VersionInfo;
      }
    }

    /// <summary>
    /// Starting at None is what makes a new message report no VersionInfo and write nothing for it.
    /// </summary>
    private SetVersionInfoOneofCase setVersionInfoCase_ = SetVersionInfoOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetVersionInfoOneofCase SetVersionInfoCase {
      get { return setVersionInfoCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSetVersionInfo() {
      // Case and value are reset together so the getter, hashing and writing all agree the oneof
      // is empty.
      setVersionInfoCase_ = SetVersionInfoOneofCase.None;
      setVersionInfo_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Anything that is not a ConfigurationRequest becomes null through the as cast and so
      // compares unequal.
      return Equals(other as ConfigurationRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ConfigurationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // VersionInfo is compared by value through its own Equals, with two nulls counting as equal;
      // the case and the unknown fields must then also match, so messages that differ only in
      // unrecognised fields are unequal.
      if (!object.Equals(VersionInfo, other.VersionInfo)) return false;
      if (SetVersionInfoCase != other.SetVersionInfoCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Worked value: an empty message with no unknown fields hashes to 1 ^ 0 = 1; with
      // VersionInfo set, its hash and the case value 1 are both XORed in.
      if (setVersionInfoCase_ == SetVersionInfoOneofCase.VersionInfo) hash ^= VersionInfo.GetHashCode();
      hash ^= (int) setVersionInfoCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON, which the DebuggerDisplay attribute also uses
      // through ToString.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below, so the byte layout is defined there
      // alone.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (setVersionInfoCase_ == SetVersionInfoOneofCase.VersionInfo) {
        // Tag 10 is (field 1 << 3) | wire type 2, marking a length-delimited embedded message;
        // WriteMessage then writes the length prefix and the VersionInfo body.
        output.WriteRawTag(10);
        output.WriteMessage(VersionInfo);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known field, so data this type does not understand
        // survives a parse and re-write.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (setVersionInfoCase_ == SetVersionInfoOneofCase.VersionInfo) {
        // One byte covers tag 10, and ComputeMessageSize adds the length prefix plus the body; an
        // empty VersionInfo gives 1 + (1 + 0) = 2 bytes, matching what InternalWriteTo writes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VersionInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ConfigurationRequest other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      switch (other.SetVersionInfoCase) {
        case SetVersionInfoOneofCase.VersionInfo:
          // When this message holds no VersionInfo, the getter returns null, so a fresh instance
          // is created; assigning it also switches the case to VersionInfo.
          if (VersionInfo == null) {
            VersionInfo = new global::be.cyladex.g3.proto.endpoints.VersionInfo();
          }
          // The other message's VersionInfo is merged field by field into the existing one instead
          // of replacing it, so values already present here stay unless the other message's
          // VersionInfo merge overwrites them.
          VersionInfo.MergeFrom(other.VersionInfo);
          break;
      }

      // Unknown fields from both messages are combined, keeping everything either side carried.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below, which holds the actual tag loop.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag other than 10, including field 1 sent with an unexpected wire type, is
            // kept as an unknown field rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A new builder is filled from the existing VersionInfo and then from the input, so
            // when field 1 appears twice the two occurrences are merged rather than the later one
            // discarding the earlier.
            global::be.cyladex.g3.proto.endpoints.VersionInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.VersionInfo();
            if (setVersionInfoCase_ == SetVersionInfoOneofCase.VersionInfo) {
              subBuilder.MergeFrom(VersionInfo);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the property also sets the case to VersionInfo, so the parsed
            // value becomes visible to the getter.
            VersionInfo = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
