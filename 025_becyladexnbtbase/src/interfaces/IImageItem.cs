/*
 * Internal contract for items that supply a System.Drawing image on request.
 */
using System.Drawing;

namespace be.cyladex.nbtbase.interfaces
{
    internal interface IImageItem
    {
        Image GetImage();
    }
}
