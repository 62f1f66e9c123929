/*
 * Two environment kinds, read through the SSH service's EnvironmentTypeProvider; Production is
 * first and so the default.
 */
namespace be.cyladex.communication
{
    public enum EnvironmentType
    {
        Production,
        Docker        
    }
}
