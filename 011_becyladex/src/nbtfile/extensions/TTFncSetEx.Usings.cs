using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtbase.classes;
namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {
    }
}
