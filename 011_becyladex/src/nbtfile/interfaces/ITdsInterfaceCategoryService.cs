/*
 * Declares a repository that lists TDS interface category definitions and a service that lists
 * them or returns one by integer category id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ITdsInterfaceCategoryRepository
    {
        List<TdsInterfaceCategorieDefinition> GetTdsInterfaceCategorieDefinitions();
    }

    public interface ITdsInterfaceCategoryService
    {
        List<TdsInterfaceCategorieDefinition> GetTdsInterfaceCategorieDefinitions();
        TdsInterfaceCategorieDefinition GetTdsInterfaceCategorieDefinition(int categorieId);
    }
}
