/*
 * Routes devices and addresses to the matching typed add or remove method of an IDoipTableManager,
 * so callers can add or remove any kind through one entry point. AddDevice chooses by the device's
 * runtime type, and for local moods also by its Fnc code. RemoveDevice chooses only by the mFnc
 * code of an address; for codes shared by two tables, it looks up which table holds the address.
 * CloneAndAddDevice builds on AddDevice, and the two RemoveInterface overloads pick between the
 * input and output side. Cases with no mapping end in NotImplementedException.
 */
using System;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtbase.extensions
{
    public static class IDoipTableManagerEx
    {
        /// <summary>
        /// Type tests run top to bottom and the first match returns. A device class that derives
        /// from another class tested here must therefore be tested before its base, or it is handed
        /// to the base's add method. The result is whatever the manager's add method returns. A new
        /// device type needs its own branch here, or adding it throws at the end.
        /// </summary>
        public static TTDevice AddDevice(this nbtfile.interfaces.IDoipTableManager doipTableManager, TTDevice device)
        {
            if (device is TTMessage message)
                return doipTableManager.AddMessage(message);

            if (device is TTAlarm alarm)
                return doipTableManager.AddAlarm(alarm);

            if (device is TTEmail email)
                return doipTableManager.AddEmail(email);

            if (device is TTLocalMood localMood)
            {
                // A local mood is split further by its Fnc code: 8, 118 and 9 go to three
                // different add methods. Any other code throws here instead of falling through to
                // the later type tests.
                if (device.Fnc == 8)
                    return doipTableManager.AddLocalMood(localMood, false);
                else if (device.Fnc == 118)
                    return doipTableManager.AddStepFunction(localMood);
                else if (device.Fnc == 9)
                    return doipTableManager.AddTimedLocalMood(localMood);
                else
                    throw new NotImplementedException("Could not add local mood type with function " + device.Fnc + ". Please provide mapping");
            }

            // Tunable white dimmers are matched first by their shared base class and then by
            // concrete class. A TTCDimmerBase subclass that is neither TTBasicTcDimmer nor
            // TTDaliTcDimmer throws here rather than reaching any later test.
            if (device is TTCDimmerBase basictcdimmer)
            {
                if (basictcdimmer is TTBasicTcDimmer ttBasicTcDimmer)
                    return doipTableManager.AddTunableWithWithDimmers(ttBasicTcDimmer);
                else if (basictcdimmer is TTDaliTcDimmer ttDaliTcDimmer)
                    return doipTableManager.AddTunableWhiteDali(ttDaliTcDimmer);
                else
                    throw new NotImplementedException("Could not add specific tuanble white type " + device.GetType().Name + ". Please provide mapping");
            }

            // Same pattern for RGB dimmers: only TTRGBDimmer and TTDaliRGBDimmer are mapped, and
            // any other TTRGBDimmerBase subclass throws inside this branch.
            if (device is TTRGBDimmerBase rgbdimmerbase)
            {
                if (rgbdimmerbase is TTRGBDimmer ttrgbDimmer)
                    return doipTableManager.AddRgbDimmer(ttrgbDimmer);
                if (rgbdimmerbase is TTDaliRGBDimmer ttdalidimmer)
                    return doipTableManager.AddDaliRgbDimmer(ttdalidimmer);
                else
                    throw new NotImplementedException("Could not add specific rgb type " + device.GetType().Name + ". Please provide mapping");
            }

            if (device is TTTCDimmerGroup tcdimmergroup)
                return doipTableManager.AddTwGroup(tcdimmergroup);

            if (device is TTRgbDimmerGroup rgbdimmergroup)
                return doipTableManager.AddRgbGroup(rgbdimmergroup);

            if (device is TTMotorGroup motorgroup)
                return doipTableManager.AddMotorGroup(motorgroup);

            if (device is TTDimGroup dimmergroup)
                return doipTableManager.AddDimmerGroup(dimmergroup);

            if (device is TTFanFnc fanexhaustfunction)
                return doipTableManager.AddFanExhaustFunction(fanexhaustfunction);

            if (device is TTFanCoil fancoil)
                return doipTableManager.AddFanCoil(fancoil);

            if (device is TTFan fan)
                return doipTableManager.AddFanFunction(fan);

            if (device is TTIfElseFnc ifelsefunction)
                return doipTableManager.AddIfThenElseFunction(ifelsefunction);

            if (device is nbtfile.doip.motors.TTMotorFnc motorfunction)
                return doipTableManager.AddMotorFunction(motorfunction);

            if (device is TTMotionDetector motionDetector)
                return doipTableManager.AddMotionDetector(motionDetector);

            if (device is TTTimedFnc timedfunction)
                return doipTableManager.AddTimedFunction(timedfunction);

            if (device is TTProcesFnc processfunction)
                return doipTableManager.AddProcessFunction(processfunction);

            if (device is TTCalculation calc)
                return doipTableManager.AddCalculation(calc);

            if (device is TTTransFnc transparentfunction)
                return doipTableManager.AddTransparentFunction(transparentfunction);

            if (device is TTFlag flag)
                return doipTableManager.AddFlag(flag);

            if (device is TTChart chart)
                return doipTableManager.AddChart(chart);

            if (device is TTGeneralMood generalmood)
                return doipTableManager.AddGeneralMood(generalmood);

            if (device is TTCondition condition)
                return doipTableManager.AddCondition(condition);

            if (device is TTAstroClock astroClock)
                return doipTableManager.AddAstroClock(astroClock);

            if (device is TTVentilationEngine ventilationcontroller)
                return doipTableManager.AddVentilationEngine(ventilationcontroller);

            // Reached only when no type test above matched. The message carries the runtime type
            // name so the unmapped class shows in the error.
            throw new NotImplementedException("Could not add specific device type " + device.GetType().Name + ". Please provide mapping in IDoipTableManagerEx.AddDevice");
        }

        /// <summary>
        /// The copy's Address.mNr is set to 0 before AddDevice runs, so the copy goes through the
        /// same type dispatch as any new device. The method returns the copy itself and ignores the
        /// value AddDevice returns.
        /// </summary>
        public static TTDevice CloneAndAddDevice(this nbtfile.interfaces.IDoipTableManager doipTableManager, TTDevice device)
        {
            TTDevice newdevice = (TTDevice)device.Clone();

            newdevice.Address.mNr = 0; //  new devices should be added with address 0
            doipTableManager.AddDevice(newdevice);

            return newdevice;
        }

        /// <summary>
        /// Dispatch uses only the mFnc code on the address, not a device object. Each code maps to
        /// one remove method, except 220 and 217, which two tables share. Codes 8, 9 and 118 go to
        /// the same three kinds as AddDevice's local mood branch, so adds and removes stay paired.
        /// A code with no branch throws at the end.
        /// </summary>
        public static TTDevice RemoveDevice(this nbtfile.interfaces.IDoipTableManager doipTableManager, be.cyladex.nbtbase.classes.TTAdres device)
        {
            if (device.mFnc == 54)
                return doipTableManager.RemoveMessage(device);
            else if (device.mFnc == 59)
                return doipTableManager.RemoveAlarm(device);
            else if (device.mFnc == 62)
                return doipTableManager.RemoveEmail(device);
            else if (device.mFnc == 8)
                return doipTableManager.RemoveLocalMood(device);
            else if (device.mFnc == 25)
                return doipTableManager.RemoveConstantLightingControl(device);
            else if (device.mFnc == 63)
                return doipTableManager.RemoveChart(device);
            else if (device.mFnc == 9)
                return doipTableManager.RemoveTimedLocalMood(device);
            else if (device.mFnc == 118)
                return doipTableManager.RemoveStepFunction(device);
            else if (device.mFnc == 4)
                return doipTableManager.RemoveIfThenElseFunction(device);
            else if (device.mFnc == 5)
                return doipTableManager.RemoveTimedFunction(device);
            else if (device.mFnc == 3)
                return doipTableManager.RemoveProcessFunction(device);
            else if (device.mFnc == 15)
                return doipTableManager.RemoveFlag(device);
            else if (device.mFnc == 10)
                return doipTableManager.RemoveGeneralMood(device);
            else if (device.mFnc == 23)
                return doipTableManager.RemoveCalculation(device);
            else if (device.mFnc == 11)
                return doipTableManager.RemoveTransparentFunction(device);
            else if (device.mFnc == 60)
                return doipTableManager.RemoveCondition(device);
            else if (device.mFnc == 27)
                return doipTableManager.RemoveAstroClock(device);
            else if (device.mFnc == 220)
            {
                // Code 220 is shared by single tunable whites and tunable white groups. Membership
                // in the TunableWhites table, keyed by the address's hash code, decides which
                // remove runs, and the single dimmer table is checked first.
                if (doipTableManager.DoipTable.TunableWhites.ContainsKey(device.GetHashCode()))
                    return doipTableManager.RemoveTunableWhite(device);

                if (doipTableManager.DoipTable.TunableWhiteGroups.ContainsKey(device.GetHashCode()))
                    return doipTableManager.RemoveTunableWhiteGroup(device);

                // An address found in neither table returns null instead of throwing, unlike
                // unmapped codes.
                return null;
            }
            else if (device.mFnc == 217)
            {
                // Same rule for code 217: the Rgbs table is checked before RgbGroups, and an
                // address in neither gives null.
                if (doipTableManager.DoipTable.Rgbs.ContainsKey(device.GetHashCode()))
                    return doipTableManager.RemoveRgbDimmer(device);
                if (doipTableManager.DoipTable.RgbGroups.ContainsKey(device.GetHashCode()))
                    return doipTableManager.RemoveRgbGroup(device);

                return null;
            }
            
            else if (device.mFnc == 41)
            {
                var temp = (be.cyladex.nbtbase.classes.TTAdres)device.Clone();
                temp.mFnc = 217;
                return doipTableManager.RemoveRgbGroup(device);
            }
            else if (device.mFnc == 42)
            {
                var temp = (be.cyladex.nbtbase.classes.TTAdres)device.Clone();
                temp.mFnc = 42;
                return doipTableManager.RemoveTunableWhiteGroup(device);
            }
            else if (device.mFnc == 40)
            {
                var temp = (be.cyladex.nbtbase.classes.TTAdres)device.Clone();
                temp.mFnc = 40;
                return doipTableManager.RemoveMotorGroup(device);
            } 
            else if (device.mFnc == 7)
                return doipTableManager.RemoveFanExhaustFunction(device);
            else if (device.mFnc == 22)
                return doipTableManager.RemoveFanCoil(device);
            else if (device.mFnc == 19)
                return doipTableManager.RemoveFanFunction(device);
            else if (device.mFnc == 12)
                return doipTableManager.RemoveMotionDetector(device);
            else if (device.mFnc == 13)
                return doipTableManager.RemoveDimmerGroup(device);
            else if (device.mFnc == 101)
                return doipTableManager.RemoveRoom(device);
            else if (device.mFnc == 152)
                return doipTableManager.RemoveRoomGroup(device);
            else if (device.mFnc == 6)
                return doipTableManager.RemoveMotorFunction(device);
            else if (device.mFnc == 218)
                return doipTableManager.RemoveVideoDoorPhone(device);
            else if (device.mFnc == 18)
                return doipTableManager.RemoveVentilationEngine(device);

            throw new NotImplementedException("Could not add specific device type " + device.GetType().Name + ". Please provide mapping in IDoipTableManagerEx.AddDevice");
        }

        /// <summary>
        /// Unlike the TTAdres overload, this one decides by looking the address up in
        /// InputInterfaces, which is keyed by its hash code.
        /// </summary>
        public static nbtfile.doip.Interface RemoveInterface(this nbtfile.interfaces.IDoipTableManager doipTableManager, be.cyladex.nbtbase.doip.BusAdres interfaceAdress)
        {
            if (doipTableManager.DoipTable.InputInterfaces.ContainsKey(interfaceAdress.GetHashCode()))
                return doipTableManager.RemoveInputInterface(interfaceAdress);

            // Every address not found among the inputs is passed to RemoveOutputInterface, so that
            // method alone decides what happens to an address found nowhere.
            return doipTableManager.RemoveOutputInterface(interfaceAdress);

        }

        /// <summary>
        /// Decides without any table lookup: an address with mFnc 100 is removed as an input
        /// interface, and every other code is removed as an output interface.
        /// </summary>
        public static nbtfile.doip.Interface RemoveInterface(this nbtfile.interfaces.IDoipTableManager doipTableManager, be.cyladex.nbtbase.classes.TTAdres deviceAdres)
        {
            if (deviceAdres.mFnc == 100)
                return doipTableManager.RemoveInputInterface(deviceAdres);

            return doipTableManager.RemoveOutputInterface(deviceAdres);
        }

    }
}
