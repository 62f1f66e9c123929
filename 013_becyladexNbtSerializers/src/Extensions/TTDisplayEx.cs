/*
 * Maps display objects to the integer display codes 1–8 and back. GetDisplayType and CreateDisplay
 * are inverse tables and must be kept in step when a display class is added.
 */
using be.cyladex.nbtfile.devices;
using be.cyladex.nbtfile.doip;
using System;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class TTDisplayEx
    {
        /// <summary>
        /// Type patterns are tested in order, so a subclass of a class listed earlier would get
        /// that earlier code. An unlisted class, or null, reaches the throw.
        /// </summary>
        public static int GetDisplayType(this TTDisplay dislay)
        {
            switch (dislay)
            {
                case TTOledDisplay display_: return 1;
                case TTGuiLCD display_: return 2;
                case TTOpusLCD display_: return 3;
                case TT4TempDisplay display_: return 4;
                case TTLatusDisplay display_: return 5;
                case TTTftDisplay display_: return 6;
                case TT6TempDisplay display_: return 7;
                case TTPentusLCD display_: return 8;

            }
            throw new NotImplementedException($"Mapping for display of type {dislay.GetType()?.ToString()} is not provided in the Nbt serializer");
        }

        /// <summary>
        /// The constructors take centralUnit, deviceType and load, which is not the order of this
        /// method's parameters. Only code 1 also sets IndexOnInterface; codes 2–8 assign just Name,
        /// so indexOnInterface is not passed to them. Codes outside 1–8 throw.
        /// </summary>
        public static TTDisplay CreateDisplay(this int displayType, int indexOnInterface, Byte deviceType, Byte centralUnit, Int16 load, String name)
        {
            switch (displayType)
            {
                case 1: return new TTOledDisplay(centralUnit, deviceType, load) { Name = name, IndexOnInterface = indexOnInterface };
                case 2: return new TTGuiLCD(centralUnit, deviceType, load) { Name = name };
                case 3: return new TTOpusLCD(centralUnit, deviceType, load) { Name = name };
                case 4: return new TT4TempDisplay(centralUnit, deviceType, load) { Name = name };
                case 5: return new TTLatusDisplay(centralUnit, deviceType, load) { Name = name };
                case 6: return new TTTftDisplay(centralUnit, deviceType, load) { Name = name };
                case 7: return new TT6TempDisplay(centralUnit, deviceType, load) { Name = name };
                case 8: return new TTPentusLCD(centralUnit, deviceType, load) { Name = name };
            }
            throw new NotImplementedException($"Cannot map display type {displayType} to the correct class type. Please add mapping");
        }
    }
}
