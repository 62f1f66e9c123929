/*
 * Converts a wrapped generator's artifact into another type. The inner generator builds a T from
 * the table, and the coercion function maps that T and the input interface to the R that is
 * returned. Unlike the same-type coercion, the function never receives the table.
 */
using System;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class CoercionTypeArtifactGenerator<R, T, U, I> : ITableArtifactGeneratorT<R, U, I>
    {
        private readonly Func<T, I, R> _coercionFunction;
        private readonly ITableArtifactGeneratorT<T, U, I> _instance;

        public CoercionTypeArtifactGenerator(Func<T, I, R> coercionFunction, ITableArtifactGeneratorT<T, U, I> generator)
        {
            _instance = generator;
            _coercionFunction = coercionFunction;
        }

        public R GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            var val = _instance.GetArtifact(table, inputInterface, mode);
            return _coercionFunction(val, inputInterface);
        }
    }
}
