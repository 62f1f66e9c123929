using System.Timers;
using System.Windows.Forms;
using System.Media;

using be.cyladex.irtable.irtable.convertors;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable
{
    /// <summary>
    /// Values 1 to 5 match CarrierType member for member, so keep both enums in step when adding
    /// one.
    /// </summary>
    public enum SerialOutputType
    {
        IR_OLD_INTERFACE_36 = 1,
        IR_OLD_INTERFACE_455 = 2,
        RS232 = 3,
        IP = 4,
        IR = 5,
        ONLY_FOR_SATELLITES = 6 // an output that only feeds satellites; no file gives the number, a value no other member uses
    }

    /// <summary>
    /// Reports the brand and type of an entry that failed to import.
    /// </summary>
    public delegate void ImportIrdbError_Handler(string brand, string type);
    public delegate void SaveIRDB_Completed_Handler();
}
