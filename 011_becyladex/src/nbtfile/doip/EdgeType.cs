/*
 * Edge kinds with implicit values: Undifined 0, LeadingEdge 1, TrailingEdg 2.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum EdgeType
    {
        Undifined,
        LeadingEdge,
        TrailingEdg
    }
}
