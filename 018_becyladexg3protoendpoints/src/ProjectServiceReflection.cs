#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from project_service.proto</summary>
  public static partial class ProjectServiceReflection {
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static ProjectServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwcm9qZWN0X3NlcnZpY2UucHJvdG8SIGJlLmN5bGFkZXguZzMuZW5kcG9p",
            "bnRzLnNlcnZpY2VzImUKFkludGVyZmFjZVNlYXJjaFJlcXVlc3QSFQoGYnVz",
            "X2lkGAEgAygFUgVidXNJZBI0Cg5pbnRlcmZhY2VfdHlwZRgCIAEoDjINSW50",
            "ZXJmYWNlVHlwZVINaW50ZXJmYWNlVHlwZSIgCgdCdXNMaXN0EhUKBmJ1c19p",
            "ZBgCIAMoBVIFYnVzSWQizAEKH0dldFByb2plY3RJbnRlcmZhY2VJbmZvc1Jl",
            "cXVlc3QSMAoTY2VudHJhbF91bml0X251bWJlchgBIAEoBUgAUhFjZW50cmFs",
            "VW5pdE51bWJlchIhCgZidXNzZXMYAiABKAsyB0J1c0xpc3RIAVIGYnVzc2Vz",
            "EjQKDmludGVyZmFjZV90eXBlGAMgASgOMg1JbnRlcmZhY2VUeXBlUg1pbnRl",
            "cmZhY2VUeXBlQg4KDGNlbnRyYWxfdW5pdEIOCgxyZXF1aXJlZF9idXMqOQoN",
            "SW50ZXJmYWNlVHlwZRIHCgNBTEwQABIICgROT05FEAESFQoRSU5URVJGQUNF",
            "X1VOS05PV04QAmIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::be.cyladex.g3.proto.endpoints.InterfaceType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest), global::be.cyladex.g3.proto.endpoints.InterfaceSearchRequest.Parser, new[]{ "BusId", "InterfaceType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.BusList), global::be.cyladex.g3.proto.endpoints.BusList.Parser, new[]{ "BusId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest), global::be.cyladex.g3.proto.endpoints.GetProjectInterfaceInfosRequest.Parser, new[]{ "CentralUnitNumber", "Busses", "InterfaceType" }, new[]{ "CentralUnit", "RequiredBus" }, null, null, null)
          }));
    }
  }

  public enum InterfaceType {
    [pbr::OriginalName("ALL")] All = 0,
    [pbr::OriginalName("NONE")] None = 1,
    [pbr::OriginalName("INTERFACE_UNKNOWN")] InterfaceUnknown = 2,
  }

}

#endregion Designer generated code
