using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// One row of the list form before it is added to the grid: short name, room, icon and name
    /// cells, and the object the row stands for.
    /// </summary>
    public interface ISortItem
    {
        string ShortName { get; }

        CmbObject Room { get; }

        CmbObject Icon { get; }

        CmbObject Name { get; }

        object GetDataObject();
    }
}
