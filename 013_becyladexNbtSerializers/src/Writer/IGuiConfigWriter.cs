/*
 * Contract for serializing GUI configurations for one central unit under an artifact mode. Icon
 * configurations are looked up through the given repository, and the output is one result per
 * configuration.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using System.Collections.Generic;


namespace be.cyladex.NbtSerializers.Writer
{
    public interface IGuiConfigWriter : ILogProvider
    {
        IList<SerializedGuiConfigResult> GetConfig(DoipTable table, ArtifactMode mode, IIconConfigurationsRepository configurationsRepository, CentralUnit cu);
    }
}
