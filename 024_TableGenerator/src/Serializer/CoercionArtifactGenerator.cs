/*
 * Wraps a generator of the same artifact type and lets a coercion function adjust its result. The
 * inner artifact is built first, with the mode passed through unchanged. The function then
 * receives the original table, that artifact and the input interface, and its return value is the
 * final artifact.
 */
using System;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class CoercionArtifactGenerator<T, U, I> : ITableArtifactGeneratorT<T, U, I>
    {
        private readonly Func<U, T, I, T> _coercionFunction;
        private readonly ITableArtifactGeneratorT<T, U, I> _instance;

        public CoercionArtifactGenerator(Func<U, T, I, T> coercionFunction, ITableArtifactGeneratorT<T, U, I> generator)
        {
            _instance = generator;
            _coercionFunction = coercionFunction;
        }

        public T GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            var val = _instance.GetArtifact(table, inputInterface, mode);
            return _coercionFunction(table, val, inputInterface);
        }
    }
}
