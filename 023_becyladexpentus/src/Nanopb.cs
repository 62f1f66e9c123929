/*
 * Builds the protobuf reflection metadata for nanopb.proto and exposes the extension identifiers
 * that attach a NanoPBOptions message to file, message, enum and field options. NanopbReflection's
 * static constructor decodes an embedded serialized descriptor and links it to the CLR enum types,
 * the options message class and the four extensions held by NanopbExtensions. Code that parses
 * descriptor options can pass those extensions to the library to read NanoPBOptions values.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;

namespace be.cyladex.pentus {
    /// <summary>Holder for reflection information generated from nanopb.proto</summary>
    public static class NanopbReflection {
        /// <summary>
        /// Assigned only in the static constructor and never changed afterwards.
        /// </summary>
        private static FileDescriptor descriptor;

        /// <summary>File descriptor for nanopb.proto</summary>
        public static FileDescriptor Descriptor {
            // The runtime runs the static constructor before this getter is first used, so the
            // descriptor has been built by then.
            get { return descriptor; }
        }

        /// <summary>
        /// A decode or build failure in this constructor makes the type unusable: every later
        /// access throws TypeInitializationException.
        /// </summary>
        static NanopbReflection() {
            // Base64 text split into fragments and joined back into one string, then turned into
            // the raw serialized file descriptor bytes that FromGeneratedCode parses.
            byte[] descriptorData = Convert.FromBase64String(string.Concat(
                "CgxuYW5vcGIucHJvdG8aIGdvb2dsZS9wcm90b2J1Zi9kZXNjcmlwdG9yLnBy",
                "b3RvIrkHCg1OYW5vUEJPcHRpb25zEhAKCG1heF9zaXplGAEgASgFEhIKCm1h",
                "eF9sZW5ndGgYDiABKAUSEQoJbWF4X2NvdW50GAIgASgFEiYKCGludF9zaXpl",
                "GAcgASgOMgguSW50U2l6ZToKSVNfREVGQVVMVBIkCgR0eXBlGAMgASgOMgou",
                "RmllbGRUeXBlOgpGVF9ERUZBVUxUEhgKCmxvbmdfbmFtZXMYBCABKAg6BHRy",
                "dWUSHAoNcGFja2VkX3N0cnVjdBgFIAEoCDoFZmFsc2USGgoLcGFja2VkX2Vu",
                "dW0YCiABKAg6BWZhbHNlEhsKDHNraXBfbWVzc2FnZRgGIAEoCDoFZmFsc2US",
                "GAoJbm9fdW5pb25zGAggASgIOgVmYWxzZRINCgVtc2dpZBgJIAEoDRIeCg9h",
                "bm9ueW1vdXNfb25lb2YYCyABKAg6BWZhbHNlEhUKBnByb3RvMxgMIAEoCDoF",
                "ZmFsc2USIwoUcHJvdG8zX3Npbmd1bGFyX21zZ3MYFSABKAg6BWZhbHNlEh0K",
                "DmVudW1fdG9fc3RyaW5nGA0gASgIOgVmYWxzZRIbCgxmaXhlZF9sZW5ndGgY",
                "DyABKAg6BWZhbHNlEhoKC2ZpeGVkX2NvdW50GBAgASgIOgVmYWxzZRIeCg9z",
                "dWJtc2dfY2FsbGJhY2sYFiABKAg6BWZhbHNlEi8KDG1hbmdsZV9uYW1lcxgR",
                "IAEoDjIRLlR5cGVuYW1lTWFuZ2xpbmc6Bk1fTk9ORRIoChFjYWxsYmFja19k",
                "YXRhdHlwZRgSIAEoCToNcGJfY2FsbGJhY2tfdBI0ChFjYWxsYmFja19mdW5j",
                "dGlvbhgTIAEoCToZcGJfZGVmYXVsdF9maWVsZF9jYWxsYmFjaxIwCg5kZXNj",
                "cmlwdG9yc2l6ZRgUIAEoDjIPLkRlc2NyaXB0b3JTaXplOgdEU19BVVRPEhoK",
                "C2RlZmF1bHRfaGFzGBcgASgIOgVmYWxzZRIPCgdpbmNsdWRlGBggAygJEg8K",
                "B2V4Y2x1ZGUYGiADKAkSDwoHcGFja2FnZRgZIAEoCRJBCg10eXBlX292ZXJy",
                "aWRlGBsgASgOMiouZ29vZ2xlLnByb3RvYnVmLkZpZWxkRGVzY3JpcHRvclBy",
                "b3RvLlR5cGUSGQoLc29ydF9ieV90YWcYHCABKAg6BHRydWUSLgoNZmFsbGJh",
                "Y2tfdHlwZRgdIAEoDjIKLkZpZWxkVHlwZToLRlRfQ0FMTEJBQ0sSEwoLaW5p",
                "dGlhbGl6ZXIYHiABKAkqaQoJRmllbGRUeXBlEg4KCkZUX0RFRkFVTFQQABIP",
                "CgtGVF9DQUxMQkFDSxABEg4KCkZUX1BPSU5URVIQBBINCglGVF9TVEFUSUMQ",
                "AhINCglGVF9JR05PUkUQAxINCglGVF9JTkxJTkUQBSpECgdJbnRTaXplEg4K",
                "CklTX0RFRkFVTFQQABIICgRJU184EAgSCQoFSVNfMTYQEBIJCgVJU18zMhAg",
                "EgkKBUlTXzY0EEAqWgoQVHlwZW5hbWVNYW5nbGluZxIKCgZNX05PTkUQABIT",
                "Cg9NX1NUUklQX1BBQ0tBR0UQARINCglNX0ZMQVRURU4QAhIWChJNX1BBQ0tB",
                "R0VfSU5JVElBTFMQAypFCg5EZXNjcmlwdG9yU2l6ZRILCgdEU19BVVRPEAAS",
                "CAoERFNfMRABEggKBERTXzIQAhIICgREU180EAQSCAoERFNfOBAIOkUKDm5h",
                "bm9wYl9maWxlb3B0EhwuZ29vZ2xlLnByb3RvYnVmLkZpbGVPcHRpb25zGPIH",
                "IAEoCzIOLk5hbm9QQk9wdGlvbnM6RwoNbmFub3BiX21zZ29wdBIfLmdvb2ds",
                "ZS5wcm90b2J1Zi5NZXNzYWdlT3B0aW9ucxjyByABKAsyDi5OYW5vUEJPcHRp",
                "b25zOkUKDm5hbm9wYl9lbnVtb3B0EhwuZ29vZ2xlLnByb3RvYnVmLkVudW1P",
                "cHRpb25zGPIHIAEoCzIOLk5hbm9QQk9wdGlvbnM6PgoGbmFub3BiEh0uZ29v",
                "Z2xlLnByb3RvYnVmLkZpZWxkT3B0aW9ucxjyByABKAsyDi5OYW5vUEJPcHRp",
                "b25zQi8KGGZpLmthcHNpLmtvdGkuanBhLm5hbm9wYqoCEmJlLnRlbGV0YXNr",
                "LnBlbnR1cw=="));

            // The library pairs these names with the NanoPBOptions fields by position, so this
            // order must follow the field order inside the serialized descriptor. There are 30
            // entries, one for each property.
            var optionsPropertyNames = new string[] {
                "MaxSize", "MaxLength", "MaxCount", "IntSize", "Type", "LongNames",
                "PackedStruct", "PackedEnum", "SkipMessage", "NoUnions", "Msgid",
                "AnonymousOneof", "Proto3", "Proto3SingularMsgs", "EnumToString",
                "FixedLength", "FixedCount", "SubmsgCallback", "MangleNames",
                "CallbackDatatype", "CallbackFunction", "Descriptorsize", "DefaultHas",
                "Include", "Exclude", "Package", "TypeOverride", "SortByTag",
                "FallbackType", "Initializer"
            };

            // Descriptor.proto's descriptor is passed as a dependency because it defines
            // FileOptions, MessageOptions, EnumOptions and FieldOptions, which the extensions
            // below extend. The enum types and extensions are likewise matched by position to the
            // descriptor's top-level enums and extensions. In the NanoPBOptions entry, the four
            // nulls declare no oneofs, nested enums, extensions or nested messages.
            descriptor = FileDescriptor.FromGeneratedCode(descriptorData,
                new FileDescriptor[] { DescriptorReflection.Descriptor },
                new GeneratedClrTypeInfo(
                    new Type[] { typeof(FieldType), typeof(IntSize), typeof(TypenameMangling), typeof(DescriptorSize) },
                    new Extension[] {
                        NanopbExtensions.NanopbFileopt,
                        NanopbExtensions.NanopbMsgopt,
                        NanopbExtensions.NanopbEnumopt,
                        NanopbExtensions.Nanopb
                    },
                    new GeneratedClrTypeInfo[] {
                        new GeneratedClrTypeInfo(typeof(NanoPBOptions), NanoPBOptions.Parser, optionsPropertyNames, null, null, null, null)
                    }));
        }
    }

    /// <summary>Holder for extension identifiers generated from nanopb.proto</summary>
    public static class NanopbExtensions {
        /// <summary>
        /// Field number 1010 with tag 8082: 1010 shifted left 3 gives 8080, plus wire type 2
        /// (length-delimited) gives 8082. The nested value is parsed with NanoPBOptions.Parser.
        /// </summary>
        public static readonly Extension<FileOptions, NanoPBOptions> NanopbFileopt =
            new Extension<FileOptions, NanoPBOptions>(1010, FieldCodec.ForMessage(8082u, NanoPBOptions.Parser));

        /// <summary>
        /// Uses the same number and tag as the file-level extension. This does not clash, because
        /// it extends MessageOptions, a different containing type.
        /// </summary>
        public static readonly Extension<MessageOptions, NanoPBOptions> NanopbMsgopt =
            new Extension<MessageOptions, NanoPBOptions>(1010, FieldCodec.ForMessage(8082u, NanoPBOptions.Parser));

        /// <summary>
        /// Same 1010/8082 encoding, applied to EnumOptions.
        /// </summary>
        public static readonly Extension<EnumOptions, NanoPBOptions> NanopbEnumopt =
            new Extension<EnumOptions, NanoPBOptions>(1010, FieldCodec.ForMessage(8082u, NanoPBOptions.Parser));

        /// <summary>
        /// The field-level variant, read from FieldOptions with the same 1010/8082 encoding.
        /// </summary>
        public static readonly Extension<FieldOptions, NanoPBOptions> Nanopb =
            new Extension<FieldOptions, NanoPBOptions>(1010, FieldCodec.ForMessage(8082u, NanoPBOptions.Parser));
    }
}
