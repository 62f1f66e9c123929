/*
 * Holds the file descriptor that the service class above reads its service from. The static
 * constructor builds it once from embedded descriptor bytes and links it to the descriptors of the
 * files it depends on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for the reflection information of the constant light control service.</summary>
  public static class ConstantLightControlServiceReflection {

    #region Descriptor
    /// <summary>File descriptor of the constant light control service.</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, so readers always see it fully built.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ConstantLightControlServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRjb25zdGFudF9saWdodF9jb250cm9sX3NlcnZpY2UucHJvdG8SIWJlLnRl",
            "bGV0YXNrLmczLmVuZHBvaW50cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVm",
            "L2VtcHR5LnByb3RvGhVzaGFyZWRfbWVzc2FnZXMucHJvdG8y/QEKG0NvbnN0",
            "YW50TGlnaHRDb250cm9sU2VydmljZRJICgVTZXRPbhInLmJlLnRlbGV0YXNr",
            "LmczLmVuZHBvaW50cy5EZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVm",
            "LkVtcHR5EkkKBlNldE9mZhInLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5E",
            "ZXZpY2VBZGRyZXNzGhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkkKBlRvZ2ds",
            "ZRInLmJlLnRlbGV0YXNrLmczLmVuZHBvaW50cy5EZXZpY2VBZGRyZXNzGhYu",
            "Z29vZ2xlLnByb3RvYnVmLkVtcHR5QkMKHmJlLnRlbGV0YXNrLmczLnByb3Rv",
            "LmVuZHBvaW50c1ABqgIeYmUudGVsZXRhc2suZzMucHJvdG8uZW5kcG9pbnRz",
            "YgZwcm90bzM="));
      // Reading each dependency's Descriptor runs that class's static setup first. The null
      // arguments register no CLR message or enum types from this file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion

  }
}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
