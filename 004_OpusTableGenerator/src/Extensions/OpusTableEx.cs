using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;

namespace OpusTable.Generator.Extensions
{
    public static class OpusTableEx
    {
        public static OpusTable AddAudioSources(this OpusTable opusTable, DoipTable doipTable)
        {
            opusTable.AudioSources = doipTable.GetFunctionList<TTAudioSource>(Functions.AudioSource)
                .Select(x => x.Value.ToAudioSource())
                .ToList();

            return opusTable;
        }


        //--------------------------------DEVICES-------------------------------//
        /// <summary>
        /// Add all video doorstations to the opusTable in the Name of Devices
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddDevices(this OpusTable opusTable, DoipTable doipTable)
        {
            // A CallID of "-1" becomes an empty SIP Id. RemoveUnusedDevices treats an empty or
            // whitespace Id as a station with no call target and may drop it.
            opusTable.Devices = doipTable.VideoDoorPhones.Select(item => new Device
            {
                Id = item.Key,
                Name= item.Value.Name,
                SipInfo = new SipInfo
                {
                    Id = item.Value.CallID != "-1" ? item.Value.CallID : string.Empty,
                    DtmfOpenDoor = item.Value.DTMFDoor,
                    DtmfAcceptCall = item.Value.DTMFTalk,
                    DtmfEndCall = item.Value.DTMFStop,
                    DeviceAddress = ToDeviceAddress(item.Value.mFncSet)
                },
                VideoStream = new VideoStream
                {
                    UserName = item.Value.UserName,
                    Password = item.Value.PassWord,
                    Url = item.Value.Url,
                    Codex = ((Codex)item.Value.getCodec()).ToString(),
                    VideoArguments = item.Value.VideoArguments
                }
            }).ToList();

            return opusTable;
        }

