/*
 * Declares a repository that returns the list of IconConfiguration entries.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IIconConfigurationsRepository
    {
        List<IconConfiguration> GetIconConfigurations();
    }
}
