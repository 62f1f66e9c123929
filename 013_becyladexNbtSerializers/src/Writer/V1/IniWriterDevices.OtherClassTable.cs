/*
 * Adds to the IniWriterDevices partial class one shared static table that attaches an extra object
 * to any object.
 */
namespace be.cyladex.NbtSerializers.Writer.V1
{
    using System;
    using nbtbase;
    using nbtbase.interfaces;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;

    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Keys are held weakly, so an entry and its value can be collected once nothing else
        /// references the key.
        /// </summary>
        public static readonly ConditionalWeakTable<Object, Object> OtherClassTable =new ConditionalWeakTable<Object, Object>();
    }
}
