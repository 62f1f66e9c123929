/*
 * Sealed exception that carries a message together with a preset mode, which can be set only
 * inside the class.
 */
using System;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public sealed class InvalidPresetModeException : Exception
    {
        public InvalidPresetModeException(PresetMode presetMode, string message) : base(message)
        {
            PresetMode = presetMode;
        }

        public PresetMode PresetMode { get; private set; }
    }
}
