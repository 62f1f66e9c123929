using System;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// One point of a daylight curve as edited on screen: the time of day it starts at, its colour
    /// temperature and whether that temperature follows the minimum or maximum of the fixtures.
    /// </summary>
    public class CurveConfigurationItemViewModel
    {
        public short Kelvin { get; set; }

        public TimeSpan StartTime { get; set; }

        public bool IsMaxiumKelvin { get; set; }

        public bool IsMinimumKelvin { get; set; }
    }
}
