using System;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Flags enum: values combine bitwise, so a device that is both toggleable and dimmable holds
    /// 3. Default is 0, meaning no operation is supported.
    /// </summary>
    [Flags]
    public enum DeviceSupportedOperationsType {
        Default = 0,
        Toggleable = 1,
        Dimmable = 2,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        OpOn = 3,

        // The moods' and regimes' names for the flags above; a regime that does not toggle is
        // only pressed, a bit of its own.
        NONE = Default,
        ON_OFF = Toggleable,
        Toggle = Toggleable,
        DIMMABLE = Dimmable,
        ON_OFF_AND_DIM = Toggleable | Dimmable,
        Press = 4
    }
}
