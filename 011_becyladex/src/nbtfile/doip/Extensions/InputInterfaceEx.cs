/*
 * Reads, writes and clears the motion-detector links held in a motion interface's
 * MotionDectectorInput.MotionDetectors list. The entry with NbtType "k" is the main detector and
 * the entry with "close1" is the star light detector. Getters look for the linked detector in the
 * interface's own mMotionDetectors first and fall back to the doip table. Setting the star light
 * detector on a ceiling sensor interface also wires that interface's dimmer at index 0 into the
 * detector's Output, either directly or through a local mood, and removing it undoes that wiring.
 * Removal resets an entry's fields but leaves it in the list, so a later set reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.interfaces;


namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class InputInterfaceEx
    {

        /// <summary>
        /// Returns null when the interface is not a MotionInteface, has no "k" entry, or that
        /// entry's mFnc is 0. Otherwise the entry's source address is matched against
        /// mMotionDetectors before the doip table is asked.
        /// </summary>
        public static TTMotionDetector GetMainMotionDetector(this InputInterface inputInterface, DoipTable doip)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return null;
            }
            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            if (relationShip == null || relationShip.mFnc == 0)
            {
                return null;
            }
            var motionDetector = inputInterface.mMotionDetectors.Values.FirstOrDefault(x => x.Address.Equals(relationShip.GetSourceAdres()));
            if (motionDetector != null)
            {
                return motionDetector;
            }
            return doip.GetDevice<TTMotionDetector>(relationShip.GetSourceAdres(),false);
        }

        /// <summary>
        /// Same lookup as GetMainMotionDetector, but for the "close1" entry; an entry reset by
        /// RemoveStarLightMotionDetector has mFnc 0 and so gives null.
        /// </summary>
        public static TTMotionDetector GeStarLightMotionDetector(this InputInterface inputInterface, DoipTable doip)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return null;
            }
            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "close1");
            if (relationShip == null || relationShip.mFnc == 0)
            {
                return null;
            }
            var motionDetector = inputInterface.mMotionDetectors.Values.FirstOrDefault(x => x.Address.Equals(relationShip.GetSourceAdres()));
            if (motionDetector != null)
            {
                return motionDetector;
            }
            return doip.GetDevice<TTMotionDetector>(relationShip.GetSourceAdres(),false);
        }

        /// <summary>
        /// Only CEILING_SENSOR_Interface instances have a star light, and these are also the only
        /// interfaces for which GetStartLightDimmer returns a dimmer.
        /// </summary>
        public static bool HasStarLight(this InputInterface input)
        {
            return input is CEILING_SENSOR_Interface;
        }


        /// <summary>
        /// Does nothing for a null detector or a non-motion interface. Only the link entry is
        /// written, and the "k" entry is created if absent; the detector is not added to
        /// mMotionDetectors.
        /// </summary>
        public static void SetMainMotionDetector(this InputInterface inputInterface, TTMotionDetector motionDetector, bool isBisStable)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return;
            }
            if (motionDetector == null)
            {
                return;
            }
            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            if (relationShip == null)
            {
                relationShip = new TTFncSet() { NbtType = "k" };
                motionInterface.MotionDectectorInput.MotionDetectors.Add(relationShip);
            }
            relationShip.Act = isBisStable ? Actions.BIS_STABLE_FUNCTION : Actions.PRESENCE_SENSOR_THERMOSTAT_ON_FUNCTION;
            relationShip.mFnc = motionDetector.Fnc;
            relationShip.Load = motionDetector.Load;
            relationShip.Centrale = motionDetector.Centrale;
        }

        /// <summary>
        /// motionDetector must be non-null, because its fields are read without a check. The link
        /// entry is written first, and only after that, for a ceiling sensor interface, is the
        /// dimmer added to the detector's output.
        /// </summary>
        public static void SetSartLightMotionDetector(this InputInterface inputInterface, TTMotionDetector motionDetector, bool isBisStable, IDoipTableManager doipTableMananger)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return;
            }


            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "close1");
            if (relationShip == null)
            {
                relationShip = new TTFncSet() { NbtType = "close1" };
                motionInterface.MotionDectectorInput.MotionDetectors.Add(relationShip);
            }
            relationShip.Act = isBisStable ? Actions.BIS_STABLE_FUNCTION : Actions.PRESENCE_SENSOR_THERMOSTAT_ON_FUNCTION;
            relationShip.mFnc = motionDetector.Fnc;
            relationShip.Load = motionDetector.Load;
            relationShip.Centrale = motionDetector.Centrale;

            if (inputInterface.HasStarLight())
            {
                inputInterface.SetOrAddDimmerToStarLightMotion(motionDetector, doipTableMananger);
            }
        }

        /// <summary>
        /// Tells whether the detector's Output already reaches the dimmer. An mFnc of 0 gives
        /// false. With mFnc 2, only Load and Centrale are compared, not Fnc. With mFnc 8, the
        /// output is read as a local mood, and any device output of that mood with the dimmer's
        /// address counts. Any other mFnc, or a mood not found in the table, gives false.
        /// </summary>
        private static bool ContainsStartLightDimmer(this TTMotionDetector motionDetector, TTDimmer startLightDimmer, IDoipTableManager doipTableMananger)
        {
            if (motionDetector.Output.mFnc == 0)
            {
                return false;
            }
            if (motionDetector.Output.mFnc == 2)
            {
                return motionDetector.Output.Load == startLightDimmer.Load && motionDetector.Output.Centrale == startLightDimmer.Centrale;
            }
            if (motionDetector.Output.mFnc == 8)
            {
                TTLocalMood localMood = doipTableMananger.DoipTable.GetDevice<TTLocalMood>(motionDetector.Output.GetSourceAdres(), false);
                if (localMood == null)
                {
                    return false;
                }
                return localMood.mOutput.Where(x => x.HasDevice()).Any(x => x.GetSourceAdres().Equals(startLightDimmer.Address));
            }
            return false;
        }

        /// <summary>
        /// Resets the "k" entry to NO_ACTION with mFnc, Load and Centrale set to 0, which makes
        /// GetMainMotionDetector return null; the entry stays in the list.
        /// </summary>
        public static void RemoveMainMotionDetector(this InputInterface inputInterface)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return;
            }
            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            if (relationShip == null)
            {
                return;
            }
            relationShip.Act = Actions.NO_ACTION;
            relationShip.mFnc = 0;
            relationShip.Load = 0;
            relationShip.Centrale = 0;
        }

        /// <summary>
        /// Unlinks the dimmer from the detector's output. On a direct link, Load and Centrale must
        /// match before the output is cleared.
        /// </summary>
        public static void RemoveStartLightFromMotionDetector(this TTMotionDetector motionDetector, TTDimmer startlight, DoipTable doip)
        {
            if (motionDetector == null)
            {
                return;
            }
            if (startlight == null)
            {
                return;
            }
            if (!motionDetector.Output.HasDevice())
            {
                return;
            }
            if (motionDetector.Output.mFnc == 2)
            {
                if (motionDetector.Output.Load != startlight.Load || motionDetector.Output.Centrale != startlight.Centrale)
                {
                    return;
                }
                motionDetector.Output.mFnc = 0;
                motionDetector.Output.Load = 0;
                motionDetector.Output.Centrale = 0;
                motionDetector.Output.Act = Actions.NO_ACTION;
                return;
            }
            // Through a local mood, only the mood slot holding the dimmer's address is cleared.
            // The mood itself is deleted, and the detector output cleared, only once no slot of
            // the mood still has a device.
            if (motionDetector.Output.mFnc == 8)
            {
                TTLocalMood localMood = doip.GetDevice<TTLocalMood>(motionDetector.Output.GetSourceAdres(), false);
                if (localMood == null)
                {
                    return;
                }
                var outPutFunc = localMood.mOutput.FirstOrDefault(x => x.GetSourceAdres().Equals(startlight.Address));
                if (outPutFunc != null)
                {
                    outPutFunc.mFnc = 0;
                    outPutFunc.Load = 0;
                    outPutFunc.Centrale = 0;
                    outPutFunc.Act = Actions.NO_ACTION;
                    outPutFunc.Opt = 0;
                    outPutFunc.Lvl = 0;
                }
                if (!localMood.mOutput.Any(x => x.HasDevice()))
                {
                    // The mood is removed from Localmoods under its GetHashCode value.
                    doip.Localmoods.Remove(localMood.GetHashCode());
                    motionDetector.Output.mFnc = 0;
                    motionDetector.Output.Load = 0;
                    motionDetector.Output.Centrale = 0;
                    motionDetector.Output.Act = Actions.NO_ACTION;
                }
            }
        }

        /// <summary>
        /// Clears the "close1" link. For a ceiling sensor interface, it first takes the dimmer off
        /// the star light detector and removes the mMotionDetectors entry under key 1.
        /// </summary>
        public static void RemoveStarLightMotionDetector(this InputInterface inputInterface, DoipTable doip)
        {
            MotionInteface motionInterface = inputInterface as MotionInteface;
            if (motionInterface == null)
            {
                return;
            }

            var relationShip = motionInterface.MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "close1");
            if (relationShip == null)
            {
                return;
            }
            if (inputInterface.HasStarLight())
            {
                // The detector must be resolved before the link fields are reset below, because
                // GeStarLightMotionDetector returns null once mFnc is 0.
                var starLight = inputInterface.GeStarLightMotionDetector(doip);
                if (starLight != null)
                {
                    // If the interface is not a DimmerInteface, the cast gives null,
                    // GetStartLightDimmer returns null for it, and
                    // RemoveStartLightFromMotionDetector then does nothing.
                    starLight.RemoveStartLightFromMotionDetector((inputInterface as DimmerInteface).GetStartLightDimmer(), doip);
                }
                if (inputInterface.mMotionDetectors.ContainsKey(1))
                {
                    inputInterface.mMotionDetectors.Remove(1);
                }
            }
            relationShip.Act = Actions.NO_ACTION;
            relationShip.mFnc = 0;
            relationShip.Load = 0;
            relationShip.Centrale = 0;
        }

        /// <summary>
        /// Returns null for a null interface or any interface that is not a
        /// CEILING_SENSOR_Interface; otherwise returns the dimmer at index 0.
        /// </summary>
        public static TTDimmer GetStartLightDimmer(this DimmerInteface dimmerInterface)
        {
            if (dimmerInterface == null)
            {
                return null;
            }
            if (dimmerInterface is CEILING_SENSOR_Interface)
            {
                return dimmerInterface.GetDimmer(0);
            }
            return null;
        }

        /// <summary>
        /// Adds the interface's star light dimmer to the detector's Output unless the output
        /// already reaches it. An output with mFnc 0 is pointed straight at the dimmer. An output
        /// with mFnc 2 is moved into a new local mood, so the mood holds both the old target and
        /// the dimmer. An output with mFnc 8 gets the dimmer in that mood's first free slot.
        /// </summary>
        private static void SetOrAddDimmerToStarLightMotion(this InputInterface starlightInterface, TTMotionDetector motionDetector, IDoipTableManager doipTableMananger)
        {
            DimmerInteface dimmerInterface = starlightInterface as DimmerInteface;
            if (dimmerInterface == null)
            {
                return;
            }

            var startLight = dimmerInterface.GetStartLightDimmer();
            if (motionDetector.ContainsStartLightDimmer(startLight, doipTableMananger))
            {
                return;
            }
            if (motionDetector.Output.mFnc == 0)
            {
                motionDetector.Output.mFnc = startLight.Fnc;
                motionDetector.Output.Load = startLight.Load;
                motionDetector.Output.Centrale = startLight.Centrale;
                motionDetector.Output.Act = Actions.SWITCH_LIGHT_EXECUTE_FUNCTION;
                motionDetector.Output.Opt = 17;
                motionDetector.Output.Lvl = 100;
                // OppositLvl is a new one-byte array, so its single byte is 0.
                motionDetector.Output.OppositLvl = new byte[1];
            }
            else if (motionDetector.Output.mFnc == 2)
            {
                // The current direct target, rebuilt from Centrale, mFnc and Load, becomes slot 0
                // of the new mood.
                TTAdres actionOutPutOID = new TTAdres(motionDetector.Output.Centrale, motionDetector.Output.mFnc, motionDetector.Output.Load);
                var localMood = doipTableMananger.CreateLocalMood(starlightInterface.BusAddress.CentralUnit, true);
                localMood.Name = starlightInterface.Name;
                localMood.mOutput[0] = new TTFncSet(actionOutPutOID, Actions.SWITCH_LIGHT_EXECUTE_FUNCTION, 100, 17) { OppositLvl = new byte[1] };
                localMood.Toggle = true;
                // AddLocalMood's return value replaces localMood, and the detector is pointed at
                // the Fnc, Load and Centrale of that returned mood.
                localMood = doipTableMananger.AddLocalMood(localMood,false);

                motionDetector.Output.mFnc = localMood.Fnc;
                motionDetector.Output.Load = localMood.Load;
                motionDetector.Output.Centrale = localMood.Centrale;
                motionDetector.Output.Act = Actions.SWITCH_LIGHT_EXECUTE_FUNCTION;
                motionDetector.Output.Lvl = 255;
                motionDetector.Output.OppositLvl = new byte[1];

            }




            // This is not an else branch: after the mFnc 2 case repoints the output at the new
            // mood, this block also runs when that mood's Fnc is 8, placing the dimmer in the
            // mood's next free slot.
            if (motionDetector.Output.mFnc == 8)
            {
                TTLocalMood actionOutputDevice = doipTableMananger.DoipTable.GetDevice<TTLocalMood>(motionDetector.Output.GetSourceAdres(), false);
                if (actionOutputDevice == null)
                {
                    return;
                }
                var outPutFunc = actionOutputDevice.mOutput.FirstOrDefault(x => !x.HasDevice());
                // When every slot of the mood already has a device, the dimmer is not added and
                // nothing is written to the mood.
                if (outPutFunc == null)
                {
                    return;
                }
                outPutFunc.mFnc = startLight.Fnc;
                outPutFunc.Load = startLight.Load;
                outPutFunc.Centrale = startLight.Centrale;
                outPutFunc.Act = Actions.SWITCH_LIGHT_EXECUTE_FUNCTION;
                outPutFunc.Opt = 17;
                outPutFunc.Lvl = 100;
                outPutFunc.OppositLvl = new byte[1];
                motionDetector.Output.OppositLvl = new byte[1];
            }
        }
    }

}
