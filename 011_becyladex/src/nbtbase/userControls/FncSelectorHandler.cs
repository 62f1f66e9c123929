using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Returns the TTDevice that results from editing the selector's device.
    /// </summary>
    public delegate TTDevice FncSelectorEditHandler(FncSelector sender);

    public delegate void FncSelectorHandler(FncSelector sender);

    /// <summary>
    /// Tells which press variant a FncSelector works on. None means neither.
    /// </summary>
    public enum FncSelectorMode
    {
        None,
        Short,
        Long,
        JustForLoad = 3, // number not given by any file: a value no other member uses
        LightSensor = 4, // number not given by any file: a value no other member uses
        All = 5, // number not given by any file: a value no other member uses
        Normal = 6, // number not given by any file: a value no other member uses
        Regular = 7, // number not given by any file: a value no other member uses
        Devices = 8, // number not given by any file: a value no other member uses
    }

    /// <summary>
    /// Returns the TTDevice created from the selector.
    /// </summary>
    public delegate TTDevice FncSelectorNewHandler(FncSelector sender);
}
