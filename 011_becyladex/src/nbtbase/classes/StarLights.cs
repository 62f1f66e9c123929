/*
 * Hands out dimmer numbers to ceiling sensors by bus address, keeping one StarLight per address in
 * a static set shared by the whole process. Get returns the existing entry or registers a new one
 * numbered after the current ones. Remove deletes an entry and closes the gap it leaves in the
 * numbering, and clear empties the set so numbering restarts at the start address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.classes
{
    public class StarLight
    {
        short dimmerNr;

        BusAdres adres;

        internal StarLight(BusAdres busAdres, short nr)
        {
            this.Adres = busAdres;

            this.DimmerNr = nr;
        }

        public BusAdres Adres { get => adres; set => adres = value; }
        public short DimmerNr { get => dimmerNr; set => dimmerNr = value; }


    }
    public static class StarLights
    {
        public const short STAR_LIGHT_DIMMER_START_ADDRESS = 500;

        static HashSet<StarLight> starLightSet = new HashSet<StarLight>();

        public static StarLight Get(CEILING_SENSOR_Interface ceilingSensorInterface)
        {
            // A sensor without a bus address gets null and is not registered, so it uses up no
            // number.
            if (ceilingSensorInterface.BusAddress == null)
                return null;

            foreach (var elem in starLightSet)
            {
                if (elem.Adres.Equals(ceilingSensorInterface.BusAddress))
                    return elem;
            }


            // New numbers are 500 plus the current count. That number is free only because Remove
            // shifts higher numbers down. With 500, 501 and 502 in use, removing 501 turns 502
            // into 501, and the next Get then gets 500 + 2 = 502.
            StarLight newStarLight = new StarLight(ceilingSensorInterface.BusAddress, (short)(STAR_LIGHT_DIMMER_START_ADDRESS + starLightSet.Count));
            starLightSet.Add(newStarLight);

            return newStarLight;
        }

        public static void clear()
        {
            starLightSet.Clear();
        }

        public static void Remove(CEILING_SENSOR_Interface ceilingSensorInterface)
        {
            StarLight found = null;

            foreach (var starLight in starLightSet)
            {
                if (found == null && starLight.Adres.Equals(ceilingSensorInterface.BusAddress))
                    found = starLight;
            }

            if (found != null)
            {
                starLightSet.Remove(found);

                foreach (var starLight in starLightSet)
                {
                    if (starLight.DimmerNr > found.DimmerNr)
                        starLight.DimmerNr--;
                }
            }

        }
    }
}
