/*
 * Contract for a component exposing its selected configuration as a string.
 */
using System;

namespace be.cyladex.nbtbase.albenor.albenor.interfaces
{
    public interface IConfigurationComponent
    {
        String SelectedConfigString { get; }
    }
}
