/*
 * Gives four brightness steps, numbered 0 to 3 in order, each a display key and a second number in
 * UnderlayingValue: 0, 30, 70 and 100. Code that needs the second number must read the attribute,
 * because casting gives only 0 to 3.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum AirQualityBrightnessLevel
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OFF")]
        [UnderlayingValue(0)] Off = 0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanLow")]
        [UnderlayingValue(30)] Low = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanMed")]
        [UnderlayingValue(70)] Medium = 2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanHigh")]
        [UnderlayingValue(100)] High = 3,
    }
}