        /// <summary>
        /// Add all dimmer devices to the opusTable in the Dimmer of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddDimmers(this OpusTable opusTable, DoipTable doipTable)
        {
            var dimmers = doipTable.OutputInterfaces.Values.SelectMany(x => x.mDimmers.Values);

            foreach (var dimmer in dimmers)
            {
                //only add the dimmers that are enabled for the UI and not in a dim group
                if (dimmer.IsUIEnabled()  &&
                    !doipTable.TunableWhites.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == dimmer.Fnc && y.Load == dimmer.Load && y.Centrale == dimmer.Centrale)) &&
                    !doipTable.Rgbs.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == dimmer.Fnc && y.Load == dimmer.Load && y.Centrale == dimmer.Centrale)))
                {
                    // AddRooms must run first, because this looks items up in opusTable.Rooms. An
                    // item whose room is not in that list, including room 0, which AddRooms leaves
                    // out, is dropped without notice.
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == dimmer.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(dimmer.ToFunction());
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add all rooms to the opusTable
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddRooms(this OpusTable opusTable, DoipTable doipTable)
        {
            // This replaces the room list. Calling it after any Add method that fills rooms
            // discards the functions already added.
            opusTable.Rooms = new List<Room>();

            // Room key 0 is never turned into a room.
            foreach (var room in doipTable.Rooms.Where(x=>x.Key!=0))
            {
                // A door phone can list several rooms. It gets a function in each of them.
                var functions = doipTable.VideoDoorPhones.Where(x => x.Value.Room.Any(y => y == room.Key))
                .Select(x => x.Value.ToFunction(x.Key)).ToList();

                opusTable.Rooms.Add(new Room
                {
                    Index = room.Key,
                    IsAlarmRoom = room.Value.IsAlarmRoom,
                    Funtions = functions,
                    Floor = null,
                    Name = room.Value.Name,
                    IsVisble = true,
                    SortOrder = room.Key
                });
            }

            return opusTable;
        }

        /// <summary>
        /// Add all relays to the opusTable in the Relay of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddRelays(this OpusTable opusTable, DoipTable doipTable)
        {
            var relays = doipTable.OutputInterfaces.Values.SelectMany(x => x.mRelays.Values);

            foreach (var relay in relays)
            {
                //only add the relays that are enabled for the UI
                if (relay.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == relay.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(relay.ToFunction());
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add all motors and motor groups to the opusTable in the Motor of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddMotors(this OpusTable opusTable, DoipTable doipTable)
        {
            // Union removes duplicates by default equality, so a motor found both on an output
            // interface and in MotorFncs is added once. Items that are not a TTMotorBase become
            // null after the as cast.
            var motors = doipTable.OutputInterfaces.Values.SelectMany(x => x.mMotors.Values).Select(x => x as TTMotorBase)
                .Union(doipTable.MotorFncs.Values.Select(x => x as TTMotorBase))
                .ToList();

            foreach (var motor in motors)
            {
                //only add the motors that are enabled for the UI
                if (motor.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == motor.Room);

                    if (outputRoom != null)
                    {
                        // Single motors are shown with the motor group function type. See
                        // TransformMotorFunction.
                        Function displayedMotor = motor.ToFunction().DoTransform(x => TransformMotorFunction(x));
                        outputRoom.Funtions.Add(displayedMotor);
                    }
                }
            }

            var motorGroups = doipTable.MotorGroups.Values.Select(x => x).ToList();

            foreach (var motorGroup in motorGroups)
            {
                //only add the motor groups that are enabled for the UI
                if (motorGroup.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == motorGroup.Room);

                    if (outputRoom != null)
                    {
                        Function displayedMotor = motorGroup.ToFunction().DoTransform(x => TransformMotorFunction(x));
                        outputRoom.Funtions.Add(displayedMotor);
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add all localmoods to the opusTable in the LocalMood of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddLocalMoods(this OpusTable opusTable, DoipTable doipTable)
        {
            var lmds = doipTable.Localmoods.Values.Select(x => x);

            foreach (var lmd in lmds)
            {
                //only add the localmoods that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add all dimgroups to the opusTable in the DimGroups of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddDimGroups(this OpusTable opusTable, DoipTable doipTable)
        {
            var lmds = doipTable.DimmerGroups.Values.Select(x => x);

            foreach (var lmd in lmds)
            {
                //only add the dimgroups that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add all timed localmoods to the opusTable in the LocalMood of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddTimedLocalMoods(this OpusTable opusTable, DoipTable doipTable)
        {
            var lmds = doipTable.TimedLocalMoods.Values.Select(x => x);

            foreach (var lmd in lmds)
            {
                //only add the localmoods that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add all generalmoods to the opusTable in the LocalMood of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddGeneralMoods(this OpusTable opusTable, DoipTable doipTable)
        {
            var genmoods = doipTable.Generalmoods.Values.Select(x => x);

            foreach (var lmd in genmoods)
            {
                //only add the generalmoods that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Adds regimes to the opus
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doip"></param>
        public static OpusTable AddRegimes(this OpusTable opusTable, DoipTable doip)
        {
            // The list is created only when missing, and entries are appended. Running this twice
            // adds the regime entries twice.
            if (opusTable.MiscellaneousFunctions == null)
                opusTable.MiscellaneousFunctions = new List<Function>();

            // An entry with central 0 and load 0 that cannot be subscribed to is always added
            // first, even when there are no regimes.
            opusTable.MiscellaneousFunctions.Add(new Function
            {
                Central = 0,
                FunctionType = 14,
                Load = 0,
                IsSubscribable = false,
                IsReadonly = false
            });
            foreach (var regime in doip.Regimes.Values.Select(x => x))
            {
                opusTable.MiscellaneousFunctions.Add(new Function
                {
                    Central = regime.Centrale,
                    FunctionType = 14,
                    Load = regime.Load,
                    IsSubscribable = true,
                    IsReadonly = false
                });
            }
            return opusTable;
        }

        /// <summary>
        /// Adds the alarms to the opusTable        
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        /// <param name="opusLcdHashcode"></param>
        public static OpusTable AddAlarms(this OpusTable opusTable, DoipTable doipTable, int opusLcdHashcode)
        {
            if (opusTable.Alarms == null)
                opusTable.Alarms = new List<Alarm>();

            foreach (TTAlarm alarm in doipTable.Alarms.Values.Select(x => x))
            {
                // An alarm is listed only if one of its interfaces has a key equal to
                // opusLcdHashcode. Alarms with no interfaces are skipped.
                if (alarm.mInterfaces != null &&
                    alarm.mInterfaces.Values.FirstOrDefault(x =>x.mKey == opusLcdHashcode)!= null)
                {
                    opusTable.Alarms.Add(new Alarm
                    {
                        Central = alarm.Centrale,
                        FunctionType = 59,
                        Load = alarm.Load,
                        IsSubscribable = true,
                        Name = alarm.Name
                    });
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Fixes the issue where if a function was template protected too all functions and or linked loads got marked as protected
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable FixIsProtected(this OpusTable opusTable, DoipTable doipTable)
        {
            // Only functions whose exact central, type and load appear in a protected item's
            // permission rule are marked. This keeps protection from spreading to linked loads.
            var permissionRules = doipTable.GetPermissionRulesOfProtectedItems();

            var hashSet = permissionRules.Select(x => x.ComponentAddress).ToHashSet();

            foreach (var room in opusTable.Rooms)
            {
                foreach (var function in room.Funtions)
                {
                    // Matching uses the address only, so every function in every room with that
                    // address is marked.
                    if (hashSet.Contains(new TTAdres(function.Central, function.FunctionType, function.Load)))
                    {
                        // This only ever sets the flag to true. It never clears a flag that was
                        // already set.
                        function.IsPasscodeProtected = true;
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add the doip settings to the opusTable
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doip"></param>
        public static OpusTable AddDoipSettings(this OpusTable opusTable, DoipTable doip)
        {
            opusTable.DoipSettings = new DoipSettings()
            {
                DeltaHeatCool = doip.GlbVar.getDeltaTempVal()
            };
            return opusTable;
        }

        /// <summary>
        /// Adds the flags to the opusTable
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddFlags(this OpusTable opusTable, DoipTable doipTable)
        {
            var flags = doipTable.Flags.Values.Select(x => x);
            foreach (var flag in flags)
            {
                //only add the flags that are enabled for the UI
                if (flag.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == flag.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(flag.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Adds the step functions to the opusTable
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddStepFunctions(this OpusTable opusTable, DoipTable doipTable)
        {

            var lmds = doipTable.Stepfuncties.Values.Select(x => x);

            foreach (var lmd in lmds)
            {
                //only add the steps that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add the timed functions to the opusTable
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddTimedFunctions(this OpusTable opusTable, DoipTable doipTable)
        {
            var lmds = doipTable.TimedFncs.Values.Select(x => x);

            foreach (var lmd in lmds)
            {
                //only add the timed functions that are enabled for the UI
                if (lmd.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == lmd.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(lmd.ToFunction());
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add all tunable whites to the opusTable in the TunableWhite of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddTunableWhite(this OpusTable opusTable, DoipTable doipTable)
        {
            var tws = doipTable.TunableWhites.Values.Select(x => x).Cast<TTScreenDevice>().Union(doipTable.TunableWhiteGroups.Values.Select(x => x).Cast<TTScreenDevice>()).ToList();

            foreach (var tw in tws)
            {
                //only add the tunable whites that are enabled for the UI
                if (tw.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == tw.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(tw.ToFunction());
                    }
                }
            }


            return opusTable;
        }

        /// <summary>
        /// Add all RGB to the opusTable in the RGB of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddRgb(this OpusTable opusTable, DoipTable doipTable)
        {
            var rgbs = doipTable.Rgbs.Values.Select(x => x).Cast<TTScreenDevice>().Union(doipTable.RgbGroups.Values.Select(x => x).Cast<TTScreenDevice>()).ToList();


            foreach (var rgb in rgbs)
            {
                //only add the rgbs that are enabled for the UI
                if (rgb.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == rgb.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(rgb.ToFunction());
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add all clc devices to the opusTable in the CLC of Functions
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddClc(this OpusTable opusTable, DoipTable doipTable)
        {
            var clcs = doipTable.ConstantLightControls.Values.Select(x => x);

            foreach (var clc in clcs)
            {
                //only add the clcs that are enabled for the UI
                if (clc.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == clc.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(clc.ToFunction());
                    }
                }
            }




            return opusTable;
        }

        /// <summary>
        /// Add all ventilation engines to the opusTable in the Functions of the rooms
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddVentilationEngines(this OpusTable opusTable, DoipTable doipTable)
        {
            var ventilationEngines = doipTable.VentilationEngines.Values.Select(x => x);

            foreach (var ventilationEngine in ventilationEngines)
            {
                //only add the ventilation engines that are enabled for the UI
                if (ventilationEngine.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == ventilationEngine.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(ventilationEngine.ToFunction());
                    }
                }
            }




            return opusTable;
        }


        /// <summary>
        /// Add all sensor zones that are not a member of a group to the opus
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddSensorZones(this OpusTable opusTable, DoipTable doipTable)
        {
            // Sensors named in another sensor's LinkedSensors are group members. They are left
            // out, so only the sensors not in a group are shown.
            var allLinkedAdressen = doipTable.GetFunctionList<TTSensor>(Functions.Sensor)
                .SelectMany(x => x.Value.LinkedSensors)
                .ToList();

            foreach (var sens in doipTable.GetFunctionList<TTSensor>(Functions.Sensor))
            {
                if (!allLinkedAdressen.Contains(sens.Value.Address))
                {
                    foreach (var room in opusTable.Rooms
                        .Select(r => new
                        {
                            room = r,
                            doipRoom = doipTable.Rooms.Where(x => x.Key == r.Index).Select(x => x.Value).FirstOrDefault()
                        })
                        .Where(x => x.doipRoom != null)
                        .Where(x => sens.Value.Room.Any(y => y == x.doipRoom.GetHashCode()))
                        .Select(x => x.room))
                    {


                        // A sensor in several rooms gets a separate function object in each room.
                        var newFunction = sens.Value.ToFunction(doipTable);

                        // Charts are switched on for every sensor only when the installation name
                        // is exactly "DEMO".
                        if (doipTable.GlbVar.nameKl == "DEMO")
                        {
                            newFunction.Sensor.HasChart = true;
                        }

                        room.Funtions.Add(newFunction);
                    }
                }
            }
            return opusTable;
        }

        /// <summary>
        /// Add all ventilators to the opusTable in the Functions of the rooms
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddVentilators(this OpusTable opusTable, DoipTable doipTable)
        {
            var fans = doipTable.OutputInterfaces.Values.SelectMany(x=>x.mFans.Values.OfType<TTFan>()).Union(doipTable.VentFncs.Values.Select(x=>x)).ToList();

            foreach (var fan in fans)
            {
                //only add the fans that are enabled for the UI
                if (fan.IsUIEnabled())
                {
                    var outputRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == fan.Room);

                    if (outputRoom != null)
                    {
                        outputRoom.Funtions.Add(fan.ToFunction());
                    }
                }
            }

            return opusTable;
        }

        /// <summary>
        /// Add all AudioZones to the opusTable in the AudioZone tag
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="doipTable"></param>
        public static OpusTable AddAudioZones(this OpusTable opusTable, DoipTable doipTable)
        {
            foreach (var audioZone in doipTable.GetFunctionList<TTAudioZone>(Functions.AudioZone))
            {
                foreach (var room in opusTable.Rooms
                    .Select(r => new
                    {
                        room = r,
                        doipRoom = doipTable.Rooms.Where(x => x.Key == r.Index).Select(x => x.Value).FirstOrDefault()
                    })
                    .Where(x => x.doipRoom != null)
                    .Where(x => audioZone.Value.Room.Any(y => y == x.doipRoom.GetHashCode()))
                    .Select(x => x.room))
                {


                    var newFunction = audioZone.Value.ToFunction();

                    room.Funtions.Add(newFunction);
                }
            }
            return opusTable;
        }



        //-------------------------------ORDER--------------------------------//
        /// <summary>
        /// Add a the increment the order so the next will get the next
        /// </summary>
        /// <param name="room"></param>
        /// <param name="currentIndex"></param>
        /// <returns></returns>
        private static Room DoIncrement(this Room room, ref int currentIndex)
        {
            // Post-increment: with currentIndex 3, the room gets SortOrder 3 and currentIndex
            // becomes 4.
            room.SortOrder = currentIndex++;

            return room;
        }

        /// <summary>
        /// Sorts the functions based the logic embedded in this function
        /// </summary>
        /// <param name="unsortedFunctions"></param>
        private static List<Function> GetSortedFunctions(this List<Function> unsortedFunctions)
        {
            int orderIndex = 0;
            // Do is lazy, so the SortOrder values 0, 1, 2... are assigned while ToList walks the
            // list in its sorted order.
            return unsortedFunctions.GetSortedFunctionsByLogic(x => x.Category)
                .Do(x => x.SortOrder = orderIndex++ )
                .ToList(); ;

        }

        /// <summary>
        /// Add a function to be executed by action
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        private static IEnumerable<T> Do<T>(this IEnumerable<T> value, Action<T> action)
        {
            // The action runs once per item each time the sequence is enumerated, and only if it
            // is enumerated. Without a ToList, nothing is assigned.
            foreach (var val in value)
            {
                action.Invoke(val);
                yield return val;
            }
        }

        /// <summary>
        /// Sorts the items from the source conform the given selector
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="categorySelector"></param>
        /// <returns></returns>
        private static IEnumerable<T> GetSortedFunctionsByLogic<T>(this IEnumerable<T> source, Func<T, Icons> categorySelector)
        {
            // Ordering the booleans descending puts true first. Categories are placed Anounce,
            // Audio, Sensor, Security, Dimmer, Thermostat, Camera, Ventilation, Sanitary, then all
            // other categories. The sorts are stable, so items with the same rank keep their
            // incoming order. For example, [Relay, Dimmer, Audio] becomes [Audio, Dimmer, Relay].
            var img = source.OrderByDescending(x => categorySelector(x) == Icons.Anounce)
                          .ThenByDescending(x => categorySelector(x) == Icons.AUDIO)
                          .ThenByDescending(x => categorySelector(x) == Icons.SENSOR)
                          .ThenByDescending(x => categorySelector(x) == Icons.Security)
                          .ThenByDescending(x => categorySelector(x) == Icons.Dimmer)
                          .ThenByDescending(x => categorySelector(x) == Icons.THERMOSTAT)
                          .ThenByDescending(x => categorySelector(x) == Icons.CAMERA)
                          .ThenByDescending(x => categorySelector(x) == Icons.VENTILATION)
                          .ThenByDescending(x => categorySelector(x) == Icons.Sanitary);

            return img;
        }

        /// <summary>
        /// Sorts the complete list of all functions
        /// </summary>
        /// <param name="opusTable"></param>
        public static OpusTable OrderFunctions(this OpusTable opusTable)
        {
            foreach (var room in opusTable.Rooms)
            {
                room.Funtions = room.Funtions.GetSortedFunctions();
            }
            return opusTable;
        }

        /// <summary>
        /// Restores the original order of the rooms (Based on the SortOrder properity)
        /// </summary>
        /// <param name="opusTable"></param>
        public static OpusTable RestoreOrderOfRoom(this OpusTable opusTable)
        {
            int index = 0;

            // Rooms are renumbered from 0 with no gaps in their current order. For example, sort
            // orders 2, 5, 9 become 0, 1, 2.
            opusTable.Rooms = opusTable.Rooms.OrderBy(x => x.SortOrder).Do(x => x.SortOrder = index++).ToList();

            return opusTable;
        }

        /// <summary>
        /// Restores the original order of the functions in the rooms(Based on the SortOrder properity)
        /// </summary>
        /// <param name="room"></param>
        public static Room RestoreOrderOfFunctions(this Room room)
        {
            int orderIndex = 0;

            // Functions are first put in stored SortOrder. GroupBy keeps the groups in order of
            // first appearance and the members in that order. The groups are then ranked by
            // category, flattened and renumbered from 0. Order within a category is kept, and the
            // category order is applied again.
            room.Funtions= room.Funtions.OrderBy(x => x.SortOrder).GroupBy(x => x.Category).GetSortedFunctionsByLogic(x => x.Key).SelectMany(x => x).Do(x => x.SortOrder = orderIndex++).ToList();
            return room;
        }

        /// <summary>
        /// Removes the unused devices based on the sipinfo.Id property and if they are in use in the rooms.
        /// This is to prevent black or white thumbnails in the apps because of a doorstation that is not in use.
        /// </summary>
        /// <param name="opusTable"></param>
        public static OpusTable RemoveUnusedDevices(this OpusTable opusTable)
        {
            // ToList takes a copy, so removing from Devices while looping does not throw. A device
            // is removed only when it has no SIP Id and no door station function in any room
            // points at it.
            foreach (var device in opusTable.Devices.ToList().Where(device => device.SipInfo == null || string.IsNullOrWhiteSpace(device.SipInfo.Id)).Where(device => !opusTable.Rooms.Any(x => x.Funtions.Any(y => y.FunctionType == (byte)Functions.VideoDoorstation
            && y.DeviceId == device.Id))))
            {
                opusTable.Devices.Remove(device);
            }

            return opusTable;
        }

        /// <summary>
        /// Marks the devices that are used in a room as visible to the users
        /// </summary>
        /// <param name="opusTable"></param>
        public static OpusTable SetDevicesVisibleToUser(this OpusTable opusTable)
        {
            // The flag is only set to true. Devices not used in a room keep whatever value they
            // already had.
            foreach (var device in opusTable.Devices.ToList().Where(device => opusTable.Rooms.Any(x => x.Funtions.Any(y => y.FunctionType == (byte)Functions.VideoDoorstation
            && y.DeviceId == device.Id))))
            {
                device.IsVisibleToUsers = true;
            }

            return opusTable;
        }


        /// <summary>
        /// Sets the name of the opus
        /// </summary>
        /// <param name="opusTable"></param>
        /// <param name="name"></param>
        public static OpusTable SetOpusName(this OpusTable opusTable, string name)
        {
            opusTable.Name = name;

            return opusTable;
        }

        public static DeviceAddress ToDeviceAddress(this TTFncSet functionSet)
        {
            // A function type of 0 means there is no address, so null is returned rather than an
            // address with type 0.
            if (functionSet == null || functionSet.mFnc == 0)
            {
                return null;
            }

            return new DeviceAddress
            {
                CentralUnitId = functionSet.Centrale,
                Load = functionSet.Load,
                FunctionType = functionSet.mFnc
            };
        }

        private static Function TransformMotorFunction(Function motorFunction)
        {
            // Only single-motor functions are changed. Every other type passes through untouched.
            if (motorFunction.FunctionType == (byte)Functions.FncMotorSingle)
            {
                motorFunction.FunctionType = (byte)Functions.MotorGroup;
            }
            return motorFunction;
        }
    }
}
