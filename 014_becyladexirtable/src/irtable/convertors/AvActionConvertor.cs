/*
 * Maps an AV serial code to a short action. A name that matches an amplifier action combines that
 * action's key with the code's zone or source number; any other name falls back to a number read
 * from the name.
 */
using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable.convertors
{
    public class AvActionConvertor : IActionConvertor
    {
        public short GetActionFromSerialCode(SerialCode code)
        {
            var actions = SerialLibrary.GetAmplifierActions(false);
            foreach (var action in actions)
                if (action.Value == code.mName)
                    return NumberHelper.BytesToShort((byte) code.mZoneSourceNr, (byte) action.Key);
            // Fallback for names such as 'CODE 12': Substring(4) gives ' 12', which parses to 12.
            // A short name, a non-number or a value above 255 ends in the catch, and the method
            // returns 0.
            try
            {
                return NumberHelper.BytesToShort((byte) code.mZoneSourceNr, byte.Parse(code.mName.Substring(4).Trim()));
            }
            catch (Exception)
            {
                /* to ignore*/
            }

            return 0; /* not a valid code */
        }
    }
}
