/*
 * Steps of receiving Doip tables, each with a resource text; the key of ReceiveDoipTables is
 * ReceiveFiles, not its own name.
 */
namespace be.cyladex.communication.Interfaces
{
    using nbtbase.Attributes;

    public enum ReceivePart
    {
        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ReceivePart", "ReceiveFiles")]
        ReceiveDoipTables,

        [ResourceLocationAttribute("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ReceivePart", "ParsingDoipTables")]
        ParsingDoipTables
    }
}
