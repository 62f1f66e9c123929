using System.Collections.Generic;

namespace be.cyladex.irtable.irtable.serialtype
{
    /// <summary>
    /// The codes that one zone or source of a serial type can learn, in the order they are shown;
    /// Index is the zone or source number they belong to.
    /// </summary>
    public class CodeCollection
    {
        public CodeCollection(string name, int index)
        {
            Name = name;
            Index = index;
            CodeDescriptions = new List<CodeDescription>();
        }

        public string Name { get; }

        public int Index { get; }

        public List<CodeDescription> CodeDescriptions { get; }

        public void AddCodeDescription(string name, string deviceType)
        {
            CodeDescriptions.Add(new CodeDescription(name, deviceType));
        }
    }

    /// <summary>
    /// One code: its name and the device type it is stored under ("AMP", "SRC", "HVAC", "OTH").
    /// </summary>
    public class CodeDescription
    {
        public CodeDescription(string name, string deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; }

        public string DeviceType { get; }
    }
}
