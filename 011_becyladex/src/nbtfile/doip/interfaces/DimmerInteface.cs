/*
 * Gives access to dimmers, singly by position or all as a list, with DimStart and DimCount values.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface DimmerInteface
    {
        int DimStart { get; }
        int DimCount { get; }

        TTDimmer GetDimmer(int position);
        IList<TTDimmer> GetDimmers();
    }
}
