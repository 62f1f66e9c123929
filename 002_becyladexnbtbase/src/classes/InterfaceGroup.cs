using System.Collections.Generic;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// A category of interface types offered when a new interface is added: its name and the
    /// types in it (type number and the text shown for it). Expanded: the category is shown
    /// open; the discontinued types are listed in a closed category.
    /// </summary>
    public class InterfaceGroup
    {
        public InterfaceGroup(bool expanded, string name)
        {
            Expanded = expanded;
            Name = name;
        }

        public bool Expanded { get; }

        public string Name { get; }

        /// <summary>The interface types of the category, in the order they were added.</summary>
        public List<KeyValuePair<int, string>> Data { get; } = new List<KeyValuePair<int, string>>();

        public void AddData(int interfaceType, string text)
        {
            Data.Add(new KeyValuePair<int, string>(interfaceType, text));
        }
    }
}
